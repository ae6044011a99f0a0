using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalsaVik;
using norriTec.Configurator.Centurion.C3ToC4ConversionUtility;
using PowerVision.USBHid;
using System.IO;
using System.Xml.Schema;
using norriTec.Configurator.Centurion.C4ToC5ConversionUtility;
using norriTec.Configurator.Centurion.TransferUtility.Properties;
using System.Resources;

namespace norriTec.Configurator.Centurion.TransferUtility
{
    /// <summary>
    /// Startup code, plus helpers for choosing a schema, cleaning up temporary files and copying
    /// bundled firmware into the user's documents folder.
    /// </summary>
    static class Program
    {
        #region Constants
        /// <summary>
        /// Schema versions are compared as strings, so "5" and "50" are distinct values and no
        /// numeric ordering applies.
        /// </summary>
        public const  string XML_SCHEMA_VERSION_2 = "2";
        public const string XML_SCHEMA_VERSION_3 = "3";
        public const string XML_SCHEMA_VERSION_4 = "4";
        public const string XML_SCHEMA_VERSION_5 = "5";
        public const string XML_SCHEMA_VERSION_5p0 = "50";

        public const string XML_SCHEMA_MAJOR_5 = "5";
        public const string XML_SCHEMA_MINOR_0 = "0";
        #endregion
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Passed to the form as 0 or 1. Any argument exactly equal to "-recovery"
            // (case-sensitive) sets it to 1, and repeating the argument changes nothing.
            int recovery_mode = 0;

            // Fixing the culture and separators makes number parsing and formatting on this thread
            // use "." for decimals and "," for grouping, whatever the Windows regional settings
            // are. For example, 1.5 is never written as 1,5.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator = ",";

            if (args.Length > 0)
            {
                foreach (string s in args )
                {
                    if( string.Equals(s, "-recovery") )
                    {
                        recovery_mode = 1;
                    }
                }
            }

            // This runs before the form is created, so an IOException from copying firmware
            // escapes Main and the window never opens.
            MoveDbFiles();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SoftwareVersionCheck.CheckLatestVersion(Application.ProductName);
            Application.Run(new TransferUtilityForm(recovery_mode));
        }

        /// <summary>
        /// Depending on requested version and the Schema version in the configuration, this will
        /// return the resource version of the original XML Schema
        /// </summary>
        /// <param name="requestedVersion"></param>
        /// <param name="CfgVersionMinor"></param>
        /// <param name="CfgVersionMajor"></param>
        /// <returns></returns>
        public static string GetConfigurationXMLSchema(string requestedVersion, string CfgVersionMinor, string CfgVersionMajor)
        {

            // Versions 2 and 3 share one schema. A version 5 request gets the 5.0 schema only when
            // the configuration reports major "5" and minor "0"; any other pair gets the general
            // v5 schema.
            if (requestedVersion == Program.XML_SCHEMA_VERSION_2 || requestedVersion == Program.XML_SCHEMA_VERSION_3)
            {
                return Resources._1039v2_xsd;
            }
            else if (requestedVersion == Program.XML_SCHEMA_VERSION_4)
            {
                return Resources._1039v4_xsd;
            }
            else if (requestedVersion == Program.XML_SCHEMA_VERSION_5)
            {
                if (CfgVersionMajor == Program.XML_SCHEMA_MAJOR_5 && CfgVersionMinor == Program.XML_SCHEMA_MINOR_0)
                {
                    return Resources._1039v5p0_xsd;
                }
                else
                {
                    return Resources._1039v5_xsd;
                }
            }
            else
            {
                // An unknown or null version returns null, so callers must check the result before
                // loading a schema.
                return null;
            }
        }

        #region Temporary File Management functions
        /// <summary>
        /// Creates the working folder on first access, and every read checks the file system again.
        /// </summary>
        public static string TempFileDirectory
        {
            get
            {
                // create directory path
                string system_temp = Path.GetTempPath();       //Get the Temp directory
                string work_dir = Path.Combine(system_temp, TransferUtilityMessages.C4TransferWorkFolder);   //Add our working folder. Might not be necessary... bottom line is we don't want anything in %temp% unless it's in our control
                if (!Directory.Exists(work_dir)) Directory.CreateDirectory(work_dir);   // create our working directory, if it does not exist
                return work_dir;
            }
        }

        /// <summary>
        /// Builds a new list on each call. Cleanup removes only these names; anything else in the
        /// work folder stays.
        /// </summary>
        private static List<string> TemporaryFiles
        {
            get
            {
                List<string> temp_files = new List<string>();
                temp_files.Add("1039v2.xml");
                temp_files.Add("1039v2.xsd");
                temp_files.Add("cfgadd.s19");
                temp_files.Add("ee_upload.s19");
                temp_files.Add("tc35dfn.rd");
                temp_files.Add("temp.s19");
                temp_files.Add("th91dfn.rd");
                temp_files.Add("upload.s19");
                temp_files.Add("xmlhmi.s19");
                temp_files.Add("xmlvnum.s19");
                temp_files.Add("tempM2W.bin");
                temp_files.Add("tempM2W.rd");
                temp_files.Add("tempM2W.s19");
                temp_files.Add("version.s19");
                return temp_files;
            }
        }


