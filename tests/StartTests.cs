/*
 * Tests the transfer utility's start-up and its main window. One test runs the built executable
 * under mono as a child process, with its own working directory and HOME. It then waits for
 * bundled firmware to be copied into the folders under that HOME. The others build
 * TransferUtilityForm in-process and reach its private designer fields through Priv to click menu
 * items and inspect tabs, buttons, tooltips and dialogs. Tests run one at a time because WinForms
 * is not thread-safe.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using norriTec.Configurator.Centurion.TransferUtility;
using Xunit;

namespace Centurion.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_copies_bundled_firmware_into_documents_folders()
        {
            // work holds the bundled firmware and becomes the child's working directory; home
            // becomes its HOME, so the copies land under a temporary directory.
            string work = Priv.TempDir(), home = Priv.TempDir();
            Directory.CreateDirectory(Path.Combine(work, "C4Configurations"));
            Directory.CreateDirectory(Path.Combine(work, "C5Configurations"));
            File.WriteAllText(Path.Combine(work, "C4Configurations", "C4std.S19"), "S0");
            File.WriteAllText(Path.Combine(work, "C5Configurations", "MX4.BIN"), "BIN");
            string c4 = Path.Combine(home, "Zaldaren Configurations", "CENTURION C4", "Firmware", "C4std.S19");
            string c5 = Path.Combine(home, "Zaldaren Configurations", "CENTURION C5", "Firmware", "MX4.BIN");

            // The executable path is quoted in case it contains spaces, and UseShellExecute must
            // be false for the environment and stderr redirect to apply.
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TransferUtility.exe") + "\"") { WorkingDirectory = work, UseShellExecute = false, RedirectStandardError = true };
            psi.EnvironmentVariables["HOME"] = home;
            // MONO_IOMAP=all makes Mono match file paths case-insensitively.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                // Polls every 100 ms for up to 200 rounds, about 20 seconds, until both copies
                // exist.
                for (int i = 0; i < 200 && !(File.Exists(c4) && File.Exists(c5)); i++) Thread.Sleep(100);
                // A still-running process is killed once the wait ends; one that exited early
                // fails the test with its stderr.
                if (!p.HasExited) p.Kill();
                else throw new Exception(p.StandardError.ReadToEnd());
            }
            Assert.Equal("S0", File.ReadAllText(c4));
            Assert.Equal("BIN", File.ReadAllText(c5));
        }

        [Theory]
        [InlineData(0, false)]
        [InlineData(1, true)]
        public void Recovery_mode_shows_the_recovery_and_bootloader_buttons(int recovery_mode, bool shown)
        {
            using (var form = new TransferUtilityForm(recovery_mode))
            {
                form.Show();
                // The legacy tab is selected first because a control reports Visible as false
                // while its tab page is not shown.
                Priv.Get<TabControl>(form, "tcFileTransfer").SelectedTab = Priv.Get<TabPage>(form, "tpLegacyAndC4");
                // Pending window messages are processed so the tab switch takes effect before
                // visibility is read.
                Application.DoEvents();
                Assert.Equal(shown, Priv.Get<Button>(form, "button_update_recovery_file").Visible);
                Assert.Equal(shown, Priv.Get<Button>(form, "buttonUpdateC5Bootloader").Visible);
                Assert.Equal(TransferUtilityMessages.ToolTipUploadConfig, Priv.Get<ToolTip>(form, "toolTip").GetToolTip(Priv.Get<Button>(form, "bt_uploadC4Config")));
            }
        }

        [Fact]
        public void Hardware_select_items_bring_up_their_tabs()
        {
            using (var form = new TransferUtilityForm(0))
            {
                var tabs = Priv.Get<TabControl>(form, "tcFileTransfer");
                // Clicking works without Show, since PerformClick runs the item's handler
                // directly.
                Priv.Get<ToolStripMenuItem>(form, "toolStripMenuItemSR2p0").PerformClick();
                Assert.Same(Priv.Get<TabPage>(form, "tpC5SR20"), tabs.SelectedTab);
                Priv.Get<ToolStripMenuItem>(form, "toolStripMenuItemMVIEWTouchSR1p0").PerformClick();
                Assert.Same(Priv.Get<TabPage>(form, "tpMViewSR10"), tabs.SelectedTab);
            }
        }

        [Fact]
        public void Closing_the_window_removes_the_temporary_files()
        {
            string temp_file = Path.Combine(Program.TempFileDirectory, "upload.s19");
            File.WriteAllText(temp_file, "S0");
            var form = new TransferUtilityForm(0);
            form.Show();
            // The form is not wrapped in using because closing a shown, non-modal form also
            // disposes it; the close must delete the file written into the program's temporary
            // directory.
            form.Close();
            Assert.False(File.Exists(temp_file));
        }

        [Fact]
        public void Help_and_about_show_and_the_FTP_window_is_kept()
        {
            using (var form = new TransferUtilityForm(0))
            {
                form.Show();
                // Dialogs answers the modal box the click opens and returns its caption and text,
                // which must include the version-formatted about text.
                Assert.Contains(Priv.Dialogs(() => Priv.Get<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick()),
                    d => d.Contains(TransferUtilityMessages.AboutWindowTextFormat(typeof(TransferUtilityForm).Assembly.GetName().Version)));
                Assert.Contains(Priv.Dialogs(() => Priv.Get<ToolStripMenuItem>(form, "viewHelpToolStripMenuItem").PerformClick()), d => d.Contains("Upgrade C3 Config"));

                Priv.Get<ToolStripMenuItem>(form, "checkForFileUpdatesToolStripMenuItem").PerformClick();
                Form ftp = Priv.Get<Form>(form, "ftp_data_form");
                // After the window is closed, a second click must bring back the same instance,
                // visible again.
                ftp.Close();
                Priv.Get<ToolStripMenuItem>(form, "checkForFileUpdatesToolStripMenuItem").PerformClick();
                Assert.Same(ftp, Priv.Get<Form>(form, "ftp_data_form"));
                Assert.True(ftp.Visible);
                // The FTP window is hidden again so no visible window remains after the test.
                ftp.Hide();
            }
        }
    }
}
