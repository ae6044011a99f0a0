namespace norriTec.Configurator.Centurion.TransferUtility
{
    partial class frmFTPData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbConnectionData = new System.Windows.Forms.GroupBox();
            this.btScanForUpdates = new System.Windows.Forms.Button();
            this.lbConnectionStatus = new System.Windows.Forms.Label();
            this.tbConnectionStatus = new System.Windows.Forms.TextBox();
            this.tbTransferUtilityVersion = new System.Windows.Forms.TextBox();
            this.labelServerInsalVersion = new System.Windows.Forms.Label();
            this.btDownloadFile = new System.Windows.Forms.Button();
            this.progressBarDownload = new System.Windows.Forms.ProgressBar();
            this.gbConnectionData.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbConnectionData
            // 
            this.gbConnectionData.Controls.Add(this.btDownloadFile);
            this.gbConnectionData.Controls.Add(this.tbTransferUtilityVersion);
            this.gbConnectionData.Controls.Add(this.labelServerInsalVersion);
            this.gbConnectionData.Controls.Add(this.btScanForUpdates);
            this.gbConnectionData.Controls.Add(this.lbConnectionStatus);
            this.gbConnectionData.Controls.Add(this.tbConnectionStatus);
            this.gbConnectionData.Controls.Add(this.progressBarDownload);
            this.gbConnectionData.Location = new System.Drawing.Point(13, 13);
            this.gbConnectionData.Name = "gbConnectionData";
            this.gbConnectionData.Size = new System.Drawing.Size(458, 162);
            this.gbConnectionData.TabIndex = 10;
            this.gbConnectionData.TabStop = false;
            // 
            // btScanForUpdates
            // 
            this.btScanForUpdates.Location = new System.Drawing.Point(323, 28);
            this.btScanForUpdates.Name = "btScanForUpdates";
            this.btScanForUpdates.Size = new System.Drawing.Size(108, 35);
            this.btScanForUpdates.TabIndex = 1;
            this.btScanForUpdates.Text = "Scan for Updates";
            this.btScanForUpdates.UseVisualStyleBackColor = true;
            this.btScanForUpdates.Click += new System.EventHandler(this.btScanForUpdates_Click);
            // 
            // lbConnectionStatus
            // 
            this.lbConnectionStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbConnectionStatus.Location = new System.Drawing.Point(6, 28);
            this.lbConnectionStatus.Name = "lbConnectionStatus";
            this.lbConnectionStatus.Size = new System.Drawing.Size(88, 36);
            this.lbConnectionStatus.TabIndex = 7;
            this.lbConnectionStatus.Text = "Connection Status";
            this.lbConnectionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbConnectionStatus
            // 
            this.tbConnectionStatus.Location = new System.Drawing.Point(124, 36);
            this.tbConnectionStatus.Name = "tbConnectionStatus";
            this.tbConnectionStatus.ReadOnly = true;
            this.tbConnectionStatus.Size = new System.Drawing.Size(175, 20);
            this.tbConnectionStatus.TabIndex = 98;
            this.tbConnectionStatus.Text = "Press button to Start";
            // 
            // tbTransferUtilityVersion
            // 
            this.tbTransferUtilityVersion.Location = new System.Drawing.Point(9, 112);
            this.tbTransferUtilityVersion.Name = "tbTransferUtilityVersion";
            this.tbTransferUtilityVersion.ReadOnly = true;
            this.tbTransferUtilityVersion.Size = new System.Drawing.Size(290, 20);
            this.tbTransferUtilityVersion.TabIndex = 102;
            // 
            // labelServerInsalVersion
            // 
            this.labelServerInsalVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelServerInsalVersion.Location = new System.Drawing.Point(6, 88);
            this.labelServerInsalVersion.Name = "labelServerInsalVersion";
            this.labelServerInsalVersion.Size = new System.Drawing.Size(425, 21);
            this.labelServerInsalVersion.TabIndex = 101;
            this.labelServerInsalVersion.Text = "Version of Centurion File Transfer Utility on server";
            this.labelServerInsalVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btDownloadFile
            // 
            this.btDownloadFile.Enabled = false;
            this.btDownloadFile.Location = new System.Drawing.Point(323, 104);
            this.btDownloadFile.Name = "btDownloadFile";
            this.btDownloadFile.Size = new System.Drawing.Size(108, 35);
            this.btDownloadFile.TabIndex = 103;
            this.btDownloadFile.Text = "Download File";
            this.btDownloadFile.UseVisualStyleBackColor = true;
            this.btDownloadFile.Click += new System.EventHandler(this.btDownloadFile_Click);
            // 
            // progressBarDownload
            // 
            this.progressBarDownload.Location = new System.Drawing.Point(9, 131);
            this.progressBarDownload.Name = "progressBarDownload";
            this.progressBarDownload.Size = new System.Drawing.Size(290, 10);
            this.progressBarDownload.TabIndex = 104;
            this.progressBarDownload.Visible = false;
            // 
            // frmFTPData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 190);
            this.Controls.Add(this.gbConnectionData);
            this.Name = "frmFTPData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FTP Data";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFTPData_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.frmFTPData_VisibleChanged);
            this.gbConnectionData.ResumeLayout(false);
            this.gbConnectionData.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbConnectionData;
        private System.Windows.Forms.Label lbConnectionStatus;
        private System.Windows.Forms.TextBox tbConnectionStatus;
        private System.Windows.Forms.Button btScanForUpdates;
        private System.Windows.Forms.TextBox tbTransferUtilityVersion;
        private System.Windows.Forms.Label labelServerInsalVersion;
        private System.Windows.Forms.Button btDownloadFile;
        private System.Windows.Forms.ProgressBar progressBarDownload;
    }
}
