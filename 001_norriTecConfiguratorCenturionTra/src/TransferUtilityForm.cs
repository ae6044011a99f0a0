/*
 * Sends firmware images and XML configurations to attached controllers and display units over the
 * usbi connection, and reads configurations back from them. On load it labels each
 * bundled-firmware checkbox with its file name, or disables it when the file is absent, and reads
 * the device's version info into fields that the 5.0 configuration conversion uses later. Each
 * firmware button either sends the bundled file when its box is ticked or opens a dialog. It then
 * checks the BIN header's hardware and file-type codes through BINFile_GetDevice and hands the
 * file to a new ConfigEditorAPI. send_firmware_file is the shared form of these steps, which
 * several older handlers spell out in full. Ticking a bundled box disables the rest of its control
 * group on the same tab, and every transfer ends with Program.CleanUpTempFiles.
 */
using System;
using System.Windows.Forms;
using norriTec.Configurator.Centurion.C50p5ToC51p0ConversionUtility;

namespace norriTec.Configurator.Centurion.TransferUtility
{
    public partial class TransferUtilityForm : Form
    {
        #region Form fields
        /// <summary>
        /// The part name that BINFile_GetDevice reports for C5 Series controller images.
        /// </summary>
        private const string C5_1_SERIES = "PELLELIX_C5-1";

        /// <summary>
        /// Shown in place of a bundled file's name when the file is not in the firmware folder.
        /// </summary>
        private string sz_file_missing = "File Missing";
        private string sz_usb_file_save_location = string.Empty;
        private string sz_ftp_file_dir = string.Empty;
        private string sz_local_temp_dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Zaldaren Configurations\\transferUtility\\temp";

        // The bundled files are the ones that Program.MoveDbFiles copies into the user's
        // firmware folders at start.
        private static string sz_C4_firmware_dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Zaldaren Configurations\\CENTURION C4\\Firmware\\";
        private static string sz_C5_firmware_dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Zaldaren Configurations\\CENTURION C5\\Firmware\\";
        /// <summary>
        /// These paths can be built in field initializers only because both folder fields are
        /// static, since C# does not let an instance field initializer read another instance field.
        /// Each path is a folder plus a fixed file name. TransferUtilityForm_Load checks each one
        /// and uses it to label or disable its checkbox.
        /// </summary>
        private string sz_C4std_file_name = sz_C4_firmware_dir + "C4std.S19";
        private string sz_MV5sr0p5_file_name = sz_C5_firmware_dir + "MV5_SR0p5.BIN";
        private string sz_MV5sr1p0_file_name = sz_C5_firmware_dir + "MV5_SR1p0.BIN";
        private string sz_MV5e_file_name = sz_C5_firmware_dir + "MV5e.BIN";
        private string sz_C5sr1p0_file_name = sz_C5_firmware_dir + "C5_SR1p0.BIN";
        private string sz_C5e_file_name = sz_C5_firmware_dir + "C5e.BIN";
        private string sz_MX3_file_name = sz_C5_firmware_dir + "MX3.BIN";
        private string sz_MX4_file_name = sz_C5_firmware_dir + "MX4.BIN";
        private string sz_MX5_file_name = sz_C5_firmware_dir + "MX5.BIN";

        /// <summary>
        /// Kept for the whole session: its FormClosing only hides it.
        /// </summary>
        private frmFTPData ftp_data_form = null;

        /// <summary>
        /// Reads Program.TempFileDirectory on each access rather than keeping a copy. Callers
        /// append a backslash before passing it to ConfigEditorAPI as that object's working folder.
        /// </summary>
        private string TempFileDirectory
        {
            get { return Program.TempFileDirectory; }
        }
        #endregion

        #region Form event methods
        /// <summary>
        /// Only a recovery_mode of exactly 1 shows the two recovery-only buttons; 0 or any other
        /// value hides them.
        /// </summary>
        public TransferUtilityForm(int recovery_mode)
        {
            // Must run first, because it creates the buttons, tooltip and labels that every later
            // line of the constructor uses.
            InitializeComponent();

            // The recovery and bootloader updates can leave a controller unusable, so they are
            // offered only when the program is started with -recovery.
            button_update_recovery_file.Visible = (recovery_mode == 1);
            buttonUpdateC5Bootloader.Visible = (recovery_mode == 1);

            // Each array gathers the same kind of button from every tab, so all of them share one
            // tooltip text. A button added to a tab shows no tip unless it is also added to the
            // matching array here.
            foreach (Button bt in new Button[] { bt_uploadC4Config, btUploadC5eConfig, bt_uploadC5Config, btSr1_uploadC5Config, btSr2_uploadC5Config })
                toolTip.SetToolTip(bt, TransferUtilityMessages.ToolTipUploadConfig);
            foreach (Button bt in new Button[] { bt_downloadC4Config, btDownloadC5eConfig, bt_downloadC5Config, btSr1_downloadC5Config, btSr2_downloadC5Config })
                toolTip.SetToolTip(bt, TransferUtilityMessages.ToolTipDownloadConfig);
            // buttonUpdateC5Bootloader is given the controller tip even when recovery mode is off;
            // the tip is simply never seen while the button is hidden.
            foreach (Button bt in new Button[] { bt_downloadC4stdFirmware, btDownloadC5eFirmware, btUpdateC51asC5eFirmware, bt_downloadC5stdFirmware, bt_download_C5asC4_firmware,
                btSr1_downloadC5stdFirmware, btSr1_download_C5asC4_firmware, btSr2_downloadC5stdFirmware, buttonUpdateC5Bootloader })
                toolTip.SetToolTip(bt, TransferUtilityMessages.ToolTipDownloadFirmwareController);
            foreach (Button bt in new Button[] { bt_downloadC4_3_DspFirmware, bt_download_MV3_firmware, bt_downloadMV5stdFirmware, btSr1_downloadMV5stdFirmware })
                toolTip.SetToolTip(bt, TransferUtilityMessages.ToolTipDownloadFirmwareDisplayUnit);
            // The two MV5wMV5e buttons and the two C5wMV5 buttons get their own texts instead of
            // the generic display-unit tip, because each of them does a different kind of send.
            toolTip.SetToolTip(bt_downloadMV5wMV5e_firmware, TransferUtilityMessages.ToolTipDownloadMV5wMV5e);
            toolTip.SetToolTip(btSr1_downloadMV5wMV5e_firmware, TransferUtilityMessages.ToolTipDownloadMV5wMV5e);
            toolTip.SetToolTip(bt_downloadC5wMV5, TransferUtilityMessages.ToolTipDownloadC5wMV5);
            toolTip.SetToolTip(btSr1_downloadC5wMV5, TransferUtilityMessages.ToolTipDownloadC5wMV5);
            // The recovery button is given its tip whether or not it is visible.
            toolTip.SetToolTip(button_update_recovery_file, TransferUtilityMessages.ToolTipDownloadC5_MV5Recovery);

            // Both tabs with an MV-5e button carry the note on how that button sends its file.
            labelMv5HelperSR05.Visible = true;
            labelMv5Helper.Visible = true;
        }

        private void TransferUtilityForm_Load(object sender, EventArgs e)
        {
            // Each bundled-file box names its file, or stays off when the file is not there.
            foreach (Tuple<CheckBox, string> bundled in new Tuple<CheckBox, string>[] {
                Tuple.Create(C4std_S19File, sz_C4std_file_name), Tuple.Create(cbC5eC5eFirmware, sz_C5e_file_name), Tuple.Create(cbC5eStandardFw, sz_C5sr1p0_file_name),
                Tuple.Create(cbMV5std_binfile, sz_MV5sr0p5_file_name), Tuple.Create(cbMV5e_binfile, sz_MV5e_file_name), Tuple.Create(cbMV5std_inC5_binfile, sz_MV5sr0p5_file_name),
                Tuple.Create(cbC5Std_binfile, sz_C5sr1p0_file_name), Tuple.Create(cbC5asC4_binfile, sz_C5e_file_name),
                Tuple.Create(cbSr1MV5std_binfile, sz_MV5sr1p0_file_name), Tuple.Create(cbSr1MV5e_binfile, sz_MV5sr1p0_file_name), Tuple.Create(cbSr1MV5std_inC5_binfile, sz_MV5sr1p0_file_name),
                Tuple.Create(cbSr1C5Std_binfile, sz_C5sr1p0_file_name), Tuple.Create(cbSr1C5asC4_binfile, sz_C5e_file_name), Tuple.Create(cbSr2C5Std_binfile, sz_C5sr1p0_file_name),
                Tuple.Create(cbSr1MX3std_inC5_binfile, sz_MX3_file_name), Tuple.Create(cbSr1MX4std_inC5_binfile, sz_MX4_file_name), Tuple.Create(cbSr1MX5std_inC5_binfile, sz_MX5_file_name),
                Tuple.Create(cbSr2MX3std_inC5_binfile, sz_MX3_file_name), Tuple.Create(cbSr2MX4std_inC5_binfile, sz_MX4_file_name), Tuple.Create(cbSr2MX5std_inC5_binfile, sz_MX5_file_name) })
            {
                // Existence is checked only here, at load. A file that appears or disappears later
                // is not noticed until a new form is loaded.
                bool b_present = System.IO.File.Exists(bundled.Item2);
                // The label is the text after the last backslash, so ...\Firmware\C4std.S19 shows
                // as C4std.S19. Several boxes can name the same file: cbSr1MV5std_binfile and
                // cbSr1MV5e_binfile both show MV5_SR1p0.BIN.
                bundled.Item1.Text = b_present ? bundled.Item2.Substring(bundled.Item2.LastIndexOf("\\") + 1) : sz_file_missing;
                // The CheckedChanged handlers and set_status_buttons_checkboxes compare a box's
                // Text with sz_file_missing to decide whether it may be enabled again. The text
                // set here therefore keeps a missing-file box off for the whole session.
                bundled.Item1.Enabled = b_present;
            }

            // Runs after the boxes are labelled. A failed device read is shown in
            // labelConnectionIssue and does not stop the form from loading.
            show_device_version_data();
        }

