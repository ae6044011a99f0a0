namespace norriTec.Configurator.Centurion.TransferUtility
{
    using System;
    using System.Xml;
    using System.Reflection;
    using System.Linq;
    using System.Windows.Forms;

    using norriTec.Configurator.Centurion.TransferUtility.Properties;


    /// <summary>
    /// Compares the running assembly's version with the version list at the LatestVersionUrl
    /// setting.
    /// </summary>
    public class SoftwareVersionCheck
    {
        private const string versionLatestMessage = "This software is up-to-date.";
        private const string versionCheckFailedMessage = "Unable to retrieve the latest software version number.";

        public static string CheckLatestMessage(string programName)
        {
            string result = null;

            try
            {
                var configUrl = Settings.Default.LatestVersionUrl;
                XmlDocument doc = new XmlDocument();
                // A version file that contains a DTD throws here and ends in the catch message.
                XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit };
                using (XmlReader reader = XmlReader.Create(configUrl, readerSettings))
                {
                    doc.Load(reader);
                }
                XmlNode versions = doc.SelectSingleNode("/versions/centurion");

                if (versions != null)
                {
                    // Entries without a name or version are skipped. Only the first software entry
                    // matching programName is used, because of the break below.
                    foreach (XmlNode node in versions.ChildNodes)
                    {
                        if (node.Name != "software")
                            continue;
                        XmlNode appNode = node.SelectSingleNode("./application_name");
                        if (appNode == null)
                            continue;
                        XmlNode appValue = appNode.SelectSingleNode("text()");
                        if (appValue == null || appValue.Value != programName)
                            continue;
                        XmlNode verNode = node.SelectSingleNode("./application_version");
                        if (verNode == null)
                            continue;
                        XmlNode verValue = verNode.SelectSingleNode("text()");
                        if (verValue == null)
                            continue;
                        var latestVersion = verValue.Value;
                        var currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                        if (latestVersion == currentVersion)
                        {
                            result = versionLatestMessage;
                        }
                        else
                        {
                            // Compare newest version number with current version
                            var newSegs = latestVersion.Split('.');
                            var curSegs = currentVersion.Split('.');
                            // Versions without exactly four dot-separated parts leave result null
                            // and are reported as a failed check.
                            if (newSegs.Count() == 4 && curSegs.Count() == 4)
                            {
                                bool versionIsNewer = false;
                                for (int i = 0; i < 4; i++)
                                {
                                    int curInt;
                                    int newInt;
                                    if (!int.TryParse(newSegs[i], out newInt) || !int.TryParse(curSegs[i], out curInt))
                                    {
                                        result = versionCheckFailedMessage;
                                        break;
                                    }

                                    if (newInt > curInt)
                                    {
                                        versionIsNewer = true;
                                        break;
                                    }

                                    // A current version ahead of the list counts as up to date.
                                    if (newInt < curInt)
                                    {
                                        result = versionLatestMessage;
                                        break;
                                    }
                                }

                                if (versionIsNewer)
                                    result = "There is a newer version of the " + programName + " (" + latestVersion + ") available.  Contact your marketing representative for details.";
                            }
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                result = "Unable to retrieve the latest software version number. " + ex.Message;
            }

            // Null here means no matching entry or an undecided comparison.
            if (result == null)
                result = versionCheckFailedMessage;

            return result;
        }

        public static void CheckLatestVersion(string programName)
        {
            if (Settings.Default.LatestVersionCheck)
            {
                string result = CheckLatestMessage(programName);
                // This relies on the message prefix built above, so both texts must change
                // together.
                if (result.StartsWith("There is a newer version")) {
                    MessageBox.Show(result, "Software Version Check", MessageBoxButtons.OK);
                    // The check is switched off and saved, so the notice is shown only once.
                    Settings.Default.LatestVersionCheck = false;
                    Settings.Default.Save();
                }

            }
        }
    }
}
