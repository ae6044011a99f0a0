/*
 * Drives the M-VIEW Touch tabs and the frmFTPData window against a running file server and checks
 * what each shows: checkbox captions with a part number followed by a server version or "File
 * Missing", count labels, copied and downloaded files, and status texts. Priv.MessageBoxes
 * collects the texts of the message boxes raised inside its action, so each assertion also fixes
 * how many boxes appear and in what order. The SoftwareVersionCheck test resets Settings.Default
 * before and after, so a changed URL does not carry over to other runs. The last test expects
 * every path to fail with the same port message and is set apart by its trait.
 */
using System;
using System.IO;
using System.Windows.Forms;
using norriTec.Configurator.Centurion.TransferUtility;
using norriTec.Configurator.Centurion.TransferUtility.Properties;
using Xunit;

namespace Centurion.Tests
{
    /// <summary>
    /// The M-VIEW Touch tabs, the FTP Data window and the version check against the file server
    /// stand-in (stubs/ftp) that .ci/run starts; it runs the ServerStopped test after stopping it.
    /// </summary>
    public class FileServerTests
    {
        /// <summary>
        /// The name looked up in the version list; the version test builds its list with this same
        /// name.
        /// </summary>
        private const string ProgramName = "Centurion File Transfer";

        [Fact]
        public void Mview_tabs_show_the_servers_file_versions()
        {
            using (var form = new TransferUtilityForm(0))
            {
                form.Show();
                var tabs = Priv.Get<TabControl>(form, "tcFileTransfer");
                // Opening the SR 1.0 tab and then the SR 2.0 tab fills in the captions below, and
                // no message box may appear while that happens.
                Assert.Empty(Priv.MessageBoxes(() =>
                {
                    tabs.SelectedTab = Priv.Get<TabPage>(form, "tpMViewSR10");
                    tabs.SelectedTab = Priv.Get<TabPage>(form, "tpMViewSR20");
                }));
                Assert.Equal("MV-7T RS232 50334958 B: 1.3.0", Priv.Get<CheckBox>(form, "cbMv7t232").Text);
                Assert.Equal("MV-10TCM 485/232 50334758 B: 2.2.1", Priv.Get<CheckBox>(form, "cbMv10tcm4p5").Text);
                // A file the server lacks keeps its part number but shows "File Missing" in place
                // of a version.
                Assert.Equal("MV-12T RS485 50334963 File Missing", Priv.Get<CheckBox>(form, "cbMv12t485").Text);
                // The label counts the files found among the checkboxes on its tab: one missing
                // out of 12 gives 11.
                Assert.Equal("11 of 12 display files on the server", Priv.Get<Label>(form, "lbHMIFileStatus").Text);
                Assert.Equal("MV-7TCM 485/232 50334760 B: 3.0.0", Priv.Get<CheckBox>(form, "cbSR2Mv7tcm4p5").Text);
                Assert.Equal("MV-10TCM 485/232 50334761 File Missing", Priv.Get<CheckBox>(form, "cbSR2Mv10tcm4p5").Text);
                Assert.Equal("1 of 2 display files on the server", Priv.Get<Label>(form, "lbSR2HMIFileStatus").Text);
            }
        }

