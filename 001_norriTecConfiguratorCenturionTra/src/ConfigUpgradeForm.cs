/*
 * Upgrades one configuration file through a small Windows Forms dialog. The user picks a source
 * file, the matching converter turns it into an XmlDocument, and a save dialog writes the result
 * to disk. The Selection string chooses the path: "C4" runs the C3-to-C4 converter on .mcp, .cfg,
 * .cfp, .cfr and .cfs files, "C5" runs the C4-to-C5 converter on .xml files, and any other value
 * makes file selection and conversion return early. Window size and the last source and target
 * folders are kept in application settings, which are written to disk only when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

using norriTec.Configurator.Centurion.C3ToC4ConversionUtility;

namespace norriTec.Configurator.Centurion.TransferUtility {
	public class ConfigUpgradeForm : System.Windows.Forms.Form {

		private System.Windows.Forms.TextBox textBoxSourceFileSpec;
		private System.Windows.Forms.Label labelSourceFileSpec;
		private System.Windows.Forms.Button buttonSelectSourceFile;
		private System.Windows.Forms.Button buttonConvert;

		/// <summary>
		/// Only the two-argument constructor sets this; after the parameterless constructor it
		/// stays null, so the browse and convert buttons do nothing.
		/// </summary>
		private string Selection { get; set; }

		private System.ComponentModel.IContainer components = null;

		public ConfigUpgradeForm() {
			InitializeComponent();

			// Uses the entry assembly's title attribute as the window caption when one exists;
			// otherwise the designer caption stays.
			object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), true);
			if (attributes.Length > 0) {
				AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
				this.Text = titleAttribute.Title;
			}

			// Raises stored sizes below the minimum set in InitializeComponent, so the form never
			// opens smaller than 400 by 131.
			if (Properties.Settings.Default.PreviousHeight < this.MinimumSize.Height)
				Properties.Settings.Default.PreviousHeight = this.MinimumSize.Height;
			if (Properties.Settings.Default.PreviousWidth < this.MinimumSize.Width)
				Properties.Settings.Default.PreviousWidth = this.MinimumSize.Width;

			this.Height = Properties.Settings.Default.PreviousHeight;
			this.Width = Properties.Settings.Default.PreviousWidth;
		}

		public ConfigUpgradeForm(string windowTitle, string selection)
			: this() {
			// A null or empty title keeps the assembly title set by the chained constructor.
			if (!String.IsNullOrEmpty(windowTitle)) this.Text = windowTitle;
			this.Selection = selection;
		}

		private void SelectSourceFile() {
			OpenFileDialog fileDlg = new OpenFileDialog();
			string initialDirectory = Properties.Settings.Default.LastSourceDirectory;

			// Falls back to the startup folder when no folder is stored or the stored one no
			// longer exists.
			if (String.IsNullOrEmpty(initialDirectory) || !System.IO.Directory.Exists(initialDirectory)) {
				initialDirectory = System.Windows.Forms.Application.StartupPath;
			}

			fileDlg.CheckFileExists = true;
			fileDlg.InitialDirectory = initialDirectory;
			fileDlg.Title = "Conversion Source File";

			if (String.Equals(this.Selection, "C4"))
				fileDlg.Filter = "C3 Configuration Files(*.mcp;*.cfg;*.cfp;*.cfr;*.cfs)|*.mcp;*.cfg;*.cfp;*.cfr;*.cfs|All Files|*.*";
			else if (String.Equals(this.Selection, "C5"))
				fileDlg.Filter = "C4 Configuration Files(*.xml)|*.xml";
			else return;

			if (fileDlg.ShowDialog(this) == DialogResult.OK) {
				initialDirectory = fileDlg.FileName.Replace(fileDlg.SafeFileName, String.Empty);
				if (System.IO.Directory.Exists(initialDirectory)) Properties.Settings.Default.LastSourceDirectory = initialDirectory;
				this.textBoxSourceFileSpec.Text = fileDlg.FileName;
			}
		}

		private void buttonSelectSourceFile_Click(object sender, EventArgs e) {
			this.SelectSourceFile();
		}

		private void ConfigUpgradeForm_FormClosing(object sender, FormClosingEventArgs e) {
			Properties.Settings.Default.PreviousHeight = this.Height;
			Properties.Settings.Default.PreviousWidth = this.Width;
			Properties.Settings.Default.Save();
		}

		private void buttonConvert_Click(object sender, EventArgs e) {
			string sourceFileSpec = this.textBoxSourceFileSpec.Text;
			// A path that does not exist is ignored without a message; converters report failure
			// by filling errorMessage, and an empty message means success.
			if (System.IO.File.Exists(sourceFileSpec)) {
				string errorMessage = String.Empty;
				Cursor.Current = Cursors.WaitCursor;
				XmlDocument doc;

				if (String.Equals(this.Selection, "C4")) { 
					doc = C3ToC4Converter.ConvertC3Configuration(sourceFileSpec, ref errorMessage);
				}
				else if (String.Equals(this.Selection, "C5")) { 
					doc = C4ToC5ConversionUtility.C4ToC5Converter.ConvertC4Configuration(sourceFileSpec, ref errorMessage);
				}
				else {  return; }

				Cursor.Current = Cursors.Default;
				// Closes only after a successful save, so a cancelled or failed save leaves the
				// form open for another try; a conversion error is shown and then closes the form
				// anyway.
				if (String.IsNullOrEmpty(errorMessage)) {
					if (SaveXmlFile(doc)) this.Close();
				}
				else {
					MessageBox.Show(errorMessage, "Conversion Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.Close();
				}
			}
		}

		/// <summary>
		/// Returns true only when the file was written; cancelling the dialog or any save exception
		/// returns false. The target folder is remembered before the save is attempted.
		/// </summary>
		private bool SaveXmlFile(XmlDocument doc) {
			bool result = false;
			SaveFileDialog fileDlg = new SaveFileDialog();
			string initialDirectory = Properties.Settings.Default.LastTargetDirectory;

			if (String.IsNullOrEmpty(initialDirectory) || !System.IO.Directory.Exists(initialDirectory)) {
				initialDirectory = System.Windows.Forms.Application.StartupPath;
			}

			fileDlg.CheckPathExists = true;
			fileDlg.OverwritePrompt = true;
			fileDlg.InitialDirectory = initialDirectory;
			fileDlg.Title = "Conversion Complete - Select Output File";
			// Labels the filter with Selection, e.g. "C5 Configuration Files(*.xml)".
			fileDlg.Filter = String.Format("{0} Configuration Files(*.xml)|*.xml|All Files|*.*", this.Selection);
			if (fileDlg.ShowDialog(this) == DialogResult.OK) {
				System.IO.FileInfo fi = new System.IO.FileInfo(fileDlg.FileName);
				if (System.IO.Directory.Exists(fi.DirectoryName)) Properties.Settings.Default.LastTargetDirectory = fi.DirectoryName;
				try {
					Cursor.Current = Cursors.WaitCursor;
					// Makes Save keep the document's whitespace as it is instead of re-indenting
					// the output.
					doc.PreserveWhitespace = true;
					doc.Save(fileDlg.FileName);
					Cursor.Current = Cursors.Default;
					if (String.Equals(this.Selection, "C4"))
						MessageBox.Show(this, "The conversion was completed successfully and the C4 configuration file has been saved.", "C3 To C4 Configuration Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else if (String.Equals(this.Selection, "C5"))
						MessageBox.Show(this, "The conversion was completed successfully and the C5 configuration file has been saved.", "C4 To C5 Configuration Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Information);
					result = true;
				}
				catch (System.Xml.XmlException xmlEx) {
					// Adds the line number and position from the exception to the message.
					MessageBox.Show(this, xmlEx.Message + String.Format(";  Line Number: {0}; Position: {1}", xmlEx.LineNumber.ToString(), xmlEx.LinePosition.ToString()), "XML Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				catch (Exception e) {
					MessageBox.Show(this, e.Message, "File Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			return result;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Minimum and maximum heights are both 131, so the user can resize only the width, between
		/// 400 and 1024.
		/// </summary>
		private void InitializeComponent() {
            this.textBoxSourceFileSpec = new System.Windows.Forms.TextBox();
            this.labelSourceFileSpec = new System.Windows.Forms.Label();
            this.buttonSelectSourceFile = new System.Windows.Forms.Button();
            this.buttonConvert = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // textBoxSourceFileSpec
            this.textBoxSourceFileSpec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSourceFileSpec.Location = new System.Drawing.Point(75, 27);
            this.textBoxSourceFileSpec.Name = "textBoxSourceFileSpec";
            this.textBoxSourceFileSpec.Size = new System.Drawing.Size(276, 20);
            this.textBoxSourceFileSpec.TabIndex = 0;
            // labelSourceFileSpec
            this.labelSourceFileSpec.AutoSize = true;
            this.labelSourceFileSpec.Location = new System.Drawing.Point(12, 30);
            this.labelSourceFileSpec.Name = "labelSourceFileSpec";
            this.labelSourceFileSpec.Size = new System.Drawing.Size(63, 13);
            this.labelSourceFileSpec.TabIndex = 1;
            this.labelSourceFileSpec.Text = "Source File:";
            // buttonSelectSourceFile
            this.buttonSelectSourceFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectSourceFile.Location = new System.Drawing.Point(354, 25);
            this.buttonSelectSourceFile.Name = "buttonSelectSourceFile";
            this.buttonSelectSourceFile.Size = new System.Drawing.Size(24, 23);
            this.buttonSelectSourceFile.TabIndex = 2;
            this.buttonSelectSourceFile.Text = "...";
            this.buttonSelectSourceFile.UseVisualStyleBackColor = true;
            this.buttonSelectSourceFile.Click += new System.EventHandler(this.buttonSelectSourceFile_Click);
            // buttonConvert
            this.buttonConvert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonConvert.Location = new System.Drawing.Point(303, 60);
            this.buttonConvert.Name = "buttonConvert";
            this.buttonConvert.Size = new System.Drawing.Size(75, 23);
            this.buttonConvert.TabIndex = 3;
            this.buttonConvert.Text = "Convert File";
            this.buttonConvert.UseVisualStyleBackColor = true;
            this.buttonConvert.Click += new System.EventHandler(this.buttonConvert_Click);
            // ConfigUpgradeForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(392, 93);
            this.Controls.Add(this.buttonConvert);
            this.Controls.Add(this.buttonSelectSourceFile);
            this.Controls.Add(this.labelSourceFileSpec);
            this.Controls.Add(this.textBoxSourceFileSpec);
            this.MaximumSize = new System.Drawing.Size(1024, 131);
            this.MinimumSize = new System.Drawing.Size(400, 131);
            this.Name = "ConfigUpgradeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assembly Title";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigUpgradeForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

	}
}
