/*
 * Keeps a local folder of device files in step with a file server over FTP, and offers the tool's
 * latest installer for download. A scan builds a local manifest by reading a header from each
 * file, fetches the server's manifest, and compares the two line by line. If they differ and the
 * user agrees, the folder is emptied apart from manifest files and every file the server lists is
 * downloaded. Both manifest builders append into shared lists that the scan clears first, and the
 * local builder must run first because it creates the folder the server manifest is saved into.
 * Showing the form looks up the installer name on the server and enables the download button;
 * closing only hides the form so it can be shown again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace norriTec.Configurator.Centurion.TransferUtility
{
    public partial class frmFTPData : Form
    {
        /// <summary>
        /// Path of the local manifest text file, set on each call to updateLocalManifest.
        /// </summary>
        public string sz_local_manifest_file;
        /// <summary>
        /// Set by updateServerManifest to the saved copy of the server manifest, and reused during
        /// an update as the destination path of each downloaded file.
        /// </summary>
        public string sz_server_manifest_file;

        /// <summary>
        /// A file gets a versioned manifest entry only when the file id in its header lies in
        /// FILE_TYPE_MIN..FILE_TYPE_MAX and its hardware type lies in
        /// HARDWARE_TYPE_MIN..HARDWARE_TYPE_MAX, with all bounds inclusive.
        /// </summary>
        public const UInt32 FILE_TYPE_MIN = 1;
        public const UInt32 FILE_TYPE_MAX = 8;
        public const UInt32 HARDWARE_TYPE_MIN = 25;
        public const UInt32 HARDWARE_TYPE_MAX = 50;

        public bool b_file_update_required;

        /// <summary>
        /// Known-folder id passed by reference to SHGetKnownFolderPath in GetDownloadsPath.
        /// </summary>
        private static Guid FolderDownloads = new Guid("374DE290-123F-4565-9164-39C4925E467B");
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        static extern int SHGetKnownFolderPath(ref Guid id, int flags, IntPtr token, out IntPtr path);
        /// <summary>
        /// Asks the Windows shell for the known folder whose id is in FolderDownloads and returns
        /// its path as a managed string.
        /// </summary>
        public static string GetDownloadsPath()
        {
            // The known-folder call only exists from Windows major version 6 on, so older systems
            // get NotSupportedException instead of a failed native call.
            if (Environment.OSVersion.Version.Major < 6) throw new NotSupportedException();
            IntPtr pathPtr = IntPtr.Zero;
            try
            {
                // The shell allocates the returned UTF-16 string; flags 0 and a zero token ask for
                // the current user's folder with default behaviour.
                SHGetKnownFolderPath(ref FolderDownloads, 0, IntPtr.Zero, out pathPtr);
                return Marshal.PtrToStringUni(pathPtr);
            }
            finally
            {
                // PtrToStringUni has already copied the text into managed memory, so the native
                // buffer is released here whether or not the conversion threw.
                Marshal.FreeCoTaskMem(pathPtr);
            }
        }

        /// <summary>
        /// Full paths of every file found under the manifest folder in the last updateLocalManifest
        /// run.
        /// </summary>
        private List<string> local_file_paths = new List<string>();

        /// <summary>
        /// Manifest lines without line endings: local_file_list is built by updateLocalManifest and
        /// server_file_list by updateServerManifest, and btScanForUpdates_Click compares the two.
        /// </summary>
        private List<string> local_file_list = new List<string>();
        private List<string> server_file_list = new List<string>();

        /// <summary>
        /// Root of the local file tree, a fixed subfolder of the user's Documents folder that holds
        /// the device files and both manifest copies.
        /// </summary>
        private string sz_local_manifest_dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Zaldaren Configurations\\configTool\\files";

        public frmFTPData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the whole check-and-update cycle on the UI thread, so the form stays busy while
        /// files download.
        /// </summary>
        private void btScanForUpdates_Click(object sender, EventArgs e)
        {
            FtpWebRequest request;
            bool b_error_fetching_manifest = false;
            bool b_updates_available = false;

            // Both manifest builders append, so stale lines from an earlier scan would otherwise
            // make the counts and positions differ.
            local_file_list.Clear();
            server_file_list.Clear();

            tbConnectionStatus.Text = "Checking for Updates...";

            // Create manifest for current files
            updateLocalManifest();

            // A true result means the server manifest could not be fetched; an error box has
            // already been shown, and the status stays at "Checking for Updates...".
            b_error_fetching_manifest = updateServerManifest();

            if (!b_error_fetching_manifest)
            {

                // A different number of entries means a file was added or removed, so no
                // line-by-line check is needed.
                if (local_file_list.Count != server_file_list.Count)
                {

                    b_updates_available = true;

                }
                else
                {

                    // Sorting both lists the same way lines up entries for the same path at the
                    // same index, whatever order the files were listed in.
                    local_file_list.Sort();
                    server_file_list.Sort();

                    for (int i = 0; i < server_file_list.Count; i++)
                    {

                        List<string> local_fields = new List<string>();
                        List<string> server_fields = new List<string>();
                        // Split(null) splits on whitespace, so a line such as "\sub\a.bin,
                        // 0000ABCD, 1.2.3, 7," gives the four fields "\sub\a.bin,", "0000ABCD,",
                        // "1.2.3," and "7,", each keeping its trailing comma.
                        local_fields.AddRange(local_file_list[i].Split(null));
                        server_fields.AddRange(server_file_list[i].Split(null));

                        // Versioned entries are compared on path, CRC, version and fourth field,
                        // ignoring case; when either line has fewer than four fields, as with a
                        // bare s19 path, only the first field is compared.
                        if (local_fields.Count >= 4 && server_fields.Count >= 4)
                        {
                            if (local_fields[0].ToLower() != server_fields[0].ToLower()
                                    || local_fields[1].ToLower() != server_fields[1].ToLower()
                                    || local_fields[2].ToLower() != server_fields[2].ToLower()
                                    || local_fields[3].ToLower() != server_fields[3].ToLower())
                            {
                                b_updates_available = true;
                                // Setting i to the count ends the loop at the first difference.
                                i = server_file_list.Count;
                            }
                        }
                        else
                        {
                            if (local_fields[0].ToLower() != server_fields[0].ToLower())
                            {
                                b_updates_available = true;
                                i = server_file_list.Count;
                            }
                        }
                    }
                }

                if (b_updates_available)
                {
                    if (DialogResult.Yes == MessageBox.Show("Do you want to update now?", "Updates found...", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        try
                        {
                            // Delete all files in local files folder
                            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Zaldaren Configurations\\configTool\\files\\";
                            // The target is the same tree as sz_local_manifest_dir, created if
                            // missing so the file listing below does not throw.
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }

                            string local_dir;
                            List<string> files = Directory.GetFiles(path, "*.*", System.IO.SearchOption.AllDirectories).ToList();
                            // Every file in the tree is deleted unless its path contains
                            // "manifest.txt", which keeps localmanifest.txt, servermanifest.txt
                            // and any manifest.txt; all listed files are then downloaded, not only
                            // the changed ones.
                            foreach (string f in files)
                            {
                                if (!f.Contains("manifest.txt"))
                                {
                                    File.Delete(f);
                                }
                            }

                            // Download any files that need to be updated
                            for (int i = 0; i < server_file_list.Count; i++)
                            {

                                // Status shows 1-based progress, for example "Downloading File 3
                                // of 12".
                                this.tbConnectionStatus.Text = "Downloading File " + (i + 1).ToString() + " of " + server_file_list.Count.ToString();

                                // Update repaints the form so the status text appears while the UI
                                // thread is blocked by the download.
                                this.Update();

                                string server_file = server_file_list[i];
                                // Entries containing "s19" are used whole as the relative path;
                                // other entries are cut at the first comma, so "\sub\a.bin,
                                // 0000ABCD, 1.2.3, 7," becomes "\sub\a.bin".
                                if (server_file.Contains("s19"))
                                {
                                    //Do nothing
                                }
                                else
                                {
                                    if (server_file.Contains(","))
                                    {
                                        server_file = server_file.Remove(server_file.IndexOf(","));
                                    }
                                }

                                // Entries that resolve outside the local tree, for example through
                                // "..", are skipped instead of downloaded.
                                if (!IsUnderFolder(path, path + server_file))
                                {
                                    continue;
                                }

                                // The relative path from the manifest is appended directly to the
                                // server's base folder to form the download address.
                                request = (FtpWebRequest)WebRequest.Create("ftp://files.config-updates.example/configTool" + server_file);
                                request.Credentials = new NetworkCredential("<ftp-user>", "<ftp-password>");
                                request.Method = WebRequestMethods.Ftp.DownloadFile;

                                // Everything before the last backslash of the relative path names
                                // the subfolder, which is created if missing so File.Create can
                                // write the file.
                                local_dir = path + server_file.Remove(server_file.LastIndexOf("\\"));

                                if (!Directory.Exists(local_dir))
                                {
                                    Directory.CreateDirectory(local_dir);
                                }

                                sz_server_manifest_file = path + server_file;

                                // Each file is streamed straight to disk, overwriting any existing
                                // file of the same name.
                                using (Stream requestStream = request.GetResponse().GetResponseStream())
                                using (Stream fileStream = File.Create(sz_server_manifest_file))
                                {
                                    requestStream.CopyTo(fileStream);
                                }
                            }

                            tbConnectionStatus.Text = "File Download Complete";

                            // Create manifest for current files
                            updateLocalManifest();

                            // Rebuilds the local manifest from the downloaded files and fetches
                            // the server manifest again.
                            b_error_fetching_manifest = updateServerManifest();
                        }
                        catch (Exception ex)
                        {
                            // Errors are told apart by message text: a message naming the file
                            // server's host is reported as a missing internet connection, and the
                            // standard connect-failure text as a possibly blocked FTP port 21.
                            if (ex.Message.Contains("files.config-updates.example"))
                            {
                                MessageBox.Show("Internet connection required to download files.", "Unable to connect to server");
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
                    else
                    {
                        tbConnectionStatus.Text = "Update Canceled";
                    }
                }
                else
                {
                    // No updates
                    tbConnectionStatus.Text = "Latest update already installed";
                }
            }
        }

        /// <summary>
        /// Returns true when candidate resolves to a path inside baseDir. Both paths are made
        /// absolute, which collapses "." and ".." segments, and the root gets exactly one trailing
        /// separator so a sibling such as "C:\files2\x" does not match root "C:\files\"; case is
        /// ignored. Example: base "C:\files" and candidate "C:\files\..\x.bin" resolve to root
        /// "C:\files\" and "C:\x.bin", so the check fails.
        /// </summary>
        private static bool IsUnderFolder(string baseDir, string candidate)
        {
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(candidate);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Writes localmanifest.txt and fills local_file_list with one line per device file. The
        /// first 32 bytes of each file are read as a header of little-endian fields. A file whose
        /// ids fall in the accepted ranges gets a line with its path, CRC as eight hex digits, a
        /// major.minor.revision version and the 32-bit value at offset 8; any other file is listed
        /// by bare path, and only if that path contains "s19".
        /// </summary>
        private void updateLocalManifest()
        {
            sz_local_manifest_file = sz_local_manifest_dir + "\\localmanifest.txt";

            if (!Directory.Exists(sz_local_manifest_dir))
            {
                // Creating the folder here also makes sure it exists before updateServerManifest
                // saves into it.
                Directory.CreateDirectory(sz_local_manifest_dir);
            }

            // The listing is taken before the writer opens, so a manifest first created by this
            // call is not in it; .txt paths are skipped below in any case.
            local_file_paths = Directory.GetFiles(sz_local_manifest_dir, "*.*", System.IO.SearchOption.AllDirectories).ToList();

            byte[] b;
            UInt16 us_hardwareType, us_fileId;
            UInt32 ul_fileCrc, ul_major, ul_minor, ul_revision, ul_unknown;

            StreamWriter writer = new StreamWriter(sz_local_manifest_file);

            try
            {

                foreach (string s in local_file_paths)
                {
                    // with '\' between folders as in the server's manifest, whatever separator the system lists files with
                    string manifest_line = s.Remove(0, sz_local_manifest_dir.Length).Replace(Path.DirectorySeparatorChar, '\\');
                    // Any relative path containing ".txt", including the manifests themselves, is
                    // left out of the manifest.
                    if (!manifest_line.Contains(".txt"))
                    {
                        b = File.ReadAllBytes(s);
                        // Shorter files get ids of 0, which fail the range test below.
                        if (b.Length > 32) //Minimum length for a valid file
                        {
                            // Two bytes, low byte first: byte 28 = 0x1E and byte 29 = 0x00 give
                            // hardware type 30, which lies in 25..50.
                            us_hardwareType = (UInt16)((b[29] << 8) + b[28]);
                            us_fileId = (UInt16)((b[31] << 8) + b[30]);
                        }
                        else
                        {
                            us_hardwareType = 0;
                            us_fileId = 0;
                        }

                        if ((us_fileId >= FILE_TYPE_MIN) && (us_fileId <= FILE_TYPE_MAX) && (us_hardwareType >= HARDWARE_TYPE_MIN) && (us_hardwareType <= HARDWARE_TYPE_MAX))
                        {

                            // Four-byte little-endian values: the CRC at offset 0, the version
                            // parts at offsets 16, 20 and 24, and the value at offset 8.
                            ul_fileCrc = (UInt32)((b[3] << 24) + (b[2] << 16) + (b[1] << 8) + b[0]);
                            ul_major = (UInt32)((b[19] << 24) + (b[18] << 16) + (b[17] << 8) + b[16]);
                            ul_minor = (UInt32)((b[23] << 24) + (b[22] << 16) + (b[21] << 8) + b[20]);
                            ul_revision = (UInt32)((b[27] << 24) + (b[26] << 16) + (b[25] << 8) + b[24]);
                            ul_unknown = (UInt32)((b[11] << 24) + (b[10] << 16) + (b[9] << 8) + b[8]);

                            // Example: CRC 0x0000ABCD, version 1.2.3 and a value of 7 at offset 8
                            // give "\sub\a.bin, 0000ABCD, 1.2.3, 7," for a file at
                            // "<dir>\sub\a.bin".
                            manifest_line = manifest_line + ", " + ul_fileCrc.ToString("X8");
                            manifest_line = manifest_line + ", " + ul_major.ToString();
                            manifest_line = manifest_line + "." + ul_minor.ToString();
                            manifest_line = manifest_line + "." + ul_revision.ToString();
                            manifest_line = manifest_line + ", " + ul_unknown.ToString();
                            manifest_line = manifest_line + ",";


                            // The list gets the line without CRLF so that it matches lines read
                            // back with ReadLine from the server manifest.
                            local_file_list.Add(manifest_line);
                            manifest_line = manifest_line + "\r\n";

                            writer.Write(manifest_line);

                        }
                        else
                        {
                            // Files that fail the header check are still listed, by path alone,
                            // when their path contains "s19"; all other files are left out.
                            if (manifest_line.Contains("s19"))
                            {
                                local_file_list.Add(manifest_line);
                                manifest_line = manifest_line + "\r\n";

                                writer.Write(manifest_line);
                            }
                        }
                    }
                }
            }
            finally
            {
                // The writer is disposed even when reading a file throws, which flushes the lines
                // written so far and releases the manifest file.
                if (writer != null) writer.Dispose();
            }
        }

        /// <summary>
        /// Downloads the server manifest to servermanifest.txt in the local tree and appends each
        /// of its lines to server_file_list; the caller must clear the list first and must have
        /// created the folder. Returns true on failure, after showing a message chosen from the
        /// exception text.
        /// </summary>
        private bool updateServerManifest()
        {
            FtpWebRequest request;
            bool b_error_fetching_manifest = false;

            // Get Server Manifest
            try
            {

                request = (FtpWebRequest)WebRequest.Create("ftp://files.config-updates.example/configTool/manifest.txt");
                request.Credentials = new NetworkCredential("<ftp-user>", "<ftp-password>");
                request.Method = WebRequestMethods.Ftp.DownloadFile;

                sz_server_manifest_file = sz_local_manifest_dir + "\\servermanifest.txt";

                using (Stream requestStream = request.GetResponse().GetResponseStream())
                using (Stream fileStream = File.Create(sz_server_manifest_file))
                {
                    requestStream.CopyTo(fileStream);
                }

                using (StreamReader reader = new StreamReader(sz_server_manifest_file))
                {
                    // Lines are kept exactly as they appear on the server, for the sorted
                    // comparison in btScanForUpdates_Click.
                    while (!reader.EndOfStream)
                    {
                        server_file_list.Add(reader.ReadLine());
                    }
                }

            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("File Unavailable"))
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

                // Any failure reports an error to the caller, whichever message was shown.
                b_error_fetching_manifest = true;

            }

            return b_error_fetching_manifest;
        }

        /// <summary>
        /// Closing is cancelled and the form only hidden, so the same instance and its fields
        /// survive until it is next shown.
        /// </summary>
        private void frmFTPData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disable button on close, prevents user from starting another download process from an older program then attempting to save over files incorrectly.
            btDownloadFile.Enabled = false;
            progressBarDownload.Visible = false;
            // The next Show raises VisibleChanged, which fetches the installer name again and
            // re-enables the download button.
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Lists the installer folder on the server and takes the first entry, with ".msi" removed,
        /// as the installer name; btDownloadFile_Click builds its file names from that text. The
        /// download button is enabled only after this succeeds. On any failure, including an empty
        /// listing where ReadLine returns null, the box shows "Unavailable at this time".
        /// </summary>
        private void getServerToolVersion()
        {

            try
            {

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://files.config-updates.example/Agile files/50333036/");
                request.Credentials = new NetworkCredential("<ftp-user>", "<ftp-password>");
                request.Method = WebRequestMethods.Ftp.ListDirectory;

                using (Stream responseStream = request.GetResponse().GetResponseStream())
                using (StreamReader reader = new StreamReader(responseStream))
                {
                    var str = reader.ReadLine();
                    tbTransferUtilityVersion.Text = str.Replace(".msi", "");
                    btDownloadFile.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                this.tbTransferUtilityVersion.Text = "Unavailable at this time";

                if (ex.Message.Contains("files.config-updates.example"))
                {
                    MessageBox.Show("Internet connection required to download files.", "Unable to connect to server");
                }
                else if (ex.Message == "Unable to connect to the remote server")
                {
                    MessageBox.Show(ex.Message + ".\nMake sure your firewall is not blocking port 21.", "Possible Port issue.");
                }
            }


        }
        private void frmFTPData_VisibleChanged(object sender, EventArgs e)
        {
            // The handler is wired only to this form, so sender is the form itself; the lookup
            // runs each time the form becomes visible, never when it is hidden.
            Form fp = (Form)sender;

            if (fp.Visible == true)
            {
                getServerToolVersion();
            }
        }

        /// <summary>
        /// Downloads the installer named in the version box into the downloads folder while showing
        /// progress. A size request comes first and sets the progress bar's maximum; the file is
        /// then read in 10 KB chunks, and the bar follows the number of bytes written so far.
        /// </summary>
        private void btDownloadFile_Click(object sender, EventArgs e)
        {
            try
            {
                string downloadsPath = GetDownloadsPath();
                string filePath = downloadsPath + "\\" + tbTransferUtilityVersion.Text + ".msi";
                // The name comes from the server listing, so a name that would resolve outside the
                // downloads folder raises an IOException, which the catch below handles.
                if (!IsUnderFolder(downloadsPath, filePath))
                {
                    throw new IOException("Invalid installer file name.");
                }

                FtpWebRequest sizerequest = (FtpWebRequest)WebRequest.Create("ftp://files.config-updates.example/Agile files/50333036/" + tbTransferUtilityVersion.Text + ".msi");
                sizerequest.Credentials = new NetworkCredential("<ftp-user>", "<ftp-password>");
                sizerequest.Method = WebRequestMethods.Ftp.GetFileSize;

                int size;
                using (WebResponse sizeResponse = sizerequest.GetResponse())
                {
                    // For a GetFileSize request, ContentLength carries the file's size in bytes.
                    size = (int)sizeResponse.ContentLength;
                }

                // Start progress bar
                progressBarDownload.Visible = true;

                // The click handler already runs on the control's thread, so Invoke sets the
                // maximum immediately, before any value is written.
                this.progressBarDownload.Invoke(new MethodInvoker(() => progressBarDownload.Maximum = size));

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://files.config-updates.example/Agile files/50333036/" + tbTransferUtilityVersion.Text + ".msi");
                request.Credentials = new NetworkCredential("<ftp-user>", "<ftp-password>");
                request.Method = WebRequestMethods.Ftp.DownloadFile;

                using (Stream requestStream = request.GetResponse().GetResponseStream())
                    using (Stream fileStream = File.Create(filePath))
                {

                        byte[] buffer = new byte[1024 * 10];

                        int read;

                        // Read returns 0 at end of stream; each chunk is written before the
                        // position is taken, so the bar shows the bytes already on disk.
                        while ((read = requestStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            fileStream.Write(buffer, 0, read);
                            int position = (int)fileStream.Position;
                            this.progressBarDownload.Invoke(new MethodInvoker(() => progressBarDownload.Value = position));
                        }

                    }

                // The message box shows the saved installer's full path.
                MessageBox.Show(filePath, "Download Compete");



            progressBarDownload.Visible = false;

            }
            catch (Exception ex)
            {
                // On failure the version box shows "Unavailable at this time" and the progress bar
                // is hidden again.
                this.tbTransferUtilityVersion.Text = "Unavailable at this time";
                progressBarDownload.Visible = false;

                if (ex.Message.Contains("files.config-updates.example"))
                {
                    MessageBox.Show("Internet connection required to download files.", "Unable to connect to server");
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
    }
}
