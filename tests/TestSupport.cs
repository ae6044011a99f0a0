using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// The tests drive Windows Forms, which Mono (fontconfig under libgdiplus) cannot do from two
// threads at once, so test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Centurion.Tests
{
    /// <summary>
    /// Reaches the form's designer fields and handlers, which are private as the designer writes them.
    /// </summary>
    internal static class Priv
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name)
        {
            Type t = o as Type ?? o.GetType();
            FieldInfo f = t.GetField(name, All);
            if (f != null) return (T)f.GetValue(o is Type ? null : o);
            return (T)t.GetProperty(name, All).GetValue(o is Type ? null : o);
        }

        public static void Set(object o, string name, object value)
        {
            Type t = o as Type ?? o.GetType();
            t.GetField(name, All).SetValue(o is Type ? null : o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            Type t = o as Type ?? o.GetType();
            try { return t.GetMethod(name, All).Invoke(o is Type ? null : o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static string TempDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "centurion-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary>
        /// Runs an action that shows message boxes, answers each with Yes (which closes an OK box
        /// too) and returns their captions in order.
        /// </summary>
        public static List<string> MessageBoxes(Action action)
        {
            var captions = new List<string>();
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name != "MessageBoxForm" || !answered.Add(f)) continue;
                    captions.Add(f.Text);
                    f.DialogResult = DialogResult.Yes;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return captions;
        }
    }
}
