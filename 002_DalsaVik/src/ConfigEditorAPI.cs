using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using PowerVision.USBHid;

namespace DalsaVik
{
    /// <summary>
    /// Entry point of the library for the transfer program: each call moves one file between the
    /// PC and the one attached device, through the USB link the caller hands in.
    /// </summary>
    public class ConfigEditorAPI
    {
        // Each kind of image goes to its own target on the device, so that storing an MX4 image
        // in a C5 never overwrites the C5's own application.
        public const string sz_target_application = "application.bin";
        public const string sz_target_mv5e = "mv5e.bin";
        public const string sz_target_stored_mv5 = "mv5.bin";
        public const string sz_target_stored_mx3 = "mx3.bin";
        public const string sz_target_stored_mx4 = "mx4.bin";
        public const string sz_target_stored_mx5 = "mx5.bin";
        public const string sz_target_c4_firmware = "firmware.s19";
        public const string sz_target_c4_3_display = "display.srec";
        public const string sz_target_mv3 = "mv3.bin";
        public const string sz_target_recovery = "recovery.bin";
        public const string sz_target_bootloader = "bootloader.bin";

        // The configuration regions of a C4-1 as the device hands them out (the names cfReadS19
        // reads them under), its wireless module image, and the regions of the C5 family.
        public const string sz_target_c4_static = "upload.s19";
        public const string sz_target_c4_eeprom = "ee_upload.s19";
        public const string sz_target_c4_hmi = "xmlhmi.s19";
        public const string sz_target_c4_m2w = "tempM2W.s19";
        public const string sz_target_c5_config = "config.bin";
        public const string sz_target_c5_eeprom = "eeprom.bin";

        private cf_comm_data comm_data = new cf_comm_data();

        /// <summary>
        /// sz_directory (with its trailing separator) becomes the working directory of cfReadS19
        /// and cfWriteS19; b_save_temp_files keeps their intermediate files there.
        /// </summary>
        public ConfigEditorAPI(string sz_directory, bool b_save_temp_files)
        {
            cfReadS19.sz_application_directory = sz_directory;
            cfReadS19.sz_bin_directory = sz_directory;
            cfReadS19.sz_xml_directory = sz_directory;
            frmGetConnection.b_save_temp_files = b_save_temp_files;
        }