        /// <summary>
        /// Shows what the attached device reports and keeps its versions in the static fields.
        /// </summary>
        private void show_device_version_data()
        {
            // When more than one device is attached, both warning labels are shown, because
            // nothing in this form picks which device usbi addresses.
            bool b_several = usbi.GetDevices().Length > 1;
            lb_USB_warning_1.Visible = b_several;
            lb_USB_warning_2.Visible = b_several;
            // A failure anywhere in the read, from no device at all to a reply that cannot be
            // parsed, goes to the catch below.
            try
            {
                // A new ConfigEditorAPI is built just for this read, on the temp folder. Each of
                // the three keys tested below is optional; a missing key leaves its version fields
                // at the values they already held.
                System.Collections.Generic.Dictionary<string, string> device_info = new DalsaVik.ConfigEditorAPI(TempFileDirectory + "\\", true).ReadDeviceInfo(usbi);
                string sz_value;
                // Every pair is shown joined in the dictionary's order. For example,
                // firmware=1.2.3 and configuration=5.1 display as "firmware: 1.2.3, configuration:
                // 5.1".
                lbUSBDeviceVersionData.Text = string.Join(", ", System.Linq.Enumerable.Select(device_info, kv => kv.Key + ": " + kv.Value));
                // Reports that there is no connection issue once the read has returned.
                labelConnectionIssue.Text = "None";
                if (device_info.TryGetValue("firmware", out sz_value))
                {
                    // parse_version always returns three slots, so index 2 can be read even for a
                    // two-part string: "1.2" gives build 0.
                    int[] as32_version = parse_version(sz_value);
                    c5_firmware_version_major = as32_version[0];
                    c5_firmware_version_minor = as32_version[1];
                    c5_firmware_version_build = as32_version[2];
                }
                if (device_info.TryGetValue("configuration", out sz_value))
                {
                    // Only the major and minor parts of the configuration version are kept.
                    // download_configuration_file passes them to the 5.0 converter as the target
                    // version. For example, "5.1" stores 5 and 1, and the status box shows
                    // "Configuration 5.1".
                    int[] as32_version = parse_version(sz_value);
                    c5_cfg_version_major = as32_version[0];
                    c5_cfg_version_minor = as32_version[1];
                    sttbConfigVersion.Text = "Configuration " + sz_value;
                    sttbConfigVersion.Visible = true;
                }
                if (device_info.TryGetValue("xml_version", out sz_value))
                {
                    // The XML version is parsed the same way, and only its first two parts are
                    // kept.
                    int[] as32_version = parse_version(sz_value);
                    xml_cfg_version_major = as32_version[0];
                    xml_cfg_version_minor = as32_version[1];
                }
            }
            catch (Exception ex)
            {
                // On failure the version fields keep their earlier values, and the exception text
                // explains the problem in labelConnectionIssue.
                lbUSBDeviceVersionData.Text = "Unknown";
                labelConnectionIssue.Text = ex.Message;
            }
        }

        private static int[] parse_version(string sz_version)
        {
            // Three slots for major, minor and build, each starting at 0.
            int[] as32_version = new int[3];
            string[] asz_parts = sz_version.Split('.');
            for (int i = 0; (i < asz_parts.Length) && (i < as32_version.Length); i++)
            {
                // TryParse writes 0 when a part is not a number, so "5.x.3" gives {5, 0, 3} and an
                // empty string gives {0, 0, 0}, without an exception.
                int.TryParse(asz_parts[i], out as32_version[i]);
            }
            return as32_version;
        }

        private void TransferUtilityForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Under Mono a shown ToolStripTextBox keeps the process alive after the window closes.
            sttbConfigVersion.Visible = false;
            // Writes out any settings changed since their last Save; the temp files are then
            // cleared once more as the window goes away.
            Properties.Settings.Default.Save();
            Program.CleanUpTempFiles();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, so leaving through the menu also saves the settings and
            // clears the temp files.
            this.Close();
        }

