/*
 * Sends XML configurations to a device folder chosen through FirmwareTests.Attach and reads them
 * back, either directly through ConfigEditorAPI or through TransferUtilityForm's private download
 * path. It then compares the sent and returned files leaf by leaf. Configuration builds each input
 * from a resource template with a few values overwritten. Leaves flattens a file to ordered
 * "path=value" strings, so one Assert.Equal covers a whole document. Each test calls Attach first,
 * since Attach points the USBHID_DEVICES variable at the device folders.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using DalsaVik;
using norriTec.Configurator.Centurion.C4ToC5ConversionUtility;
using norriTec.Configurator.Centurion.TransferUtility;
using PowerVision.USBHid;
using Xunit;

namespace Centurion.Tests
{
    /// <summary>
    /// Configuration round trips through ConfigEditorAPI and the USB stand-in.
    /// </summary>
    public class ConfigurationTests
    {
        /// <summary>Every leaf's path and value, text trimmed, the device-computed checksum left out.</summary>
        internal static string[] Leaves(string file)
        {
            var doc = new XmlDocument();
            doc.Load(file);
            return doc.SelectNodes("//*[not(*)]").Cast<XmlNode>()
                .Where(n => n.Name != "checksum")
                .Select(n => { string p = n.Name; for (XmlNode a = n.ParentNode; a is XmlElement; a = a.ParentNode) p = a.Name + "/" + p; return p + "=" + n.InnerText.Trim(); })
                .ToArray();
        }

        /// <summary>The template with a few values set, saved as a configuration file.</summary>
        internal static string Configuration(string template, params string[] path_values)
        {
            var doc = new XmlDocument();
            doc.LoadXml(template);
            // Arguments come as path/value pairs. An odd count throws at path_values[i + 1], and a
            // path the template lacks throws a NullReferenceException.
            for (int i = 0; i < path_values.Length; i += 2) doc.SelectSingleNode(path_values[i]).InnerText = path_values[i + 1];
            string file = Path.Combine(Priv.TempDir(), "config.xml");
            doc.Save(file);
            return file;
        }

        [Theory]
        [InlineData("3", "_1039v2", "/configuration/hmi_config/analog_input_strings/analog_input_2", "OIL PRESSURE")]
        [InlineData("1", "_1039", "/configuration/static_configuration/misc_bytes_data/misc_flags_2", "9")]
        public void C4_configuration_comes_back_from_the_C4_1_with_its_values(string revision, string layout, string path, string value)
        {
            string device = FirmwareTests.Attach(1);
            // Replaces the C5 info that Attach wrote, so the device reports itself as a C4-1 at
            // the row's hardware revision.
            File.WriteAllText(Path.Combine(device, USBInterface.DEVICE_INFO_FILE), "name=PELLELIX_C4-1\nhardware_rev=" + revision + "\n");
            // the wireless module's image as the device keeps it, with a blank line at its end
            File.WriteAllText(Path.Combine(device, ConfigEditorAPI.sz_target_c4_m2w), "S00600004844521B\r\nS20608800001026E\r\nS804FFFFFFFE\r\n\r\n");
            // The schema is found by name at run time: each row names only its layout, and the
            // matching "_xsd" resource is read as a static property, hence GetValue(null).
            var resources = typeof(DalsaVik.Properties.Resources);
            // Revision 1 uses the older _1039 template and sets a baud rate on it. The v2 template
            // instead gets a description, an rpm source and an analog minimum. Both get the row's
            // own path and value.
            string file = revision == "1"
                ? Configuration(DalsaVik.Properties.Resources._1039_xml, path, value, "/configuration/dynamic_configuration/misc/baud_rate_port1", "4")
                : Configuration(DalsaVik.Properties.Resources._1039v2_xml,
                "/configuration/system_versions/configuration_description", "PUMP STATION 7",
                "/configuration/static_configuration/misc_bytes_data/rpm_source", "17",
                "/configuration/dynamic_configuration/analog_inputs/analog_input3/translated_minimum", "-250", path, value);
            string back = Path.Combine(Priv.TempDir(), "back.xml");
            var api = new ConfigEditorAPI(Priv.TempDir() + "/", true);
            api.DownloadC4Configuration(new USBInterface(), file, (string)resources.GetProperty(layout + "_xsd").GetValue(null));
            // The upload reads from the same device folder the download wrote to, using a fresh
            // USBInterface for each transfer.
            api.UploadC4Configuration(new USBInterface(), back);
            // Equal ordered leaves, checksum aside, show that every value survived the round trip.
            Assert.Equal(Leaves(file), Leaves(back));
        }

        [Fact]
        public void Download_refuses_a_file_of_another_version_or_one_that_breaks_its_schema()
        {
            string device = FirmwareTests.Attach(1);
            // Version 4 is outside the accepted list {"2", "3"} passed below. An rpm_source of 300
            // breaks the schema while keeping a valid version.
            string foreign = Configuration(DalsaVik.Properties.Resources._1039v2_xml, "/configuration/system_versions/xml_version_number", "4");
            string broken = Configuration(DalsaVik.Properties.Resources._1039v2_xml, "/configuration/static_configuration/misc_bytes_data/rpm_source", "300");
            using (var form = new TransferUtilityForm(0))
            {
                form.Show();
                // The form receives the sending step as a delegate; none of the three files should
                // reach it.
                Action<ConfigEditorAPI, string, string> send = (api, file, xsd) => api.DownloadC4Configuration(new USBInterface(), file, xsd);
                // The trailing false keeps the first two files on the C4 path, while true on the
                // third call takes the SR 1.0 path that hands the file to the converter.
                var dialogs = Priv.Dialogs(() => Priv.Call(form, "download_configuration_file", foreign, new[] { "2", "3" }, false, send));
                dialogs.AddRange(Priv.Dialogs(() => Priv.Call(form, "download_configuration_file", broken, new[] { "2", "3" }, false, send)));
                // a 5.0 file that breaks its schema, refused by the converter on the SR 1.0 tab
                string broken_5p0 = Configuration(DalsaVik.Properties.Resources._1039v4_xml, "/configuration/dynamic_configuration/ethernet/ip_port", "70000");
                dialogs.AddRange(Priv.Dialogs(() => Priv.Call(form, "download_configuration_file", broken_5p0, new[] { "4", "5" }, true, send)));
                // Each refusal raises exactly one dialog, in the order of the calls.
                Assert.Equal(3, dialogs.Count);
                Assert.Contains(TransferUtilityMessages.IncorrectXMLFileVersion, dialogs[0]);
                Assert.Contains(TransferUtilityMessages.XMLFileValidationErrorMessage, dialogs[1]);
                // On the SR 1.0 path, the schema's own complaint about ip_port follows the general
                // message on a new line.
                Assert.Contains(TransferUtilityMessages.XMLFileValidationErrorMessage + Environment.NewLine + "The 'ip_port' element is invalid", dialogs[2]);
                // No upload.s19 in the device folder shows that none of the three files was sent.
                Assert.False(File.Exists(Path.Combine(device, "upload.s19")));
            }
        }

        [Fact]
        public void Upload_offers_the_default_name()
        {
            FirmwareTests.Attach(1);
            using (var form = new TransferUtilityForm(0))
            {
                form.Show();
                // The click runs inside Priv.Dialogs, whose result is not checked; only the save
                // dialog's proposed file name is.
                Priv.Dialogs(() => Priv.Call(form, "bt_uploadConfig_Click", Priv.Get<Button>(form, "bt_uploadC4Config"), EventArgs.Empty));
                // The default name begins with today's date in yyyyMMdd form, formatted by
                // TransferUtilityMessages.
                Assert.StartsWith(TransferUtilityMessages.DefaultUploadedConfigurationNameFormat(DateTime.Now.ToString("yyyyMMdd")), Priv.Get<SaveFileDialog>(form, "saveFileDialog").FileName);
            }
        }

        [Theory]
        [InlineData("_1039v5p0", "/configuration/dynamic_configuration/ethernet/ip_port", "502")]
        [InlineData("_1039v5", "/configuration/dynamic_configuration/ethernet/ip_port", "8080")]
        [InlineData("_1039v2", "/configuration/hmi_config/analog_input_strings/analog_input_2", "OIL PRESSURE")]
        public void Configuration_comes_back_from_the_C5_family_with_its_values(string layout, string path, string value)
        {
            FirmwareTests.Attach(1);
            var resources = typeof(DalsaVik.Properties.Resources);
            // a text that fills its field comes back whole
            string file = Configuration((string)resources.GetProperty(layout + "_xml").GetValue(null),
                "/configuration/system_versions/configuration_description", "PUMP STATION 7-A", path, value);
            string back = Path.Combine(Priv.TempDir(), "back.xml");
            var api = new ConfigEditorAPI(Priv.TempDir() + "/", true);
            // The 5.0, 5.1 and v2 layouts all go through the C5 calls here, each with the schema
            // resource chosen by its layout name.
            api.DownloadC5Configuration(new USBInterface(), file, (string)resources.GetProperty(layout + "_xsd").GetValue(null));
            api.UploadC5Configuration(new USBInterface(), back);
            Assert.Equal(Leaves(file), Leaves(back));
        }

        /// <summary>Downloads the file on the SR 1.0 tab, as the program does, and uploads it again.</summary>
        private static string Sr1RoundTrip(string file)
        {
            string back = Path.Combine(Priv.TempDir(), "back.xml");
            using (var form = new TransferUtilityForm(0))
            {
                form.Show();
                Action<ConfigEditorAPI, string, string> send = (api, f, xsd) => api.DownloadC5Configuration(new USBInterface(), f, xsd);
                // No dialog means the form accepted the file for versions 4 and 5 and sent it
                // through the delegate.
                Assert.Empty(Priv.Dialogs(() => Priv.Call(form, "download_configuration_file", file, new[] { "4", "5" }, true, send)));
            }
            // A new API instance uploads from the same device folder into back.xml, whose path is
            // returned; every call uses the same file name.
            new ConfigEditorAPI(Priv.TempDir() + "/", true).UploadC5Configuration(new USBInterface(), back);
            return back;
        }

        [Fact]
        public void A_C5_upload_goes_down_again_with_its_values()
        {
            FirmwareTests.Attach(1);
            string file = Configuration(DalsaVik.Properties.Resources._1039v5_xml,
                "/configuration/system_versions/configurator_version", "4.1.7", "/configuration/dynamic_configuration/ethernet/ip_port", "8080");
            string uploaded = Sr1RoundTrip(file);
            // An upload writes hmi_config as an empty element. The second round trip shows that
            // the uploaded file goes down and comes back with the same leaves as the original.
            Assert.Contains("<hmi_config />", File.ReadAllText(uploaded));
            Assert.Equal(Leaves(file), Leaves(Sr1RoundTrip(uploaded)));
        }

        [Fact]
        public void An_upgraded_C4_file_goes_down_in_the_C5_layout_and_comes_back_whole()
        {
            string device = FirmwareTests.Attach(1);
            string errorMsg = string.Empty;
            string file = Path.Combine(Priv.TempDir(), "c5.xml");
            // The v2 template is upgraded to the C5 layout in memory and saved. Its configurator
            // version is set so it can be found after the trip.
            C4ToC5Converter.ConvertC4Configuration(Configuration(DalsaVik.Properties.Resources._1039v2_xml,
                "/configuration/system_versions/configurator_version", "4.1.7"), ref errorMsg).Save(file);
            string[] back = Leaves(Sr1RoundTrip(file));
            // After the send, the device's eeprom.bin must hold 68 bytes, and size_of_ctl must
            // come back as 137.
            Assert.Equal(68, new FileInfo(Path.Combine(device, "eeprom.bin")).Length);
            Assert.Contains("configuration/system_versions/configurator_version=4.1.7", back);
            Assert.Contains("configuration/system_versions/size_of_ctl=137", back);
        }

        [Fact]
        public void A_5p0_configuration_arrives_as_5p1_on_the_SR_1_0_tab()
        {
            string device = FirmwareTests.Attach(1);
            // The v4 template, the 5.0 file named in the earlier comment, is sent unchanged. What
            // returns reports version 5 with minor 1, so the SR 1.0 path raised it to 5.1 on the
            // way.
            string[] back = Leaves(Sr1RoundTrip(Configuration(DalsaVik.Properties.Resources._1039v4_xml)));
            Assert.Contains("configuration/system_versions/xml_version_number=5", back);
            Assert.Contains("configuration/system_versions/cfgVerMinor=1", back);
            Assert.Equal(68, new FileInfo(Path.Combine(device, "eeprom.bin")).Length);
        }
    }
}