        public void DownloadFirmwareToEZView(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_application); }
        public void DownloadMV5eToMV5(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_mv5e); }
        public void DownloadC5wMV5(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_stored_mv5); }
        public void DownloadC5wMX3(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_stored_mx3); }
        public void DownloadC5wMX4(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_stored_mx4); }
        public void DownloadC5wMX5(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_stored_mx5); }
        public void DownloadFirmwareToC4(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_c4_firmware); }
        public void DownloadFirmwareToC4_3Display(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_c4_3_display); }
        public void DownloadFirmwareToMV3(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_mv3); }
        public void DownloadRecoveryFirmware(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_recovery); }
        public void DownloadBootloaderFirmware(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_bootloader); }

        /// <summary>
        /// What the one attached device reports about itself, as its "key=value" lines; it also
        /// sets frmGetConnection.s32_hardware_rev from the device's board revision.
        /// </summary>
        public Dictionary<string, string> ReadDeviceInfo(USBInterface usbi)
        {
            Dictionary<string, string> device_info = new Dictionary<string, string>();
            foreach (string sz_line in usbi.GetDeviceInfo(get_attached_device(usbi)).Split('\n'))
            {
                int s32_equals = sz_line.IndexOf('=');
                if (s32_equals > 0) device_info[sz_line.Substring(0, s32_equals).Trim()] = sz_line.Substring(s32_equals + 1).Trim();
            }
            string sz_hardware_rev;
            int s32_hardware_rev;
            if (device_info.TryGetValue("hardware_rev", out sz_hardware_rev) && int.TryParse(sz_hardware_rev, out s32_hardware_rev))
                frmGetConnection.s32_hardware_rev = s32_hardware_rev;
            return device_info;
        }

        /// <summary>
        /// Writes the configuration file (already checked against sz_xsd by the caller) as an S19
        /// image and hands it to the attached C4-1. The device keeps the static, EEPROM and HMI
        /// regions apart, in the split that cfReadS19 reads them back with.
        /// </summary>
        public void DownloadC4Configuration(USBInterface usbi, string sz_xml_file, string sz_xsd)
        {
            string sz_device = get_attached_device(usbi);
            ReadDeviceInfo(usbi);
            cfXMLData Data = read_xml_file(sz_xml_file, sz_xsd);

            // writeFile puts the wireless module's image back in place; a device without one gets
            // an empty M2W block.
            try
            {
                File.WriteAllBytes(cfReadS19.sz_application_directory + sz_target_c4_m2w, usbi.Read(sz_device, sz_target_c4_m2w));
                new cfReadS19().read_s19_wireless();
            }
            catch (IOException)
            {
                File.WriteAllBytes(cfReadS19.sz_application_directory + "tempM2W.bin", new byte[0]);
            }
            string sz_image = cfReadS19.sz_application_directory + "temp.s19";
            new cfWriteS19().writeFile(sz_image, Data);

            // The reader takes its elements from the three regions in image order, CTL then HMI.
            string[] asz_records = File.ReadAllLines(sz_image);
            List<byte> ab_image = new List<byte>(read_s2_records(asz_records, cfWriteS19.s32_start_address_ctl, cfWriteS19.s32_full_range));
            ab_image.AddRange(read_s2_records(asz_records, cfWriteS19.s32_start_address_hmi, cfWriteS19.s32_start_address_m2w));
            int[] as32_region_size = c4_region_sizes(Data);
            int s32_start = 0;
            string[] asz_targets = { sz_target_c4_static, sz_target_c4_eeprom, sz_target_c4_hmi };
            for (int s32_region = 0; s32_region < asz_targets.Length; s32_region++)
            {
                int s32_length = (s32_region < 2) ? Math.Min(as32_region_size[s32_region], ab_image.Count - s32_start) : ab_image.Count - s32_start;
                usbi.Write(sz_device, asz_targets[s32_region], s19_region(ab_image.GetRange(s32_start, s32_length).ToArray()));
                s32_start += s32_length;
            }
            comm_data.save_comm_data("Sent configuration " + sz_xml_file + " (" + ab_image.Count + " bytes) to the C4-1");
        }

        /// <summary>
        /// Reads the C4-1's configuration regions back and saves them as an XML file.
        /// </summary>
        public void UploadC4Configuration(USBInterface usbi, string sz_xml_file)
        {
            string sz_device = get_attached_device(usbi);
            ReadDeviceInfo(usbi);
            foreach (string sz_target in new string[] { sz_target_c4_static, sz_target_c4_eeprom, sz_target_c4_hmi })
            {
                File.WriteAllBytes(cfReadS19.sz_application_directory + sz_target, usbi.Read(sz_device, sz_target));
            }
            cfReadS19 reader = new cfReadS19();
            cfXMLData Data = new cfXMLData();
            if (!reader.get_dynamic_static_sizes(frmGetConnection.s32_hardware_rev) || (reader.read_s19_files(Data) != 0) || (Data.get_element_count() == 0))
                throw new InvalidDataException("The configuration read from the device cannot be decoded.");
            write_xml_file(Data, sz_xml_file);
        }

        /// <summary>
        /// Writes the configuration file (already checked against sz_xsd by the caller) as a BIN
        /// image and hands it to the attached C5 family controller: the whole image goes to its
        /// configuration memory, and the dynamic part also to its EEPROM.
        /// </summary>
        public void DownloadC5Configuration(USBInterface usbi, string sz_xml_file, string sz_xsd)
        {
            string sz_device = get_attached_device(usbi);
            cfXMLData Data = read_c5_layout(sz_xml_file, sz_xsd);
            string sz_image = cfReadS19.sz_application_directory + "temp.bin";
            File.Delete(cfReadS19.sz_bin_directory + cfReadS19.temp_config_bin);
            new cfWriteS19().write_bin_file(sz_image, Data);
            byte[] ab_image = File.ReadAllBytes(sz_image);
            int[] as32_region_size = c5_region_sizes(Data);
            int s32_static = Math.Min(as32_region_size[0], ab_image.Length);
            int s32_ctl = Math.Min(s32_static + as32_region_size[1], ab_image.Length);
            byte[] ab_eeprom = new byte[s32_ctl - s32_static];
            Array.Copy(ab_image, s32_static, ab_eeprom, 0, ab_eeprom.Length);

            // The device keeps what follows the dynamic part at the offset that its header gives,
            // read the way cfReadS19 reads it (a C4 layout has no size_of_ctl, so there that
            // offset comes from the text in its place).
            File.Move(sz_image, cfReadS19.sz_bin_directory + cfReadS19.temp_config_bin);
            new cfReadS19().get_dynamic_static_sizes();
            int s32_hmi_offset = Math.Max(cfReadS19.s16_size_ctrl, s32_ctl);
            byte[] ab_config = new byte[s32_hmi_offset + ab_image.Length - s32_ctl];
            Array.Copy(ab_image, ab_config, s32_ctl);
            Array.Copy(ab_image, s32_ctl, ab_config, s32_hmi_offset, ab_image.Length - s32_ctl);
            usbi.Write(sz_device, sz_target_c5_config, ab_config);
            usbi.Write(sz_device, sz_target_c5_eeprom, ab_eeprom);
            comm_data.save_comm_data("Sent configuration " + sz_xml_file + " (" + ab_image.Length + " bytes) to the C5");
        }

        /// <summary>
        /// Reads the C5 family controller's configuration back and saves it as an XML file.
        /// </summary>
        public void UploadC5Configuration(USBInterface usbi, string sz_xml_file)
        {
            string sz_device = get_attached_device(usbi);
            foreach (string sz_target in new string[] { sz_target_c5_config, sz_target_c5_eeprom })
            {
                File.WriteAllBytes(cfReadS19.sz_application_directory + sz_target, usbi.Read(sz_device, sz_target));
            }
            cfReadS19 reader = new cfReadS19();
            cfXMLData Data = new cfXMLData();
            if (!reader.get_dynamic_static_sizes() || (reader.read_bin_files_with_hmi(Data, false, true) != 0) || (Data.get_element_count() == 0))
                throw new InvalidDataException("The configuration read from the device cannot be decoded.");
            write_xml_file(Data, sz_xml_file);
        }

        /// <summary>
        /// The configuration file's elements in document order, as cfReadS19 makes them from an
        /// image: a value for each leaf, with the type and byte width its schema gives it, and a
        /// "Root Element" entry at each container's start and end.
        /// </summary>
        private cfXMLData read_xml_file(string sz_xml_file, string sz_xsd)
        {
            cfXMLData Data = new cfXMLData();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.Schemas.Add(XmlSchema.Read(new StringReader(sz_xsd), null));
            settings.ValidationType = ValidationType.Schema;
            using (XmlReader reader = XmlReader.Create(sz_xml_file, settings))
            {
                while (!reader.EOF)
                {
                    if (reader.IsStartElement())
                    {
                        XmlSchemaType schemaType = reader.SchemaInfo.SchemaType;
                        string szNodeName = reader.Name;
                        if ((schemaType != null) && (schemaType.Datatype != null))
                        {
                            string szType = schemaType.Datatype.ValueType.ToString();
                            string szData = reader.ReadElementString();
                            // cfWriteS19 writes nothing for an empty value, which would shift
                            // every later field; a single space is padded to the full width.
                            if ((szType == "System.String") && (szData == "")) szData = " ";
                            Data.set_all_elements(szNodeName, szData, szType, element_size(szType, schemaType));
                        }
                        else if (schemaType != null)
                        {
                            // A container written as <x /> has no end element to close it, but
                            // gives the same entries as <x></x>.
                            bool b_empty = reader.IsEmptyElement;
                            Data.set_all_elements(szNodeName, "Root Element", null, 0);
                            reader.ReadStartElement();
                            if (b_empty) Data.set_all_elements(szNodeName, "Root Element", null, 0);
                        }
                        else
                        {
                            // Content that the schema lets through untyped has no width in an
                            // image, so it is not part of it.
                            reader.Skip();
                        }
                    }
                    else if (!reader.EOF)
                    {
                        Data.set_all_elements(reader.Name, "Root Element", null, 0);
                        reader.ReadEndElement();
                    }
                }
            }
            return Data;
        }

        /// <summary>
        /// The configuration file's elements as the C5 layout of sz_xsd holds them. The device's
        /// image is read back with the layout's template, so it is written from that template:
        /// every field of it, with the file's value where the file has one (an upgraded C4 file
        /// has no cfgVerMajor, cfgVerMinor or size_of_ctl), and the region sizes of the layout,
        /// since the file's may be those of the version it came from. A C4 layout (the C5e) is
        /// written from the file as it is.
        /// </summary>
        private cfXMLData read_c5_layout(string sz_xml_file, string sz_xsd)
        {
            cfXMLData Data = read_xml_file(sz_xml_file, sz_xsd);
            string sz_template = null;
            if (sz_xsd == Properties.Resources._1039v4_xsd) sz_template = Properties.Resources._1039v4_xml;
            else if (sz_xsd == Properties.Resources._1039v5p0_xsd) sz_template = Properties.Resources._1039v5p0_xml;
            else if (sz_xsd == Properties.Resources._1039v5_xsd) sz_template = Properties.Resources._1039v5_xml;
            if (sz_template == null) return Data;

            Dictionary<string, string> file_values = new Dictionary<string, string>();
            string[] asz_file_paths = element_paths(Data);
            for (int s32_element = 0; s32_element < asz_file_paths.Length; s32_element++)
            {
                if (asz_file_paths[s32_element] != null) file_values[asz_file_paths[s32_element]] = Data.get_element_data(s32_element);
            }
            string sz_layout_file = cfReadS19.sz_application_directory + "layout.xml";
            File.WriteAllText(sz_layout_file, sz_template);
            cfXMLData Layout = read_xml_file(sz_layout_file, sz_xsd);
            string[] asz_layout_paths = element_paths(Layout);
            for (int s32_element = 0; s32_element < asz_layout_paths.Length; s32_element++)
            {
                string sz_value;
                if ((asz_layout_paths[s32_element] != null) && !Layout.get_element_name(s32_element).StartsWith("size_of_")
                    && file_values.TryGetValue(asz_layout_paths[s32_element], out sz_value))
                    Layout.set_element_data(s32_element, sz_value);
            }
            return Layout;
        }

        /// <summary>
        /// The path of each value element from the document's root, null for the "Root Element"
        /// entries, which open and close containers as in write_xml_file.
        /// </summary>
        private static string[] element_paths(cfXMLData Data)
        {
            string[] asz_paths = new string[Data.get_element_count()];
            Stack<string> asz_open = new Stack<string>();
            string sz_path = "";
            for (int s32_element = 0; s32_element < asz_paths.Length; s32_element++)
            {
                string sz_name = Data.get_element_name(s32_element);
                if (Data.get_element_type(s32_element) != null)
                {
                    asz_paths[s32_element] = sz_path + sz_name;
                }
                else if ((asz_open.Count > 0) && (asz_open.Peek() == sz_name))
                {
                    asz_open.Pop();
                    sz_path = sz_path.Substring(0, sz_path.Length - sz_name.Length - 1);
                }
                else
                {
                    asz_open.Push(sz_name);
                    sz_path += sz_name + "/";
                }
            }
            return asz_paths;
        }

        private static int element_size(string szType, XmlSchemaType schemaType)
        {
            if ((szType == "System.Byte") || (szType == "System.SByte")) return 1;
            if ((szType == "System.UInt16") || (szType == "System.Int16")) return 2;
            int s32_size = 0;
            XmlSchemaSimpleTypeRestriction restriction = ((XmlSchemaSimpleType)schemaType).Content as XmlSchemaSimpleTypeRestriction;
            foreach (XmlSchemaObject item in restriction.Facets)
            {
                if ((item is XmlSchemaLengthFacet) || (item is XmlSchemaMaxLengthFacet)) s32_size = Convert.ToInt32(((XmlSchemaFacet)item).Value);
            }
            return s32_size;
        }

        /// <summary>
        /// Writes the elements back as an XML document: a "Root Element" entry opens its container
        /// unless it closes the one open under the same name.
        /// </summary>
        private static void write_xml_file(cfXMLData Data, string sz_xml_file)
        {
            Stack<string> asz_open = new Stack<string>();
            using (XmlWriter writer = XmlWriter.Create(sz_xml_file, new XmlWriterSettings { Indent = true }))
            {
                for (int s32_element = 0; s32_element < Data.get_element_count(); s32_element++)
                {
                    string sz_name = Data.get_element_name(s32_element);
                    if (Data.get_element_type(s32_element) != null)
                    {
                        writer.WriteElementString(sz_name, Data.get_element_data(s32_element));
                    }
                    else if ((asz_open.Count > 0) && (asz_open.Peek() == sz_name))
                    {
                        writer.WriteEndElement();
                        asz_open.Pop();
                    }
                    else
                    {
                        writer.WriteStartElement(sz_name);
                        asz_open.Push(sz_name);
                    }
                }
            }
        }

        private static int get_size_value(cfXMLData Data, string sz_name)
        {
            for (int s32_element = 0; s32_element < Data.get_element_count(); s32_element++)
            {
                if (Data.get_element_name(s32_element) == sz_name) return Convert.ToInt32(Data.get_element_data(s32_element));
            }
            return 0;
        }

        /// <summary>
        /// Bytes of the static and EEPROM regions of a C4-1 image, counted down the way
        /// cfReadS19.read_s19_files_* count them (a region ends with the field that uses up what is
        /// left of it), so that each region holds what the reader takes from it.
        /// </summary>
        private static int[] c4_region_sizes(cfXMLData Data)
        {
            int s32_static = get_size_value(Data, "size_of_static") + ((frmGetConnection.s32_hardware_rev == (int)hardware_rev_type.REV_C_PLUS_TYPE) ? cfReadS19.s32_header_size_hmi : cfReadS19.s32_header_size_no_hmi);
            int s32_dynamic = get_size_value(Data, "size_of_dynamic");
            int[] as32_region_size = new int[2];
            int s32_region = 0;
            for (int s32_element = 0; (s32_element < Data.get_element_count()) && (s32_region < 2); s32_element++)
            {
                if (Data.get_element_type(s32_element) == null) continue;
                int s32_size = Data.get_element_size(s32_element);
                as32_region_size[s32_region] += s32_size;
                if (s32_region == 0)
                {
                    if (s32_static > s32_size) s32_static -= s32_size; else s32_region = 1;
                }
                else
                {
                    if (s32_dynamic > s32_size) s32_dynamic -= s32_size; else s32_region = 2;
                }
            }
            return as32_region_size;
        }

        /// <summary>
        /// Bytes of the static and dynamic regions of a C5 image, counted down the way
        /// cfReadS19.read_bin_files_with_hmi counts them.
        /// </summary>
        private static int[] c5_region_sizes(cfXMLData Data)
        {
            int s32_static = get_size_value(Data, "size_of_static") + cfReadS19.s32_header_size_hmi;
            int s32_dynamic = get_size_value(Data, "size_of_dynamic");
            int[] as32_region_size = new int[2];
            int s32_region = 0;
            for (int s32_element = 0; (s32_element < Data.get_element_count()) && (s32_region < 2); s32_element++)
            {
                if (Data.get_element_type(s32_element) == null) continue;
                int s32_size = Data.get_element_size(s32_element);
                as32_region_size[s32_region] += s32_size;
                if (s32_region == 0)
                {
                    if (s32_static >= s32_size) s32_static -= s32_size;
                    if ((s32_static == 0) || (s32_static < s32_size))
                    {
                        s32_region = 1;
                        s32_size = 0;
                    }
                }
                if (s32_region == 1)
                {
                    if (s32_dynamic >= s32_size) s32_dynamic -= s32_size;
                    if ((s32_dynamic == 0) || (s32_dynamic < s32_size)) s32_region = 2;
                }
            }
            return as32_region_size;
        }

        /// <summary>
        /// The data bytes of the S2 records whose address lies in [s32_from, s32_to).
        /// </summary>
        private static List<byte> read_s2_records(string[] asz_records, int s32_from, int s32_to)
        {
            List<byte> ab_data = new List<byte>();
            foreach (string sz_line in asz_records)
            {
                if (!sz_line.StartsWith("S2")) continue;
                int s32_address = Convert.ToInt32(sz_line.Substring(4, 6), 16);
                if ((s32_address < s32_from) || (s32_address >= s32_to)) continue;
                for (int i = 10; i < sz_line.Length - 2; i += 2) ab_data.Add(Convert.ToByte(sz_line.Substring(i, 2), 16));
            }
            return ab_data;
        }

        /// <summary>
        /// One region as the device hands it out: S2 records of 32 bytes, closed by one more
        /// record of spaces, since the reader fetches a record ahead when a text field ends a
        /// record exactly.
        /// </summary>
        private static byte[] s19_region(byte[] ab_data)
        {
            StringBuilder sb = new StringBuilder("S00600004844521B\r\n");
            byte[] ab_padded = new byte[ab_data.Length + 32];
            ab_data.CopyTo(ab_padded, 0);
            for (int i = ab_data.Length; i < ab_padded.Length; i++) ab_padded[i] = 0x20;
            for (int s32_offset = 0; s32_offset < ab_padded.Length; s32_offset += 32)
            {
                int s32_count = Math.Min(32, ab_padded.Length - s32_offset);
                int s32_sum = s32_count + 4 + (s32_offset & 0xFF) + ((s32_offset >> 8) & 0xFF) + ((s32_offset >> 16) & 0xFF);
                sb.Append("S2" + (s32_count + 4).ToString("X2") + s32_offset.ToString("X6"));
                for (int i = 0; i < s32_count; i++)
                {
                    sb.Append(ab_padded[s32_offset + i].ToString("X2"));
                    s32_sum += ab_padded[s32_offset + i];
                }
                sb.Append((0xFF - (s32_sum & 0xFF)).ToString("X2") + "\r\n");
            }
            sb.Append("S804000000FB\r\n");
            return Encoding.ASCII.GetBytes(sb.ToString());
        }

        /// <summary>
        /// A transfer goes to exactly one device: with none there is nothing to talk to, and with
        /// several the program cannot tell which one the technician means.
        /// </summary>
        private string get_attached_device(USBInterface usbi)
        {
            string[] asz_devices = usbi.GetDevices();
            if (asz_devices.Length == 0)
                throw new InvalidOperationException("No Centurion device is connected. Connect the device with its USB cable and try again.");
            if (asz_devices.Length > 1)
                throw new InvalidOperationException("Multiple Centurion devices detected! Connect only one device and try again.");
            return asz_devices[0];
        }

        private void send_file(USBInterface usbi, string sz_file, string sz_target)
        {
            // The device is found before the file is read, so a missing device is reported first.
            string sz_device = get_attached_device(usbi);
            byte[] ab_data;
            try
            {
                ab_data = File.ReadAllBytes(sz_file);
            }
            catch (Exception ex)
            {
                throw new IOException("The file " + sz_file + " cannot be read: " + ex.Message, ex);
            }
            usbi.Write(sz_device, sz_target, ab_data);
            comm_data.save_comm_data("Sent " + sz_file + " (" + ab_data.Length + " bytes) to " + sz_target);
        }
    }
}