        /// <summary>
        /// One handler serves all six Hardware Select items. A sender that matches none of them
        /// leaves the selected tab unchanged.
        /// </summary>
        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each Hardware Select item brings up the tab of the same name.
            if (sender == toolStripMenuItemLegacy) tcFileTransfer.SelectedTab = tpLegacyAndC4;
            else if (sender == toolStripMenuItemSR0p5) tcFileTransfer.SelectedTab = tpC5SR05;
            else if (sender == toolStripMenuItemSR1p0) tcFileTransfer.SelectedTab = tpC5SR10;
            else if (sender == toolStripMenuItemSR2p0) tcFileTransfer.SelectedTab = tpC5SR20;
            else if (sender == toolStripMenuItemMVIEWTouchSR1p0) tcFileTransfer.SelectedTab = tpMViewSR10;
            else if (sender == toolStripMenuItemMVIEWTouchSR2p0) tcFileTransfer.SelectedTab = tpMViewSR20;
        }

        private void toolStripMenuItemHelp_Click(object sender, EventArgs e)
        {
            // The help ships as a text file beside the program.
            string sz_help_file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TransferUtilityHelp.txt");
            try
            {
                // ReadAllText throws when the help file is absent or unreadable, and the catch
                // turns that into an error box. Replace strips the mnemonic ampersand from the
                // menu text, so "&View Help" becomes the title "View Help".
                MessageBox.Show(this, System.IO.File.ReadAllText(sz_help_file), viewHelpToolStripMenuItem.Text.Replace("&", ""), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void checkForFileUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The window is created on first use and then reused. Its closing only hides it, so
            // Show brings back the same instance with whatever state it kept.
            if (ftp_data_form == null) ftp_data_form = new frmFTPData();
            ftp_data_form.Show();
            // BringToFront covers the case where the window was already open behind this form.
            ftp_data_form.BringToFront();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The version is read from this assembly's metadata on each click, and the title is
            // the menu text without its ampersand.
            MessageBox.Show(this, TransferUtilityMessages.AboutWindowTextFormat(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version), aboutToolStripMenuItem.Text.Replace("&", ""), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void pictureBoxLogo_Click(object sender, EventArgs e)
        {
            // The logo reuses the About handler and passes along its own sender and args, which
            // that handler does not read.
            aboutToolStripMenuItem_Click(sender, e);
        }

        private void linkLabelUpgrade_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Nothing happens on Cancel. On OK the upgrade form opens modally with C4 as its
            // target, and the using block disposes it once it closes.
            if (MessageBox.Show(this, TransferUtilityMessages.ConfigurationUpgradeWarningFormat("C4"), TransferUtilityMessages.WARNING, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                using (ConfigUpgradeForm upgrade_form = new ConfigUpgradeForm("C3 To C4 Configuration Upgrade", "C4"))
                {
                    upgrade_form.ShowDialog(this);
                }
            }
        }

        private void linkLabelUpgradeC4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Works like the C3 link but targets C5, again behind the same warning box.
            if (MessageBox.Show(this, TransferUtilityMessages.ConfigurationUpgradeWarningFormat("C5"), TransferUtilityMessages.WARNING, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                using (ConfigUpgradeForm upgrade_form = new ConfigUpgradeForm("C4 To C5 Configuration Upgrade", "C5"))
                {
                    upgrade_form.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Reports an exception from a transfer; the handlers call it from their catch blocks.
        /// </summary>
        private void HandleException(Exception ex)
        {
            // Only the exception's message is shown, without its type or stack. The box is owned
            // by this form, so it stays in front of it.
            MessageBox.Show(this, ex.Message, TransferUtilityMessages.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region MV-5 event methods
        /// <summary>
        /// Writes out the steps that send_firmware_file bundles. A picked file must pass the header
        /// check, but the bundled sz_MV5sr0p5_file_name is sent without one.
        /// </summary>
        private void bt_downloadMV5stdFirmware_Click(object sender, EventArgs e)
        {
            string partNumber = string.Empty;
            string fileType = string.Empty;
            string sz_file = string.Empty;

            // An unticked box means the user picks a file; a ticked box means the bundled file is
            // used.
            if (cbMV5std_binfile.Checked == false)
            {
                openFileDialog.Title = "Select BIN file to send to EZ View";
                openFileDialog.FileName = "*.bin";
                openFileDialog.Filter = "EZ View Firmware (*.bin)|*.bin|All Files|*.*";
                openFileDialog.Multiselect = false;
                // The dialog starts in the folder remembered under updateMV5Path, which the SR 1.0
                // display button uses as well.
                openFileDialog.InitialDirectory = Properties.Settings.Default.updateMV5Path;

                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The folder of the chosen file is saved as the next starting folder.
                    // GetDirectoryName drops the file name, so "C:\fw\a.bin" stores "C:\fw". The
                    // setting is saved before the file is checked, so even a rejected file updates
                    // it.
                    Properties.Settings.Default.updateMV5Path = System.IO.Path.GetDirectoryName(openFileDialog.FileName);
                    Properties.Settings.Default.Save();

                    sz_file = openFileDialog.FileName;

                    try
                    {
                        // An application image for hardware code 25 or 26 passes. For example,
                        // header bytes 28-29 of 26, 0 and bytes 30-31 of 1, 0 decode to the
                        // code-26 part name and FILE_TYPE_APPLICATION.
                        partNumber = BINFile_GetDevice(sz_file, ref fileType);
                        if ((fileType == "FILE_TYPE_APPLICATION") && ((partNumber == "PELLELIX_MV-5") || (partNumber == "PELLELIX_C4-1")))
                        {
                            // A picked file can be in any folder, so the API is given the temp
                            // folder as its working folder.
                            DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(TempFileDirectory + "\\", true);
                            PELLELIX_Config.DownloadFirmwareToEZView(usbi, sz_file);
                        }
                        else
                        {
                            // A mismatch sends nothing and shows the decoded part and type. Codes
                            // missing from the tables show as UNKNOWN.
                            MessageBox.Show("Please verify the file to download!" + Environment.NewLine +
                                "BIN FILE SELECTED IS FOR HARDWARE: " + partNumber + Environment.NewLine + "FILE TYPE: " + fileType,
                                "File Compatibility Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                    finally
                    {
                        // Runs whether the send succeeded, threw, or was refused by the header
                        // check.
                        Program.CleanUpTempFiles();
                    }
                }
            }
            else
            {
                string file_dir;

                sz_file = sz_MV5sr0p5_file_name;
                // The folder is the path cut at its last backslash, so ...\Firmware\MV5_SR0p5.BIN
                // gives ...\Firmware. That folder, not the temp folder, becomes the API's working
                // folder.
                file_dir = sz_file.Remove(sz_file.LastIndexOf("\\"));

                if (System.IO.File.Exists(sz_file))
                {
                    try
                    {
                        DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(file_dir + "\\", true);
                        // The bundled file goes straight to the display-firmware send, with no
                        // header read.
                        PELLELIX_Config.DownloadFirmwareToEZView(usbi, sz_file);
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                    finally
                    {
                        Program.CleanUpTempFiles();
                    }
                }
                else
                {
                    // A box can only be ticked if its file was found at load, so this message
                    // appears when the file has gone since then. The box stays ticked, and it must
                    // be cleared before a file can be picked instead.
                    MessageBox.Show(sz_file + ". File not found.", "Error", MessageBoxButtons.OK);
                }
            }
        }

        private void bt_downloadMV5wMV5e_Click(object sender, EventArgs e)
        {
            string partNumber = string.Empty;
            string fileType = string.Empty;
            string sz_file = string.Empty;

            if (cbMV5e_binfile.Checked == false)
            {
                openFileDialog.Title = "Select MV-5e BIN file to send to MV-5";
                openFileDialog.FileName = "*.bin";
                openFileDialog.Filter = "MV-5 Controller Firmware (*.bin)|*.bin|All Files|*.*";
                openFileDialog.Multiselect = false;
                openFileDialog.InitialDirectory = Properties.Settings.Default.storeMV5eInMV5Path;
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)  // if valid file
                {
                    Properties.Settings.Default.storeMV5eInMV5Path = System.IO.Path.GetDirectoryName(openFileDialog.FileName);
                    Properties.Settings.Default.Save();

                    sz_file = openFileDialog.FileName;

                    try
                    {
                        partNumber = BINFile_GetDevice(sz_file, ref fileType);
                        // Unlike the standard display button, only hardware code 26 passes here,
                        // not 25.
                        if ((fileType == "FILE_TYPE_APPLICATION") && partNumber == "PELLELIX_MV-5")
                        {
                            DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(TempFileDirectory + "\\", true);
                            PELLELIX_Config.DownloadMV5eToMV5(usbi, sz_file);
                            // The order matters: the file is first stored through
                            // DownloadMV5eToMV5 and then sent as display firmware. If the first
                            // call throws, the second is skipped and the catch reports the error.
                            PELLELIX_Config.DownloadFirmwareToEZView(usbi, sz_file);
                        }
                        else
                        {
                            MessageBox.Show("Please verify the file to download!" + Environment.NewLine +
                                "BIN FILE SELECTED IS FOR HARDWARE: " + partNumber + Environment.NewLine + "FILE TYPE: " + fileType,
                                "File Compatibility Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                    finally
                    {
                        Program.CleanUpTempFiles();
                    }
                }
            }
            else
            {
                string file_dir;

                sz_file = sz_MV5e_file_name;
                file_dir = sz_file.Remove(sz_file.LastIndexOf("\\"));

                if (System.IO.File.Exists(sz_file))
                {
                    try
                    {
                        // Unlike the bundled branches of the plain firmware buttons, this one also
                        // reads and checks the bundled file's header.
                        partNumber = BINFile_GetDevice(sz_file, ref fileType);
                        if ((fileType == "FILE_TYPE_APPLICATION") && partNumber == "PELLELIX_MV-5")
                        {
                            DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(file_dir + "\\", true);
                            PELLELIX_Config.DownloadMV5eToMV5(usbi, sz_file);
                            PELLELIX_Config.DownloadFirmwareToEZView(usbi, sz_file);
                        }
                        else
                        {
                            MessageBox.Show("Please verify the file to download!" + Environment.NewLine +
                                "BIN FILE SELECTED IS FOR HARDWARE: " + partNumber + Environment.NewLine + "FILE TYPE: " + fileType,
                                "File Compatibility Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                    finally
                    {
                        Program.CleanUpTempFiles();
                    }
                }
                else
                {
                    MessageBox.Show(sz_file + ". File not found.", "Error", MessageBoxButtons.OK);
                }
            }
        }

        private void cbMV5std_binfile_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking disables the MV-5 group on this tab, including this box and its button, and
            // clearing enables the group again. The next lines then restore this box and its
            // button.
            set_status_all_MV5_buttons_checkboxes(cbMV5std_binfile.Checked, sender);
            if (cbMV5std_binfile.Text != sz_file_missing)
            {
                // A box labelled sz_file_missing is skipped here, so it stays disabled.
                cbMV5std_binfile.Enabled = true;
            }
            // The button stays usable in both states, because it either sends the bundled file or
            // opens the dialog.
            bt_downloadMV5stdFirmware.Enabled = true;
        }

        private void cbMV5e_binfile_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the standard display box, paired with bt_downloadMV5wMV5e_firmware.
            set_status_all_MV5_buttons_checkboxes(cbMV5e_binfile.Checked, sender);
            if (cbMV5e_binfile.Text != sz_file_missing)
            {
                cbMV5e_binfile.Enabled = true;
            }
            bt_downloadMV5wMV5e_firmware.Enabled = true;
        }
        #endregion

        #region C5 event methods
        private void cbC5Std_binfile_CheckedChanged(object sender, EventArgs e)
        {
            // The C5 group covers the C4 and C5 controller boxes and buttons of every tab. The tab
            // test limits the effect to the tab that holds this box.
            set_status_all_C5_buttons_checkboxes(cbC5Std_binfile.Checked, sender);
            if (cbC5Std_binfile.Text != sz_file_missing)
            {
                cbC5Std_binfile.Enabled = true;
            }
            bt_downloadC5stdFirmware.Enabled = true;
        }

        private void cbC5asC4_binfile_CheckedChanged(object sender, EventArgs e)
        {
            set_status_all_C5_buttons_checkboxes(cbC5asC4_binfile.Checked, sender);
            cbC5asC4_binfile.Enabled = true;
            if (cbC5asC4_binfile.Text != sz_file_missing)
            {
                bt_download_C5asC4_firmware.Enabled = true;
            }
        }

        private void cbMV5std_inC5_binfile_CheckedChanged(object sender, EventArgs e)
        {
            // This box belongs to the C5 group rather than the MV-5 group, so ticking it locks the
            // controller controls on its tab, not the display-update ones.
            set_status_all_C5_buttons_checkboxes(cbMV5std_inC5_binfile.Checked, sender);
            if (cbMV5std_inC5_binfile.Text != sz_file_missing)
            {
                cbMV5std_inC5_binfile.Enabled = true;
            }
            bt_downloadC5wMV5.Enabled = true;
        }

        private void btSr1_downloadC5stdFirmware_Click(object sender, EventArgs e)
        {
            string partNumber = string.Empty;
            string fileType = string.Empty;
            string sz_file = string.Empty;

            if (cbSr1C5Std_binfile.Checked == false)
            {
                openFileDialog.Title = "Select BIN file to send to Centurion";
                openFileDialog.FileName = "*.bin";
                openFileDialog.Filter = "C5 Controller Firmware (*.bin)|*.bin|All Files|*.*";
                openFileDialog.Multiselect = false;
                // Remembers its folder under updateC51Path, which the send_firmware_file
                // controller buttons for C5 standard firmware share.
                openFileDialog.InitialDirectory = Properties.Settings.Default.updateC51Path;

                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    Properties.Settings.Default.updateC51Path = System.IO.Path.GetDirectoryName(openFileDialog.FileName);
                    Properties.Settings.Default.Save();

                    sz_file = openFileDialog.FileName;

                    try
                    {
                        partNumber = BINFile_GetDevice(sz_file, ref fileType);
                        // Only an application image with hardware code 27, the C5_1_SERIES name,
                        // passes.
                        if ((fileType == "FILE_TYPE_APPLICATION") && (partNumber == C5_1_SERIES))
                        {
                            DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(TempFileDirectory + "\\", true);
                            PELLELIX_Config.DownloadFirmwareToEZView(usbi, sz_file);
                        }
                        else
                        {
                            MessageBox.Show("Please verify the file to download!" + Environment.NewLine +
                                "BIN FILE SELECTED IS FOR HARDWARE: " + partNumber + Environment.NewLine + "FILE TYPE: " + fileType,
                                "File Compatibility Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                    finally
                    {
                        Program.CleanUpTempFiles();
                    }
                }
            }
            else
            {
                string file_dir;

                // The bundled branch sends sz_C5sr1p0_file_name from its own folder, without
                // reading its header.
                sz_file = sz_C5sr1p0_file_name;
                file_dir = sz_file.Remove(sz_file.LastIndexOf("\\"));

                if (System.IO.File.Exists(sz_file))
                {
                    try
                    {
                        DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(file_dir + "\\", true);
                        PELLELIX_Config.DownloadFirmwareToEZView(usbi, sz_file);
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                    finally
                    {
                        Program.CleanUpTempFiles();
                    }
                }
                else
                {
                    MessageBox.Show(sz_file + ". File not found.", "Error", MessageBoxButtons.OK);
                }
            }
        }

        private void btSr1_download_C5asC4_firmware_Click(object sender, EventArgs e)
        {
            string partNumber = string.Empty;
            string fileType = string.Empty;
            string sz_file = string.Empty;

            if (cbSr1C5asC4_binfile.Checked == false)
            {
                openFileDialog.Title = "Select BIN file to send to Centurion";
                openFileDialog.FileName = "*.bin";
                openFileDialog.Filter = "C5 Controller Firmware (*.bin)|*.bin|All Files|*.*";
                openFileDialog.Multiselect = false;
                // Its folder setting, updateC51asC5ePath, is also used by the two
                // send_firmware_file handlers that send sz_C5e_file_name.
                openFileDialog.InitialDirectory = Properties.Settings.Default.updateC51asC5ePath;

                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    Properties.Settings.Default.updateC51asC5ePath = System.IO.Path.GetDirectoryName(openFileDialog.FileName);
                    Properties.Settings.Default.Save();

                    sz_file = openFileDialog.FileName;

                    try
                    {
                        partNumber = BINFile_GetDevice(sz_file, ref fileType);
                        // The same check as the standard controller button: application type and
                        // the C5_1_SERIES name.
                        if ((fileType == "FILE_TYPE_APPLICATION") && partNumber == C5_1_SERIES)
                        {
                            DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(TempFileDirectory + "\\", true);
                            PELLELIX_Config.DownloadFirmwareToEZView(usbi, sz_file);
                        }
                        else
                        {
                            MessageBox.Show("Please verify the file to download!" + Environment.NewLine +
                                "BIN FILE SELECTED IS FOR HARDWARE: " + partNumber + Environment.NewLine + "FILE TYPE: " + fileType,
                                "File Compatibility Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                    finally
                    {
                        Program.CleanUpTempFiles();
                    }
                }
            }
            else
            {
                string file_dir;

                // The bundled file is sz_C5e_file_name, the same file that cbSr1C5asC4_binfile was
                // labelled with at load.
                sz_file = sz_C5e_file_name;
                file_dir = sz_file.Remove(sz_file.LastIndexOf("\\"));

                if (System.IO.File.Exists(sz_file))
                {
                    try
                    {
                        DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(file_dir + "\\", true);
                        PELLELIX_Config.DownloadFirmwareToEZView(usbi, sz_file);
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                    finally
                    {
                        Program.CleanUpTempFiles();
                    }
                }
                else
                {
                    MessageBox.Show(sz_file + ". File not found.", "Error", MessageBoxButtons.OK);
                }
            }
        }

        private void btSr1_downloadC5wMV5_Click(object sender, EventArgs e)
        {
            string partNumber = "";
            string fileType = "";
            string sz_file = "";

            if (cbSr1MV5std_inC5_binfile.Checked == false)
            {
                openFileDialog.Title = "Select MV-5 BIN file to send to C5";
                openFileDialog.FileName = "*.bin";
                openFileDialog.Filter = "MV-5 Controller Firmware (*.bin)|*.bin|All Files|*.*";
                openFileDialog.Multiselect = false;
                openFileDialog.InitialDirectory = Properties.Settings.Default.storeMV5Path;

                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    Properties.Settings.Default.storeMV5Path = System.IO.Path.GetDirectoryName(openFileDialog.FileName);
                    Properties.Settings.Default.Save();

                    sz_file = openFileDialog.FileName;

                    try
                    {
                        partNumber = BINFile_GetDevice(sz_file, ref fileType);
                        // A file that passes as hardware 26 goes to DownloadC5wMV5 rather than to
                        // DownloadFirmwareToEZView.
                        if ((fileType == "FILE_TYPE_APPLICATION") && partNumber == "PELLELIX_MV-5")
                        {
                            DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(TempFileDirectory + "\\", true);
                            PELLELIX_Config.DownloadC5wMV5(usbi, sz_file);
                        }
                        else
                        {
                            MessageBox.Show("Please verify the file to download!" + Environment.NewLine +
                                "BIN FILE SELECTED IS FOR HARDWARE: " + partNumber + Environment.NewLine + "FILE TYPE: " + fileType,
                                "File Compatibility Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                    finally
                    {
                        Program.CleanUpTempFiles();
                    }
                }
            }
            else
            {
                string file_dir;

                // The bundled file is sz_MV5sr1p0_file_name. Like the dialog branch, this branch
                // checks the header before sending.
                sz_file = sz_MV5sr1p0_file_name;
                file_dir = sz_file.Remove(sz_file.LastIndexOf("\\"));

                if (System.IO.File.Exists(sz_file))
                {
                    try
                    {
                        partNumber = BINFile_GetDevice(sz_file, ref fileType);
                        if ((fileType == "FILE_TYPE_APPLICATION") && partNumber == "PELLELIX_MV-5")
                        {
                            DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(file_dir + "\\", true);
                            PELLELIX_Config.DownloadC5wMV5(usbi, sz_file);
                        }
                        else
                        {
                            MessageBox.Show("Please verify the file to download!" + Environment.NewLine +
                                "BIN FILE SELECTED IS FOR HARDWARE: " + partNumber + Environment.NewLine + "FILE TYPE: " + fileType,
                                "File Compatibility Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }


                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                    finally
                    {
                        Program.CleanUpTempFiles();
                    }
                }
                else
                {
                    MessageBox.Show(sz_file + ". File not found.", "Error", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// A single handler serves both the SR 1.0 and SR 2.0 MX4 buttons. It tells them apart by
        /// Name and reads the checkbox on the clicking button's tab.
        /// </summary>
        private void btSr1_downloadC5wMX4_Click(object sender, EventArgs e)
        {
            // The sender must be a Button, because its Name picks which tab's checkbox is read.
            Button btn = (Button)sender;
            string PartNumber = string.Empty;
            string FileType = string.Empty;
            string sz_file = string.Empty;

            // The dialog opens only when the clicking button's own box is clear. For example, with
            // btSr2_downloadC5wMX4 and cbSr2MX4std_inC5_binfile clear, the first clause fails on
            // the name and the second holds, so the user picks a file. With that box ticked, both
            // clauses fail and the bundled sz_MX4_file_name is sent.
            if (((cbSr1MX4std_inC5_binfile.Checked == false) && (btn.Name == btSr1_downloadC5wMX4.Name))
                || ((cbSr2MX4std_inC5_binfile.Checked == false) && (btn.Name == btSr2_downloadC5wMX4.Name)))
            {
                openFileDialog.Title = "Select MX4 BIN file to send to C5";
                openFileDialog.Filter = "MX4 Controller Firmware (*.bin)|*.bin|All Files|*.*";
                // DefaultExt adds .bin to a name typed without an extension.
                openFileDialog.DefaultExt = "bin";
                openFileDialog.FileName = "*.bin";
                openFileDialog.Multiselect = false;
                openFileDialog.InitialDirectory = Properties.Settings.Default.storeMX4Path;


                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    Properties.Settings.Default.storeMX4Path = System.IO.Path.GetDirectoryName(openFileDialog.FileName);
                    Properties.Settings.Default.Save();

                    sz_file = openFileDialog.FileName;
                    // An exception from reading or sending goes to HandleException, and the temp
                    // files are cleared in every case.
                    try
                    {
                        PartNumber = BINFile_GetDevice(sz_file, ref FileType);
                        // Both branches require an application image with hardware code 28.
                        if ((FileType == "FILE_TYPE_APPLICATION") && (PartNumber == "MX4-R2"))
                        {
                            DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(TempFileDirectory + "\\", true);
                            PELLELIX_Config.DownloadC5wMX4(usbi, sz_file);
                        }
                        else
                        {
                            MessageBox.Show("Please verify the file to download!" + Environment.NewLine +
                                "BIN FILE SELECTED IS FOR HARDWARE: " + PartNumber + Environment.NewLine + "FILE TYPE: " + FileType,
                                "File Compatibility Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                    finally
                    {
                        Program.CleanUpTempFiles();
                    }
                }
            }
            else
            {
                string file_dir;

                sz_file = sz_MX4_file_name;
                // Both tabs' bundled branches send the same MX4.BIN from its own folder.
                file_dir = sz_file.Remove(sz_file.LastIndexOf("\\"));

                if (System.IO.File.Exists(sz_file))
                {
                    try
                    {
                        PartNumber = BINFile_GetDevice(sz_file, ref FileType);
                        if ((FileType == "FILE_TYPE_APPLICATION") && (PartNumber == "MX4-R2"))
                        {
                            DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(file_dir + "\\", true);
                            PELLELIX_Config.DownloadC5wMX4(usbi, sz_file);
                        }
                        else
                        {
                            MessageBox.Show("Please verify the file to download!" + Environment.NewLine +
                                "BIN FILE SELECTED IS FOR HARDWARE: " + PartNumber + Environment.NewLine + "FILE TYPE: " + FileType,
                                "File Compatibility Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                    finally
                    {
                        Program.CleanUpTempFiles();
                    }
                }
                else
                {
                    MessageBox.Show(sz_file + ". File not found.", "Error", MessageBoxButtons.OK);
                }
            }
        }

        private void btSr1_downloadC5wMX5_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            string PartNumber = string.Empty;
            string FileType = string.Empty;
            string sz_file = string.Empty;

            // The same per-tab choice as the MX4 handler, made with the MX5 boxes and button
            // names.
            if (((cbSr1MX5std_inC5_binfile.Checked == false) && (btn.Name == btSr1_downloadC5wMX5.Name))
                || ((cbSr2MX5std_inC5_binfile.Checked == false) && (btn.Name == btSr2_downloadC5wMX5.Name)))
            {
                openFileDialog.Title = "Select MX5 BIN file to send to C5";
                openFileDialog.Filter = "MX5 Controller Firmware (*.bin)|*.bin|All Files|*.*";
                openFileDialog.DefaultExt = "bin";
                openFileDialog.FileName = "*.bin";
                openFileDialog.Multiselect = false;
                openFileDialog.InitialDirectory = Properties.Settings.Default.storeMX5Path;


                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    Properties.Settings.Default.storeMX5Path = System.IO.Path.GetDirectoryName(openFileDialog.FileName);
                    Properties.Settings.Default.Save();

                    sz_file = openFileDialog.FileName;
                    try
                    {
                        PartNumber = BINFile_GetDevice(sz_file, ref FileType);
                        // Both branches require hardware code 29 with an application type.
                        if ((FileType == "FILE_TYPE_APPLICATION") && (PartNumber == "MX5-R2"))
                        {
                            DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(TempFileDirectory + "\\", true);
                            PELLELIX_Config.DownloadC5wMX5(usbi, sz_file);
                        }
                        else
                        {
                            MessageBox.Show("Please verify the file to download!" + Environment.NewLine +
                                "BIN FILE SELECTED IS FOR HARDWARE: " + PartNumber + Environment.NewLine + "FILE TYPE: " + FileType,
                                "File Compatibility Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                    finally
                    {
                        Program.CleanUpTempFiles();
                    }
                }
            }
            else
            {
                string file_dir;

                sz_file = sz_MX5_file_name;
                file_dir = sz_file.Remove(sz_file.LastIndexOf("\\"));

                if (System.IO.File.Exists(sz_file))
                {
                    try
                    {
                        PartNumber = BINFile_GetDevice(sz_file, ref FileType);
                        if ((FileType == "FILE_TYPE_APPLICATION") && (PartNumber == "MX5-R2"))
                        {
                            DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(file_dir + "\\", true);
                            PELLELIX_Config.DownloadC5wMX5(usbi, sz_file);
                        }
                        else
                        {
                            MessageBox.Show("Please verify the file to download!" + Environment.NewLine +
                                "BIN FILE SELECTED IS FOR HARDWARE: " + PartNumber + Environment.NewLine + "FILE TYPE: " + FileType,
                                "File Compatibility Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                    finally
                    {
                        Program.CleanUpTempFiles();
                    }
                }
                else
                {
                    MessageBox.Show(sz_file + ". File not found.", "Error", MessageBoxButtons.OK);
                }
            }
        }

        private void btSr1_downloadMV5stdFirmware_Click(object sender, EventArgs e)
        {
            string partNumber = string.Empty;
            string fileType = string.Empty;
            string sz_file = string.Empty;

            // Ticking either SR 1.0 display box selects the bundled path. Both boxes were labelled
            // with sz_MV5sr1p0_file_name at load, so they name the same file.
            if ((cbSr1MV5std_binfile.Checked == false) && (cbSr1MV5e_binfile.Checked == false))
            {
                openFileDialog.Title = "Select BIN file to send to EZ View";
                openFileDialog.FileName = "*.bin";
                openFileDialog.Filter = "EZ View Firmware (*.bin)|*.bin|All Files|*.*";
                openFileDialog.Multiselect = false;
                openFileDialog.InitialDirectory = Properties.Settings.Default.updateMV5Path;

                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    Properties.Settings.Default.updateMV5Path = System.IO.Path.GetDirectoryName(openFileDialog.FileName);
                    Properties.Settings.Default.Save();

                    sz_file = openFileDialog.FileName;

                    try
                    {
                        partNumber = BINFile_GetDevice(sz_file, ref fileType);
                        // Accepts hardware 25 or 26, as on the SR 0.5 tab, and shares the
                        // updateMV5Path setting with it.
                        if ((fileType == "FILE_TYPE_APPLICATION") && ((partNumber == "PELLELIX_MV-5") || (partNumber == "PELLELIX_C4-1")))
                        {
                            DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(TempFileDirectory + "\\", true);
                            PELLELIX_Config.DownloadFirmwareToEZView(usbi, sz_file);
                        }
                        else
                        {
                            MessageBox.Show("Please verify the file to download!" + Environment.NewLine +
                                "BIN FILE SELECTED IS FOR HARDWARE: " + partNumber + Environment.NewLine + "FILE TYPE: " + fileType,
                                "File Compatibility Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                    finally
                    {
                        Program.CleanUpTempFiles();
                    }
                }
            }
            else
            {
                string file_dir;

                sz_file = sz_MV5sr1p0_file_name;
                file_dir = sz_file.Remove(sz_file.LastIndexOf("\\"));

                if (System.IO.File.Exists(sz_file))
                {
                    try
                    {
                        DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(file_dir + "\\", true);
                        PELLELIX_Config.DownloadFirmwareToEZView(usbi, sz_file);
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                    finally
                    {
                        Program.CleanUpTempFiles();
                    }
                }
                else
                {
                    MessageBox.Show(sz_file + ". File not found.", "Error", MessageBoxButtons.OK);
                }
            }
        }

        private void btSr1_downloadC5wMX3_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            string PartNumber = string.Empty;
            string FileType = string.Empty;
            string sz_file = string.Empty;

            if (((cbSr1MX3std_inC5_binfile.Checked == false) && (btn.Name == btSr1_downloadC5wMX3.Name))
                || ((cbSr2MX3std_inC5_binfile.Checked == false) && (btn.Name == btSr2_downloadC5wMX3.Name)))
            {
                // The warning appears each time a file is about to be picked, because the check
                // below takes a header with hardware code 27, the C5_1_SERIES name, for MX3 files
                // too. The bundled branch shows no warning.
                MessageBox.Show("The PC tool does not have a way to distinguish between C5 and MX3 firmware files.  Make sure you select the correct file.",
                    "File Selection Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                openFileDialog.Title = "Select MX3 BIN file to send to C5";
                openFileDialog.Filter = "MX3 Controller Firmware (*.bin)|*.bin|All Files|*.*";
                openFileDialog.DefaultExt = "bin";
                openFileDialog.FileName = "*.bin";
                openFileDialog.Multiselect = false;
                openFileDialog.InitialDirectory = Properties.Settings.Default.storeMX3Path;

                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    Properties.Settings.Default.storeMX3Path = System.IO.Path.GetDirectoryName(openFileDialog.FileName);
                    Properties.Settings.Default.Save();

                    sz_file = openFileDialog.FileName;
                    try
                    {
                        PartNumber = BINFile_GetDevice(sz_file, ref FileType);
                        // Hardware code 27 with an application type passes, exactly as for a C5
                        // controller image.
                        if ((FileType == "FILE_TYPE_APPLICATION") && (PartNumber == C5_1_SERIES))
                        {
                            DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(TempFileDirectory + "\\", true);
                            PELLELIX_Config.DownloadC5wMX3(usbi, sz_file);
                        }
                        else
                        {
                            MessageBox.Show("Please verify the file to download!" + Environment.NewLine +
                                "BIN FILE SELECTED IS FOR HARDWARE: " + PartNumber + Environment.NewLine + "FILE TYPE: " + FileType,
                                "File Compatibility Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                    finally
                    {
                        Program.CleanUpTempFiles();
                    }
                }
            }
            else
            {
                string file_dir;

                // The bundled MX3.BIN is checked the same way before it is sent through
                // DownloadC5wMX3.
                sz_file = sz_MX3_file_name;
                file_dir = sz_file.Remove(sz_file.LastIndexOf("\\"));

                if (System.IO.File.Exists(sz_file))
                {
                    try
                    {
                        PartNumber = BINFile_GetDevice(sz_file, ref FileType);
                        if ((FileType == "FILE_TYPE_APPLICATION") && (PartNumber == C5_1_SERIES))
                        {
                            DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(file_dir + "\\", true);
                            PELLELIX_Config.DownloadC5wMX3(usbi, sz_file);
                        }
                        else
                        {
                            MessageBox.Show("Please verify the file to download!" + Environment.NewLine +
                            "BIN FILE SELECTED IS FOR HARDWARE: " + PartNumber + Environment.NewLine + "FILE TYPE: " + FileType,
                            "File Compatibility Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }
                    finally
                    {
                        Program.CleanUpTempFiles();
                    }
                }
                else
                {
                    MessageBox.Show(sz_file + ". File not found.", "Error", MessageBoxButtons.OK);
                }
            }
        }

        #endregion

        #region Firmware event methods
        private void C4std_S19File_CheckedChanged(object sender, EventArgs e)
        {
            // The C4 box is part of the C5 group, so ticking it locks whatever controller controls
            // share its tab.
            set_status_all_C5_buttons_checkboxes(C4std_S19File.Checked, sender);
            if (C4std_S19File.Text != sz_file_missing)
            {
                C4std_S19File.Enabled = true;
            }
            // bt_downloadC4stdFirmware stays usable; its handler sends the bundled S19 file or
            // opens the dialog.
            bt_downloadC4stdFirmware.Enabled = true;
        }

        private void btDownloadC5eFirmware_Click(object sender, EventArgs e)
        {
            // Same arguments as bt_downloadC5stdFirmware_Click, except that the box is
            // cbC5eStandardFw, so the C5e tab sends the standard sz_C5sr1p0_file_name.
            send_firmware_file(cbC5eStandardFw.Checked, sz_C5sr1p0_file_name, TransferUtilityMessages.OpenFileDialogTitleUpdateController, "*.bin", "C5 Controller Firmware (*.bin)|*.bin|All Files|*.*", "updateC51Path", "FILE_TYPE_APPLICATION", new string[] { C5_1_SERIES },
                (api, file) => api.DownloadFirmwareToEZView(usbi, file));
        }

        private void btSr1_downloadMV5wMV5e_firmware_Click(object sender, EventArgs e)
        {
            // As on the SR 0.5 tab, the file is first stored on the MV-5 as MV-5e firmware, then
            // sent to update the display itself.
            send_firmware_file(cbSr1MV5e_binfile.Checked, sz_MV5sr1p0_file_name, TransferUtilityMessages.OpenFileDialogTitleUpdateDisplay, "*.bin", "MV-5 Controller Firmware (*.bin)|*.bin|All Files|*.*", "storeMV5eInMV5Path", "FILE_TYPE_APPLICATION", new string[] { "PELLELIX_MV-5" },
                (api, file) => { api.DownloadMV5eToMV5(usbi, file); api.DownloadFirmwareToEZView(usbi, file); });
        }

        /// <summary>
        /// The SR 2.0 controller button shares its file, its folder setting and its check with the
        /// SR 1.0 one.
        /// </summary>
        private void btSr2_downloadC5stdFirmware_Click(object sender, EventArgs e)
        {
            send_firmware_file(cbSr2C5Std_binfile.Checked, sz_C5sr1p0_file_name, TransferUtilityMessages.OpenFileDialogTitleUpdateController, "*.bin", "C5 Controller Firmware (*.bin)|*.bin|All Files|*.*", "updateC51Path", "FILE_TYPE_APPLICATION", new string[] { C5_1_SERIES },
                (api, file) => api.DownloadFirmwareToEZView(usbi, file));
        }

        private void bt_downloadC4_3_DspFirmware_Click(object sender, EventArgs e)
        {
            // With no bundled file and a null file type, the dialog always opens and no header is
            // read. The filter accepts either .srec or .s19.
            send_firmware_file(false, null, TransferUtilityMessages.OpenFileDialogTitleUpdateDisplay, "*.srec", "C4-3 Display Firmware (*.srec;*.s19)|*.srec;*.s19|All Files|*.*", "updateC4DspPath", null, null,
                (api, file) => api.DownloadFirmwareToC4_3Display(usbi, file));
        }

        private void bt_downloadC4stdFirmware_Click(object sender, EventArgs e)
        {
            // With a null file type the header is not read, so the S19 file, bundled or picked,
            // goes straight to DownloadFirmwareToC4.
            send_firmware_file(C4std_S19File.Checked, sz_C4std_file_name, TransferUtilityMessages.OpenFileDialogTitleUpdateController, "*.s19", "C4 Controller Firmware (*.s19)|*.s19|All Files|*.*", "updateC4Path", null, null,
                (api, file) => api.DownloadFirmwareToC4(usbi, file));
        }

        private void bt_downloadC5asC4Firmware_Click(object sender, EventArgs e)
        {
            // bt_download_C5asC4_firmware_Click passes the same arguments. This one reads
            // cbC5eC5eFirmware, and that one reads cbC5asC4_binfile.
            send_firmware_file(cbC5eC5eFirmware.Checked, sz_C5e_file_name, TransferUtilityMessages.OpenFileDialogTitleUpdateController, "*.bin", "C5 Controller Firmware (*.bin)|*.bin|All Files|*.*", "updateC51asC5ePath", "FILE_TYPE_APPLICATION", new string[] { C5_1_SERIES },
                (api, file) => api.DownloadFirmwareToEZView(usbi, file));
        }

        private void bt_downloadC5stdFirmware_Click(object sender, EventArgs e)
        {
            send_firmware_file(cbC5Std_binfile.Checked, sz_C5sr1p0_file_name, TransferUtilityMessages.OpenFileDialogTitleUpdateController, "*.bin", "C5 Controller Firmware (*.bin)|*.bin|All Files|*.*", "updateC51Path", "FILE_TYPE_APPLICATION", new string[] { C5_1_SERIES },
                (api, file) => api.DownloadFirmwareToEZView(usbi, file));
        }

        private void bt_downloadC5wMV5_Click(object sender, EventArgs e)
        {
            // The picked or bundled file must pass as an application image for hardware 26 before
            // DownloadC5wMV5 gets it.
            send_firmware_file(cbMV5std_inC5_binfile.Checked, sz_MV5sr0p5_file_name, TransferUtilityMessages.OpenFileDialogTitleUpdateDisplay, "*.bin", "MV-5 Controller Firmware (*.bin)|*.bin|All Files|*.*", "storeMV5Path", "FILE_TYPE_APPLICATION", new string[] { "PELLELIX_MV-5" },
                (api, file) => api.DownloadC5wMV5(usbi, file));
        }

        private void bt_downloadMV3Firmware_Click(object sender, EventArgs e)
        {
            // No header check applies, so whatever file is picked is sent to
            // DownloadFirmwareToMV3.
            send_firmware_file(false, null, TransferUtilityMessages.OpenFileDialogTitleUpdateDisplay, "*.bin", "MV-3 Display Firmware (*.bin)|*.bin|All Files|*.*", "updateMV3Path", null, null,
                (api, file) => api.DownloadFirmwareToMV3(usbi, file));
        }

        private void bt_download_C5asC4_firmware_Click(object sender, EventArgs e)
        {
            send_firmware_file(cbC5asC4_binfile.Checked, sz_C5e_file_name, TransferUtilityMessages.OpenFileDialogTitleUpdateController, "*.bin", "C5 Controller Firmware (*.bin)|*.bin|All Files|*.*", "updateC51asC5ePath", "FILE_TYPE_APPLICATION", new string[] { C5_1_SERIES },
                (api, file) => api.DownloadFirmwareToEZView(usbi, file));
        }

        private void buttonUpdateC5Bootloader_Click(object sender, EventArgs e)
        {
            // Cancel returns before any dialog opens or setting changes.
            if (MessageBox.Show(this, TransferUtilityMessages.BootloaderUpdateWarning, TransferUtilityMessages.WARNING, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                return;
            // The header must give file type 2 with hardware 27, so an application image of the
            // same controller is refused.
            send_firmware_file(false, null, TransferUtilityMessages.OpenFileDialogTitleUpdateController, "*.bin", "C5 Bootloader Firmware (*.bin)|*.bin|All Files|*.*", "updateBootloaderPath", "FILE_TYPE_BOOTLOADER", new string[] { C5_1_SERIES },
                (api, file) => api.DownloadBootloaderFirmware(usbi, file));
        }

        private void button_update_recovery_file_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, TransferUtilityMessages.RecoveryFirmwareUpdateWarning, TransferUtilityMessages.WARNING, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                return;
            // This is the only call that passes two part names, so a recovery image for either
            // hardware 27 or 26 is accepted.
            send_firmware_file(false, null, TransferUtilityMessages.OpenFileDialogTitleUpdateController, "*.bin", "Recovery Firmware (*.bin)|*.bin|All Files|*.*", "updateRecoveryPath", "FILE_TYPE_RECOVERY", new string[] { C5_1_SERIES, "PELLELIX_MV-5" },
                (api, file) => api.DownloadRecoveryFirmware(usbi, file));
        }

        private void cbC5eC5eFirmware_CheckedChanged(object sender, EventArgs e)
        {
            // Paired with btUpdateC51asC5eFirmware; the box was labelled at load with the name of
            // sz_C5e_file_name.
            set_status_all_C5_buttons_checkboxes(cbC5eC5eFirmware.Checked, sender);
            if (cbC5eC5eFirmware.Text != sz_file_missing)
            {
                cbC5eC5eFirmware.Enabled = true;
            }
            btUpdateC51asC5eFirmware.Enabled = true;
        }

        private void cbC5eStandardFw_CheckedChanged(object sender, EventArgs e)
        {
            set_status_all_C5_buttons_checkboxes(cbC5eStandardFw.Checked, sender);
            if (cbC5eStandardFw.Text != sz_file_missing)
            {
                cbC5eStandardFw.Enabled = true;
            }
            btDownloadC5eFirmware.Enabled = true;
        }

        private void cbSr1C5Std_binfile_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern on the SR 1.0 tab, paired with btSr1_downloadC5stdFirmware.
            set_status_all_C5_buttons_checkboxes(cbSr1C5Std_binfile.Checked, sender);
            if (cbSr1C5Std_binfile.Text != sz_file_missing)
            {
                cbSr1C5Std_binfile.Enabled = true;
            }
            btSr1_downloadC5stdFirmware.Enabled = true;
        }

        private void cbSr1C5asC4_binfile_CheckedChanged(object sender, EventArgs e)
        {
            set_status_all_C5_buttons_checkboxes(cbSr1C5asC4_binfile.Checked, sender);
            if (cbSr1C5asC4_binfile.Text != sz_file_missing)
            {
                cbSr1C5asC4_binfile.Enabled = true;
            }
            btSr1_download_C5asC4_firmware.Enabled = true;
        }

        private void cbSr1MV5e_binfile_CheckedChanged(object sender, EventArgs e)
        {
            // This box and cbSr1MV5std_binfile are both in the MV-5 group, so ticking one disables
            // the other on the SR 1.0 tab.
            set_status_all_MV5_buttons_checkboxes(cbSr1MV5e_binfile.Checked, sender);
            if (cbSr1MV5e_binfile.Text != sz_file_missing)
            {
                cbSr1MV5e_binfile.Enabled = true;
            }
            btSr1_downloadMV5wMV5e_firmware.Enabled = true;
        }

        private void cbSr1MV5std_binfile_CheckedChanged(object sender, EventArgs e)
        {
            set_status_all_MV5_buttons_checkboxes(cbSr1MV5std_binfile.Checked, sender);
            if (cbSr1MV5std_binfile.Text != sz_file_missing)
            {
                cbSr1MV5std_binfile.Enabled = true;
            }
            btSr1_downloadMV5stdFirmware.Enabled = true;
        }

        private void cbSr1MV5std_inC5_binfile_CheckedChanged(object sender, EventArgs e)
        {
            // Although it feeds a display image through the controller, this box sits in the C5
            // group like its SR 0.5 counterpart.
            set_status_all_C5_buttons_checkboxes(cbSr1MV5std_inC5_binfile.Checked, sender);
            if (cbSr1MV5std_inC5_binfile.Text != sz_file_missing)
            {
                cbSr1MV5std_inC5_binfile.Enabled = true;
            }
            btSr1_downloadC5wMV5.Enabled = true;
        }

        private void cbSr1MX3std_inC5_binfile_CheckedChanged(object sender, EventArgs e)
        {
            // The MX3, MX4 and MX5 boxes on a tab lock one another, because all of them are in the
            // C5 group.
            set_status_all_C5_buttons_checkboxes(cbSr1MX3std_inC5_binfile.Checked, sender);
            if (cbSr1MX3std_inC5_binfile.Text != sz_file_missing)
            {
                cbSr1MX3std_inC5_binfile.Enabled = true;
            }
            btSr1_downloadC5wMX3.Enabled = true;
        }

        private void cbSr1MX4std_inC5_binfile_CheckedChanged(object sender, EventArgs e)
        {
            set_status_all_C5_buttons_checkboxes(cbSr1MX4std_inC5_binfile.Checked, sender);
            if (cbSr1MX4std_inC5_binfile.Text != sz_file_missing)
            {
                cbSr1MX4std_inC5_binfile.Enabled = true;
            }
            btSr1_downloadC5wMX4.Enabled = true;
        }

        private void cbSr1MX5std_inC5_binfile_CheckedChanged(object sender, EventArgs e)
        {
            set_status_all_C5_buttons_checkboxes(cbSr1MX5std_inC5_binfile.Checked, sender);
            if (cbSr1MX5std_inC5_binfile.Text != sz_file_missing)
            {
                cbSr1MX5std_inC5_binfile.Enabled = true;
            }
            btSr1_downloadC5wMX5.Enabled = true;
        }

        private void cbSr2C5Std_binfile_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern on the SR 2.0 tab, paired with btSr2_downloadC5stdFirmware.
            set_status_all_C5_buttons_checkboxes(cbSr2C5Std_binfile.Checked, sender);
            if (cbSr2C5Std_binfile.Text != sz_file_missing)
            {
                cbSr2C5Std_binfile.Enabled = true;
            }
            btSr2_downloadC5stdFirmware.Enabled = true;
        }

        private void cbSr2MX3std_inC5_binfile_CheckedChanged(object sender, EventArgs e)
        {
            // The SR 2.0 MX buttons run the shared handlers, which read this box by tab.
            set_status_all_C5_buttons_checkboxes(cbSr2MX3std_inC5_binfile.Checked, sender);
            if (cbSr2MX3std_inC5_binfile.Text != sz_file_missing)
            {
                cbSr2MX3std_inC5_binfile.Enabled = true;
            }
            btSr2_downloadC5wMX3.Enabled = true;
        }

        private void cbSr2MX4std_inC5_binfile_CheckedChanged(object sender, EventArgs e)
        {
            set_status_all_C5_buttons_checkboxes(cbSr2MX4std_inC5_binfile.Checked, sender);
            if (cbSr2MX4std_inC5_binfile.Text != sz_file_missing)
            {
                cbSr2MX4std_inC5_binfile.Enabled = true;
            }
            btSr2_downloadC5wMX4.Enabled = true;
        }

        private void cbSr2MX5std_inC5_binfile_CheckedChanged(object sender, EventArgs e)
        {
            set_status_all_C5_buttons_checkboxes(cbSr2MX5std_inC5_binfile.Checked, sender);
            if (cbSr2MX5std_inC5_binfile.Text != sz_file_missing)
            {
                cbSr2MX5std_inC5_binfile.Enabled = true;
            }
            btSr2_downloadC5wMX5.Enabled = true;
        }

        /// <summary>
        /// Part names by the hardware type code in bytes 28-29 of a BIN file's header.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<ushort, string> hardware_type_names = new System.Collections.Generic.Dictionary<ushort, string>
        {
            { 25, "PELLELIX_C4-1" },
            { 26, "PELLELIX_MV-5" },
            { 27, C5_1_SERIES },
            { 28, "MX4-R2" },
            { 29, "MX5-R2" },
        };

        /// <summary>
        /// File types by the file id in bytes 30-31 of a BIN file's header.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<ushort, string> file_type_names = new System.Collections.Generic.Dictionary<ushort, string>
        {
            { 1, "FILE_TYPE_APPLICATION" },
            { 2, "FILE_TYPE_BOOTLOADER" },
            { 3, "FILE_TYPE_RECOVERY" },
        };

        /// <summary>
        /// Reads the 32-byte header of a BIN file (as frmFTPData.updateLocalManifest does) and
        /// returns the part the file is made for; fileType is set to the file's type. Codes that
        /// the tables lack come back as "UNKNOWN".
        /// </summary>
        private string BINFile_GetDevice(string file, ref string fileType)
        {
            // The whole file is read in order to look at four header bytes. A missing or locked
            // file throws to the caller's catch.
            byte[] b = System.IO.File.ReadAllBytes(file);
            // Both codes start at 0, which neither table holds.
            ushort us_hardwareType = 0, us_fileId = 0;
            // A file of 32 bytes or fewer keeps both codes at 0, so both come back as UNKNOWN.
            if (b.Length > 32)
            {
                // The codes are little-endian 16-bit values: the higher byte is shifted up 8 bits.
                // For example, b[28] = 27 and b[29] = 0 give 27, the C5_1_SERIES name, while b[28]
                // = 1 and b[29] = 1 give 257, which is UNKNOWN.
                us_hardwareType = (ushort)((b[29] << 8) + b[28]);
                // Same for the file id: b[30] = 2 and b[31] = 0 give 2, FILE_TYPE_BOOTLOADER.
                us_fileId = (ushort)((b[31] << 8) + b[30]);
            }
            string partNumber;
            // TryGetValue sets fileType to null on a miss, so the fallback keeps callers'
            // comparisons and messages working with the text UNKNOWN.
            if (!file_type_names.TryGetValue(us_fileId, out fileType)) fileType = "UNKNOWN";
            if (!hardware_type_names.TryGetValue(us_hardwareType, out partNumber)) partNumber = "UNKNOWN";
            return partNumber;
        }

        private void set_status_all_MV5_buttons_checkboxes(bool b_checked, object sender)
        {
            // Lists each display-update box with its button for the SR 0.5 and SR 1.0 tabs. The
            // tab test inside set_status_buttons_checkboxes keeps the effect to the sender's tab.
            set_status_buttons_checkboxes(b_checked, sender, new Control[] {
                cbMV5std_binfile, bt_downloadMV5stdFirmware, cbMV5e_binfile, bt_downloadMV5wMV5e_firmware,
                cbSr1MV5std_binfile, btSr1_downloadMV5stdFirmware, cbSr1MV5e_binfile, btSr1_downloadMV5wMV5e_firmware });
        }

        private void set_status_all_C5_buttons_checkboxes(bool b_checked, object sender)
        {
            // Lists every controller box with its button across the legacy, C5e, SR 0.5, SR 1.0
            // and SR 2.0 tabs. A control added to a tab must be added here, or ticking a box will
            // not lock it.
            set_status_buttons_checkboxes(b_checked, sender, new Control[] {
                C4std_S19File, bt_downloadC4stdFirmware, cbC5eC5eFirmware, btUpdateC51asC5eFirmware, cbC5eStandardFw, btDownloadC5eFirmware,
                cbC5Std_binfile, bt_downloadC5stdFirmware, cbC5asC4_binfile, bt_download_C5asC4_firmware, cbMV5std_inC5_binfile, bt_downloadC5wMV5,
                cbSr1C5Std_binfile, btSr1_downloadC5stdFirmware, cbSr1C5asC4_binfile, btSr1_download_C5asC4_firmware, cbSr1MV5std_inC5_binfile, btSr1_downloadC5wMV5,
                cbSr1MX3std_inC5_binfile, btSr1_downloadC5wMX3, cbSr1MX4std_inC5_binfile, btSr1_downloadC5wMX4, cbSr1MX5std_inC5_binfile, btSr1_downloadC5wMX5,
                cbSr2C5Std_binfile, btSr2_downloadC5stdFirmware, cbSr2MX3std_inC5_binfile, btSr2_downloadC5wMX3, cbSr2MX4std_inC5_binfile, btSr2_downloadC5wMX4,
                cbSr2MX5std_inC5_binfile, btSr2_downloadC5wMX5 });
        }

        /// <summary>
        /// Ticking a bundled-file box leaves nothing else of its group usable on its tab (the
        /// caller then enables its own box and button); clearing it makes the group usable again,
        /// but for the boxes whose bundled file is missing.
        /// </summary>
        private void set_status_buttons_checkboxes(bool b_checked, object sender, Control[] group)
        {
            foreach (Control c in group)
            {
                // tab_of is computed again for the sender on each pass. A control outside any
                // TabPage gives null, so two such controls count as being on the same tab.
                if (tab_of(c) == tab_of((Control)sender))
                {
                    // When the box is ticked, everything in the group on this tab is disabled.
                    // When it is cleared, buttons and present-file boxes are enabled, and boxes
                    // showing sz_file_missing stay off. For example, clearing
                    // cbSr1MX4std_inC5_binfile while MX4.BIN is missing leaves that box off but
                    // btSr1_downloadC5wMX4 on.
                    c.Enabled = !b_checked && !((c is CheckBox) && (c.Text == sz_file_missing));
                }
            }
        }

        private static TabPage tab_of(Control c)
        {
            while ((c != null) && !(c is TabPage)) c = c.Parent;
            // Walks up the Parent links to the nearest TabPage. When there is none, c ends as
            // null, and casting null gives null.
            return (TabPage)c;
        }

        /// <summary>
        /// The shape of every firmware handler: the bundled file when its box is ticked, else a
        /// file picked in the dialog (its folder remembered in the setting named), a header check
        /// when a file type is given, then the send.
        /// </summary>
        private void send_firmware_file(bool b_bundled, string sz_bundled_file, string sz_title, string sz_pattern, string sz_filter, string sz_path_setting,
            string sz_file_type, string[] asz_part_numbers, Action<DalsaVik.ConfigEditorAPI, string> send)
        {
            string partNumber = string.Empty;
            string fileType = string.Empty;
            // Starts as the bundled path and is replaced by the picked file when the box is clear.
            string sz_file = sz_bundled_file;
            // A picked file gets the temp folder as the API's working folder; only the bundled
            // branch swaps in the file's own folder.
            string file_dir = TempFileDirectory;

            if (b_bundled == false)
            {
                openFileDialog.Title = sz_title;
                openFileDialog.FileName = sz_pattern;
                openFileDialog.Filter = sz_filter;
                openFileDialog.Multiselect = false;
                // The setting is read and written through the settings indexer by name, so
                // sz_path_setting must name an existing string setting.
                openFileDialog.InitialDirectory = (string)Properties.Settings.Default[sz_path_setting];
                if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                {
                    // Cancelling returns before the try, so nothing is sent and no temp-file
                    // cleanup runs.
                    return;
                }
                Properties.Settings.Default[sz_path_setting] = System.IO.Path.GetDirectoryName(openFileDialog.FileName);
                Properties.Settings.Default.Save();
                sz_file = openFileDialog.FileName;
            }
            else if (System.IO.File.Exists(sz_file))
            {
                // Cut at the last backslash, so ...\Firmware\C5e.BIN gives ...\Firmware, which the
                // API later receives with a backslash added back.
                file_dir = sz_file.Remove(sz_file.LastIndexOf("\\"));
            }
            else
            {
                // Shown when the bundled file has gone since load; nothing is sent.
                MessageBox.Show(sz_file + ". File not found.", "Error", MessageBoxButtons.OK);
                return;
            }

            try
            {
                // A null file type means the header is never read, so non-BIN formats such as S19
                // and srec go straight to the send.
                if (sz_file_type != null)
                {
                    partNumber = BINFile_GetDevice(sz_file, ref fileType);
                }
                // The type must match and the part must be in the list. For example, in the
                // recovery call a FILE_TYPE_RECOVERY header with hardware 26 gives an IndexOf of 1
                // and is sent, while an application image for the same hardware fails the type
                // test.
                if ((sz_file_type == null) || ((fileType == sz_file_type) && (Array.IndexOf(asz_part_numbers, partNumber) >= 0)))
                {
                    DalsaVik.ConfigEditorAPI PELLELIX_Config = new DalsaVik.ConfigEditorAPI(file_dir + "\\", true);
                    // send is the caller's lambda and chooses the API method. A lambda can make
                    // several calls, as the SR 1.0 MV5wMV5e handler does.
                    send(PELLELIX_Config, sz_file);
                }
                else
                {
                    MessageBox.Show("Please verify the file to download!" + Environment.NewLine +
                        "BIN FILE SELECTED IS FOR HARDWARE: " + partNumber + Environment.NewLine + "FILE TYPE: " + fileType,
                        "File Compatibility Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            finally
            {
                Program.CleanUpTempFiles();
            }
        }
        #endregion

        #region Configuration event methods
        /// <summary>
        /// These are the accepted schema versions: 2 and 3 for C4-style files, 4 and 5 for C5
        /// files. download_configuration_file looks up the file's version in whichever list the
        /// caller passes.
        /// </summary>
        private static readonly string[] asz_c4_versions = { Program.XML_SCHEMA_VERSION_2, Program.XML_SCHEMA_VERSION_3 };
        private static readonly string[] asz_c5_versions = { Program.XML_SCHEMA_VERSION_4, Program.XML_SCHEMA_VERSION_5 };

        private void bt_downloadConfig_Click(object sender, EventArgs e)
        {
            // C4 configurations are never converted. The schema text chosen for the file is passed
            // to DownloadC4Configuration together with the path.
            download_configuration(TransferUtilityMessages.OpenFileDialogTitleDownloadConfig, asz_c4_versions, false, (api, file, xsd) => api.DownloadC4Configuration(usbi, file, xsd));
        }

        private void bt_uploadConfig_Click(object sender, EventArgs e)
        {
            // The button itself is passed as sender, because upload_configuration takes the dialog
            // title from its text.
            upload_configuration(sender, (api, file) => api.UploadC4Configuration(usbi, file));
        }

        private void bt_downloadC5Config_Click(object sender, EventArgs e)
        {
            // A C5e-1 emulates a C4-1: it takes C4 configurations, written as a C5 image.
            download_configuration(TransferUtilityMessages.OpenFileDialogTitleDownloadConfig, asz_c4_versions, false, (api, file, xsd) => api.DownloadC5Configuration(usbi, file, xsd));
        }

        private void bt_uploadC5Config_Click(object sender, EventArgs e)
        {
            // Reads a C5e configuration back through UploadC5Configuration, with the same dialog
            // and folder setting as the other uploads.
            upload_configuration(sender, (api, file) => api.UploadC5Configuration(usbi, file));
        }

        private void bt_DownloadC5Config_Click(object sender, EventArgs e)
        {
            // Only the SR 1.0 tab's controllers take 5.0 configurations converted to their own version.
            download_configuration(TransferUtilityMessages.OpenFileDialogTitleDownloadConfigC5, asz_c5_versions, sender == btSr1_downloadC5Config,
                (api, file, xsd) => api.DownloadC5Configuration(usbi, file, xsd));
        }

        private void bt_UploadC5Config_Click(object sender, EventArgs e)
        {
            // The SR 1.0 and SR 2.0 upload buttons share this handler; only the button text in the
            // dialog title differs.
            upload_configuration(sender, (api, file) => api.UploadC5Configuration(usbi, file));
        }

        private void btSr2_downloadC5Config_Click(object sender, EventArgs e)
        {
            // The SR 2.0 button always converts 5.0 files to the controller's configuration
            // version.
            download_configuration(TransferUtilityMessages.OpenFileDialogTitleDownloadConfigC5, asz_c5_versions, true, (api, file, xsd) => api.DownloadC5Configuration(usbi, file, xsd));
        }

        private void download_configuration(string sz_title, string[] asz_versions, bool b_convert_5p0, Action<DalsaVik.ConfigEditorAPI, string, string> send)
        {
            openFileDialog.Title = sz_title;
            openFileDialog.FileName = "*.xml";
            openFileDialog.Filter = "Configuration Files (*.xml)|*.xml|All Files|*.*";
            openFileDialog.Multiselect = false;
            // All configuration downloads share one remembered folder, downloadConfigPath.
            openFileDialog.InitialDirectory = Properties.Settings.Default.downloadConfigPath;

            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                Properties.Settings.Default.downloadConfigPath = System.IO.Path.GetDirectoryName(openFileDialog.FileName);
                Properties.Settings.Default.Save();
                try
                {
                    // Any exception from loading, converting, validating or sending is reported
                    // here. Program.CleanUpTempFiles then runs in every case.
                    download_configuration_file(openFileDialog.FileName, asz_versions, b_convert_5p0, send);
                }
                catch (Exception ex)
                {
                    HandleException(ex);
                }
                finally
                {
                    Program.CleanUpTempFiles();
                }
            }
        }

        /// <summary>
        /// Sends the configuration file when its version fits the controller and it validates
        /// against the schema of its version; a 5.0 (version 4) file is first converted to the
        /// controller's configuration version where b_convert_5p0 says so.
        /// </summary>
        private void download_configuration_file(string sz_file, string[] asz_versions, bool b_convert_5p0, Action<DalsaVik.ConfigEditorAPI, string, string> send)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // Load throws on malformed XML or an unreadable file, and download_configuration's
            // catch reports it.
            doc.Load(sz_file);
            // When the version node is missing, the value is null and the file ends at the
            // wrong-version message below.
            string sz_version = node_text(doc, "xml_version_number");
            // Conversion happens only for version-4 files and only when the caller asks for it.
            // The target is the controller's configuration version read at load: for example,
            // major 5 and minor 1 are passed as "5" and "1".
            if (b_convert_5p0 && (sz_version == Program.XML_SCHEMA_VERSION_4))
            {
                string sz_error = string.Empty;
                // The converter reads the original path rather than doc, and it is also given the
                // file's controller_name, which is null if that node is missing.
                doc = C50p5ToC51p0Converter.ConvertC50p5Configuration(sz_file, ref sz_error, node_text(doc, "controller_name"),
                    c5_cfg_version_major.ToString(), c5_cfg_version_minor.ToString());
                if (!string.IsNullOrEmpty(sz_error))
                {
                    // the converter refuses a file that breaks the 5.0 schema
                    MessageBox.Show(this, TransferUtilityMessages.XMLFileValidationErrorMessage + Environment.NewLine + sz_error, TransferUtilityMessages.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The converted document is saved as temp.xml in the temp folder, and that path
                // replaces sz_file, so the send uses the converted copy. The version is then read
                // again from the converted document.
                sz_file = System.IO.Path.Combine(TempFileDirectory, "temp.xml");
                doc.Save(sz_file);
                sz_version = node_text(doc, "xml_version_number");
            }

            // The file's version must be in the caller's list before any schema is fetched. The
            // lookup also gets cfgVerMinor and cfgVerMajor from the file, each of them null when
            // its node is missing.
            string sz_xsd = (Array.IndexOf(asz_versions, sz_version) >= 0) ? Program.GetConfigurationXMLSchema(sz_version, node_text(doc, "cfgVerMinor"), node_text(doc, "cfgVerMajor")) : null;
            if (sz_xsd == null)
            {
                // This message covers both cases: a version outside the list, and a null from the
                // schema lookup.
                MessageBox.Show(this, TransferUtilityMessages.IncorrectXMLFileVersion, TransferUtilityMessages.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string sz_validation_error = null;
            // A converted document still carries the converter's schema.
            doc.Schemas = new System.Xml.Schema.XmlSchemaSet();
            // The schema is parsed from its text. A schema that does not parse throws to
            // download_configuration's catch.
            doc.Schemas.Add(System.Xml.Schema.XmlSchema.Read(new System.IO.StringReader(sz_xsd), null));
            // Validate raises the handler for each problem, warnings included. Only the first
            // message is kept, so the box shows one issue even when there are several.
            doc.Validate((s, args) => { if (sz_validation_error == null) sz_validation_error = args.Message; });
            if (sz_validation_error != null)
            {
                MessageBox.Show(this, TransferUtilityMessages.XMLFileValidationErrorMessage + Environment.NewLine + sz_validation_error, TransferUtilityMessages.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The send gets a new API on the temp folder, the path to send (the converted copy or
            // the original) and the schema text.
            send(new DalsaVik.ConfigEditorAPI(TempFileDirectory + "\\", true), sz_file, sz_xsd);
        }

        private static string node_text(System.Xml.XmlDocument doc, string sz_name)
        {
            // The path is absolute, so the root element must be named configuration.
            System.Xml.XmlNode node = doc.SelectSingleNode("/configuration/system_versions/" + sz_name);
            // A missing node gives null. Otherwise the text is returned trimmed, so " 4 " compares
            // equal to "4".
            return (node == null) ? null : node.InnerText.Trim();
        }

        private void upload_configuration(object sender, Action<DalsaVik.ConfigEditorAPI, string> receive)
        {
            // The dialog title is the clicked button's text, so the sender must be a Button.
            saveFileDialog.Title = ((Button)sender).Text;
            // The default name comes from the current time in the messages' date format, with .xml
            // appended.
            saveFileDialog.FileName = TransferUtilityMessages.DefaultUploadedConfigurationNameFormat(DateTime.Now.ToString(TransferUtilityMessages.DefaultFileNameDateFormat)) + ".xml";
            saveFileDialog.Filter = "Configuration Files (*.xml)|*.xml|All Files|*.*";
            saveFileDialog.InitialDirectory = Properties.Settings.Default.uploadConfigPath;

            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The chosen folder is remembered under uploadConfigPath before the read, so it is
                // kept even if the read then fails.
                Properties.Settings.Default.uploadConfigPath = System.IO.Path.GetDirectoryName(saveFileDialog.FileName);
                Properties.Settings.Default.Save();
                try
                {
                    // receive is given a new API on the temp folder and the chosen path;
                    // UploadC4Configuration or UploadC5Configuration does the actual transfer.
                    receive(new DalsaVik.ConfigEditorAPI(TempFileDirectory + "\\", true), saveFileDialog.FileName);
                }
                catch (Exception ex)
                {
                    HandleException(ex);
                }
                finally
                {
                    Program.CleanUpTempFiles();
                }
            }
        }
        #endregion
    }
}