        [Fact]
        public void Copying_a_ticked_file_puts_the_servers_files_in_the_drive_folder()
        {
            // This machine mounts no FAT32 drive, so the drive folder is set by hand.
            string drive = Priv.TempDir();
            using (var form = new TransferUtilityForm(0))
            {
                form.Show();
                var tabs = Priv.Get<TabControl>(form, "tcFileTransfer");
                var shown = Priv.MessageBoxes(() =>
                {
                    tabs.SelectedTab = Priv.Get<TabPage>(form, "tpMViewSR10");
                    Priv.Get<CheckBox>(form, "cbMv10t232").Checked = true;
                    // bringing the other tab up and back leaves the ticked file chosen
                    tabs.SelectedTab = Priv.Get<TabPage>(form, "tpMViewSR20");
                    tabs.SelectedTab = Priv.Get<TabPage>(form, "tpMViewSR10");
                    Priv.Set(form, "sz_usb_file_save_location", drive);
                    Priv.Call(form, "btCopyToUSBThumbDrive_Click", null, EventArgs.Empty);
                });
                // Each copy raises exactly one confirmation box, with its text as the program
                // shows it.
                Assert.Equal(new[] { "Update Compete" }, shown);
                Assert.Equal("M-VIEW Touch image 50334959\n", File.ReadAllText(Path.Combine(drive, "image.mvi")));

                shown = Priv.MessageBoxes(() =>
                {
                    tabs.SelectedTab = Priv.Get<TabPage>(form, "tpMViewSR20");
                    Priv.Get<CheckBox>(form, "cbSR2Mv7tcm4p5").Checked = true;
                    Priv.Set(form, "sz_usb_file_save_location", drive);
                    Priv.Call(form, "btSR2CopyToUSBThumbDrive_Click", null, EventArgs.Empty);
                });
                Assert.Equal(new[] { "Update Compete" }, shown);
                // Both copies write image.mvi, so the second replaces the first, and the file's
                // content shows which ticked file was sent.
                Assert.Equal("M-VIEW Touch image 50334760\n", File.ReadAllText(Path.Combine(drive, "image.mvi")));
            }
        }

        [Fact]
        public void Scan_for_updates_downloads_a_changed_manifest_and_then_finds_none()
        {
            // The local files folder lives under the user's Personal folder and persists between
            // runs, so the test creates it and seeds it itself.
            string files = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Zaldaren Configurations", "configTool", "files");
            Directory.CreateDirectory(files);
            // A leftover file that the first scan is expected to delete.
            File.WriteAllText(Path.Combine(files, "old.s19"), "S0");
            using (var ftp = new frmFTPData())
            {
                var status = Priv.Get<TextBox>(ftp, "tbConnectionStatus");
                // Showing the window fills in the server's installer version; no box may appear,
                // and the download button must be enabled.
                Assert.Empty(Priv.MessageBoxes(() => ftp.Show()));
                Assert.Equal("CenturionFileTransfer-1.0.0.0", Priv.Get<TextBox>(ftp, "tbTransferUtilityVersion").Text);
                Assert.True(Priv.Get<Button>(ftp, "btDownloadFile").Enabled);

                // The first scan reports updates, downloads the server's files and removes the
                // leftover file.
                Assert.Equal(new[] { "Updates found..." }, Priv.MessageBoxes(() => Priv.Call(ftp, "btScanForUpdates_Click", null, EventArgs.Empty)));
                Assert.Equal("File Download Complete", status.Text);
                Assert.False(File.Exists(Path.Combine(files, "old.s19")));
                Assert.Equal(47, new FileInfo(Path.Combine(files, "MX4.BIN")).Length);
                Assert.True(File.Exists(Path.Combine(files, "c4std.s19")));

                // A second scan against the same server finds nothing to do and shows no box.
                Assert.Empty(Priv.MessageBoxes(() => Priv.Call(ftp, "btScanForUpdates_Click", null, EventArgs.Empty)));
                Assert.Equal("Latest update already installed", status.Text);

                // a download that fails for another reason, here a folder in the file's place, is reported
                File.Delete(Path.Combine(files, "MX4.BIN"));
                // A directory with the file's name makes the write fail, and the scan reports
                // "Unknown error!" after announcing updates.
                Directory.CreateDirectory(Path.Combine(files, "MX4.BIN"));
                Assert.Equal(new[] { "Updates found...", "Unknown error!" }, Priv.MessageBoxes(() => Priv.Call(ftp, "btScanForUpdates_Click", null, EventArgs.Empty)));
                // Removed so that this persistent folder does not break later runs.
                Directory.Delete(Path.Combine(files, "MX4.BIN"));
            }
        }

