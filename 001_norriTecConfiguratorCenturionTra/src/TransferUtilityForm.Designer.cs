using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;

namespace norriTec.Configurator.Centurion.TransferUtility
{
    public partial class TransferUtilityForm : Form
    {
        /// <summary>
        /// Builds all six tabs; several SR1 and SR2 buttons share click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferUtilityForm));
            this.groupBoxConfiguration = new System.Windows.Forms.GroupBox();
            this.bt_uploadC4Config = new System.Windows.Forms.Button();
            this.bt_downloadC4Config = new System.Windows.Forms.Button();
            this.linkLabelUpgrade = new System.Windows.Forms.LinkLabel();
            this.groupBoxFirmware = new System.Windows.Forms.GroupBox();
            this.cbSr1C5asC4_binfile = new System.Windows.Forms.CheckBox();
            this.btSr1_download_C5asC4_firmware = new System.Windows.Forms.Button();
            this.cbSr1C5Std_binfile = new System.Windows.Forms.CheckBox();
            this.btSr1_downloadC5stdFirmware = new System.Windows.Forms.Button();
            this.cbSr1MV5e_binfile = new System.Windows.Forms.CheckBox();
            this.cbSr1MV5std_binfile = new System.Windows.Forms.CheckBox();
            this.btSr1_downloadMV5wMV5e_firmware = new System.Windows.Forms.Button();
            this.C4std_S19File = new System.Windows.Forms.CheckBox();
            this.bt_download_MV3_firmware = new System.Windows.Forms.Button();
            this.bt_downloadC4_3_DspFirmware = new System.Windows.Forms.Button();
            this.bt_downloadC4stdFirmware = new System.Windows.Forms.Button();
            this.button_update_recovery_file = new System.Windows.Forms.Button();
            this.buttonUpdateC5Bootloader = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btSr1_uploadC5Config = new System.Windows.Forms.Button();
            this.btSr1_downloadC5Config = new System.Windows.Forms.Button();
            this.linkLabelUpgradeC4 = new System.Windows.Forms.LinkLabel();
            this.GRP_C4_3_Firmware = new System.Windows.Forms.GroupBox();
            this.GRP_MV3_Firmware = new System.Windows.Forms.GroupBox();
            this.btSr1_downloadMV5stdFirmware = new System.Windows.Forms.Button();
            this.GRP_C4_Firmware = new System.Windows.Forms.GroupBox();
            this.GRP_MV5_Firmware = new System.Windows.Forms.GroupBox();
            this.gbC5StoredFirmware = new System.Windows.Forms.GroupBox();
            this.cbSr1MX5std_inC5_binfile = new System.Windows.Forms.CheckBox();
            this.cbSr1MX4std_inC5_binfile = new System.Windows.Forms.CheckBox();
            this.btSr1_downloadC5wMX5 = new System.Windows.Forms.Button();
            this.btSr1_downloadC5wMX4 = new System.Windows.Forms.Button();
            this.cbSr1MV5std_inC5_binfile = new System.Windows.Forms.CheckBox();
            this.btSr1_downloadC5wMV5 = new System.Windows.Forms.Button();
            this.cbSr1MX3std_inC5_binfile = new System.Windows.Forms.CheckBox();
            this.btSr1_downloadC5wMX3 = new System.Windows.Forms.Button();
            this.gbVersionData = new System.Windows.Forms.GroupBox();
            this.lbUSBDeviceVersionData = new System.Windows.Forms.Label();
            this.gbUpgradeConfig = new System.Windows.Forms.GroupBox();
            this.tcFileTransfer = new System.Windows.Forms.TabControl();
            this.tpLegacyAndC4 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbC5eC5eFirmware = new System.Windows.Forms.CheckBox();
            this.btUpdateC51asC5eFirmware = new System.Windows.Forms.Button();
            this.cbC5eStandardFw = new System.Windows.Forms.CheckBox();
            this.btDownloadC5eFirmware = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btUploadC5eConfig = new System.Windows.Forms.Button();
            this.btDownloadC5eConfig = new System.Windows.Forms.Button();
            this.tpC5SR05 = new System.Windows.Forms.TabPage();
            this.labelMv5HelperSR05 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.bt_downloadMV5stdFirmware = new System.Windows.Forms.Button();
            this.cbMV5std_binfile = new System.Windows.Forms.CheckBox();
            this.cbMV5e_binfile = new System.Windows.Forms.CheckBox();
            this.bt_downloadMV5wMV5e_firmware = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cbC5asC4_binfile = new System.Windows.Forms.CheckBox();
            this.bt_download_C5asC4_firmware = new System.Windows.Forms.Button();
            this.cbC5Std_binfile = new System.Windows.Forms.CheckBox();
            this.bt_downloadC5stdFirmware = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.bt_uploadC5Config = new System.Windows.Forms.Button();
            this.bt_downloadC5Config = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.cbMV5std_inC5_binfile = new System.Windows.Forms.CheckBox();
            this.bt_downloadC5wMV5 = new System.Windows.Forms.Button();
            this.tpC5SR10 = new System.Windows.Forms.TabPage();
            this.labelMv5Helper = new System.Windows.Forms.Label();
            this.tpC5SR20 = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.btSr2_uploadC5Config = new System.Windows.Forms.Button();
            this.btSr2_downloadC5Config = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.cbSr2C5Std_binfile = new System.Windows.Forms.CheckBox();
            this.btSr2_downloadC5stdFirmware = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbSr2MX5std_inC5_binfile = new System.Windows.Forms.CheckBox();
            this.cbSr2MX4std_inC5_binfile = new System.Windows.Forms.CheckBox();
            this.btSr2_downloadC5wMX5 = new System.Windows.Forms.Button();
            this.btSr2_downloadC5wMX4 = new System.Windows.Forms.Button();
            this.cbSr2MX3std_inC5_binfile = new System.Windows.Forms.CheckBox();
            this.btSr2_downloadC5wMX3 = new System.Windows.Forms.Button();
            this.tpMViewSR10 = new System.Windows.Forms.TabPage();
            this.gbMVTC_TCM = new System.Windows.Forms.GroupBox();
            this.gbMv10tc = new System.Windows.Forms.GroupBox();
            this.cbMv10c4p5 = new System.Windows.Forms.CheckBox();
            this.cbMv10c = new System.Windows.Forms.CheckBox();
            this.gbMv10tcm = new System.Windows.Forms.GroupBox();
            this.cbMv10tcm4p5 = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.gbMv7tcm = new System.Windows.Forms.GroupBox();
            this.cbMv7tcm4p5 = new System.Windows.Forms.CheckBox();
            this.gbMv7tc = new System.Windows.Forms.GroupBox();
            this.cbMv7c4p5 = new System.Windows.Forms.CheckBox();
            this.cbMv7c = new System.Windows.Forms.CheckBox();
            this.gbMVT = new System.Windows.Forms.GroupBox();
            this.gbMv12t = new System.Windows.Forms.GroupBox();
            this.cbMv12t232 = new System.Windows.Forms.CheckBox();
            this.cbMv12t485 = new System.Windows.Forms.CheckBox();
            this.gbMv10t = new System.Windows.Forms.GroupBox();
            this.cbMv10t232 = new System.Windows.Forms.CheckBox();
            this.cbMv10t485 = new System.Windows.Forms.CheckBox();
            this.gbMv7t = new System.Windows.Forms.GroupBox();
            this.cbMv7t232 = new System.Windows.Forms.CheckBox();
            this.cbMv7t485 = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbInternetWarning = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbMoreUSBtd = new System.Windows.Forms.ComboBox();
            this.lbMoreUSBtd = new System.Windows.Forms.Label();
            this.lbNoUSBtd = new System.Windows.Forms.Label();
            this.lbHMIFileStatus = new System.Windows.Forms.Label();
            this.lbHmiNote = new System.Windows.Forms.Label();
            this.progressBarCopy = new System.Windows.Forms.ProgressBar();
            this.btCopyToUSBThumbDrive = new System.Windows.Forms.Button();
            this.tpMViewSR20 = new System.Windows.Forms.TabPage();
            this.gbSR2Mv7tcm = new System.Windows.Forms.GroupBox();
            this.gbSR2Mv10tcm = new System.Windows.Forms.GroupBox();
            this.cbSR2Mv10tcm4p5 = new System.Windows.Forms.CheckBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.gbSR2Mv7c = new System.Windows.Forms.GroupBox();
            this.cbSR2Mv7tcm4p5 = new System.Windows.Forms.CheckBox();
            this.lbSR2NoUSBtd = new System.Windows.Forms.Label();
            this.btSR2CopyToUSBThumbDrive = new System.Windows.Forms.Button();
            this.cbSR2MoreUSBtd = new System.Windows.Forms.ComboBox();
            this.lbSR2MoreUSBtd = new System.Windows.Forms.Label();
            this.lbSR2HMIFileStatus = new System.Windows.Forms.Label();
            this.progressBarSR2Copy = new System.Windows.Forms.ProgressBar();
            this.lbSR2InternetWarning = new System.Windows.Forms.Label();
            this.lbSR2HmiNote = new System.Windows.Forms.Label();
            this.labelSR2Warning = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.lb_USB_warning_1 = new System.Windows.Forms.Label();
            this.lb_USB_warning_2 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHardwareSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLegacy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSR0p5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSR1p0 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSR2p0 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMVIEWTouchSR1p0 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMVIEWTouchSR2p0 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.viewHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForFileUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sttbConfigVersion = new System.Windows.Forms.ToolStripTextBox();
            this.labelConnectionIssue = new System.Windows.Forms.Label();
            this.labelSR10Description = new System.Windows.Forms.Label();
            this.labelSR05Description = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxConfiguration.SuspendLayout();
            this.groupBoxFirmware.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.GRP_C4_3_Firmware.SuspendLayout();
            this.GRP_MV3_Firmware.SuspendLayout();
            this.GRP_C4_Firmware.SuspendLayout();
            this.GRP_MV5_Firmware.SuspendLayout();
            this.gbC5StoredFirmware.SuspendLayout();
            this.gbVersionData.SuspendLayout();
            this.gbUpgradeConfig.SuspendLayout();
            this.tcFileTransfer.SuspendLayout();
            this.tpLegacyAndC4.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tpC5SR05.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tpC5SR10.SuspendLayout();
            this.tpC5SR20.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tpMViewSR10.SuspendLayout();
            this.gbMVTC_TCM.SuspendLayout();
            this.gbMv10tc.SuspendLayout();
            this.gbMv10tcm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.gbMv7tcm.SuspendLayout();
            this.gbMv7tc.SuspendLayout();
            this.gbMVT.SuspendLayout();
            this.gbMv12t.SuspendLayout();
            this.gbMv10t.SuspendLayout();
            this.gbMv7t.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tpMViewSR20.SuspendLayout();
            this.gbSR2Mv7tcm.SuspendLayout();
            this.gbSR2Mv10tcm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.gbSR2Mv7c.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxConfiguration
            // 
            this.groupBoxConfiguration.Controls.Add(this.bt_uploadC4Config);
            this.groupBoxConfiguration.Controls.Add(this.bt_downloadC4Config);
            this.groupBoxConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxConfiguration.Location = new System.Drawing.Point(17, 14);
            this.groupBoxConfiguration.Name = "groupBoxConfiguration";
            this.groupBoxConfiguration.Size = new System.Drawing.Size(224, 85);
            this.groupBoxConfiguration.TabIndex = 1;
            this.groupBoxConfiguration.TabStop = false;
            this.groupBoxConfiguration.Text = "C4 Configuration";
            // 
            // bt_uploadC4Config
            // 
            this.bt_uploadC4Config.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_uploadC4Config.Location = new System.Drawing.Point(10, 49);
            this.bt_uploadC4Config.Name = "bt_uploadC4Config";
            this.bt_uploadC4Config.Size = new System.Drawing.Size(208, 23);
            this.bt_uploadC4Config.TabIndex = 1;
            this.bt_uploadC4Config.Text = "Upload from C4-1 Controller";
            this.bt_uploadC4Config.UseVisualStyleBackColor = true;
            this.bt_uploadC4Config.Click += new System.EventHandler(this.bt_uploadConfig_Click);
            // 
            // bt_downloadC4Config
            // 
            this.bt_downloadC4Config.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_downloadC4Config.Location = new System.Drawing.Point(10, 20);
            this.bt_downloadC4Config.Name = "bt_downloadC4Config";
            this.bt_downloadC4Config.Size = new System.Drawing.Size(208, 23);
            this.bt_downloadC4Config.TabIndex = 0;
            this.bt_downloadC4Config.Text = "Download to C4-1 Controller";
            this.bt_downloadC4Config.UseVisualStyleBackColor = true;
            this.bt_downloadC4Config.Click += new System.EventHandler(this.bt_downloadConfig_Click);
            // 
            // linkLabelUpgrade
            // 
            this.linkLabelUpgrade.AutoSize = true;
            this.linkLabelUpgrade.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelUpgrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelUpgrade.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkLabelUpgrade.Location = new System.Drawing.Point(58, 16);
            this.linkLabelUpgrade.Name = "linkLabelUpgrade";
            this.linkLabelUpgrade.Size = new System.Drawing.Size(97, 13);
            this.linkLabelUpgrade.TabIndex = 2;
            this.linkLabelUpgrade.TabStop = true;
            this.linkLabelUpgrade.Text = "Upgrade C3 Config";
            this.linkLabelUpgrade.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkLabelUpgrade.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUpgrade_LinkClicked);
            // 
            // groupBoxFirmware
            // 
            this.groupBoxFirmware.Controls.Add(this.cbSr1C5asC4_binfile);
            this.groupBoxFirmware.Controls.Add(this.btSr1_download_C5asC4_firmware);
            this.groupBoxFirmware.Controls.Add(this.cbSr1C5Std_binfile);
            this.groupBoxFirmware.Controls.Add(this.btSr1_downloadC5stdFirmware);
            this.groupBoxFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxFirmware.Location = new System.Drawing.Point(17, 105);
            this.groupBoxFirmware.Name = "groupBoxFirmware";
            this.groupBoxFirmware.Size = new System.Drawing.Size(454, 84);
            this.groupBoxFirmware.TabIndex = 2;
            this.groupBoxFirmware.TabStop = false;
            this.groupBoxFirmware.Text = "C5 Firmware";
            // 
            // cbSr1C5asC4_binfile
            // 
            this.cbSr1C5asC4_binfile.AutoSize = true;
            this.cbSr1C5asC4_binfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbSr1C5asC4_binfile.Location = new System.Drawing.Point(246, 52);
            this.cbSr1C5asC4_binfile.Name = "cbSr1C5asC4_binfile";
            this.cbSr1C5asC4_binfile.Size = new System.Drawing.Size(15, 14);
            this.cbSr1C5asC4_binfile.TabIndex = 28;
            this.cbSr1C5asC4_binfile.UseVisualStyleBackColor = true;
            this.cbSr1C5asC4_binfile.CheckedChanged += new System.EventHandler(this.cbSr1C5asC4_binfile_CheckedChanged);
            // 
            // btSr1_download_C5asC4_firmware
            // 
            this.btSr1_download_C5asC4_firmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btSr1_download_C5asC4_firmware.Location = new System.Drawing.Point(10, 49);
            this.btSr1_download_C5asC4_firmware.Name = "btSr1_download_C5asC4_firmware";
            this.btSr1_download_C5asC4_firmware.Size = new System.Drawing.Size(208, 23);
            this.btSr1_download_C5asC4_firmware.TabIndex = 20;
            this.btSr1_download_C5asC4_firmware.Text = "Update C5 Series as C5e Firmware (BIN)";
            this.btSr1_download_C5asC4_firmware.UseVisualStyleBackColor = true;
            this.btSr1_download_C5asC4_firmware.Click += new System.EventHandler(this.btSr1_download_C5asC4_firmware_Click);
            // 
            // cbSr1C5Std_binfile
            // 
            this.cbSr1C5Std_binfile.AutoSize = true;
            this.cbSr1C5Std_binfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSr1C5Std_binfile.Location = new System.Drawing.Point(246, 24);
            this.cbSr1C5Std_binfile.Name = "cbSr1C5Std_binfile";
            this.cbSr1C5Std_binfile.Size = new System.Drawing.Size(15, 14);
            this.cbSr1C5Std_binfile.TabIndex = 11;
            this.cbSr1C5Std_binfile.UseVisualStyleBackColor = true;
            this.cbSr1C5Std_binfile.CheckedChanged += new System.EventHandler(this.cbSr1C5Std_binfile_CheckedChanged);
            // 
            // btSr1_downloadC5stdFirmware
            // 
            this.btSr1_downloadC5stdFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btSr1_downloadC5stdFirmware.Location = new System.Drawing.Point(10, 20);
            this.btSr1_downloadC5stdFirmware.Name = "btSr1_downloadC5stdFirmware";
            this.btSr1_downloadC5stdFirmware.Size = new System.Drawing.Size(208, 23);
            this.btSr1_downloadC5stdFirmware.TabIndex = 4;
            this.btSr1_downloadC5stdFirmware.Text = "Update C5 Series Firmware (BIN) ";
            this.btSr1_downloadC5stdFirmware.UseVisualStyleBackColor = true;
            this.btSr1_downloadC5stdFirmware.Click += new System.EventHandler(this.btSr1_downloadC5stdFirmware_Click);
            // 
            // cbSr1MV5e_binfile
            // 
            this.cbSr1MV5e_binfile.AutoSize = true;
            this.cbSr1MV5e_binfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSr1MV5e_binfile.Location = new System.Drawing.Point(246, 50);
            this.cbSr1MV5e_binfile.Name = "cbSr1MV5e_binfile";
            this.cbSr1MV5e_binfile.Size = new System.Drawing.Size(15, 14);
            this.cbSr1MV5e_binfile.TabIndex = 10;
            this.cbSr1MV5e_binfile.UseVisualStyleBackColor = true;
            this.cbSr1MV5e_binfile.CheckedChanged += new System.EventHandler(this.cbSr1MV5e_binfile_CheckedChanged);
            // 
            // cbSr1MV5std_binfile
            // 
            this.cbSr1MV5std_binfile.AutoSize = true;
            this.cbSr1MV5std_binfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSr1MV5std_binfile.Location = new System.Drawing.Point(246, 21);
            this.cbSr1MV5std_binfile.Name = "cbSr1MV5std_binfile";
            this.cbSr1MV5std_binfile.Size = new System.Drawing.Size(15, 14);
            this.cbSr1MV5std_binfile.TabIndex = 9;
            this.cbSr1MV5std_binfile.UseVisualStyleBackColor = true;
            this.cbSr1MV5std_binfile.CheckedChanged += new System.EventHandler(this.cbSr1MV5std_binfile_CheckedChanged);
            // 
            // btSr1_downloadMV5wMV5e_firmware
            // 
            this.btSr1_downloadMV5wMV5e_firmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btSr1_downloadMV5wMV5e_firmware.Location = new System.Drawing.Point(10, 46);
            this.btSr1_downloadMV5wMV5e_firmware.Name = "btSr1_downloadMV5wMV5e_firmware";
            this.btSr1_downloadMV5wMV5e_firmware.Size = new System.Drawing.Size(208, 23);
            this.btSr1_downloadMV5wMV5e_firmware.TabIndex = 6;
            this.btSr1_downloadMV5wMV5e_firmware.Text = "Update MV-5e Display (BIN)";
            this.btSr1_downloadMV5wMV5e_firmware.UseVisualStyleBackColor = true;
            this.btSr1_downloadMV5wMV5e_firmware.Click += new System.EventHandler(this.btSr1_downloadMV5wMV5e_firmware_Click);
            // 
            // C4std_S19File
            // 
            this.C4std_S19File.AutoSize = true;
            this.C4std_S19File.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.C4std_S19File.Location = new System.Drawing.Point(246, 25);
            this.C4std_S19File.Name = "C4std_S19File";
            this.C4std_S19File.Size = new System.Drawing.Size(15, 14);
            this.C4std_S19File.TabIndex = 3;
            this.C4std_S19File.UseVisualStyleBackColor = true;
            this.C4std_S19File.CheckedChanged += new System.EventHandler(this.C4std_S19File_CheckedChanged);
            // 
            // bt_download_MV3_firmware
            // 
            this.bt_download_MV3_firmware.BackColor = System.Drawing.SystemColors.Control;
            this.bt_download_MV3_firmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_download_MV3_firmware.Location = new System.Drawing.Point(10, 19);
            this.bt_download_MV3_firmware.Name = "bt_download_MV3_firmware";
            this.bt_download_MV3_firmware.Size = new System.Drawing.Size(208, 23);
            this.bt_download_MV3_firmware.TabIndex = 2;
            this.bt_download_MV3_firmware.Text = "Update MV-3 Display (BIN)";
            this.bt_download_MV3_firmware.UseVisualStyleBackColor = true;
            this.bt_download_MV3_firmware.Click += new System.EventHandler(this.bt_downloadMV3Firmware_Click);
            // 
            // bt_downloadC4_3_DspFirmware
            // 
            this.bt_downloadC4_3_DspFirmware.BackColor = System.Drawing.SystemColors.Control;
            this.bt_downloadC4_3_DspFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_downloadC4_3_DspFirmware.Location = new System.Drawing.Point(10, 19);
            this.bt_downloadC4_3_DspFirmware.Name = "bt_downloadC4_3_DspFirmware";
            this.bt_downloadC4_3_DspFirmware.Size = new System.Drawing.Size(208, 23);
            this.bt_downloadC4_3_DspFirmware.TabIndex = 1;
            this.bt_downloadC4_3_DspFirmware.Text = "Update C4-3 Display (SREC)";
            this.bt_downloadC4_3_DspFirmware.UseVisualStyleBackColor = true;
            this.bt_downloadC4_3_DspFirmware.Click += new System.EventHandler(this.bt_downloadC4_3_DspFirmware_Click);
            // 
            // bt_downloadC4stdFirmware
            // 
            this.bt_downloadC4stdFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_downloadC4stdFirmware.Location = new System.Drawing.Point(10, 19);
            this.bt_downloadC4stdFirmware.Name = "bt_downloadC4stdFirmware";
            this.bt_downloadC4stdFirmware.Size = new System.Drawing.Size(208, 23);
            this.bt_downloadC4stdFirmware.TabIndex = 0;
            this.bt_downloadC4stdFirmware.Text = "Update C4-1/CPC4-1 Controller (S19)";
            this.bt_downloadC4stdFirmware.UseVisualStyleBackColor = true;
            this.bt_downloadC4stdFirmware.Click += new System.EventHandler(this.bt_downloadC4stdFirmware_Click);
            // 
            // button_update_recovery_file
            // 
            this.button_update_recovery_file.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_update_recovery_file.ForeColor = System.Drawing.Color.Crimson;
            this.button_update_recovery_file.Location = new System.Drawing.Point(725, 90);
            this.button_update_recovery_file.Name = "button_update_recovery_file";
            this.button_update_recovery_file.Size = new System.Drawing.Size(208, 23);
            this.button_update_recovery_file.TabIndex = 8;
            this.button_update_recovery_file.Text = "Update C5 Series/MV-5 Recovery (BIN)";
            this.button_update_recovery_file.UseVisualStyleBackColor = true;
            this.button_update_recovery_file.Visible = false;
            this.button_update_recovery_file.Click += new System.EventHandler(this.button_update_recovery_file_Click);
            // 
            // buttonUpdateC5Bootloader
            // 
            this.buttonUpdateC5Bootloader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdateC5Bootloader.ForeColor = System.Drawing.Color.Crimson;
            this.buttonUpdateC5Bootloader.Location = new System.Drawing.Point(511, 90);
            this.buttonUpdateC5Bootloader.Name = "buttonUpdateC5Bootloader";
            this.buttonUpdateC5Bootloader.Size = new System.Drawing.Size(208, 23);
            this.buttonUpdateC5Bootloader.TabIndex = 5;
            this.buttonUpdateC5Bootloader.Text = "Update C5 Series Bootloader (BIN)";
            this.buttonUpdateC5Bootloader.UseVisualStyleBackColor = true;
            this.buttonUpdateC5Bootloader.Visible = false;
            this.buttonUpdateC5Bootloader.Click += new System.EventHandler(this.buttonUpdateC5Bootloader_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxLogo.BackColor = System.Drawing.Color.White;
            this.pictureBoxLogo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxLogo.Image = global::norriTec.Configurator.Centurion.TransferUtility.Properties.Resources.ZaldarenLogo50;
            this.pictureBoxLogo.Location = new System.Drawing.Point(6, 6);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(955, 74);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLogo.TabIndex = 3;
            this.pictureBoxLogo.TabStop = false;
            this.pictureBoxLogo.Click += new System.EventHandler(this.pictureBoxLogo_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBoxLogo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 585);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(6);
            this.panel1.Size = new System.Drawing.Size(967, 86);
            this.panel1.TabIndex = 3;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 1000;
            this.toolTip.ReshowDelay = 500;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btSr1_uploadC5Config);
            this.groupBox1.Controls.Add(this.btSr1_downloadC5Config);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(17, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(224, 85);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "C5 Configuration";
            // 
            // btSr1_uploadC5Config
            // 
            this.btSr1_uploadC5Config.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btSr1_uploadC5Config.Location = new System.Drawing.Point(10, 49);
            this.btSr1_uploadC5Config.Name = "btSr1_uploadC5Config";
            this.btSr1_uploadC5Config.Size = new System.Drawing.Size(208, 23);
            this.btSr1_uploadC5Config.TabIndex = 1;
            this.btSr1_uploadC5Config.Text = "Upload from C5 Series Controller";
            this.btSr1_uploadC5Config.UseVisualStyleBackColor = true;
            this.btSr1_uploadC5Config.Click += new System.EventHandler(this.bt_UploadC5Config_Click);
            // 
            // btSr1_downloadC5Config
            // 
            this.btSr1_downloadC5Config.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btSr1_downloadC5Config.Location = new System.Drawing.Point(10, 20);
            this.btSr1_downloadC5Config.Name = "btSr1_downloadC5Config";
            this.btSr1_downloadC5Config.Size = new System.Drawing.Size(208, 23);
            this.btSr1_downloadC5Config.TabIndex = 0;
            this.btSr1_downloadC5Config.Text = "Download to C5 Series Controller";
            this.btSr1_downloadC5Config.UseVisualStyleBackColor = true;
            this.btSr1_downloadC5Config.Click += new System.EventHandler(this.bt_DownloadC5Config_Click);
            // 
            // linkLabelUpgradeC4
            // 
            this.linkLabelUpgradeC4.AutoSize = true;
            this.linkLabelUpgradeC4.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelUpgradeC4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelUpgradeC4.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkLabelUpgradeC4.Location = new System.Drawing.Point(288, 16);
            this.linkLabelUpgradeC4.Name = "linkLabelUpgradeC4";
            this.linkLabelUpgradeC4.Size = new System.Drawing.Size(97, 13);
            this.linkLabelUpgradeC4.TabIndex = 3;
            this.linkLabelUpgradeC4.TabStop = true;
            this.linkLabelUpgradeC4.Text = "Upgrade C4 Config";
            this.linkLabelUpgradeC4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkLabelUpgradeC4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUpgradeC4_LinkClicked);
            // 
            // GRP_C4_3_Firmware
            // 
            this.GRP_C4_3_Firmware.Controls.Add(this.bt_downloadC4_3_DspFirmware);
            this.GRP_C4_3_Firmware.Location = new System.Drawing.Point(17, 105);
            this.GRP_C4_3_Firmware.Name = "GRP_C4_3_Firmware";
            this.GRP_C4_3_Firmware.Size = new System.Drawing.Size(224, 60);
            this.GRP_C4_3_Firmware.TabIndex = 9;
            this.GRP_C4_3_Firmware.TabStop = false;
            this.GRP_C4_3_Firmware.Text = "C4-3 Display Firmware";
            // 
            // GRP_MV3_Firmware
            // 
            this.GRP_MV3_Firmware.Controls.Add(this.bt_download_MV3_firmware);
            this.GRP_MV3_Firmware.Location = new System.Drawing.Point(247, 105);
            this.GRP_MV3_Firmware.Name = "GRP_MV3_Firmware";
            this.GRP_MV3_Firmware.Size = new System.Drawing.Size(224, 60);
            this.GRP_MV3_Firmware.TabIndex = 10;
            this.GRP_MV3_Firmware.TabStop = false;
            this.GRP_MV3_Firmware.Text = "MV-3 Firmware";
            // 
            // btSr1_downloadMV5stdFirmware
            // 
            this.btSr1_downloadMV5stdFirmware.Location = new System.Drawing.Point(10, 17);
            this.btSr1_downloadMV5stdFirmware.Name = "btSr1_downloadMV5stdFirmware";
            this.btSr1_downloadMV5stdFirmware.Size = new System.Drawing.Size(208, 23);
            this.btSr1_downloadMV5stdFirmware.TabIndex = 8;
            this.btSr1_downloadMV5stdFirmware.Text = "Update MV-5 Display (BIN)";
            this.btSr1_downloadMV5stdFirmware.UseVisualStyleBackColor = true;
            this.btSr1_downloadMV5stdFirmware.Click += new System.EventHandler(this.btSr1_downloadMV5stdFirmware_Click);
            // 
            // GRP_C4_Firmware
            // 
            this.GRP_C4_Firmware.Controls.Add(this.bt_downloadC4stdFirmware);
            this.GRP_C4_Firmware.Controls.Add(this.C4std_S19File);
            this.GRP_C4_Firmware.Location = new System.Drawing.Point(17, 171);
            this.GRP_C4_Firmware.Name = "GRP_C4_Firmware";
            this.GRP_C4_Firmware.Size = new System.Drawing.Size(454, 60);
            this.GRP_C4_Firmware.TabIndex = 11;
            this.GRP_C4_Firmware.TabStop = false;
            this.GRP_C4_Firmware.Text = "C4 Firmware";
            // 
            // GRP_MV5_Firmware
            // 
            this.GRP_MV5_Firmware.Controls.Add(this.btSr1_downloadMV5stdFirmware);
            this.GRP_MV5_Firmware.Controls.Add(this.cbSr1MV5std_binfile);
            this.GRP_MV5_Firmware.Controls.Add(this.cbSr1MV5e_binfile);
            this.GRP_MV5_Firmware.Controls.Add(this.btSr1_downloadMV5wMV5e_firmware);
            this.GRP_MV5_Firmware.Location = new System.Drawing.Point(477, 105);
            this.GRP_MV5_Firmware.Name = "GRP_MV5_Firmware";
            this.GRP_MV5_Firmware.Size = new System.Drawing.Size(454, 84);
            this.GRP_MV5_Firmware.TabIndex = 12;
            this.GRP_MV5_Firmware.TabStop = false;
            this.GRP_MV5_Firmware.Text = "MV-5 Firmware";
            // 
            // gbC5StoredFirmware
            // 
            this.gbC5StoredFirmware.Controls.Add(this.cbSr1MX5std_inC5_binfile);
            this.gbC5StoredFirmware.Controls.Add(this.cbSr1MX4std_inC5_binfile);
            this.gbC5StoredFirmware.Controls.Add(this.btSr1_downloadC5wMX5);
            this.gbC5StoredFirmware.Controls.Add(this.btSr1_downloadC5wMX4);
            this.gbC5StoredFirmware.Controls.Add(this.cbSr1MV5std_inC5_binfile);
            this.gbC5StoredFirmware.Controls.Add(this.btSr1_downloadC5wMV5);
            this.gbC5StoredFirmware.Controls.Add(this.cbSr1MX3std_inC5_binfile);
            this.gbC5StoredFirmware.Controls.Add(this.btSr1_downloadC5wMX3);
            this.gbC5StoredFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbC5StoredFirmware.Location = new System.Drawing.Point(17, 195);
            this.gbC5StoredFirmware.Name = "gbC5StoredFirmware";
            this.gbC5StoredFirmware.Size = new System.Drawing.Size(914, 114);
            this.gbC5StoredFirmware.TabIndex = 15;
            this.gbC5StoredFirmware.TabStop = false;
            this.gbC5StoredFirmware.Text = "C5 Stored Firmware";
            // 
            // cbSr1MX5std_inC5_binfile
            // 
            this.cbSr1MX5std_inC5_binfile.AutoSize = true;
            this.cbSr1MX5std_inC5_binfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbSr1MX5std_inC5_binfile.Location = new System.Drawing.Point(246, 83);
            this.cbSr1MX5std_inC5_binfile.Name = "cbSr1MX5std_inC5_binfile";
            this.cbSr1MX5std_inC5_binfile.Size = new System.Drawing.Size(15, 14);
            this.cbSr1MX5std_inC5_binfile.TabIndex = 34;
            this.cbSr1MX5std_inC5_binfile.UseVisualStyleBackColor = true;
            this.cbSr1MX5std_inC5_binfile.CheckedChanged += new System.EventHandler(this.cbSr1MX5std_inC5_binfile_CheckedChanged);
            // 
            // cbSr1MX4std_inC5_binfile
            // 
            this.cbSr1MX4std_inC5_binfile.AutoSize = true;
            this.cbSr1MX4std_inC5_binfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbSr1MX4std_inC5_binfile.Location = new System.Drawing.Point(246, 54);
            this.cbSr1MX4std_inC5_binfile.Name = "cbSr1MX4std_inC5_binfile";
            this.cbSr1MX4std_inC5_binfile.Size = new System.Drawing.Size(15, 14);
            this.cbSr1MX4std_inC5_binfile.TabIndex = 33;
            this.cbSr1MX4std_inC5_binfile.UseVisualStyleBackColor = true;
            this.cbSr1MX4std_inC5_binfile.CheckedChanged += new System.EventHandler(this.cbSr1MX4std_inC5_binfile_CheckedChanged);
            // 
            // btSr1_downloadC5wMX5
            // 
            this.btSr1_downloadC5wMX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btSr1_downloadC5wMX5.Location = new System.Drawing.Point(10, 80);
            this.btSr1_downloadC5wMX5.Name = "btSr1_downloadC5wMX5";
            this.btSr1_downloadC5wMX5.Size = new System.Drawing.Size(208, 23);
            this.btSr1_downloadC5wMX5.TabIndex = 32;
            this.btSr1_downloadC5wMX5.Text = "STORE MX5 (BIN) in C5 Series";
            this.btSr1_downloadC5wMX5.UseVisualStyleBackColor = true;
            this.btSr1_downloadC5wMX5.Click += new System.EventHandler(this.btSr1_downloadC5wMX5_Click);
            // 
            // btSr1_downloadC5wMX4
            // 
            this.btSr1_downloadC5wMX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btSr1_downloadC5wMX4.Location = new System.Drawing.Point(10, 51);
            this.btSr1_downloadC5wMX4.Name = "btSr1_downloadC5wMX4";
            this.btSr1_downloadC5wMX4.Size = new System.Drawing.Size(208, 23);
            this.btSr1_downloadC5wMX4.TabIndex = 31;
            this.btSr1_downloadC5wMX4.Text = "STORE MX4 (BIN) in C5 Series";
            this.btSr1_downloadC5wMX4.UseVisualStyleBackColor = true;
            this.btSr1_downloadC5wMX4.Click += new System.EventHandler(this.btSr1_downloadC5wMX4_Click);
            // 
            // cbSr1MV5std_inC5_binfile
            // 
            this.cbSr1MV5std_inC5_binfile.AutoSize = true;
            this.cbSr1MV5std_inC5_binfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSr1MV5std_inC5_binfile.Location = new System.Drawing.Point(246, 24);
            this.cbSr1MV5std_inC5_binfile.Name = "cbSr1MV5std_inC5_binfile";
            this.cbSr1MV5std_inC5_binfile.Size = new System.Drawing.Size(15, 14);
            this.cbSr1MV5std_inC5_binfile.TabIndex = 30;
            this.cbSr1MV5std_inC5_binfile.UseVisualStyleBackColor = true;
            this.cbSr1MV5std_inC5_binfile.CheckedChanged += new System.EventHandler(this.cbSr1MV5std_inC5_binfile_CheckedChanged);
            // 
            // btSr1_downloadC5wMV5
            // 
            this.btSr1_downloadC5wMV5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btSr1_downloadC5wMV5.Location = new System.Drawing.Point(10, 20);
            this.btSr1_downloadC5wMV5.Name = "btSr1_downloadC5wMV5";
            this.btSr1_downloadC5wMV5.Size = new System.Drawing.Size(208, 23);
            this.btSr1_downloadC5wMV5.TabIndex = 29;
            this.btSr1_downloadC5wMV5.Text = "STORE MV-5 (BIN) in C5 Series";
            this.btSr1_downloadC5wMV5.UseVisualStyleBackColor = true;
            this.btSr1_downloadC5wMV5.Click += new System.EventHandler(this.btSr1_downloadC5wMV5_Click);
            // 
            // cbSr1MX3std_inC5_binfile
            // 
            this.cbSr1MX3std_inC5_binfile.AutoSize = true;
            this.cbSr1MX3std_inC5_binfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSr1MX3std_inC5_binfile.Location = new System.Drawing.Point(706, 24);
            this.cbSr1MX3std_inC5_binfile.Name = "cbSr1MX3std_inC5_binfile";
            this.cbSr1MX3std_inC5_binfile.Size = new System.Drawing.Size(15, 14);
            this.cbSr1MX3std_inC5_binfile.TabIndex = 11;
            this.cbSr1MX3std_inC5_binfile.UseVisualStyleBackColor = true;
            this.cbSr1MX3std_inC5_binfile.CheckedChanged += new System.EventHandler(this.cbSr1MX3std_inC5_binfile_CheckedChanged);
            // 
            // btSr1_downloadC5wMX3
            // 
            this.btSr1_downloadC5wMX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btSr1_downloadC5wMX3.Location = new System.Drawing.Point(470, 20);
            this.btSr1_downloadC5wMX3.Name = "btSr1_downloadC5wMX3";
            this.btSr1_downloadC5wMX3.Size = new System.Drawing.Size(208, 23);
            this.btSr1_downloadC5wMX3.TabIndex = 4;
            this.btSr1_downloadC5wMX3.Text = "STORE MX3 (BIN)  in C5 Series";
            this.btSr1_downloadC5wMX3.UseVisualStyleBackColor = true;
            this.btSr1_downloadC5wMX3.Click += new System.EventHandler(this.btSr1_downloadC5wMX3_Click);
            // 
            // gbVersionData
            // 
            this.gbVersionData.Controls.Add(this.lbUSBDeviceVersionData);
            this.gbVersionData.Location = new System.Drawing.Point(29, 76);
            this.gbVersionData.Name = "gbVersionData";
            this.gbVersionData.Size = new System.Drawing.Size(454, 37);
            this.gbVersionData.TabIndex = 22;
            this.gbVersionData.TabStop = false;
            this.gbVersionData.Text = "Version Data";
            // 
            // lbUSBDeviceVersionData
            // 
            this.lbUSBDeviceVersionData.AutoSize = true;
            this.lbUSBDeviceVersionData.Location = new System.Drawing.Point(6, 16);
            this.lbUSBDeviceVersionData.Name = "lbUSBDeviceVersionData";
            this.lbUSBDeviceVersionData.Size = new System.Drawing.Size(53, 13);
            this.lbUSBDeviceVersionData.TabIndex = 20;
            this.lbUSBDeviceVersionData.Text = "Unknown";
            // 
            // gbUpgradeConfig
            // 
            this.gbUpgradeConfig.Controls.Add(this.linkLabelUpgrade);
            this.gbUpgradeConfig.Controls.Add(this.linkLabelUpgradeC4);
            this.gbUpgradeConfig.Location = new System.Drawing.Point(29, 27);
            this.gbUpgradeConfig.Name = "gbUpgradeConfig";
            this.gbUpgradeConfig.Size = new System.Drawing.Size(454, 43);
            this.gbUpgradeConfig.TabIndex = 23;
            this.gbUpgradeConfig.TabStop = false;
            // 
            // tcFileTransfer
            // 
            this.tcFileTransfer.Controls.Add(this.tpLegacyAndC4);
            this.tcFileTransfer.Controls.Add(this.tpC5SR05);
            this.tcFileTransfer.Controls.Add(this.tpC5SR10);
            this.tcFileTransfer.Controls.Add(this.tpC5SR20);
            this.tcFileTransfer.Controls.Add(this.tpMViewSR10);
            this.tcFileTransfer.Controls.Add(this.tpMViewSR20);
            this.tcFileTransfer.Location = new System.Drawing.Point(6, 139);
            this.tcFileTransfer.Name = "tcFileTransfer";
            this.tcFileTransfer.SelectedIndex = 0;
            this.tcFileTransfer.Size = new System.Drawing.Size(955, 443);
            this.tcFileTransfer.TabIndex = 24;
            this.tcFileTransfer.SelectedIndexChanged += new System.EventHandler(this.tcFileTransfer_SelectedIndexChanged);
            // 
            // tpLegacyAndC4
            // 
            this.tpLegacyAndC4.BackColor = System.Drawing.SystemColors.Control;
            this.tpLegacyAndC4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tpLegacyAndC4.Controls.Add(this.groupBox4);
            this.tpLegacyAndC4.Controls.Add(this.groupBox2);
            this.tpLegacyAndC4.Controls.Add(this.GRP_MV3_Firmware);
            this.tpLegacyAndC4.Controls.Add(this.groupBoxConfiguration);
            this.tpLegacyAndC4.Controls.Add(this.GRP_C4_3_Firmware);
            this.tpLegacyAndC4.Controls.Add(this.GRP_C4_Firmware);
            this.tpLegacyAndC4.Location = new System.Drawing.Point(4, 22);
            this.tpLegacyAndC4.Name = "tpLegacyAndC4";
            this.tpLegacyAndC4.Padding = new System.Windows.Forms.Padding(3);
            this.tpLegacyAndC4.Size = new System.Drawing.Size(947, 417);
            this.tpLegacyAndC4.TabIndex = 0;
            this.tpLegacyAndC4.Text = "C4-1, CPC4-1, C4-3, MV-3, C5 Emulating C4-1 aka C5e";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbC5eC5eFirmware);
            this.groupBox4.Controls.Add(this.btUpdateC51asC5eFirmware);
            this.groupBox4.Controls.Add(this.cbC5eStandardFw);
            this.groupBox4.Controls.Add(this.btDownloadC5eFirmware);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(17, 237);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(454, 84);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "C5e Firmware";
            // 
            // cbC5eC5eFirmware
            // 
            this.cbC5eC5eFirmware.AutoSize = true;
            this.cbC5eC5eFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbC5eC5eFirmware.Location = new System.Drawing.Point(246, 52);
            this.cbC5eC5eFirmware.Name = "cbC5eC5eFirmware";
            this.cbC5eC5eFirmware.Size = new System.Drawing.Size(15, 14);
            this.cbC5eC5eFirmware.TabIndex = 28;
            this.cbC5eC5eFirmware.UseVisualStyleBackColor = true;
            this.cbC5eC5eFirmware.CheckedChanged += new System.EventHandler(this.cbC5eC5eFirmware_CheckedChanged);
            // 
            // btUpdateC51asC5eFirmware
            // 
            this.btUpdateC51asC5eFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btUpdateC51asC5eFirmware.Location = new System.Drawing.Point(10, 49);
            this.btUpdateC51asC5eFirmware.Name = "btUpdateC51asC5eFirmware";
            this.btUpdateC51asC5eFirmware.Size = new System.Drawing.Size(208, 23);
            this.btUpdateC51asC5eFirmware.TabIndex = 20;
            this.btUpdateC51asC5eFirmware.Text = "Update C5 Series as C5e Firmware (BIN)";
            this.btUpdateC51asC5eFirmware.UseVisualStyleBackColor = true;
            this.btUpdateC51asC5eFirmware.Click += new System.EventHandler(this.bt_downloadC5asC4Firmware_Click);
            // 
            // cbC5eStandardFw
            // 
            this.cbC5eStandardFw.AutoSize = true;
            this.cbC5eStandardFw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbC5eStandardFw.Location = new System.Drawing.Point(246, 24);
            this.cbC5eStandardFw.Name = "cbC5eStandardFw";
            this.cbC5eStandardFw.Size = new System.Drawing.Size(15, 14);
            this.cbC5eStandardFw.TabIndex = 11;
            this.cbC5eStandardFw.UseVisualStyleBackColor = true;
            this.cbC5eStandardFw.CheckedChanged += new System.EventHandler(this.cbC5eStandardFw_CheckedChanged);
            // 
            // btDownloadC5eFirmware
            // 
            this.btDownloadC5eFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btDownloadC5eFirmware.Location = new System.Drawing.Point(10, 20);
            this.btDownloadC5eFirmware.Name = "btDownloadC5eFirmware";
            this.btDownloadC5eFirmware.Size = new System.Drawing.Size(208, 23);
            this.btDownloadC5eFirmware.TabIndex = 4;
            this.btDownloadC5eFirmware.Text = "Update C5 Series Firmware (BIN) ";
            this.btDownloadC5eFirmware.UseVisualStyleBackColor = true;
            this.btDownloadC5eFirmware.Click += new System.EventHandler(this.btDownloadC5eFirmware_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btUploadC5eConfig);
            this.groupBox2.Controls.Add(this.btDownloadC5eConfig);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(247, 14);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(224, 85);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "C5e Configuration";
            // 
            // btUploadC5eConfig
            // 
            this.btUploadC5eConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btUploadC5eConfig.Location = new System.Drawing.Point(10, 49);
            this.btUploadC5eConfig.Name = "btUploadC5eConfig";
            this.btUploadC5eConfig.Size = new System.Drawing.Size(208, 23);
            this.btUploadC5eConfig.TabIndex = 1;
            this.btUploadC5eConfig.Text = "Upload from C5e-1 Controller";
            this.btUploadC5eConfig.UseVisualStyleBackColor = true;
            this.btUploadC5eConfig.Click += new System.EventHandler(this.bt_uploadC5Config_Click);
            // 
            // btDownloadC5eConfig
            // 
            this.btDownloadC5eConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btDownloadC5eConfig.Location = new System.Drawing.Point(10, 20);
            this.btDownloadC5eConfig.Name = "btDownloadC5eConfig";
            this.btDownloadC5eConfig.Size = new System.Drawing.Size(208, 23);
            this.btDownloadC5eConfig.TabIndex = 0;
            this.btDownloadC5eConfig.Text = "Download to C5e-1 Controller";
            this.btDownloadC5eConfig.UseVisualStyleBackColor = true;
            this.btDownloadC5eConfig.Click += new System.EventHandler(this.bt_downloadC5Config_Click);
            // 
            // tpC5SR05
            // 
            this.tpC5SR05.BackColor = System.Drawing.SystemColors.Control;
            this.tpC5SR05.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tpC5SR05.Controls.Add(this.labelSR05Description);
            this.tpC5SR05.Controls.Add(this.labelMv5HelperSR05);
            this.tpC5SR05.Controls.Add(this.groupBox5);
            this.tpC5SR05.Controls.Add(this.groupBox6);
            this.tpC5SR05.Controls.Add(this.groupBox7);
            this.tpC5SR05.Controls.Add(this.groupBox8);
            this.tpC5SR05.Location = new System.Drawing.Point(4, 22);
            this.tpC5SR05.Name = "tpC5SR05";
            this.tpC5SR05.Padding = new System.Windows.Forms.Padding(3);
            this.tpC5SR05.Size = new System.Drawing.Size(947, 417);
            this.tpC5SR05.TabIndex = 1;
            this.tpC5SR05.Text = "C5 Series (SR 0.5), MV5";
            // 
            // labelMv5HelperSR05
            // 
            this.labelMv5HelperSR05.AutoSize = true;
            this.labelMv5HelperSR05.Location = new System.Drawing.Point(465, 73);
            this.labelMv5HelperSR05.Name = "labelMv5HelperSR05";
            this.labelMv5HelperSR05.Size = new System.Drawing.Size(472, 13);
            this.labelMv5HelperSR05.TabIndex = 20;
            this.labelMv5HelperSR05.Text = "The MV-5E button will send the update twice.  First to the internal file and then" +
    " to update the Flash.";
            this.labelMv5HelperSR05.Visible = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.bt_downloadMV5stdFirmware);
            this.groupBox5.Controls.Add(this.cbMV5std_binfile);
            this.groupBox5.Controls.Add(this.cbMV5e_binfile);
            this.groupBox5.Controls.Add(this.bt_downloadMV5wMV5e_firmware);
            this.groupBox5.Location = new System.Drawing.Point(477, 105);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(454, 84);
            this.groupBox5.TabIndex = 18;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "MV-5 Firmware";
            // 
            // bt_downloadMV5stdFirmware
            // 
            this.bt_downloadMV5stdFirmware.Location = new System.Drawing.Point(10, 17);
            this.bt_downloadMV5stdFirmware.Name = "bt_downloadMV5stdFirmware";
            this.bt_downloadMV5stdFirmware.Size = new System.Drawing.Size(208, 23);
            this.bt_downloadMV5stdFirmware.TabIndex = 8;
            this.bt_downloadMV5stdFirmware.Text = "Update MV-5 Display (BIN)";
            this.bt_downloadMV5stdFirmware.UseVisualStyleBackColor = true;
            this.bt_downloadMV5stdFirmware.Click += new System.EventHandler(this.bt_downloadMV5stdFirmware_Click);
            // 
            // cbMV5std_binfile
            // 
            this.cbMV5std_binfile.AutoSize = true;
            this.cbMV5std_binfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMV5std_binfile.Location = new System.Drawing.Point(246, 21);
            this.cbMV5std_binfile.Name = "cbMV5std_binfile";
            this.cbMV5std_binfile.Size = new System.Drawing.Size(15, 14);
            this.cbMV5std_binfile.TabIndex = 9;
            this.cbMV5std_binfile.UseVisualStyleBackColor = true;
            this.cbMV5std_binfile.CheckedChanged += new System.EventHandler(this.cbMV5std_binfile_CheckedChanged);
            // 
            // cbMV5e_binfile
            // 
            this.cbMV5e_binfile.AutoSize = true;
            this.cbMV5e_binfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMV5e_binfile.Location = new System.Drawing.Point(246, 50);
            this.cbMV5e_binfile.Name = "cbMV5e_binfile";
            this.cbMV5e_binfile.Size = new System.Drawing.Size(15, 14);
            this.cbMV5e_binfile.TabIndex = 10;
            this.cbMV5e_binfile.UseVisualStyleBackColor = true;
            this.cbMV5e_binfile.CheckedChanged += new System.EventHandler(this.cbMV5e_binfile_CheckedChanged);
            // 
            // bt_downloadMV5wMV5e_firmware
            // 
            this.bt_downloadMV5wMV5e_firmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_downloadMV5wMV5e_firmware.Location = new System.Drawing.Point(10, 46);
            this.bt_downloadMV5wMV5e_firmware.Name = "bt_downloadMV5wMV5e_firmware";
            this.bt_downloadMV5wMV5e_firmware.Size = new System.Drawing.Size(208, 23);
            this.bt_downloadMV5wMV5e_firmware.TabIndex = 6;
            this.bt_downloadMV5wMV5e_firmware.Text = "Update MV-5e Display (BIN)";
            this.bt_downloadMV5wMV5e_firmware.UseVisualStyleBackColor = true;
            this.bt_downloadMV5wMV5e_firmware.Click += new System.EventHandler(this.bt_downloadMV5wMV5e_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cbC5asC4_binfile);
            this.groupBox6.Controls.Add(this.bt_download_C5asC4_firmware);
            this.groupBox6.Controls.Add(this.cbC5Std_binfile);
            this.groupBox6.Controls.Add(this.bt_downloadC5stdFirmware);
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.Location = new System.Drawing.Point(17, 105);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(454, 84);
            this.groupBox6.TabIndex = 16;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "C5 Firmware";
            // 
            // cbC5asC4_binfile
            // 
            this.cbC5asC4_binfile.AutoSize = true;
            this.cbC5asC4_binfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbC5asC4_binfile.Location = new System.Drawing.Point(246, 52);
            this.cbC5asC4_binfile.Name = "cbC5asC4_binfile";
            this.cbC5asC4_binfile.Size = new System.Drawing.Size(15, 14);
            this.cbC5asC4_binfile.TabIndex = 28;
            this.cbC5asC4_binfile.UseVisualStyleBackColor = true;
            this.cbC5asC4_binfile.CheckedChanged += new System.EventHandler(this.cbC5asC4_binfile_CheckedChanged);
            // 
            // bt_download_C5asC4_firmware
            // 
            this.bt_download_C5asC4_firmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.bt_download_C5asC4_firmware.Location = new System.Drawing.Point(10, 49);
            this.bt_download_C5asC4_firmware.Name = "bt_download_C5asC4_firmware";
            this.bt_download_C5asC4_firmware.Size = new System.Drawing.Size(208, 23);
            this.bt_download_C5asC4_firmware.TabIndex = 20;
            this.bt_download_C5asC4_firmware.Text = "Update C5 Series as C5e Firmware (BIN)";
            this.bt_download_C5asC4_firmware.UseVisualStyleBackColor = true;
            this.bt_download_C5asC4_firmware.Click += new System.EventHandler(this.bt_download_C5asC4_firmware_Click);
            // 
            // cbC5Std_binfile
            // 
            this.cbC5Std_binfile.AutoSize = true;
            this.cbC5Std_binfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbC5Std_binfile.Location = new System.Drawing.Point(246, 24);
            this.cbC5Std_binfile.Name = "cbC5Std_binfile";
            this.cbC5Std_binfile.Size = new System.Drawing.Size(15, 14);
            this.cbC5Std_binfile.TabIndex = 11;
            this.cbC5Std_binfile.UseVisualStyleBackColor = true;
            this.cbC5Std_binfile.CheckedChanged += new System.EventHandler(this.cbC5Std_binfile_CheckedChanged);
            // 
            // bt_downloadC5stdFirmware
            // 
            this.bt_downloadC5stdFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_downloadC5stdFirmware.Location = new System.Drawing.Point(10, 20);
            this.bt_downloadC5stdFirmware.Name = "bt_downloadC5stdFirmware";
            this.bt_downloadC5stdFirmware.Size = new System.Drawing.Size(208, 23);
            this.bt_downloadC5stdFirmware.TabIndex = 4;
            this.bt_downloadC5stdFirmware.Text = "Update C5 Series Firmware (BIN) ";
            this.bt_downloadC5stdFirmware.UseVisualStyleBackColor = true;
            this.bt_downloadC5stdFirmware.Click += new System.EventHandler(this.bt_downloadC5stdFirmware_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.bt_uploadC5Config);
            this.groupBox7.Controls.Add(this.bt_downloadC5Config);
            this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.Location = new System.Drawing.Point(17, 14);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(224, 85);
            this.groupBox7.TabIndex = 17;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "C5 Configuration";
            // 
            // bt_uploadC5Config
            // 
            this.bt_uploadC5Config.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_uploadC5Config.Location = new System.Drawing.Point(10, 49);
            this.bt_uploadC5Config.Name = "bt_uploadC5Config";
            this.bt_uploadC5Config.Size = new System.Drawing.Size(208, 23);
            this.bt_uploadC5Config.TabIndex = 1;
            this.bt_uploadC5Config.Text = "Upload from C5 Series Controller";
            this.bt_uploadC5Config.UseVisualStyleBackColor = true;
            this.bt_uploadC5Config.Click += new System.EventHandler(this.bt_UploadC5Config_Click);
            // 
            // bt_downloadC5Config
            // 
            this.bt_downloadC5Config.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_downloadC5Config.Location = new System.Drawing.Point(10, 20);
            this.bt_downloadC5Config.Name = "bt_downloadC5Config";
            this.bt_downloadC5Config.Size = new System.Drawing.Size(208, 23);
            this.bt_downloadC5Config.TabIndex = 0;
            this.bt_downloadC5Config.Text = "Download to C5 Series Controller";
            this.bt_downloadC5Config.UseVisualStyleBackColor = true;
            this.bt_downloadC5Config.Click += new System.EventHandler(this.bt_DownloadC5Config_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.cbMV5std_inC5_binfile);
            this.groupBox8.Controls.Add(this.bt_downloadC5wMV5);
            this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox8.Location = new System.Drawing.Point(17, 195);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(454, 56);
            this.groupBox8.TabIndex = 19;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "C5 Stored Firmware";
            // 
            // cbMV5std_inC5_binfile
            // 
            this.cbMV5std_inC5_binfile.AutoSize = true;
            this.cbMV5std_inC5_binfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMV5std_inC5_binfile.Location = new System.Drawing.Point(246, 24);
            this.cbMV5std_inC5_binfile.Name = "cbMV5std_inC5_binfile";
            this.cbMV5std_inC5_binfile.Size = new System.Drawing.Size(15, 14);
            this.cbMV5std_inC5_binfile.TabIndex = 30;
            this.cbMV5std_inC5_binfile.UseVisualStyleBackColor = true;
            this.cbMV5std_inC5_binfile.CheckedChanged += new System.EventHandler(this.cbMV5std_inC5_binfile_CheckedChanged);
            // 
            // bt_downloadC5wMV5
            // 
            this.bt_downloadC5wMV5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_downloadC5wMV5.Location = new System.Drawing.Point(10, 20);
            this.bt_downloadC5wMV5.Name = "bt_downloadC5wMV5";
            this.bt_downloadC5wMV5.Size = new System.Drawing.Size(208, 23);
            this.bt_downloadC5wMV5.TabIndex = 29;
            this.bt_downloadC5wMV5.Text = "STORE MV-5 (BIN) in C5 Series";
            this.bt_downloadC5wMV5.UseVisualStyleBackColor = true;
            this.bt_downloadC5wMV5.Click += new System.EventHandler(this.bt_downloadC5wMV5_Click);
            // 
            // tpC5SR10
            // 
            this.tpC5SR10.BackColor = System.Drawing.SystemColors.Control;
            this.tpC5SR10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tpC5SR10.Controls.Add(this.labelSR10Description);
            this.tpC5SR10.Controls.Add(this.labelMv5Helper);
            this.tpC5SR10.Controls.Add(this.GRP_MV5_Firmware);
            this.tpC5SR10.Controls.Add(this.groupBoxFirmware);
            this.tpC5SR10.Controls.Add(this.groupBox1);
            this.tpC5SR10.Controls.Add(this.gbC5StoredFirmware);
            this.tpC5SR10.Location = new System.Drawing.Point(4, 22);
            this.tpC5SR10.Name = "tpC5SR10";
            this.tpC5SR10.Size = new System.Drawing.Size(947, 417);
            this.tpC5SR10.TabIndex = 2;
            this.tpC5SR10.Text = "C5 Series (SR 1.0), MV5";
            // 
            // labelMv5Helper
            // 
            this.labelMv5Helper.AutoSize = true;
            this.labelMv5Helper.Location = new System.Drawing.Point(465, 73);
            this.labelMv5Helper.Name = "labelMv5Helper";
            this.labelMv5Helper.Size = new System.Drawing.Size(472, 13);
            this.labelMv5Helper.TabIndex = 16;
            this.labelMv5Helper.Text = "The MV-5E button will send the update twice.  First to the internal file and then" +
    " to update the Flash.";
            this.labelMv5Helper.Visible = false;
            // 
            // tpC5SR20
            // 
            this.tpC5SR20.BackColor = System.Drawing.SystemColors.Control;
            this.tpC5SR20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tpC5SR20.Controls.Add(this.label1);
            this.tpC5SR20.Controls.Add(this.groupBox10);
            this.tpC5SR20.Controls.Add(this.groupBox9);
            this.tpC5SR20.Controls.Add(this.groupBox3);
            this.tpC5SR20.Location = new System.Drawing.Point(4, 22);
            this.tpC5SR20.Name = "tpC5SR20";
            this.tpC5SR20.Size = new System.Drawing.Size(947, 417);
            this.tpC5SR20.TabIndex = 4;
            this.tpC5SR20.Text = "C5 Series (SR 2.0)";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.btSr2_uploadC5Config);
            this.groupBox10.Controls.Add(this.btSr2_downloadC5Config);
            this.groupBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox10.Location = new System.Drawing.Point(17, 14);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(224, 85);
            this.groupBox10.TabIndex = 18;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "C5 Configuration";
            // 
            // btSr2_uploadC5Config
            // 
            this.btSr2_uploadC5Config.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btSr2_uploadC5Config.Location = new System.Drawing.Point(10, 49);
            this.btSr2_uploadC5Config.Name = "btSr2_uploadC5Config";
            this.btSr2_uploadC5Config.Size = new System.Drawing.Size(208, 23);
            this.btSr2_uploadC5Config.TabIndex = 1;
            this.btSr2_uploadC5Config.Text = "Upload from C5 Series Controller";
            this.btSr2_uploadC5Config.UseVisualStyleBackColor = true;
            this.btSr2_uploadC5Config.Visible = false;
            // 
            // btSr2_downloadC5Config
            // 
            this.btSr2_downloadC5Config.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btSr2_downloadC5Config.Location = new System.Drawing.Point(10, 20);
            this.btSr2_downloadC5Config.Name = "btSr2_downloadC5Config";
            this.btSr2_downloadC5Config.Size = new System.Drawing.Size(208, 23);
            this.btSr2_downloadC5Config.TabIndex = 0;
            this.btSr2_downloadC5Config.Text = "Download to C5 Series Controller";
            this.btSr2_downloadC5Config.UseVisualStyleBackColor = true;
            this.btSr2_downloadC5Config.Click += new System.EventHandler(this.btSr2_downloadC5Config_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.cbSr2C5Std_binfile);
            this.groupBox9.Controls.Add(this.btSr2_downloadC5stdFirmware);
            this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.Location = new System.Drawing.Point(17, 105);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(454, 84);
            this.groupBox9.TabIndex = 17;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "C5 Firmware";
            // 
            // cbSr2C5Std_binfile
            // 
            this.cbSr2C5Std_binfile.AutoSize = true;
            this.cbSr2C5Std_binfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSr2C5Std_binfile.Location = new System.Drawing.Point(246, 24);
            this.cbSr2C5Std_binfile.Name = "cbSr2C5Std_binfile";
            this.cbSr2C5Std_binfile.Size = new System.Drawing.Size(15, 14);
            this.cbSr2C5Std_binfile.TabIndex = 11;
            this.cbSr2C5Std_binfile.UseVisualStyleBackColor = true;
            this.cbSr2C5Std_binfile.CheckedChanged += new System.EventHandler(this.cbSr2C5Std_binfile_CheckedChanged);
            // 
            // btSr2_downloadC5stdFirmware
            // 
            this.btSr2_downloadC5stdFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btSr2_downloadC5stdFirmware.Location = new System.Drawing.Point(10, 20);
            this.btSr2_downloadC5stdFirmware.Name = "btSr2_downloadC5stdFirmware";
            this.btSr2_downloadC5stdFirmware.Size = new System.Drawing.Size(208, 23);
            this.btSr2_downloadC5stdFirmware.TabIndex = 4;
            this.btSr2_downloadC5stdFirmware.Text = "Update C5 Series Firmware (BIN) ";
            this.btSr2_downloadC5stdFirmware.UseVisualStyleBackColor = true;
            this.btSr2_downloadC5stdFirmware.Click += new System.EventHandler(this.btSr2_downloadC5stdFirmware_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbSr2MX5std_inC5_binfile);
            this.groupBox3.Controls.Add(this.cbSr2MX4std_inC5_binfile);
            this.groupBox3.Controls.Add(this.btSr2_downloadC5wMX5);
            this.groupBox3.Controls.Add(this.btSr2_downloadC5wMX4);
            this.groupBox3.Controls.Add(this.cbSr2MX3std_inC5_binfile);
            this.groupBox3.Controls.Add(this.btSr2_downloadC5wMX3);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(17, 195);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(914, 114);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "C5 Stored Firmware";
            // 
            // cbSr2MX5std_inC5_binfile
            // 
            this.cbSr2MX5std_inC5_binfile.AutoSize = true;
            this.cbSr2MX5std_inC5_binfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbSr2MX5std_inC5_binfile.Location = new System.Drawing.Point(246, 83);
            this.cbSr2MX5std_inC5_binfile.Name = "cbSr2MX5std_inC5_binfile";
            this.cbSr2MX5std_inC5_binfile.Size = new System.Drawing.Size(15, 14);
            this.cbSr2MX5std_inC5_binfile.TabIndex = 34;
            this.cbSr2MX5std_inC5_binfile.UseVisualStyleBackColor = true;
            this.cbSr2MX5std_inC5_binfile.CheckedChanged += new System.EventHandler(this.cbSr2MX5std_inC5_binfile_CheckedChanged);
            // 
            // cbSr2MX4std_inC5_binfile
            // 
            this.cbSr2MX4std_inC5_binfile.AutoSize = true;
            this.cbSr2MX4std_inC5_binfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbSr2MX4std_inC5_binfile.Location = new System.Drawing.Point(246, 54);
            this.cbSr2MX4std_inC5_binfile.Name = "cbSr2MX4std_inC5_binfile";
            this.cbSr2MX4std_inC5_binfile.Size = new System.Drawing.Size(15, 14);
            this.cbSr2MX4std_inC5_binfile.TabIndex = 33;
            this.cbSr2MX4std_inC5_binfile.UseVisualStyleBackColor = true;
            this.cbSr2MX4std_inC5_binfile.CheckedChanged += new System.EventHandler(this.cbSr2MX4std_inC5_binfile_CheckedChanged);
            // 
            // btSr2_downloadC5wMX5
            // 
            this.btSr2_downloadC5wMX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btSr2_downloadC5wMX5.Location = new System.Drawing.Point(10, 80);
            this.btSr2_downloadC5wMX5.Name = "btSr2_downloadC5wMX5";
            this.btSr2_downloadC5wMX5.Size = new System.Drawing.Size(208, 23);
            this.btSr2_downloadC5wMX5.TabIndex = 32;
            this.btSr2_downloadC5wMX5.Text = "STORE MX5 (BIN) in C5 Series";
            this.btSr2_downloadC5wMX5.UseVisualStyleBackColor = true;
            this.btSr2_downloadC5wMX5.Click += new System.EventHandler(this.btSr1_downloadC5wMX5_Click);
            // 
            // btSr2_downloadC5wMX4
            // 
            this.btSr2_downloadC5wMX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btSr2_downloadC5wMX4.Location = new System.Drawing.Point(10, 51);
            this.btSr2_downloadC5wMX4.Name = "btSr2_downloadC5wMX4";
            this.btSr2_downloadC5wMX4.Size = new System.Drawing.Size(208, 23);
            this.btSr2_downloadC5wMX4.TabIndex = 31;
            this.btSr2_downloadC5wMX4.Text = "STORE MX4 (BIN) in C5 Series";
            this.btSr2_downloadC5wMX4.UseVisualStyleBackColor = true;
            this.btSr2_downloadC5wMX4.Click += new System.EventHandler(this.btSr1_downloadC5wMX4_Click);
            // 
            // cbSr2MX3std_inC5_binfile
            // 
            this.cbSr2MX3std_inC5_binfile.AutoSize = true;
            this.cbSr2MX3std_inC5_binfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSr2MX3std_inC5_binfile.Location = new System.Drawing.Point(246, 24);
            this.cbSr2MX3std_inC5_binfile.Name = "cbSr2MX3std_inC5_binfile";
            this.cbSr2MX3std_inC5_binfile.Size = new System.Drawing.Size(15, 14);
            this.cbSr2MX3std_inC5_binfile.TabIndex = 11;
            this.cbSr2MX3std_inC5_binfile.UseVisualStyleBackColor = true;
            this.cbSr2MX3std_inC5_binfile.CheckedChanged += new System.EventHandler(this.cbSr2MX3std_inC5_binfile_CheckedChanged);
            // 
            // btSr2_downloadC5wMX3
            // 
            this.btSr2_downloadC5wMX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btSr2_downloadC5wMX3.Location = new System.Drawing.Point(10, 20);
            this.btSr2_downloadC5wMX3.Name = "btSr2_downloadC5wMX3";
            this.btSr2_downloadC5wMX3.Size = new System.Drawing.Size(208, 23);
            this.btSr2_downloadC5wMX3.TabIndex = 4;
            this.btSr2_downloadC5wMX3.Text = "STORE MX3 (BIN)  in C5 Series";
            this.btSr2_downloadC5wMX3.UseVisualStyleBackColor = true;
            this.btSr2_downloadC5wMX3.Click += new System.EventHandler(this.btSr1_downloadC5wMX3_Click);
            // 
            // tpMViewSR10
            // 
            this.tpMViewSR10.BackColor = System.Drawing.SystemColors.Control;
            this.tpMViewSR10.Controls.Add(this.gbMVTC_TCM);
            this.tpMViewSR10.Controls.Add(this.gbMVT);
            this.tpMViewSR10.Controls.Add(this.lbInternetWarning);
            this.tpMViewSR10.Controls.Add(this.label3);
            this.tpMViewSR10.Controls.Add(this.cbMoreUSBtd);
            this.tpMViewSR10.Controls.Add(this.lbMoreUSBtd);
            this.tpMViewSR10.Controls.Add(this.lbNoUSBtd);
            this.tpMViewSR10.Controls.Add(this.lbHMIFileStatus);
            this.tpMViewSR10.Controls.Add(this.lbHmiNote);
            this.tpMViewSR10.Controls.Add(this.progressBarCopy);
            this.tpMViewSR10.Controls.Add(this.btCopyToUSBThumbDrive);
            this.tpMViewSR10.Location = new System.Drawing.Point(4, 22);
            this.tpMViewSR10.Name = "tpMViewSR10";
            this.tpMViewSR10.Size = new System.Drawing.Size(947, 417);
            this.tpMViewSR10.TabIndex = 3;
            this.tpMViewSR10.Text = "M-VIEW Touch (SR 1.0)";
            // 
            // gbMVTC_TCM
            // 
            this.gbMVTC_TCM.Controls.Add(this.gbMv10tc);
            this.gbMVTC_TCM.Controls.Add(this.gbMv10tcm);
            this.gbMVTC_TCM.Controls.Add(this.pictureBox2);
            this.gbMVTC_TCM.Controls.Add(this.gbMv7tcm);
            this.gbMVTC_TCM.Controls.Add(this.gbMv7tc);
            this.gbMVTC_TCM.Location = new System.Drawing.Point(3, 109);
            this.gbMVTC_TCM.Name = "gbMVTC_TCM";
            this.gbMVTC_TCM.Size = new System.Drawing.Size(940, 137);
            this.gbMVTC_TCM.TabIndex = 17;
            this.gbMVTC_TCM.TabStop = false;
            // 
            // gbMv10tc
            // 
            this.gbMv10tc.Controls.Add(this.cbMv10c4p5);
            this.gbMv10tc.Controls.Add(this.cbMv10c);
            this.gbMv10tc.Location = new System.Drawing.Point(420, 19);
            this.gbMv10tc.Name = "gbMv10tc";
            this.gbMv10tc.Size = new System.Drawing.Size(250, 65);
            this.gbMv10tc.TabIndex = 4;
            this.gbMv10tc.TabStop = false;
            this.gbMv10tc.Text = "MV-10TC";
            // 
            // cbMv10c4p5
            // 
            this.cbMv10c4p5.AutoSize = true;
            this.cbMv10c4p5.Location = new System.Drawing.Point(6, 42);
            this.cbMv10c4p5.Name = "cbMv10c4p5";
            this.cbMv10c4p5.Size = new System.Drawing.Size(223, 17);
            this.cbMv10c4p5.TabIndex = 1;
            this.cbMv10c4p5.Text = "MV-10TC 485/232 50334748 File Missing";
            this.cbMv10c4p5.UseVisualStyleBackColor = true;
            this.cbMv10c4p5.CheckedChanged += new System.EventHandler(this.hmiFile_CheckedChanged);
            // 
            // cbMv10c
            // 
            this.cbMv10c.AutoSize = true;
            this.cbMv10c.Location = new System.Drawing.Point(6, 19);
            this.cbMv10c.Name = "cbMv10c";
            this.cbMv10c.Size = new System.Drawing.Size(223, 17);
            this.cbMv10c.TabIndex = 0;
            this.cbMv10c.Text = "MV-10TC 485/232 50334738 File Missing";
            this.cbMv10c.UseVisualStyleBackColor = true;
            this.cbMv10c.CheckedChanged += new System.EventHandler(this.hmiFile_CheckedChanged);
            // 
            // gbMv10tcm
            // 
            this.gbMv10tcm.Controls.Add(this.cbMv10tcm4p5);
            this.gbMv10tcm.Location = new System.Drawing.Point(420, 90);
            this.gbMv10tcm.Name = "gbMv10tcm";
            this.gbMv10tcm.Size = new System.Drawing.Size(250, 40);
            this.gbMv10tcm.TabIndex = 14;
            this.gbMv10tcm.TabStop = false;
            this.gbMv10tcm.Text = "MV-10TCM";
            // 
            // cbMv10tcm4p5
            // 
            this.cbMv10tcm4p5.AutoSize = true;
            this.cbMv10tcm4p5.Location = new System.Drawing.Point(6, 19);
            this.cbMv10tcm4p5.Name = "cbMv10tcm4p5";
            this.cbMv10tcm4p5.Size = new System.Drawing.Size(232, 17);
            this.cbMv10tcm4p5.TabIndex = 0;
            this.cbMv10tcm4p5.Text = "MV-10TCM 485/232 50334758 File Missing";
            this.cbMv10tcm4p5.UseVisualStyleBackColor = true;
            this.cbMv10tcm4p5.CheckedChanged += new System.EventHandler(this.hmiFile_CheckedChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox2.Image = global::norriTec.Configurator.Centurion.TransferUtility.Properties.Resources.ex710M_small;
            this.pictureBox2.Location = new System.Drawing.Point(25, 28);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(120, 87);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // gbMv7tcm
            // 
            this.gbMv7tcm.Controls.Add(this.cbMv7tcm4p5);
            this.gbMv7tcm.Location = new System.Drawing.Point(164, 90);
            this.gbMv7tcm.Name = "gbMv7tcm";
            this.gbMv7tcm.Size = new System.Drawing.Size(250, 40);
            this.gbMv7tcm.TabIndex = 15;
            this.gbMv7tcm.TabStop = false;
            this.gbMv7tcm.Text = "MV-7TCM";
            // 
            // cbMv7tcm4p5
            // 
            this.cbMv7tcm4p5.AutoSize = true;
            this.cbMv7tcm4p5.Location = new System.Drawing.Point(6, 19);
            this.cbMv7tcm4p5.Name = "cbMv7tcm4p5";
            this.cbMv7tcm4p5.Size = new System.Drawing.Size(226, 17);
            this.cbMv7tcm4p5.TabIndex = 0;
            this.cbMv7tcm4p5.Text = "MV-7TCM 485/232 50334757 File Missing";
            this.cbMv7tcm4p5.UseVisualStyleBackColor = true;
            this.cbMv7tcm4p5.CheckedChanged += new System.EventHandler(this.hmiFile_CheckedChanged);
            // 
            // gbMv7tc
            // 
            this.gbMv7tc.Controls.Add(this.cbMv7c4p5);
            this.gbMv7tc.Controls.Add(this.cbMv7c);
            this.gbMv7tc.Location = new System.Drawing.Point(164, 19);
            this.gbMv7tc.Name = "gbMv7tc";
            this.gbMv7tc.Size = new System.Drawing.Size(250, 65);
            this.gbMv7tc.TabIndex = 3;
            this.gbMv7tc.TabStop = false;
            this.gbMv7tc.Text = "MV-7TC";
            // 
            // cbMv7c4p5
            // 
            this.cbMv7c4p5.AutoSize = true;
            this.cbMv7c4p5.Location = new System.Drawing.Point(6, 42);
            this.cbMv7c4p5.Name = "cbMv7c4p5";
            this.cbMv7c4p5.Size = new System.Drawing.Size(217, 17);
            this.cbMv7c4p5.TabIndex = 1;
            this.cbMv7c4p5.Text = "MV-7TC 485/232 50334747 File Missing";
            this.cbMv7c4p5.UseVisualStyleBackColor = true;
            this.cbMv7c4p5.CheckedChanged += new System.EventHandler(this.hmiFile_CheckedChanged);
            // 
            // cbMv7c
            // 
            this.cbMv7c.AutoSize = true;
            this.cbMv7c.Location = new System.Drawing.Point(6, 19);
            this.cbMv7c.Name = "cbMv7c";
            this.cbMv7c.Size = new System.Drawing.Size(217, 17);
            this.cbMv7c.TabIndex = 0;
            this.cbMv7c.Text = "MV-7TC 485/232 50334737 File Missing";
            this.cbMv7c.UseVisualStyleBackColor = true;
            this.cbMv7c.CheckedChanged += new System.EventHandler(this.hmiFile_CheckedChanged);
            // 
            // gbMVT
            // 
            this.gbMVT.Controls.Add(this.gbMv12t);
            this.gbMVT.Controls.Add(this.gbMv10t);
            this.gbMVT.Controls.Add(this.gbMv7t);
            this.gbMVT.Controls.Add(this.pictureBox1);
            this.gbMVT.Location = new System.Drawing.Point(3, 3);
            this.gbMVT.Name = "gbMVT";
            this.gbMVT.Size = new System.Drawing.Size(940, 100);
            this.gbMVT.TabIndex = 16;
            this.gbMVT.TabStop = false;
            // 
            // gbMv12t
            // 
            this.gbMv12t.Controls.Add(this.cbMv12t232);
            this.gbMv12t.Controls.Add(this.cbMv12t485);
            this.gbMv12t.Location = new System.Drawing.Point(676, 19);
            this.gbMv12t.Name = "gbMv12t";
            this.gbMv12t.Size = new System.Drawing.Size(250, 65);
            this.gbMv12t.TabIndex = 2;
            this.gbMv12t.TabStop = false;
            this.gbMv12t.Text = "MV-12T";
            // 
            // cbMv12t232
            // 
            this.cbMv12t232.AutoSize = true;
            this.cbMv12t232.Location = new System.Drawing.Point(6, 42);
            this.cbMv12t232.Name = "cbMv12t232";
            this.cbMv12t232.Size = new System.Drawing.Size(160, 17);
            this.cbMv12t232.TabIndex = 1;
            this.cbMv12t232.Text = "MV-12T RS232  File Missing";
            this.cbMv12t232.UseVisualStyleBackColor = true;
            this.cbMv12t232.CheckedChanged += new System.EventHandler(this.hmiFile_CheckedChanged);
            // 
            // cbMv12t485
            // 
            this.cbMv12t485.AutoSize = true;
            this.cbMv12t485.Location = new System.Drawing.Point(6, 19);
            this.cbMv12t485.Name = "cbMv12t485";
            this.cbMv12t485.Size = new System.Drawing.Size(160, 17);
            this.cbMv12t485.TabIndex = 0;
            this.cbMv12t485.Text = "MV-12T RS485  File Missing";
            this.cbMv12t485.UseVisualStyleBackColor = true;
            this.cbMv12t485.CheckedChanged += new System.EventHandler(this.hmiFile_CheckedChanged);
            // 
            // gbMv10t
            // 
            this.gbMv10t.Controls.Add(this.cbMv10t232);
            this.gbMv10t.Controls.Add(this.cbMv10t485);
            this.gbMv10t.Location = new System.Drawing.Point(420, 19);
            this.gbMv10t.Name = "gbMv10t";
            this.gbMv10t.Size = new System.Drawing.Size(250, 65);
            this.gbMv10t.TabIndex = 1;
            this.gbMv10t.TabStop = false;
            this.gbMv10t.Text = "MV-10T";
            // 
            // cbMv10t232
            // 
            this.cbMv10t232.AutoSize = true;
            this.cbMv10t232.Location = new System.Drawing.Point(6, 42);
            this.cbMv10t232.Name = "cbMv10t232";
            this.cbMv10t232.Size = new System.Drawing.Size(160, 17);
            this.cbMv10t232.TabIndex = 1;
            this.cbMv10t232.Text = "MV-10T RS232  File Missing";
            this.cbMv10t232.UseVisualStyleBackColor = true;
            this.cbMv10t232.CheckedChanged += new System.EventHandler(this.hmiFile_CheckedChanged);
            // 
            // cbMv10t485
            // 
            this.cbMv10t485.AutoSize = true;
            this.cbMv10t485.Location = new System.Drawing.Point(6, 19);
            this.cbMv10t485.Name = "cbMv10t485";
            this.cbMv10t485.Size = new System.Drawing.Size(160, 17);
            this.cbMv10t485.TabIndex = 0;
            this.cbMv10t485.Text = "MV-10T RS485  File Missing";
            this.cbMv10t485.UseVisualStyleBackColor = true;
            this.cbMv10t485.CheckedChanged += new System.EventHandler(this.hmiFile_CheckedChanged);
            // 
            // gbMv7t
            // 
            this.gbMv7t.Controls.Add(this.cbMv7t232);
            this.gbMv7t.Controls.Add(this.cbMv7t485);
            this.gbMv7t.Location = new System.Drawing.Point(164, 19);
            this.gbMv7t.Name = "gbMv7t";
            this.gbMv7t.Size = new System.Drawing.Size(250, 65);
            this.gbMv7t.TabIndex = 0;
            this.gbMv7t.TabStop = false;
            this.gbMv7t.Text = "MV-7T";
            // 
            // cbMv7t232
            // 
            this.cbMv7t232.AutoSize = true;
            this.cbMv7t232.Location = new System.Drawing.Point(6, 42);
            this.cbMv7t232.Name = "cbMv7t232";
            this.cbMv7t232.Size = new System.Drawing.Size(154, 17);
            this.cbMv7t232.TabIndex = 1;
            this.cbMv7t232.Text = "MV-7T RS232  File Missing";
            this.cbMv7t232.UseVisualStyleBackColor = true;
            this.cbMv7t232.CheckedChanged += new System.EventHandler(this.hmiFile_CheckedChanged);
            // 
            // cbMv7t485
            // 
            this.cbMv7t485.AutoSize = true;
            this.cbMv7t485.Location = new System.Drawing.Point(6, 19);
            this.cbMv7t485.Name = "cbMv7t485";
            this.cbMv7t485.Size = new System.Drawing.Size(154, 17);
            this.cbMv7t485.TabIndex = 0;
            this.cbMv7t485.Text = "MV-7T RS485  File Missing";
            this.cbMv7t485.UseVisualStyleBackColor = true;
            this.cbMv7t485.CheckedChanged += new System.EventHandler(this.hmiFile_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Image = global::norriTec.Configurator.Centurion.TransferUtility.Properties.Resources.MV_7T_ff_small;
            this.pictureBox1.Location = new System.Drawing.Point(25, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(120, 87);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // lbInternetWarning
            // 
            this.lbInternetWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInternetWarning.ForeColor = System.Drawing.Color.Red;
            this.lbInternetWarning.Location = new System.Drawing.Point(17, 305);
            this.lbInternetWarning.Name = "lbInternetWarning";
            this.lbInternetWarning.Size = new System.Drawing.Size(912, 18);
            this.lbInternetWarning.TabIndex = 13;
            this.lbInternetWarning.Text = "Note: a connection to the internet is required to download  the selected M-VIEW f" +
    "ile(s) to a USB stick.";
            this.lbInternetWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(16, 250);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(912, 23);
            this.label3.TabIndex = 12;
            this.label3.Text = "Warning: Data Plan users, signifcant data charges may occur when downloading thes" +
    "e files.  Files are 15MB to 45MB in size.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbMoreUSBtd
            // 
            this.cbMoreUSBtd.FormattingEnabled = true;
            this.cbMoreUSBtd.Location = new System.Drawing.Point(289, 370);
            this.cbMoreUSBtd.Name = "cbMoreUSBtd";
            this.cbMoreUSBtd.Size = new System.Drawing.Size(92, 21);
            this.cbMoreUSBtd.TabIndex = 11;
            this.cbMoreUSBtd.Visible = false;
            this.cbMoreUSBtd.SelectedIndexChanged += new System.EventHandler(this.cbMoreUSBtd_SelectedIndexChanged);
            // 
            // lbMoreUSBtd
            // 
            this.lbMoreUSBtd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMoreUSBtd.ForeColor = System.Drawing.Color.Red;
            this.lbMoreUSBtd.Location = new System.Drawing.Point(17, 360);
            this.lbMoreUSBtd.Name = "lbMoreUSBtd";
            this.lbMoreUSBtd.Size = new System.Drawing.Size(266, 49);
            this.lbMoreUSBtd.TabIndex = 10;
            this.lbMoreUSBtd.Text = "More than 1 USB thumb drive detected.  Please select the thumb drive from the dro" +
    "pdown to save the download file.";
            this.lbMoreUSBtd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMoreUSBtd.Visible = false;
            // 
            // lbNoUSBtd
            // 
            this.lbNoUSBtd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNoUSBtd.ForeColor = System.Drawing.Color.Red;
            this.lbNoUSBtd.Location = new System.Drawing.Point(570, 360);
            this.lbNoUSBtd.Name = "lbNoUSBtd";
            this.lbNoUSBtd.Size = new System.Drawing.Size(359, 49);
            this.lbNoUSBtd.TabIndex = 9;
            this.lbNoUSBtd.Text = "No USB thumb drive found, or thumb drive format is not \'FAT32\".  Insert a valid t" +
    "humb drive and reselect the file to download by unchecking and checking the box" +
    ".";
            this.lbNoUSBtd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbNoUSBtd.Visible = false;
            // 
            // lbHMIFileStatus
            // 
            this.lbHMIFileStatus.AutoSize = true;
            this.lbHMIFileStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHMIFileStatus.ForeColor = System.Drawing.Color.Red;
            this.lbHMIFileStatus.Location = new System.Drawing.Point(409, 330);
            this.lbHMIFileStatus.Name = "lbHMIFileStatus";
            this.lbHMIFileStatus.Size = new System.Drawing.Size(133, 16);
            this.lbHMIFileStatus.TabIndex = 8;
            this.lbHMIFileStatus.Text = "Reading File Status...";
            this.lbHMIFileStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbHmiNote
            // 
            this.lbHmiNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHmiNote.Location = new System.Drawing.Point(17, 270);
            this.lbHmiNote.Name = "lbHmiNote";
            this.lbHmiNote.Size = new System.Drawing.Size(912, 37);
            this.lbHmiNote.TabIndex = 7;
            this.lbHmiNote.Text = resources.GetString("lbHmiNote.Text");
            this.lbHmiNote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBarCopy
            // 
            this.progressBarCopy.Location = new System.Drawing.Point(17, 330);
            this.progressBarCopy.Name = "progressBarCopy";
            this.progressBarCopy.Size = new System.Drawing.Size(912, 23);
            this.progressBarCopy.TabIndex = 6;
            this.progressBarCopy.Visible = false;
            // 
            // btCopyToUSBThumbDrive
            // 
            this.btCopyToUSBThumbDrive.Enabled = false;
            this.btCopyToUSBThumbDrive.Location = new System.Drawing.Point(387, 363);
            this.btCopyToUSBThumbDrive.Name = "btCopyToUSBThumbDrive";
            this.btCopyToUSBThumbDrive.Size = new System.Drawing.Size(177, 42);
            this.btCopyToUSBThumbDrive.TabIndex = 5;
            this.btCopyToUSBThumbDrive.Text = "Copy to USB thumb drive";
            this.btCopyToUSBThumbDrive.UseVisualStyleBackColor = true;
            this.btCopyToUSBThumbDrive.Click += new System.EventHandler(this.btCopyToUSBThumbDrive_Click);
            // 
            // tpMViewSR20
            // 
            this.tpMViewSR20.BackColor = System.Drawing.SystemColors.Control;
            this.tpMViewSR20.Controls.Add(this.gbSR2Mv7tcm);
            this.tpMViewSR20.Controls.Add(this.lbSR2NoUSBtd);
            this.tpMViewSR20.Controls.Add(this.btSR2CopyToUSBThumbDrive);
            this.tpMViewSR20.Controls.Add(this.cbSR2MoreUSBtd);
            this.tpMViewSR20.Controls.Add(this.lbSR2MoreUSBtd);
            this.tpMViewSR20.Controls.Add(this.lbSR2HMIFileStatus);
            this.tpMViewSR20.Controls.Add(this.progressBarSR2Copy);
            this.tpMViewSR20.Controls.Add(this.lbSR2InternetWarning);
            this.tpMViewSR20.Controls.Add(this.lbSR2HmiNote);
            this.tpMViewSR20.Controls.Add(this.labelSR2Warning);
            this.tpMViewSR20.Location = new System.Drawing.Point(4, 22);
            this.tpMViewSR20.Name = "tpMViewSR20";
            this.tpMViewSR20.Size = new System.Drawing.Size(947, 417);
            this.tpMViewSR20.TabIndex = 5;
            this.tpMViewSR20.Text = "M-VIEW Touch (SR 2.0)";
            // 
            // gbSR2Mv7tcm
            // 
            this.gbSR2Mv7tcm.Controls.Add(this.gbSR2Mv10tcm);
            this.gbSR2Mv7tcm.Controls.Add(this.pictureBox3);
            this.gbSR2Mv7tcm.Controls.Add(this.gbSR2Mv7c);
            this.gbSR2Mv7tcm.Location = new System.Drawing.Point(3, 109);
            this.gbSR2Mv7tcm.Name = "gbSR2Mv7tcm";
            this.gbSR2Mv7tcm.Size = new System.Drawing.Size(940, 137);
            this.gbSR2Mv7tcm.TabIndex = 22;
            this.gbSR2Mv7tcm.TabStop = false;
            // 
            // gbSR2Mv10tcm
            // 
            this.gbSR2Mv10tcm.Controls.Add(this.cbSR2Mv10tcm4p5);
            this.gbSR2Mv10tcm.Location = new System.Drawing.Point(420, 19);
            this.gbSR2Mv10tcm.Name = "gbSR2Mv10tcm";
            this.gbSR2Mv10tcm.Size = new System.Drawing.Size(250, 65);
            this.gbSR2Mv10tcm.TabIndex = 4;
            this.gbSR2Mv10tcm.TabStop = false;
            this.gbSR2Mv10tcm.Text = "MV-10TCM";
            // 
            // cbSR2Mv10tcm4p5
            // 
            this.cbSR2Mv10tcm4p5.AutoSize = true;
            this.cbSR2Mv10tcm4p5.Location = new System.Drawing.Point(6, 19);
            this.cbSR2Mv10tcm4p5.Name = "cbSR2Mv10tcm4p5";
            this.cbSR2Mv10tcm4p5.Size = new System.Drawing.Size(232, 17);
            this.cbSR2Mv10tcm4p5.TabIndex = 0;
            this.cbSR2Mv10tcm4p5.Text = "MV-10TCM 485/232 50334761 File Missing";
            this.cbSR2Mv10tcm4p5.UseVisualStyleBackColor = true;
            this.cbSR2Mv10tcm4p5.CheckedChanged += new System.EventHandler(this.SR2hmiFile_CheckedChanged);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox3.Image = global::norriTec.Configurator.Centurion.TransferUtility.Properties.Resources.ex710M_small;
            this.pictureBox3.Location = new System.Drawing.Point(25, 28);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(120, 87);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            // 
            // gbSR2Mv7c
            // 
            this.gbSR2Mv7c.Controls.Add(this.cbSR2Mv7tcm4p5);
            this.gbSR2Mv7c.Location = new System.Drawing.Point(164, 19);
            this.gbSR2Mv7c.Name = "gbSR2Mv7c";
            this.gbSR2Mv7c.Size = new System.Drawing.Size(250, 65);
            this.gbSR2Mv7c.TabIndex = 3;
            this.gbSR2Mv7c.TabStop = false;
            this.gbSR2Mv7c.Text = "MV-7TCM";
            // 
            // cbSR2Mv7tcm4p5
            // 
            this.cbSR2Mv7tcm4p5.AutoSize = true;
            this.cbSR2Mv7tcm4p5.Location = new System.Drawing.Point(6, 19);
            this.cbSR2Mv7tcm4p5.Name = "cbSR2Mv7tcm4p5";
            this.cbSR2Mv7tcm4p5.Size = new System.Drawing.Size(226, 17);
            this.cbSR2Mv7tcm4p5.TabIndex = 0;
            this.cbSR2Mv7tcm4p5.Text = "MV-7TCM 485/232 50334760 File Missing";
            this.cbSR2Mv7tcm4p5.UseVisualStyleBackColor = true;
            this.cbSR2Mv7tcm4p5.CheckedChanged += new System.EventHandler(this.SR2hmiFile_CheckedChanged);
            // 
            // lbSR2NoUSBtd
            // 
            this.lbSR2NoUSBtd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSR2NoUSBtd.ForeColor = System.Drawing.Color.Red;
            this.lbSR2NoUSBtd.Location = new System.Drawing.Point(570, 360);
            this.lbSR2NoUSBtd.Name = "lbSR2NoUSBtd";
            this.lbSR2NoUSBtd.Size = new System.Drawing.Size(359, 49);
            this.lbSR2NoUSBtd.TabIndex = 21;
            this.lbSR2NoUSBtd.Text = "No USB thumb drive found, or thumb drive format is not \'FAT32\".  Insert a valid t" +
    "humb drive and reselect the file to download by unchecking and checking the box" +
    ".";
            this.lbSR2NoUSBtd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSR2NoUSBtd.Visible = false;
            // 
            // btSR2CopyToUSBThumbDrive
            // 
            this.btSR2CopyToUSBThumbDrive.Enabled = false;
            this.btSR2CopyToUSBThumbDrive.Location = new System.Drawing.Point(387, 363);
            this.btSR2CopyToUSBThumbDrive.Name = "btSR2CopyToUSBThumbDrive";
            this.btSR2CopyToUSBThumbDrive.Size = new System.Drawing.Size(177, 42);
            this.btSR2CopyToUSBThumbDrive.TabIndex = 20;
            this.btSR2CopyToUSBThumbDrive.Text = "Copy to USB thumb drive";
            this.btSR2CopyToUSBThumbDrive.UseVisualStyleBackColor = true;
            this.btSR2CopyToUSBThumbDrive.Click += new System.EventHandler(this.btSR2CopyToUSBThumbDrive_Click);
            // 
            // cbSR2MoreUSBtd
            // 
            this.cbSR2MoreUSBtd.FormattingEnabled = true;
            this.cbSR2MoreUSBtd.Location = new System.Drawing.Point(289, 370);
            this.cbSR2MoreUSBtd.Name = "cbSR2MoreUSBtd";
            this.cbSR2MoreUSBtd.Size = new System.Drawing.Size(92, 21);
            this.cbSR2MoreUSBtd.TabIndex = 19;
            this.cbSR2MoreUSBtd.Visible = false;
            this.cbSR2MoreUSBtd.SelectedIndexChanged += new System.EventHandler(this.cbSR2MoreUSBtd_SelectedIndexChanged);
            // 
            // lbSR2MoreUSBtd
            // 
            this.lbSR2MoreUSBtd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSR2MoreUSBtd.ForeColor = System.Drawing.Color.Red;
            this.lbSR2MoreUSBtd.Location = new System.Drawing.Point(17, 360);
            this.lbSR2MoreUSBtd.Name = "lbSR2MoreUSBtd";
            this.lbSR2MoreUSBtd.Size = new System.Drawing.Size(266, 49);
            this.lbSR2MoreUSBtd.TabIndex = 18;
            this.lbSR2MoreUSBtd.Text = "More than 1 USB thumb drive detected.  Please select the thumb drive from the dro" +
    "pdown to save the download file.";
            this.lbSR2MoreUSBtd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSR2MoreUSBtd.Visible = false;
            // 
            // lbSR2HMIFileStatus
            // 
            this.lbSR2HMIFileStatus.AutoSize = true;
            this.lbSR2HMIFileStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSR2HMIFileStatus.ForeColor = System.Drawing.Color.Red;
            this.lbSR2HMIFileStatus.Location = new System.Drawing.Point(409, 330);
            this.lbSR2HMIFileStatus.Name = "lbSR2HMIFileStatus";
            this.lbSR2HMIFileStatus.Size = new System.Drawing.Size(133, 16);
            this.lbSR2HMIFileStatus.TabIndex = 17;
            this.lbSR2HMIFileStatus.Text = "Reading File Status...";
            this.lbSR2HMIFileStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBarSR2Copy
            // 
            this.progressBarSR2Copy.Location = new System.Drawing.Point(17, 330);
            this.progressBarSR2Copy.Name = "progressBarSR2Copy";
            this.progressBarSR2Copy.Size = new System.Drawing.Size(912, 23);
            this.progressBarSR2Copy.TabIndex = 16;
            this.progressBarSR2Copy.Visible = false;
            // 
            // lbSR2InternetWarning
            // 
            this.lbSR2InternetWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSR2InternetWarning.ForeColor = System.Drawing.Color.Red;
            this.lbSR2InternetWarning.Location = new System.Drawing.Point(17, 305);
            this.lbSR2InternetWarning.Name = "lbSR2InternetWarning";
            this.lbSR2InternetWarning.Size = new System.Drawing.Size(912, 18);
            this.lbSR2InternetWarning.TabIndex = 15;
            this.lbSR2InternetWarning.Text = "Note: a connection to the internet is required to download  the selected M-VIEW f" +
    "ile(s) to a USB stick.";
            this.lbSR2InternetWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbSR2HmiNote
            // 
            this.lbSR2HmiNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSR2HmiNote.Location = new System.Drawing.Point(17, 270);
            this.lbSR2HmiNote.Name = "lbSR2HmiNote";
            this.lbSR2HmiNote.Size = new System.Drawing.Size(912, 37);
            this.lbSR2HmiNote.TabIndex = 14;
            this.lbSR2HmiNote.Text = resources.GetString("lbSR2HmiNote.Text");
            this.lbSR2HmiNote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSR2Warning
            // 
            this.labelSR2Warning.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSR2Warning.ForeColor = System.Drawing.Color.Red;
            this.labelSR2Warning.Location = new System.Drawing.Point(16, 250);
            this.labelSR2Warning.Name = "labelSR2Warning";
            this.labelSR2Warning.Size = new System.Drawing.Size(912, 23);
            this.labelSR2Warning.TabIndex = 13;
            this.labelSR2Warning.Text = "Warning: Data Plan users, signifcant data charges may occur when downloading thes" +
    "e files.  Files are 15MB to 45MB in size.";
            this.labelSR2Warning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_USB_warning_1
            // 
            this.lb_USB_warning_1.AutoSize = true;
            this.lb_USB_warning_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_USB_warning_1.ForeColor = System.Drawing.Color.Red;
            this.lb_USB_warning_1.Location = new System.Drawing.Point(665, 29);
            this.lb_USB_warning_1.Name = "lb_USB_warning_1";
            this.lb_USB_warning_1.Size = new System.Drawing.Size(129, 25);
            this.lb_USB_warning_1.TabIndex = 25;
            this.lb_USB_warning_1.Text = "USB ISSUE:";
            this.lb_USB_warning_1.Visible = false;
            // 
            // lb_USB_warning_2
            // 
            this.lb_USB_warning_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_USB_warning_2.ForeColor = System.Drawing.Color.Red;
            this.lb_USB_warning_2.Location = new System.Drawing.Point(574, 53);
            this.lb_USB_warning_2.Name = "lb_USB_warning_2";
            this.lb_USB_warning_2.Size = new System.Drawing.Size(328, 34);
            this.lb_USB_warning_2.TabIndex = 26;
            this.lb_USB_warning_2.Text = "Multiple Centurion devices detected!";
            this.lb_USB_warning_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_USB_warning_2.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemHardwareSelect,
            this.toolStripMenuItemHelp,
            this.sttbConfigVersion});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(967, 24);
            this.menuStrip1.TabIndex = 27;
            this.menuStrip1.Text = "Menu";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(37, 20);
            this.toolStripMenuItemFile.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripMenuItemHardwareSelect
            // 
            this.toolStripMenuItemHardwareSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemLegacy,
            this.toolStripMenuItemSR0p5,
            this.toolStripMenuItemSR1p0,
            this.toolStripMenuItemSR2p0,
            this.toolStripMenuItemMVIEWTouchSR1p0,
            this.toolStripMenuItemMVIEWTouchSR2p0});
            this.toolStripMenuItemHardwareSelect.Name = "toolStripMenuItemHardwareSelect";
            this.toolStripMenuItemHardwareSelect.Size = new System.Drawing.Size(104, 20);
            this.toolStripMenuItemHardwareSelect.Text = "Hardware Select";
            // 
            // toolStripMenuItemLegacy
            // 
            this.toolStripMenuItemLegacy.Name = "toolStripMenuItemLegacy";
            this.toolStripMenuItemLegacy.Size = new System.Drawing.Size(360, 22);
            this.toolStripMenuItemLegacy.Text = "C4-1, CPC4-1, C4-3, MV-3, C5 Emulating C4-1 aka C5e";
            this.toolStripMenuItemLegacy.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItemSR0p5
            // 
            this.toolStripMenuItemSR0p5.Name = "toolStripMenuItemSR0p5";
            this.toolStripMenuItemSR0p5.Size = new System.Drawing.Size(360, 22);
            this.toolStripMenuItemSR0p5.Text = "C5 Series (SR 0.5), MV5";
            this.toolStripMenuItemSR0p5.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItemSR1p0
            // 
            this.toolStripMenuItemSR1p0.Name = "toolStripMenuItemSR1p0";
            this.toolStripMenuItemSR1p0.Size = new System.Drawing.Size(360, 22);
            this.toolStripMenuItemSR1p0.Text = "C5 Series (SR 1.0), MV5";
            this.toolStripMenuItemSR1p0.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItemSR2p0
            // 
            this.toolStripMenuItemSR2p0.Name = "toolStripMenuItemSR2p0";
            this.toolStripMenuItemSR2p0.Size = new System.Drawing.Size(360, 22);
            this.toolStripMenuItemSR2p0.Text = "C5 Series (SR 2.0)";
            this.toolStripMenuItemSR2p0.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItemMVIEWTouchSR1p0
            // 
            this.toolStripMenuItemMVIEWTouchSR1p0.Name = "toolStripMenuItemMVIEWTouchSR1p0";
            this.toolStripMenuItemMVIEWTouchSR1p0.Size = new System.Drawing.Size(360, 22);
            this.toolStripMenuItemMVIEWTouchSR1p0.Text = "M-VIEW Touch (SR 1.0)";
            this.toolStripMenuItemMVIEWTouchSR1p0.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItemMVIEWTouchSR2p0
            // 
            this.toolStripMenuItemMVIEWTouchSR2p0.Name = "toolStripMenuItemMVIEWTouchSR2p0";
            this.toolStripMenuItemMVIEWTouchSR2p0.Size = new System.Drawing.Size(360, 22);
            this.toolStripMenuItemMVIEWTouchSR2p0.Text = "M-VIEW Touch (SR 2.0)";
            this.toolStripMenuItemMVIEWTouchSR2p0.Click += new System.EventHandler(this.toolStripMenuItem_Click);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewHelpToolStripMenuItem,
            this.checkForFileUpdatesToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(44, 20);
            this.toolStripMenuItemHelp.Text = "Help";
            // 
            // viewHelpToolStripMenuItem
            // 
            this.viewHelpToolStripMenuItem.Name = "viewHelpToolStripMenuItem";
            this.viewHelpToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.viewHelpToolStripMenuItem.Text = "View &Help";
            this.viewHelpToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemHelp_Click);
            // 
            // checkForFileUpdatesToolStripMenuItem
            // 
            this.checkForFileUpdatesToolStripMenuItem.Name = "checkForFileUpdatesToolStripMenuItem";
            this.checkForFileUpdatesToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.checkForFileUpdatesToolStripMenuItem.Text = "Check for File &Updates";
            this.checkForFileUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForFileUpdatesToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // sttbConfigVersion
            // 
            this.sttbConfigVersion.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.sttbConfigVersion.BackColor = System.Drawing.SystemColors.Control;
            this.sttbConfigVersion.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.sttbConfigVersion.Name = "sttbConfigVersion";
            this.sttbConfigVersion.ReadOnly = true;
            this.sttbConfigVersion.Size = new System.Drawing.Size(150, 23);
            this.sttbConfigVersion.Visible = false;
            // 
            // labelConnectionIssue
            // 
            this.labelConnectionIssue.AutoSize = true;
            this.labelConnectionIssue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConnectionIssue.ForeColor = System.Drawing.Color.Red;
            this.labelConnectionIssue.Location = new System.Drawing.Point(36, 120);
            this.labelConnectionIssue.Name = "labelConnectionIssue";
            this.labelConnectionIssue.Size = new System.Drawing.Size(37, 13);
            this.labelConnectionIssue.TabIndex = 20;
            this.labelConnectionIssue.Text = "None";
            // 
            // labelSR10Description
            // 
            this.labelSR10Description.Location = new System.Drawing.Point(268, 22);
            this.labelSR10Description.Name = "labelSR10Description";
            this.labelSR10Description.Size = new System.Drawing.Size(653, 35);
            this.labelSR10Description.TabIndex = 29;
            this.labelSR10Description.Text = resources.GetString("labelSR10Description.Text");
            // 
            // labelSR05Description
            // 
            this.labelSR05Description.Location = new System.Drawing.Point(268, 22);
            this.labelSR05Description.Name = "labelSR05Description";
            this.labelSR05Description.Size = new System.Drawing.Size(653, 35);
            this.labelSR05Description.TabIndex = 32;
            this.labelSR05Description.Text = resources.GetString("labelSR05Description.Text");
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(268, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(653, 35);
            this.label1.TabIndex = 32;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // TransferUtilityForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(967, 671);
            this.Controls.Add(this.labelConnectionIssue);
            this.Controls.Add(this.lb_USB_warning_1);
            this.Controls.Add(this.lb_USB_warning_2);
            this.Controls.Add(this.tcFileTransfer);
            this.Controls.Add(this.gbVersionData);
            this.Controls.Add(this.buttonUpdateC5Bootloader);
            this.Controls.Add(this.button_update_recovery_file);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gbUpgradeConfig);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(999, 753);
            this.Name = "TransferUtilityForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Centurion File Transfer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TransferUtilityForm_FormClosed);
            this.Load += new System.EventHandler(this.TransferUtilityForm_Load);
            this.groupBoxConfiguration.ResumeLayout(false);
            this.groupBoxFirmware.ResumeLayout(false);
            this.groupBoxFirmware.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.GRP_C4_3_Firmware.ResumeLayout(false);
            this.GRP_MV3_Firmware.ResumeLayout(false);
            this.GRP_C4_Firmware.ResumeLayout(false);
            this.GRP_C4_Firmware.PerformLayout();
            this.GRP_MV5_Firmware.ResumeLayout(false);
            this.GRP_MV5_Firmware.PerformLayout();
            this.gbC5StoredFirmware.ResumeLayout(false);
            this.gbC5StoredFirmware.PerformLayout();
            this.gbVersionData.ResumeLayout(false);
            this.gbVersionData.PerformLayout();
            this.gbUpgradeConfig.ResumeLayout(false);
            this.gbUpgradeConfig.PerformLayout();
            this.tcFileTransfer.ResumeLayout(false);
            this.tpLegacyAndC4.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tpC5SR05.ResumeLayout(false);
            this.tpC5SR05.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tpC5SR10.ResumeLayout(false);
            this.tpC5SR10.PerformLayout();
            this.tpC5SR20.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tpMViewSR10.ResumeLayout(false);
            this.tpMViewSR10.PerformLayout();
            this.gbMVTC_TCM.ResumeLayout(false);
            this.gbMv10tc.ResumeLayout(false);
            this.gbMv10tc.PerformLayout();
            this.gbMv10tcm.ResumeLayout(false);
            this.gbMv10tcm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.gbMv7tcm.ResumeLayout(false);
            this.gbMv7tcm.PerformLayout();
            this.gbMv7tc.ResumeLayout(false);
            this.gbMv7tc.PerformLayout();
            this.gbMVT.ResumeLayout(false);
            this.gbMv12t.ResumeLayout(false);
            this.gbMv12t.PerformLayout();
            this.gbMv10t.ResumeLayout(false);
            this.gbMv10t.PerformLayout();
            this.gbMv7t.ResumeLayout(false);
            this.gbMv7t.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tpMViewSR20.ResumeLayout(false);
            this.tpMViewSR20.PerformLayout();
            this.gbSR2Mv7tcm.ResumeLayout(false);
            this.gbSR2Mv10tcm.ResumeLayout(false);
            this.gbSR2Mv10tcm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.gbSR2Mv7c.ResumeLayout(false);
            this.gbSR2Mv7c.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBoxConfiguration;
        private System.Windows.Forms.Button bt_uploadC4Config;
        private System.Windows.Forms.Button bt_downloadC4Config;
        private System.Windows.Forms.LinkLabel linkLabelUpgrade;
        private System.Windows.Forms.GroupBox groupBoxFirmware;
        private System.Windows.Forms.CheckBox cbSr1C5asC4_binfile;
        private System.Windows.Forms.Button btSr1_download_C5asC4_firmware;
        private System.Windows.Forms.CheckBox cbSr1C5Std_binfile;
        private System.Windows.Forms.Button btSr1_downloadC5stdFirmware;
        private System.Windows.Forms.CheckBox cbSr1MV5e_binfile;
        private System.Windows.Forms.CheckBox cbSr1MV5std_binfile;
        private System.Windows.Forms.Button btSr1_downloadMV5wMV5e_firmware;
        private System.Windows.Forms.CheckBox C4std_S19File;
        private System.Windows.Forms.Button bt_download_MV3_firmware;
        private System.Windows.Forms.Button bt_downloadC4_3_DspFirmware;
        private System.Windows.Forms.Button bt_downloadC4stdFirmware;
        private System.Windows.Forms.Button button_update_recovery_file;
        private System.Windows.Forms.Button buttonUpdateC5Bootloader;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btSr1_uploadC5Config;
        private System.Windows.Forms.Button btSr1_downloadC5Config;
        private System.Windows.Forms.LinkLabel linkLabelUpgradeC4;
        private System.Windows.Forms.GroupBox GRP_C4_3_Firmware;
        private System.Windows.Forms.GroupBox GRP_MV3_Firmware;
        private System.Windows.Forms.Button btSr1_downloadMV5stdFirmware;
        private System.Windows.Forms.GroupBox GRP_C4_Firmware;
        private System.Windows.Forms.GroupBox GRP_MV5_Firmware;
        private System.Windows.Forms.GroupBox gbC5StoredFirmware;
        private System.Windows.Forms.CheckBox cbSr1MX5std_inC5_binfile;
        private System.Windows.Forms.CheckBox cbSr1MX4std_inC5_binfile;
        private System.Windows.Forms.Button btSr1_downloadC5wMX5;
        private System.Windows.Forms.Button btSr1_downloadC5wMX4;
        private System.Windows.Forms.CheckBox cbSr1MV5std_inC5_binfile;
        private System.Windows.Forms.Button btSr1_downloadC5wMV5;
        private System.Windows.Forms.CheckBox cbSr1MX3std_inC5_binfile;
        private System.Windows.Forms.Button btSr1_downloadC5wMX3;
        private System.Windows.Forms.GroupBox gbVersionData;
        private System.Windows.Forms.Label lbUSBDeviceVersionData;
        private System.Windows.Forms.GroupBox gbUpgradeConfig;
        private System.Windows.Forms.TabControl tcFileTransfer;
        private System.Windows.Forms.TabPage tpLegacyAndC4;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox cbC5eC5eFirmware;
        private System.Windows.Forms.Button btUpdateC51asC5eFirmware;
        private System.Windows.Forms.CheckBox cbC5eStandardFw;
        private System.Windows.Forms.Button btDownloadC5eFirmware;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btUploadC5eConfig;
        private System.Windows.Forms.Button btDownloadC5eConfig;
        private System.Windows.Forms.TabPage tpC5SR05;
        private System.Windows.Forms.Label labelMv5HelperSR05;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button bt_downloadMV5stdFirmware;
        private System.Windows.Forms.CheckBox cbMV5std_binfile;
        private System.Windows.Forms.CheckBox cbMV5e_binfile;
        private System.Windows.Forms.Button bt_downloadMV5wMV5e_firmware;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox cbC5asC4_binfile;
        private System.Windows.Forms.Button bt_download_C5asC4_firmware;
        private System.Windows.Forms.CheckBox cbC5Std_binfile;
        private System.Windows.Forms.Button bt_downloadC5stdFirmware;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button bt_uploadC5Config;
        private System.Windows.Forms.Button bt_downloadC5Config;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox cbMV5std_inC5_binfile;
        private System.Windows.Forms.Button bt_downloadC5wMV5;
        private System.Windows.Forms.TabPage tpC5SR10;
        private System.Windows.Forms.Label labelMv5Helper;
        private System.Windows.Forms.TabPage tpC5SR20;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Button btSr2_uploadC5Config;
        private System.Windows.Forms.Button btSr2_downloadC5Config;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox cbSr2C5Std_binfile;
        private System.Windows.Forms.Button btSr2_downloadC5stdFirmware;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox cbSr2MX5std_inC5_binfile;
        private System.Windows.Forms.CheckBox cbSr2MX4std_inC5_binfile;
        private System.Windows.Forms.Button btSr2_downloadC5wMX5;
        private System.Windows.Forms.Button btSr2_downloadC5wMX4;
        private System.Windows.Forms.CheckBox cbSr2MX3std_inC5_binfile;
        private System.Windows.Forms.Button btSr2_downloadC5wMX3;
        private System.Windows.Forms.TabPage tpMViewSR10;
        private System.Windows.Forms.GroupBox gbMVTC_TCM;
        private System.Windows.Forms.GroupBox gbMv10tc;
        private System.Windows.Forms.CheckBox cbMv10c4p5;
        private System.Windows.Forms.CheckBox cbMv10c;
        private System.Windows.Forms.GroupBox gbMv10tcm;
        private System.Windows.Forms.CheckBox cbMv10tcm4p5;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.GroupBox gbMv7tcm;
        private System.Windows.Forms.CheckBox cbMv7tcm4p5;
        private System.Windows.Forms.GroupBox gbMv7tc;
        private System.Windows.Forms.CheckBox cbMv7c4p5;
        private System.Windows.Forms.CheckBox cbMv7c;
        private System.Windows.Forms.GroupBox gbMVT;
        private System.Windows.Forms.GroupBox gbMv12t;
        private System.Windows.Forms.CheckBox cbMv12t232;
        private System.Windows.Forms.CheckBox cbMv12t485;
        private System.Windows.Forms.GroupBox gbMv10t;
        private System.Windows.Forms.CheckBox cbMv10t232;
        private System.Windows.Forms.CheckBox cbMv10t485;
        private System.Windows.Forms.GroupBox gbMv7t;
        private System.Windows.Forms.CheckBox cbMv7t232;
        private System.Windows.Forms.CheckBox cbMv7t485;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbInternetWarning;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbMoreUSBtd;
        private System.Windows.Forms.Label lbMoreUSBtd;
        private System.Windows.Forms.Label lbNoUSBtd;
        private System.Windows.Forms.Label lbHMIFileStatus;
        private System.Windows.Forms.Label lbHmiNote;
        private System.Windows.Forms.ProgressBar progressBarCopy;
        private System.Windows.Forms.Button btCopyToUSBThumbDrive;
        private System.Windows.Forms.TabPage tpMViewSR20;
        private System.Windows.Forms.GroupBox gbSR2Mv7tcm;
        private System.Windows.Forms.GroupBox gbSR2Mv10tcm;
        private System.Windows.Forms.CheckBox cbSR2Mv10tcm4p5;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.GroupBox gbSR2Mv7c;
        private System.Windows.Forms.CheckBox cbSR2Mv7tcm4p5;
        private System.Windows.Forms.Label lbSR2NoUSBtd;
        private System.Windows.Forms.Button btSR2CopyToUSBThumbDrive;
        private System.Windows.Forms.ComboBox cbSR2MoreUSBtd;
        private System.Windows.Forms.Label lbSR2MoreUSBtd;
        private System.Windows.Forms.Label lbSR2HMIFileStatus;
        private System.Windows.Forms.ProgressBar progressBarSR2Copy;
        private System.Windows.Forms.Label lbSR2InternetWarning;
        private System.Windows.Forms.Label lbSR2HmiNote;
        private System.Windows.Forms.Label labelSR2Warning;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label lb_USB_warning_1;
        private System.Windows.Forms.Label lb_USB_warning_2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHardwareSelect;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLegacy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSR0p5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSR1p0;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSR2p0;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMVIEWTouchSR1p0;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMVIEWTouchSR2p0;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem viewHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkForFileUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox sttbConfigVersion;
        private System.Windows.Forms.Label labelConnectionIssue;
        private System.Windows.Forms.Label labelSR10Description;
        private System.Windows.Forms.Label labelSR05Description;
        private System.Windows.Forms.Label label1;
    }
}
