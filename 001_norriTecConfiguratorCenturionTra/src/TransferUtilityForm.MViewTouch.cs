/*
 * Lets the user pick a display file for a panel model, fetches that part number's files from the
 * FTP server and copies them to a FAT32 removable drive. Ticking a file checkbox disables the
 * other choices, stores the part-number folder in sz_ftp_file_dir and scans for a target drive,
 * which sets sz_usb_file_save_location directly or through the drive combo box. The copy button
 * handlers read both fields, so a checkbox (and, with several drives, a combo selection) must come
 * before a copy. Selecting a tab calls the version readers, which run read_files_record over the
 * server's FilesRecord.txt and rewrite the checkbox captions the tick handlers later test for
 * "File Missing". The SR 1.0 and SR 2.0 tabs repeat the same flow on separate controls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace norriTec.Configurator.Centurion.TransferUtility
{
    public partial class TransferUtilityForm : Form
    {
        /// <summary>
        /// Lists the folder named by sz_ftp_file_dir, then downloads each listed file to
        /// sz_local_temp_dir and copies it to the chosen drive. All of this runs inside the click
        /// handler, so the form waits until every file is done.
        /// </summary>
        private void btCopyToUSBThumbDrive_Click(object sender, EventArgs e)	// Copy hmi, C4.5 updated and C4.5 files to USB
        {
            // Holds the raw name listing; it is read a second time after the loop starts, to tell
            // which file is the last one.
            List<string> ftpDir = new List<string>();
            progressBarCopy.Visible = true;
            try
            {
                FtpWebRequest listRequest = (FtpWebRequest)WebRequest.Create("ftp://files.transfer.example/Agile files/" + sz_ftp_file_dir);
                listRequest.Credentials = new NetworkCredential("<FTP_USER>", "<FTP_PASSWORD>");
                // NLST returns bare names, one per line, which are later appended to the folder
                // URL.
                listRequest.Method = "NLST";

                using (Stream listStream = listRequest.GetResponse().GetResponseStream())
                {
                    using (StreamReader listReader = new StreamReader(listStream))
                    {
                        while (!listReader.EndOfStream)
                        {
                            string line = listReader.ReadLine();
                            ftpDir.Add(line);
                        }
                    }
                }
                // An empty listing is reported as server maintenance, not as an error.
                if (ftpDir.Count > 0)	// if filename(s) where found on ftp server
                {
                    foreach (string fileName in ftpDir)
                    {
                        // A listing entry that has a directory part, invalid characters or only
                        // dots and spaces is skipped and never joined into a local path.
                        if (!IsPlainFileName(fileName))
                        {
                            continue;
                        }
                        listRequest = (FtpWebRequest)WebRequest.Create("ftp://files.transfer.example/Agile files/" + sz_ftp_file_dir + "/" + fileName);
                        listRequest.Credentials = new NetworkCredential("<FTP_USER>", "<FTP_PASSWORD>");
                        // SIZE only asks for the length, so a second request with RETR is needed
                        // for the content.
                        listRequest.Method = "SIZE";
                        int size;
                        using (WebResponse sizeResponse = listRequest.GetResponse())
                        {
                            // The reported length sets the progress bar's maximum; the cast to int
                            // limits it to files under 2 GB.
                            size = (int)sizeResponse.ContentLength;
                        }
                        progressBarCopy.Visible = true;
                        // The bar's range is set to this file's byte count, so the bar goes from
                        // empty to full once for each file.
                        progressBarCopy.Invoke((MethodInvoker)(() => progressBarCopy.Maximum = size));

                        listRequest = (FtpWebRequest)WebRequest.Create("ftp://files.transfer.example/Agile files/" + sz_ftp_file_dir + "/" + fileName);
                        listRequest.Credentials = new NetworkCredential("<FTP_USER>", "<FTP_PASSWORD>");
                        listRequest.Method = "RETR";
                        // Each file is staged in the temp folder before it is copied to the drive.
                        string tmpLocation = sz_local_temp_dir + "\\" + fileName;
                        // This check runs once per file because the temp folder is deleted after
                        // each copy below.
                        if (!Directory.Exists(sz_local_temp_dir))
                        {
                            Directory.CreateDirectory(sz_local_temp_dir);
                        }

                        using (Stream listStream = listRequest.GetResponse().GetResponseStream())
                        {
                            using (Stream destination = File.Create(tmpLocation))
                            {
                                // Reads in 10 KB chunks (10 × 1024 bytes).
                                byte[] buffer = new byte[10 * 0x400];
                                int read;
                                while ((read = listStream.Read(buffer, 0, buffer.Length)) > 0)
                                {
                                    destination.Write(buffer, 0, read);
                                    // The bytes written so far become the bar value; for example,
                                    // after three full chunks of a 50,000-byte file the bar shows
                                    // 30,720 of 50,000.
                                    int pos = (int)destination.Position;
                                    progressBarCopy.Invoke((MethodInvoker)(() => progressBarCopy.Value = pos));
                                }
                            }
                        }
                        try
                        {
                            // Any name containing ".mvi" is always written to the drive as
                            // image.mvi, whatever it is called on the server; other files keep
                            // their server name.
                            if (fileName.Contains(".mvi")) // new file version will have .mvi extension
                            {
                                // An existing file is deleted first because File.Copy without the
                                // overwrite flag throws when the target exists.
                                if (File.Exists(sz_usb_file_save_location + "\\image.mvi"))
                                {
                                    File.Delete(sz_usb_file_save_location + "\\image.mvi");
                                }
                                File.Copy(tmpLocation, sz_usb_file_save_location + "\\image.mvi");
                                File.Delete(tmpLocation);
                                // Directory.Delete without the recursive flag only removes an
                                // empty folder, so the staged file has to be deleted first.
                                System.IO.Directory.Delete(sz_local_temp_dir);
                            }
                            else
                            {
                                if (File.Exists(sz_usb_file_save_location + "\\" + fileName))
                                {
                                    File.Delete(sz_usb_file_save_location + "\\" + fileName);
                                }
                                File.Copy(tmpLocation, sz_usb_file_save_location + "\\" + fileName);
                                File.Delete(tmpLocation);
                                Directory.Delete(sz_local_temp_dir);
                            }
                            // The success message shows only when the file just copied is the
                            // final entry in the listing; for example, with three names the third
                            // sits at index 2, and 2 + 1 equals the count of 3.
                            int lastFile = ftpDir.IndexOf(fileName);
                            if (lastFile + 1 == ftpDir.Count)
                            {
                                MessageBox.Show("File successfully saved to USB drive.", "Update Compete");
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed copy to the drive is reported here and the loop goes on to
                            // the next file.
                            MessageBox.Show(ex.Message + ".\nUnable to copy file to USB.", "Error during File Copy.");
                        }
                        // Resets the bar before the next file sets a new maximum.
                        progressBarCopy.Invoke((MethodInvoker)(() => progressBarCopy.Value = 0));
                    }
                }
                else
                {
                    MessageBox.Show("Server Maintenance in progress, try again later.", "File Unavailable");
                }
            }
            catch (Exception ex)
            {
                // Failures are sorted by their message text: a message naming the server host is
                // shown as a missing internet connection, and an exact connect failure points to
                // port 21.
                if (ex.Message.Contains("files.transfer.example"))
                {
                    MessageBox.Show("Internet connection required to download files.", "Unable to connect to server");
                }
                else if (ex.Message == "Unable to connect to the remote server")
                {
                    MessageBox.Show(ex.Message + ".\nMake sure your firewall is not blocking port 21.", "Possible Port issue.");
                }
                else
                {
                    MessageBox.Show(ex.Message + ".\nUnable to complete file download.", "Error during download.");
                }
            }
            // The bar is hidden on every path, including after an error.
            progressBarCopy.Visible = false;
        }

        /// <summary>
        /// Common code to process clicks/selection on the HMI file CheckBoxes
        /// </summary>
        private void hmiFile_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all twelve SR 1.0 file checkboxes; the control's Name chooses the case.
            CheckBox cb = (CheckBox)sender;
            if (cb.Checked) // user action to select one clears the others
            {
                // Each case disables the other checkbox in its own pair and the other model group
                // boxes, then stores the server folder for that part number. A name with no case
                // leaves sz_ftp_file_dir as it was.
                switch (cb.Name)
                {
                    case "cbMv7t232":
                        cbMv7t485.Enabled = false;
                        gbMv10t.Enabled = false;
                        gbMv12t.Enabled = false;
                        gbMv7tc.Enabled = false;
                        gbMv10tc.Enabled = false;
                        gbMv7tcm.Enabled = false;
                        gbMv10tcm.Enabled = false;
                        sz_ftp_file_dir = "50334958";
                        break;
                    case "cbMv7t485":
                        cbMv7t232.Enabled = false;
                        gbMv10t.Enabled = false;
                        gbMv12t.Enabled = false;
                        gbMv7tc.Enabled = false;
                        gbMv10tc.Enabled = false;
                        gbMv7tcm.Enabled = false;
                        gbMv10tcm.Enabled = false;
                        sz_ftp_file_dir = "50334961";
                        break;

                    case "cbMv10t232":
                        cbMv10t485.Enabled = false;
                        gbMv7t.Enabled = false;
                        gbMv12t.Enabled = false;
                        gbMv7tc.Enabled = false;
                        gbMv10tc.Enabled = false;
                        gbMv7tcm.Enabled = false;
                        gbMv10tcm.Enabled = false;
                        sz_ftp_file_dir = "50334959";
                        break;
                    case "cbMv10t485":
                        cbMv10t232.Enabled = false;
                        gbMv7t.Enabled = false;
                        gbMv12t.Enabled = false;
                        gbMv7tc.Enabled = false;
                        gbMv10tc.Enabled = false;
                        gbMv7tcm.Enabled = false;
                        gbMv10tcm.Enabled = false;
                        sz_ftp_file_dir = "50334962";
                        break;

                    case "cbMv12t232":
                        cbMv12t485.Enabled = false;
                        gbMv7t.Enabled = false;
                        gbMv10t.Enabled = false;
                        gbMv7tc.Enabled = false;
                        gbMv10tc.Enabled = false;
                        gbMv7tcm.Enabled = false;
                        gbMv10tcm.Enabled = false;
                        sz_ftp_file_dir = "50334960";
                        break;
                    case "cbMv12t485":
                        cbMv12t232.Enabled = false;
                        gbMv7t.Enabled = false;
                        gbMv10t.Enabled = false;
                        gbMv7tc.Enabled = false;
                        gbMv10tc.Enabled = false;
                        gbMv7tcm.Enabled = false;
                        gbMv10tcm.Enabled = false;
                        sz_ftp_file_dir = "50334963";
                        break;

                    case "cbMv7c":
                        cbMv7c4p5.Enabled = false;
                        gbMv7t.Enabled = false;
                        gbMv10t.Enabled = false;
                        gbMv12t.Enabled = false;
                        gbMv10tc.Enabled = false;
                        gbMv7tcm.Enabled = false;
                        gbMv10tcm.Enabled = false;
                        sz_ftp_file_dir = "50334737";
                        break;
                    case "cbMv10c":
                        cbMv10c4p5.Enabled = false;
                        gbMv7t.Enabled = false;
                        gbMv10t.Enabled = false;
                        gbMv12t.Enabled = false;
                        gbMv7tc.Enabled = false;
                        gbMv7tcm.Enabled = false;
                        gbMv10tcm.Enabled = false;
                        sz_ftp_file_dir = "50334738";
                        break;
                    case "cbMv7c4p5":
                        cbMv7c.Enabled = false;
                        gbMv7t.Enabled = false;
                        gbMv10t.Enabled = false;
                        gbMv12t.Enabled = false;
                        gbMv10tc.Enabled = false;
                        gbMv7tcm.Enabled = false;
                        gbMv10tcm.Enabled = false;
                        sz_ftp_file_dir = "50334747";
                        break;
                    case "cbMv10c4p5":
                        cbMv10c.Enabled = false;
                        gbMv7t.Enabled = false;
                        gbMv10t.Enabled = false;
                        gbMv12t.Enabled = false;
                        gbMv7tc.Enabled = false;
                        gbMv7tcm.Enabled = false;
                        gbMv10tcm.Enabled = false;
                        sz_ftp_file_dir = "50334748";
                        break;

                    case "cbMv7tcm4p5":
                        cbMv10c.Enabled = false;
                        gbMv7t.Enabled = false;
                        gbMv10t.Enabled = false;
                        gbMv12t.Enabled = false;
                        gbMv7tc.Enabled = false;
                        gbMv10tc.Enabled = false;
                        gbMv10tcm.Enabled = false;
                        sz_ftp_file_dir = "50334757";
                        break;
                    case "cbMv10tcm4p5":
                        cbMv10c.Enabled = false;
                        gbMv7t.Enabled = false;
                        gbMv10t.Enabled = false;
                        gbMv12t.Enabled = false;
                        gbMv7tc.Enabled = false;
                        gbMv10tc.Enabled = false;
                        gbMv7tcm.Enabled = false;
                        sz_ftp_file_dir = "50334758";
                        break;
                }
                // The caption was set by check_hmi_file_versions; "File Missing" means no record
                // line matched, so there is nothing to copy. The drive scan below can still turn
                // the button off.
                if (cb.Text.Contains("File Missing"))
                {
                    btCopyToUSBThumbDrive.Enabled = false;
                }
                else
                {
                    btCopyToUSBThumbDrive.Enabled = true;
                }
                // check for USB thumb drive
                cbMoreUSBtd.Items.Clear();
                try
                {
                    // Only drives that are removable, ready and formatted FAT32 are offered; a
                    // drive that is not ready is skipped before its format is read.
                    foreach (DriveInfo d in DriveInfo.GetDrives()) //loop threw all lettered drives in use.
                    {
                        if ((d.DriveType == DriveType.Removable))
                        {
                            if (d.IsReady)
                            {
                                if (d.DriveFormat == "FAT32")
                                {
                                    long totalSize = d.TotalSize;
                                    // Sizes use decimal units and integer division; for example,
                                    // 15,728,640,000 bytes gives "15GB" and 512,000,000 bytes
                                    // gives "512MB".
                                    if (totalSize > 1000000000)
                                    {
                                        totalSize = totalSize / 1000000000;
                                        cbMoreUSBtd.Items.Add(d.Name + " " + totalSize.ToString() + "GB");
                                    }
                                    else
                                    {
                                        totalSize = totalSize / 1000000;
                                        cbMoreUSBtd.Items.Add(d.Name + " " + totalSize.ToString() + "MB");
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\nUnable to connect to USB thumb drive.", "USB Error.");
                }
                // With no drive the button stays off; with one drive it is used at once; with
                // several the combo box is shown and the button stays off until
                // cbMoreUSBtd_SelectedIndexChanged runs.
                if (cbMoreUSBtd.Items.Count == 0)
                {
                    lbNoUSBtd.Visible = true;
                    btCopyToUSBThumbDrive.Enabled =  false;
                }
                else if (cbMoreUSBtd.Items.Count == 1)
                {
                    sz_usb_file_save_location = cbMoreUSBtd.Items[0].ToString();
                    // The item reads like "E:\ 15GB", so cutting at the first space leaves the
                    // root "E:\", which the copy handlers prefix to file names.
                    sz_usb_file_save_location = sz_usb_file_save_location.Remove(sz_usb_file_save_location.IndexOf(" "));
                }
                else
                {
                    // Several drives make the user pick one before a copy can start.
                    lbMoreUSBtd.Visible = true;
                    cbMoreUSBtd.Visible = true;
                    btCopyToUSBThumbDrive.Enabled = false;
                }
            }
            else
            {
                // Unticking undoes every restriction: the drive prompts are hidden, each file
                // checkbox and group box is enabled again, and copying is off until a new tick.
                lbNoUSBtd.Visible = false;
                lbMoreUSBtd.Visible = false;
                cbMoreUSBtd.Visible = false;
                cbMv7t232.Enabled = true;
                cbMv10t232.Enabled = true;
                cbMv12t232.Enabled = true;
                cbMv7t485.Enabled = true;
                cbMv10t485.Enabled = true;
                cbMv12t485.Enabled = true;
                cbMv7c.Enabled = true;
                cbMv10c.Enabled = true;
                cbMv7c4p5.Enabled = true;
                cbMv10c4p5.Enabled = true;
                cbMv7tcm4p5.Enabled = true;
                cbMv10tcm4p5.Enabled = true;
                gbMv7t.Enabled = true;
                gbMv10t.Enabled = true;
                gbMv12t.Enabled = true;
                gbMv7tc.Enabled = true;
                gbMv10tc.Enabled = true;
                gbMv7tcm.Enabled = true;
                gbMv10tcm.Enabled = true;
                btCopyToUSBThumbDrive.Enabled = false;
            }
        }

        /// <summary>
        /// Takes the picked drive from the list that hmiFile_CheckedChanged filled and enables the
        /// SR 1.0 copy button.
        /// </summary>
        private void cbMoreUSBtd_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            btCopyToUSBThumbDrive.Enabled = true;
            sz_usb_file_save_location = cbMoreUSBtd.Items[cb.SelectedIndex].ToString();
            // Keeps only the text before the first space, the drive root, as in the single-drive
            // case.
            sz_usb_file_save_location = sz_usb_file_save_location.Remove(sz_usb_file_save_location.IndexOf(" "));
        }

        /// <summary>
        /// The display files' versions are read from the server each time an M-VIEW Touch tab is brought up.
        /// Only the tick handlers choose the file to copy, so the folder the SR 2.0 read leaves is put back.
        /// </summary>
        private void tcFileTransfer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The versions are read again each time one of the two tabs is selected, so the
            // captions follow the current server record.
            if (tcFileTransfer.SelectedTab == tpMViewSR10)
            {
                check_hmi_file_versions();
            }
            else if (tcFileTransfer.SelectedTab == tpMViewSR20)
            {
                // check_SR2_hmi_file_versions sets sz_ftp_file_dir for each part number it finds,
                // so the ticked folder is saved here and put back after the read.
                string sz_ticked_file_dir = sz_ftp_file_dir;
                check_SR2_hmi_file_versions();
                sz_ftp_file_dir = sz_ticked_file_dir;
                // The SR 2.0 status label is set here, while the SR 1.0 reader sets its own label
                // inside check_hmi_file_versions.
                lbSR2HMIFileStatus.Text = hmi_file_status(cbSR2Mv7tcm4p5, cbSR2Mv10tcm4p5);
            }
        }

        /// <summary>
        /// Counts the given checkboxes whose captions were filled from the record and passes that
        /// count and the total to the message formatter.
        /// </summary>
        private static string hmi_file_status(params CheckBox[] hmi_files)
        {
            int found = 0;
            foreach (CheckBox cb in hmi_files)
            {
                // A caption without "File Missing" counts as found; for example, 10 filled out of
                // 12 passes found = 10 and a total of 12.
                if (!cb.Text.Contains("File Missing")) found++;
            }
            return TransferUtilityMessages.HmiFileStatusFormat(found, hmi_files.Length);
        }

        /// <summary>
        /// Reads the SR 1.0 display files' versions from the server's FilesRecord.txt as
        /// check_SR2_hmi_file_versions does, for the part numbers hmiFile_CheckedChanged assigns.
        /// </summary>
        private void check_hmi_file_versions()
        {
            // The three arrays are parallel: index i of each belongs to the same checkbox, so all
            // three must change together.
            CheckBox[] hmi_files = { cbMv7t232, cbMv7t485, cbMv10t232, cbMv10t485, cbMv12t232, cbMv12t485, cbMv7c, cbMv10c, cbMv7c4p5, cbMv10c4p5, cbMv7tcm4p5, cbMv10tcm4p5 };
            string[] part_numbers = { "50334958", "50334961", "50334959", "50334962", "50334960", "50334963", "50334737", "50334738", "50334747", "50334748", "50334757", "50334758" };
            string[] names = { "MV-7T RS232", "MV-7T RS485", "MV-10T RS232", "MV-10T RS485", "MV-12T RS232", "MV-12T RS485", "MV-7TC 485/232", "MV-10TC 485/232", "MV-7TC 485/232", "MV-10TC 485/232", "MV-7TCM 485/232", "MV-10TCM 485/232" };
            for (int i = 0; i < hmi_files.Length; i++)
            {
                // Every caption starts as "File Missing", so a part number with no record line
                // keeps that text and its copy button stays off.
                hmi_files[i].Text = names[i] + " " + part_numbers[i] + " File Missing";
            }
            // Each record line is tested against all twelve part numbers, and a later matching
            // line overwrites an earlier caption.
            read_files_record(line =>
            {
                for (int i = 0; i < hmi_files.Length; i++)
                {
                    // The version is taken with Split(';')[3]; for example, "a;b;c;2.1;e" gives
                    // "2.1". A matching line with fewer than four fields throws, and
                    // read_files_record's catch reports it and stops reading.
                    if (line.Contains(part_numbers[i]))
                    {
                        // the version is the fourth field
                        hmi_files[i].Text = names[i] + " " + part_numbers[i] + " B: " + line.Split(';')[3];
                    }
                }
            });
            // Runs after the whole record has been read, so the count reflects every line.
            lbHMIFileStatus.Text = hmi_file_status(hmi_files);
        }

        /// <summary>
        /// Fills the two SR 2.0 captions from the record and also sets sz_ftp_file_dir to each part
        /// number it finds. This is why tcFileTransfer_SelectedIndexChanged saves and restores that
        /// field.
        /// </summary>
        private void check_SR2_hmi_file_versions()
        {
            // Captions start as missing and change only when a matching line is found.
            cbSR2Mv7tcm4p5.Text = "MV-7TCM 485/232 50334760 File Missing";
            cbSR2Mv10tcm4p5.Text = "MV-10TCM 485/232 50334761 File Missing";
            read_files_record(line =>
            {
                if (line.Contains("50334760"))
                {
                    // Three removals drop the first three fields, and the cut at the next
                    // semicolon keeps the fourth; for example, "a;b;c;2.1;e" becomes "2.1;e" and
                    // then "2.1". This needs a semicolon after the fourth field, otherwise
                    // Remove(-1) throws into read_files_record's catch.
                    line = line.Remove(0, line.IndexOf(";") + 1);
                    line = line.Remove(0, line.IndexOf(";") + 1);
                    line = line.Remove(0, line.IndexOf(";") + 1);
                    line = line.Remove(line.IndexOf(";"));
                    cbSR2Mv7tcm4p5.Text = "MV-7TCM 485/232 50334760 B: " + line;
                    // Writes the shared folder field as a side effect of reading.
                    sz_ftp_file_dir = "50334760";
                }
                if (line.Contains("50334761"))
                {
                    line = line.Remove(0, line.IndexOf(";") + 1);
                    line = line.Remove(0, line.IndexOf(";") + 1);
                    line = line.Remove(0, line.IndexOf(";") + 1);
                    line = line.Remove(line.IndexOf(";"));
                    cbSR2Mv10tcm4p5.Text = "MV-10TCM 485/232 50334761 B: " + line;
                    sz_ftp_file_dir = "50334761";
                }
            });
        }

        /// <summary>
        /// Downloads the server's FilesRecord.txt and hands each of its lines to read_line; a
        /// failure is shown in the file server's messages.
        /// </summary>
        private void read_files_record(Action<string> read_line)
        {
            try
            {
                // The record is saved under the user's Documents folder, and the folder is created
                // on first use.
                string localPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Zaldaren Configurations\\transferUtility\\files";
                if (!Directory.Exists(localPath))
                {
                    Directory.CreateDirectory(localPath);
                }
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://files.transfer.example/Agile files/FilesRecord.txt");
                request.Credentials = new NetworkCredential("<FTP_USER>", "<FTP_PASSWORD>");
                // The record is fetched again on every call, and File.Create overwrites the
                // previous local copy.
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                string localFilename = localPath + "\\FilesRecord.txt";
                // The download finishes and the file is closed before it is reopened for reading.
                using (Stream ftpStream = request.GetResponse().GetResponseStream())
                using (Stream fileStream = File.Create(localFilename))
                {
                    ftpStream.CopyTo(fileStream);
                }
                using (StreamReader listReader = new StreamReader(localFilename))
                {
                    while (!listReader.EndOfStream)
                    {
                        // The callback runs inside this try block, so an exception it throws is
                        // shown by the catch below and the remaining lines are not read.
                        read_line(listReader.ReadLine());
                    } // while(!listReader.EndOfStream)
                }
            }
            catch (Exception ex)
            {
                // Same message-text sorting as the copy handlers, plus a "File Unavailable" reply
                // shown as server maintenance; anything else shows the raw message.
                if (ex.Message.Contains("files.transfer.example"))
                {
                    MessageBox.Show("Internet connection required to download files.", "Unable to connect to server");
                }
                else if (ex.Message.Contains("File Unavailable"))
                {
                    MessageBox.Show("The file server is down for maintenance, please try again later.", "Server busy.");
                }
                else if (ex.Message == "Unable to connect to the remote server")
                {
                    MessageBox.Show(ex.Message + ".\nMake sure your firewall is not blocking port 21.", "Possible Port issue.");
                }
                else
                {
                    MessageBox.Show(ex.Message, "Unknown error!");
                }
            }
        }

        /// <summary>
        /// SR 2.0 copy of the combo handler: it sets the drive root from the pick and enables the
        /// SR 2.0 copy button.
        /// </summary>
        private void cbSR2MoreUSBtd_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            btSR2CopyToUSBThumbDrive.Enabled = true;
            sz_usb_file_save_location = cbSR2MoreUSBtd.Items[cb.SelectedIndex].ToString();
            sz_usb_file_save_location = sz_usb_file_save_location.Remove(sz_usb_file_save_location.IndexOf(" "));
        }

        /// <summary>
        /// Common code to process clicks/selection on the SR2 HMI file CheckBoxes
        /// </summary>
        private void SR2hmiFile_CheckedChanged(object sender, EventArgs e)
        {
            // Same flow as hmiFile_CheckedChanged, but for the two SR 2.0 checkboxes and their own
            // drive list, labels and copy button.
            CheckBox cb = (CheckBox)sender;
            if (cb.Checked) // user action to select one clears the others
            {
                switch (cb.Name)
                {
                    // Each case disables one group box and stores that file's part-number folder
                    // for btSR2CopyToUSBThumbDrive_Click.
                    case "cbSR2Mv7tcm4p5":
                        gbSR2Mv10tcm.Enabled = false;
                        sz_ftp_file_dir = "50334760";
                        break;
                    case "cbSR2Mv10tcm4p5":
                        gbSR2Mv7c.Enabled = false;
                        sz_ftp_file_dir = "50334761";
                        break;

                }
                // The "File Missing" caption comes from check_SR2_hmi_file_versions; the drive
                // scan below may still turn the button off.
                if (cb.Text.Contains("File Missing"))
                {
                    btSR2CopyToUSBThumbDrive.Enabled = false;
                }
                else
                {
                    btSR2CopyToUSBThumbDrive.Enabled = true;
                }
                // check for USB thumb drive
                cbSR2MoreUSBtd.Items.Clear();
                try
                {
                    // Same filter as the SR 1.0 scan: ready, removable, FAT32 drives only, listed
                    // as root plus a decimal size.
                    foreach (DriveInfo d in DriveInfo.GetDrives()) //loop threw all lettered drives in use.
                    {
                        if ((d.DriveType == DriveType.Removable))
                        {
                            if (d.IsReady)
                            {
                                if (d.DriveFormat == "FAT32")
                                {
                                    long totalSize = d.TotalSize;
                                    if (totalSize > 1000000000)
                                    {
                                        totalSize = totalSize / 1000000000;
                                        cbSR2MoreUSBtd.Items.Add(d.Name + " " + totalSize.ToString() + "GB");
                                    }
                                    else
                                    {
                                        totalSize = totalSize / 1000000;
                                        cbSR2MoreUSBtd.Items.Add(d.Name + " " + totalSize.ToString() + "MB");
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\nUnable to connect to USB thumb drive.", "USB Error.");
                }
                // No drive turns the button off, one drive is used at once, and several show the
                // combo box until the user picks one.
                if (cbSR2MoreUSBtd.Items.Count == 0)
                {
                    lbSR2NoUSBtd.Visible = true;
                    btSR2CopyToUSBThumbDrive.Enabled = false;
                }
                else if (cbSR2MoreUSBtd.Items.Count == 1)
                {
                    sz_usb_file_save_location = cbSR2MoreUSBtd.Items[0].ToString();
                    sz_usb_file_save_location = sz_usb_file_save_location.Remove(sz_usb_file_save_location.IndexOf(" "));
                }
                else
                {
                    lbSR2MoreUSBtd.Visible = true;
                    cbSR2MoreUSBtd.Visible = true;
                    btSR2CopyToUSBThumbDrive.Enabled = false;
                }
            }
            else
            {
                // Unticking re-enables both SR 2.0 group boxes, hides the drive prompts and turns
                // copying off.
                lbSR2NoUSBtd.Visible = false;
                lbSR2MoreUSBtd.Visible = false;
                cbSR2MoreUSBtd.Visible = false;
                gbSR2Mv7c.Enabled = true;
                gbSR2Mv10tcm.Enabled = true;
                btSR2CopyToUSBThumbDrive.Enabled = false;
            }
        }

        /// <summary>
        /// Same listing, download, staging and copy steps as btCopyToUSBThumbDrive_Click, reporting
        /// progress on the SR 2.0 bar.
        /// </summary>
        private void btSR2CopyToUSBThumbDrive_Click(object sender, EventArgs e)	// Copy SR2 files to USB
        {
            List<string> ftpDir = new List<string>();
            progressBarSR2Copy.Visible = true;
            try
            {
                FtpWebRequest listRequest = (FtpWebRequest)WebRequest.Create("ftp://files.transfer.example/Agile files/" + sz_ftp_file_dir);
                listRequest.Credentials = new NetworkCredential("<FTP_USER>", "<FTP_PASSWORD>");
                listRequest.Method = "NLST";

                using (Stream listStream = listRequest.GetResponse().GetResponseStream())
                {
                    using (StreamReader listReader = new StreamReader(listStream))
                    {
                        while (!listReader.EndOfStream)
                        {
                            string line = listReader.ReadLine();
                            ftpDir.Add(line);
                        }
                    }
                }
                // An empty listing of the folder is reported as maintenance.
                if (ftpDir.Count > 0)	// if filename(s) where found on ftp server
                {
                    foreach (string fileName in ftpDir)
                    {
                        // Names that are not a single valid file name are skipped before they are
                        // joined into a URL or local path.
                        if (!IsPlainFileName(fileName))
                        {
                            continue;
                        }
                        listRequest = (FtpWebRequest)WebRequest.Create("ftp://files.transfer.example/Agile files/" + sz_ftp_file_dir + "/" + fileName);
                        listRequest.Credentials = new NetworkCredential("<FTP_USER>", "<FTP_PASSWORD>");
                        listRequest.Method = "SIZE";
                        int size;
                        using (WebResponse sizeResponse = listRequest.GetResponse())
                        {
                            size = (int)sizeResponse.ContentLength;
                        }
                        progressBarSR2Copy.Visible = true;
                        progressBarSR2Copy.Invoke((MethodInvoker)(() => progressBarSR2Copy.Maximum = size));

                        listRequest = (FtpWebRequest)WebRequest.Create("ftp://files.transfer.example/Agile files/" + sz_ftp_file_dir + "/" + fileName);
                        listRequest.Credentials = new NetworkCredential("<FTP_USER>", "<FTP_PASSWORD>");
                        listRequest.Method = "RETR";
                        string tmpLocation = sz_local_temp_dir + "\\" + fileName;
                        if (!Directory.Exists(sz_local_temp_dir))
                        {
                            Directory.CreateDirectory(sz_local_temp_dir);
                        }

                        using (Stream listStream = listRequest.GetResponse().GetResponseStream())
                        {
                            using (Stream destination = File.Create(tmpLocation))
                            {
                                byte[] buffer = new byte[10 * 0x400];
                                int read;
                                while ((read = listStream.Read(buffer, 0, buffer.Length)) > 0)
                                {
                                    destination.Write(buffer, 0, read);
                                    int pos = (int)destination.Position;
                                    progressBarSR2Copy.Invoke((MethodInvoker)(() => progressBarSR2Copy.Value = pos));
                                }
                            }
                        }
                        try
                        {
                            // A name containing ".mvi" is written as image.mvi on the drive; other
                            // files keep their server names.
                            if (fileName.Contains(".mvi")) // new file version will have .mvi extension
                            {
                                if (File.Exists(sz_usb_file_save_location + "\\image.mvi"))
                                {
                                    File.Delete(sz_usb_file_save_location + "\\image.mvi");
                                }
                                File.Copy(tmpLocation, sz_usb_file_save_location + "\\image.mvi");
                                File.Delete(tmpLocation);
                                System.IO.Directory.Delete(sz_local_temp_dir);
                            }
                            else
                            {
                                if (File.Exists(sz_usb_file_save_location + "\\" + fileName))
                                {
                                    File.Delete(sz_usb_file_save_location + "\\" + fileName);
                                }
                                File.Copy(tmpLocation, sz_usb_file_save_location + "\\" + fileName);
                                File.Delete(tmpLocation);
                                Directory.Delete(sz_local_temp_dir);
                            }
                            // Success is announced only once the last entry in the listing has
                            // been copied.
                            int lastFile = ftpDir.IndexOf(fileName);
                            if (lastFile + 1 == ftpDir.Count)
                            {
                                MessageBox.Show("File successfully saved to USB drive.", "Update Compete");
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + ".\nUnable to copy file to USB.", "Error during File Copy.");
                        }
                        // Clears the bar before the next file's size is applied.
                        progressBarSR2Copy.Invoke((MethodInvoker)(() => progressBarSR2Copy.Value = 0));
                    }
                }
                else
                {
                    MessageBox.Show("Server Maintenance in progress, try again later.", "File Unavailable");
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("files.transfer.example"))
                {
                    MessageBox.Show("Internet connection required to download files.", "Unable to connect to server");
                }
                else if (ex.Message == "Unable to connect to the remote server")
                {
                    MessageBox.Show(ex.Message + ".\nMake sure your firewall is not blocking port 21.", "Possible Port issue.");
                }
                else
                {
                    MessageBox.Show(ex.Message + ".\nUnable to complete file download.", "Error during download.");
                }
            }
            // Hides the SR 2.0 bar once the whole operation ends, whether it succeeded or not.
            progressBarSR2Copy.Visible = false;
        }

        /// <summary>
        /// Accepts a listing entry only if it is a non-empty, single path segment; for example,
        /// "a.mvi" passes, while "sub/a.mvi", ".." and "  " fail.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            // Path.GetFileName strips any directory part, so the equality test rejects names that
            // contain a separator, and the trim test rejects names made only of dots and spaces.
            return !string.IsNullOrEmpty(name)
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && name.Trim('.', ' ').Length > 0
                && name == Path.GetFileName(name);
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is disposed only on an explicit
            // dispose, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form releases its own window and control resources after the components.
            base.Dispose(disposing);
        }
    }
}