        /// <summary>
        /// Files that are missing are skipped. If File.Delete throws on a locked or read-only file,
        /// the loop stops and later files are left in place.
        /// </summary>
        public static void CleanUpTempFiles()
        {
            foreach (string filename in TemporaryFiles)
            {
                string full_path = TempFileDirectory + "\\" + filename;
                if (File.Exists(full_path))
                {
                    File.Delete(full_path);
                }
            }
        }

        /// <summary>
        /// Paths are relative to the current working directory, not the executable's folder, so
        /// launching from another directory skips both copies.
        /// </summary>
        static void MoveDbFiles()
        {
            DirectoryInfo di;

            // PM-3305 : moved only if source directory exists
            if (Directory.Exists(".\\C4Configurations"))
            {
                di = new DirectoryInfo(".\\C4Configurations");

                // Setup the user firmware directory if it doesnt already exist
                String strUserFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Zaldaren Configurations";
                // CreateDirectory does nothing when the folder already exists, so existing
                // contents survive repeated startups.
                Directory.CreateDirectory(strUserFolder);

                String strDeviceFolder = strUserFolder + "\\" + "CENTURION C4";
                Directory.CreateDirectory(strDeviceFolder);

                String strFirmwareFolder = strDeviceFolder + "\\" + "Firmware\\";
                Directory.CreateDirectory(strFirmwareFolder);

                // Copy all S19 files to user folder
                FileInfo[] rgFiles = di.GetFiles("*.S19");
                // On Windows the "*.S19" pattern matches case-insensitively, so lower-case .s19
                // files are copied as well.
                foreach (FileInfo fi in rgFiles)
                {
                    try
                    {
                        // Full path
                        string fullPath = Path.Combine(strFirmwareFolder, fi.Name);

                        // If file with same name exists, unset ReadOnly and delete
                        if (File.Exists(fullPath))
                        {
                            // A read-only target would make File.Delete fail, so the flag is
                            // cleared first; the copy below then replaces the old file.
                            FileInfo delinfo = new FileInfo(fullPath);
                            if (delinfo.IsReadOnly) delinfo.IsReadOnly = false;
                            File.Delete(fullPath);
                        }

                        // Now copy file
                        fi.CopyTo(fullPath);

                        // Clear read only
                        FileInfo fiCopy = new FileInfo(fullPath);
                        // The copy keeps the source's read-only flag. Clearing it lets the next
                        // startup overwrite the file and lets the user edit it.
                        if (fiCopy.IsReadOnly) fiCopy.IsReadOnly = false;
                    }
                    catch (IOException iox)
                    {
                        throw iox;
                    }
                }
            }

            // PM-3227 : Copy migrated "Centurion C5" Binary files. Don't move them since they will be updated in the future.
            // PM-3500 : copy BIN files from installation folder to Firmware folder
            if (Directory.Exists(".\\C5Configurations")) // PM-3305 : only if exists
            {
                // Same steps as the C4 block, but for .BIN files into the C5 firmware folder. The
                // sources are copied, not moved, so the installation folder keeps them.
                di = new DirectoryInfo(".\\C5Configurations");
                FileInfo[] rgFiles = di.GetFiles("*.BIN");

                // Setup the user firmware directory if it doesnt already exist
                String strUserFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Zaldaren Configurations"; // PM-3305 : user folders must not be hardcoded
                Directory.CreateDirectory(strUserFolder);

                String strDeviceFolder = strUserFolder + "\\" + "CENTURION C5";
                Directory.CreateDirectory(strDeviceFolder);

                String strFirmwareFolder = strDeviceFolder + "\\" + "Firmware\\";
                Directory.CreateDirectory(strFirmwareFolder);

                foreach (FileInfo fi in rgFiles)
                {
                    try
                    {
                        // Full path
                        string fullPath = Path.Combine(strFirmwareFolder, fi.Name);

                        // If file with same name exists, unset ReadOnly and delete
                        if (File.Exists(fullPath))
                        {
                            FileInfo delinfo = new FileInfo(fullPath);
                            if (delinfo.IsReadOnly) delinfo.IsReadOnly = false;
                            File.Delete(fullPath);
                        }

                        // Now copy file
                        fi.CopyTo(fullPath);

                        // Clear read only
                        FileInfo fiCopy = new FileInfo(fullPath);
                        if (fiCopy.IsReadOnly) fiCopy.IsReadOnly = false;
                    }
                    catch (IOException iox)
                    {
                        throw iox;
                    }
                }
            }
        }
        #endregion
    }
}