        [Fact]
        public void Download_file_saves_the_servers_installer_in_the_downloads_folder()
        {
            // stubs/shell32 gives $HOME/Downloads as the Downloads folder
            string downloads = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Downloads");
            string installer = Path.Combine(downloads, "CenturionFileTransfer-1.0.0.0.msi");
            // Deleted first, so that the content check below proves this run's download.
            if (File.Exists(installer)) File.Delete(installer);
            using (var ftp = new frmFTPData())
            {
                Assert.Empty(Priv.MessageBoxes(() => ftp.Show()));
                // The completion dialog joins folder and file name with a backslash, while the
                // file itself is read through Path.Combine.
                Assert.Equal(new[] { "Download Compete: " + downloads + "\\CenturionFileTransfer-1.0.0.0.msi" }, Priv.Dialogs(() => Priv.Get<Button>(ftp, "btDownloadFile").PerformClick()));
            }
            Assert.Equal("Centurion File Transfer installer 1.0.0.0\n", File.ReadAllText(installer));
        }

        [Fact]
        public void Version_check_shows_its_message_for_a_newer_version_only()
        {
            // The list gives the running assembly's version with its revision raised by one, so
            // the listed version is always newer.
            Version current = typeof(SoftwareVersionCheck).Assembly.GetName().Version;
            string list = Path.Combine(Priv.TempDir(), "versions.xml");
            File.WriteAllText(list, "<versions><centurion><software><application_name>" + ProgramName + "</application_name><application_version>"
                + new Version(current.Major, current.Minor, current.Build, current.Revision + 1) + "</application_version></software></centurion></versions>");
            try
            {
                Settings.Default.Reset();   // the defaults, whatever an earlier run saved
                // With the default URL, the check reports the software as up to date and shows no
                // box.
                Assert.Equal("This software is up-to-date.", SoftwareVersionCheck.CheckLatestMessage(ProgramName));
                Assert.Empty(Priv.MessageBoxes(() => SoftwareVersionCheck.CheckLatestVersion(ProgramName)));

                // Pointing LatestVersionUrl at the local file exposes the newer version; exactly
                // one box appears, collected as "Software Version Check".
                Settings.Default.LatestVersionUrl = list;
                Assert.Equal(new[] { "Software Version Check" }, Priv.MessageBoxes(() => SoftwareVersionCheck.CheckLatestVersion(ProgramName)));
            }
            finally
            {
                // Reset again so that the local path does not stay in the settings.
                Settings.Default.Reset();
            }
        }

        [Fact]
        [Trait("Category", "ServerStopped")]
        public void With_the_server_stopped_each_path_shows_its_message()
        {
            using (var form = new TransferUtilityForm(0))
            using (var ftp = new frmFTPData())
            {
                form.Show();
                var tabs = Priv.Get<TabControl>(form, "tcFileTransfer");
                Priv.Set(form, "sz_ftp_file_dir", "50334737");
                var shown = Priv.MessageBoxes(() =>
                {
                    tabs.SelectedTab = Priv.Get<TabPage>(form, "tpMViewSR10");
                    tabs.SelectedTab = Priv.Get<TabPage>(form, "tpMViewSR20");
                    Priv.Call(form, "btCopyToUSBThumbDrive_Click", null, EventArgs.Empty);
                    ftp.Show();
                    Priv.Call(ftp, "btScanForUpdates_Click", null, EventArgs.Empty);
                    SoftwareVersionCheck.CheckLatestVersion(ProgramName);
                });
                // The six actions in the block raise five port messages between them, not one
                // each.
                Assert.Equal(new[] { "Possible Port issue.", "Possible Port issue.", "Possible Port issue.", "Possible Port issue.", "Possible Port issue." }, shown);
                // With no answer from the server, both tabs count zero files found.
                Assert.Equal("0 of 12 display files on the server", Priv.Get<Label>(form, "lbHMIFileStatus").Text);
                Assert.Equal("0 of 2 display files on the server", Priv.Get<Label>(form, "lbSR2HMIFileStatus").Text);
                Assert.Equal("Unavailable at this time", Priv.Get<TextBox>(ftp, "tbTransferUtilityVersion").Text);
                // Only the opening of the message is compared, so the text after it may vary.
                Assert.StartsWith("Unable to retrieve the latest software version number.", SoftwareVersionCheck.CheckLatestMessage(ProgramName));
            }
        }
    }
}
