using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// WinForms and libgdiplus are not thread-safe, so the tests run one at a time.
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
        /// Runs act, answering each modal window it opens (Yes or OK for a message box; any other
        /// window is closed) and returning "caption: text" of each.
        /// </summary>
        public static List<string> Dialogs(Action act)
        {
            var texts = new List<string>();
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && answered.Add(f)).ToList())
                {
                    // Mono's message box draws its text itself and keeps it in msgbox_text.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    texts.Add(f.Text + ": " + (text != null ? (string)text.GetValue(f) : ""));
                    if (text == null) f.Close();
                    else f.DialogResult = ((MessageBoxButtons)f.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).ToString().StartsWith("Yes") ? DialogResult.Yes : DialogResult.OK;
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>
        /// The captions of the message boxes that action shows.
        /// </summary>
        public static List<string> MessageBoxes(Action action)
        {
            return Dialogs(action).Select(d => d.Substring(0, d.IndexOf(": "))).ToList();
        }
    }
}
