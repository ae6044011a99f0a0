using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using norriTec.Configurator.Centurion.C50p5ToC51p0ConversionUtility.Properties;

namespace norriTec.Configurator.Centurion.C50p5ToC51p0ConversionUtility
{
    /// <summary>
    ///     This class does conversion for the Zaldaren.Configurator.Centurion software
    /// </summary>
    public static class C50p5ToC51p0Converter
    {
        /// <summary>
        ///     Parses an input controller configuration to an output controller configuration
        /// </summary>
        /// <param name="c50p5ConfigurationFilePath">input controller configuration file path</param>
        /// <param name="errorMsg">contains parsing errors if one occurs</param>
        /// <param name="sz_hardware_type">new controller name from [C3-WD | C5-WD]</param>
        /// <param name="sz_majorVersion">cfgVerMajor for version 5.1</param>
        /// <param name="sz_minorVersion">cfgVerMinor for version 5.1</param>
        /// <returns>XML document of version 5.1 configuration</returns>
        public static XmlDocument ConvertC50p5Configuration(string c50p5ConfigurationFilePath, ref string errorMsg,
            string sz_hardware_type, string sz_majorVersion, string sz_minorVersion)
        {
            // create the xml doc for the input
            var document = new XmlDocument();

            // create the xml schema for validation of the input
            // The same callback handles problems in the bundled schema itself, so a schema warning
            // also throws here.
            var stringText = new StringReader(Resources._1039v4_xsd);
            var schema = XmlSchema.Read(stringText, ValidationCallback);

            // add schema to doc and then read in input file
            document.Schemas.Add(schema);
            // load xml file
            document.LoadXml(File.ReadAllText(c50p5ConfigurationFilePath));

            // catch errors during validation; the first one is handed back in errorMsg
            string validationError = null;
            document.Validate((sender, args) =>
            {
                ValidationCallback(sender, args);
                if (validationError == null) validationError = args.Message;
            });
            if (validationError != null)
            {
                errorMsg = validationError;
                return null;
            }

            // store pointer to system versions
            var sysVersions = document.SelectSingleNode(@"/configuration/system_versions");

            // if both major and minor versions not specified, default to 5.0
            if (sz_majorVersion is "" && sz_minorVersion is "")
            {
                // The defaults are applied only when both arguments are exactly empty. A null
                // string does not match `is ""`. cfgVerMajor is inserted first because cfgVerMinor
                // is placed after it by path.
                InsertElementAfter(document, sysVersions,
                    @"/configuration/system_versions/date_second", "cfgVerMajor", 5.ToString());
                InsertElementAfter(document, sysVersions,
                    @"/configuration/system_versions/cfgVerMajor", "cfgVerMinor", 0.ToString());
                sz_majorVersion = 5.ToString();
                sz_minorVersion = 0.ToString();
            }

            // set controller name to selected product
            sysVersions = document.SelectSingleNode(@"/configuration/system_versions/controller_name");
            // SelectSingleNode returns null if the element is absent, and the assignment then
            // throws. The input must contain controller_name.
            sysVersions.InnerText = sz_hardware_type;

            // set version number
            sysVersions = document.SelectSingleNode(@"/configuration/system_versions/xml_version_number");
            sysVersions.InnerText = "5";

            // set configuration version; a document without one gets it where the defaults go
            foreach (var version in new[] { new[] { "cfgVerMajor", sz_majorVersion, "date_second" }, new[] { "cfgVerMinor", sz_minorVersion, "cfgVerMajor" } })
            {
                var versionNode = document.SelectSingleNode(@"/configuration/system_versions/" + version[0]);
                if (versionNode != null) versionNode.InnerText = version[1];
                else InsertElementAfter(document, document.SelectSingleNode(@"/configuration/system_versions"),
                    @"/configuration/system_versions/" + version[2], version[0], version[1]);
            }

            // fix analog inputs in use if 50p5
            var staticConfig = document.SelectSingleNode(@"/configuration/static_configuration/analog_inputs_in_use");
            // Finding reserved_1 marks a 5.0.5 file. Both reserved_1 and reserved_2 must then
            // exist, because ReplaceChild needs a found node.
            if (staticConfig.InnerXml.Contains("analog_inputs_in_use_reserved_1"))
            {
                // replace reserved with usage
                ReplaceElement(document, staticConfig,
                    @"/configuration/static_configuration/analog_inputs_in_use/analog_inputs_in_use_reserved_1",
                    "analog_inputs_in_use_33_to_40", 0.ToString());
                ReplaceElement(document, staticConfig,
                    @"/configuration/static_configuration/analog_inputs_in_use/analog_inputs_in_use_reserved_2",
                    "analog_inputs_in_use_41_to_48", 0.ToString());
            }

            // fix dynamic static config
            var dynamicConfig = document.SelectSingleNode(@"/configuration/dynamic_configuration");
            // The can_ports element is swapped for an empty future_dynamic_A before the can_port_1
            // and can_port_2 checks below.
            if (dynamicConfig.InnerXml.Contains("can_ports"))
            {
                // remove configuration file version 5 dynamic configuration
                // note, it was not used as it was an inaccessible address in version 5
                ReplaceElement(document, dynamicConfig, @"/configuration/dynamic_configuration/can_ports",
                    "future_dynamic_A", "");
            }

            // fix ethernet config
            var dynamicConfigEth = document.SelectSingleNode(@"/configuration/dynamic_configuration/ethernet");
            // The ethernet renames must run in this order. ethernet_reserved_1 and _2 are replaced
            // before _3 through _10 are renamed down to _1 through _8. Reversing the order would
            // make the later XPath lookups find the newly renamed elements instead of the
            // originals.
            if (dynamicConfigEth.InnerXml.Contains("ethernet_reserved_10"))
            {
                // rename version 5 reserved ethernet fields
                ReplaceElement(document, dynamicConfigEth,
                    @"/configuration/dynamic_configuration/ethernet/ethernet_reserved_1", "modbus_address", 0.ToString());
                ReplaceElement(document, dynamicConfigEth,
                    @"/configuration/dynamic_configuration/ethernet/ethernet_reserved_2", "modbus_type", 0.ToString());
                ReplaceElement(document, dynamicConfigEth,
                    @"/configuration/dynamic_configuration/ethernet/ethernet_reserved_3", "ethernet_reserved_1", 0.ToString());
                ReplaceElement(document, dynamicConfigEth,
                    @"/configuration/dynamic_configuration/ethernet/ethernet_reserved_4", "ethernet_reserved_2", 0.ToString());
                ReplaceElement(document, dynamicConfigEth,
                    @"/configuration/dynamic_configuration/ethernet/ethernet_reserved_5", "ethernet_reserved_3", 0.ToString());
                ReplaceElement(document, dynamicConfigEth,
                    @"/configuration/dynamic_configuration/ethernet/ethernet_reserved_6", "ethernet_reserved_4", 0.ToString());
                ReplaceElement(document, dynamicConfigEth,
                    @"/configuration/dynamic_configuration/ethernet/ethernet_reserved_7", "ethernet_reserved_5", 0.ToString());
                ReplaceElement(document, dynamicConfigEth,
                    @"/configuration/dynamic_configuration/ethernet/ethernet_reserved_8", "ethernet_reserved_6", 0.ToString());
                ReplaceElement(document, dynamicConfigEth,
                    @"/configuration/dynamic_configuration/ethernet/ethernet_reserved_9", "ethernet_reserved_7", 0.ToString());
                ReplaceElement(document, dynamicConfigEth,
                    @"/configuration/dynamic_configuration/ethernet/ethernet_reserved_10", "ethernet_reserved_8", 0.ToString());
            }

            // fix for can ports
            dynamicConfig = document.SelectSingleNode(@"/configuration/dynamic_configuration");
            // Contains matches any substring of the inner XML, including text or names that merely
            // contain can_port_1. Any such match skips the whole block.
            if (!dynamicConfig.InnerXml.Contains("can_port_1"))
            {
                // add address (not used before in version 5, so does not have to check new names)
                InsertElementAfter(document, dynamicConfig,
                    @"/configuration/dynamic_configuration/j1939_spns", "can_port_1", "");

                // Re-query so dynamicConfig points at the new can_port_1 as the parent for its
                // fields.
                dynamicConfig = document.SelectSingleNode(@"/configuration/dynamic_configuration/can_port_1");
                if (sz_hardware_type == "C5-WD")
                {
                    // This path nests can_port_1 under j1939_spns, where no such element is looked
                    // up, so SelectSingleNode returns null. XmlNode.InsertAfter with a null
                    // reference node puts source_address first in can_port_1. byte.ToString writes
                    // decimal, so 0xF9 becomes "249" and 0x3F becomes "63".
                    InsertElementAfter(document, dynamicConfig,
                        @"/configuration/dynamic_configuration/j1939_spns/can_port_1",
                        "source_address", ((byte)0xF9).ToString());
                }
                else
                {
                    InsertElementAfter(document, dynamicConfig,
                        @"/configuration/dynamic_configuration/j1939_spns/can_port_1",
                        "source_address", ((byte)0x3F).ToString());
                }

                // Each appended element goes after the previous one, so the children end up in
                // call order after source_address. Keep this order if the schema expects a
                // sequence.
                InsertElement(document, dynamicConfig, "ecu_address", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "bit_rate", ((byte)0x03).ToString());
                InsertElement(document, dynamicConfig, "arbitrary_address_capable", ((byte)0x01).ToString());
                InsertElement(document, dynamicConfig, "termination", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "can_reserved_1", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "can_reserved_2", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "can_reserved_3", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "can_reserved_4", ((byte)0x00).ToString());
            }

            // dynamicConfig was pointing at can_port_1, so it is re-queried back to
            // dynamic_configuration before the next test.
            dynamicConfig = document.SelectSingleNode(@"/configuration/dynamic_configuration");
            if (!dynamicConfig.InnerXml.Contains("can_port_2"))
            {
                // add address (not used before in version 5, so does not have to check new names)
                InsertElementAfter(document, dynamicConfig,
                    @"/configuration/dynamic_configuration/can_port_1", "can_port_2", "");

                // The same null-lookup rule applies here, so source_address becomes the first
                // child of can_port_2 with the value "249".
                dynamicConfig = document.SelectSingleNode(@"/configuration/dynamic_configuration/can_port_2");
                InsertElementAfter(document, dynamicConfig,
                    @"/configuration/dynamic_configuration/j1939_spns/can_port_2",
                    "source_address", ((byte)0xF9).ToString());

                InsertElement(document, dynamicConfig, "ecu_address", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "bit_rate", ((byte)0x01).ToString());
                InsertElement(document, dynamicConfig, "arbitrary_address_capable", ((byte)0x01).ToString());
                InsertElement(document, dynamicConfig, "termination", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "can_reserved_1", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "can_reserved_2", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "can_reserved_3", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "can_reserved_4", ((byte)0x00).ToString());
            }

            dynamicConfig = document.SelectSingleNode(@"/configuration/dynamic_configuration");
            // The same substring test applies here, so any occurrence of "wifi" in
            // dynamic_configuration skips adding the defaults.
            if (!dynamicConfig.InnerXml.Contains("wifi"))
            {
                // add wifi with default network settings from controller factory reset
                InsertElementAfter(document, dynamicConfig,
                    @"/configuration/dynamic_configuration/can_port_2", "wifi", "");

                dynamicConfig = document.SelectSingleNode(@"/configuration/dynamic_configuration/wifi");
                // The j1939_spns/wifi path finds no node, so ip_address_part_1 is inserted as the
                // first child of wifi and the rest are appended after it.
                InsertElementAfter(document, dynamicConfig,
                    @"/configuration/dynamic_configuration/j1939_spns/wifi", "ip_address_part_1",
                    ((byte)0xC0).ToString());
                InsertElement(document, dynamicConfig, "ip_address_part_2", ((byte)0xA8).ToString());
                InsertElement(document, dynamicConfig, "ip_address_part_3", ((byte)0x01).ToString());
                InsertElement(document, dynamicConfig, "ip_address_part_4", ((byte)0x50).ToString());
                // UInt16 is used because this field is wider than the byte fields; it is written
                // as "502".
                InsertElement(document, dynamicConfig, "ip_port", ((UInt16)502).ToString());
                InsertElement(document, dynamicConfig, "ip_mode", ((byte)0x01).ToString());
                InsertElement(document, dynamicConfig, "gateway_address_part_1", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "gateway_address_part_2", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "gateway_address_part_3", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "gateway_address_part_4", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "network_mask_address_part_1",
                    ((byte)0xFF).ToString());
                InsertElement(document, dynamicConfig, "network_mask_address_part_2",
                    ((byte)0xFF).ToString());
                InsertElement(document, dynamicConfig, "network_mask_address_part_3",
                    ((byte)0xFF).ToString());
                InsertElement(document, dynamicConfig, "network_mask_address_part_4",
                    ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "ethernet_reserved_1", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "ethernet_reserved_2", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "ethernet_reserved_3", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "ethernet_reserved_4", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "ethernet_reserved_5", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "ethernet_reserved_6", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "ethernet_reserved_7", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "ethernet_reserved_8", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "ethernet_reserved_9", ((byte)0x00).ToString());
                InsertElement(document, dynamicConfig, "ethernet_reserved_10", ((byte)0x00).ToString());
            }

            // return output document
            return document;
        }

        // define a callback to handle XSD validation
        // throw on warnings, write errors to the console
        private static void ValidationCallback(object sender, ValidationEventArgs args)
        {
            // Warnings throw and stop the conversion. Errors are printed here, and an input that
            // fails validation is not converted.
            if (args.Severity == XmlSeverityType.Warning)
            {
                throw new Exception("WARNING: " + args.Message);
            }

            if (args.Severity == XmlSeverityType.Error)
            {
                // Write adds no newline, so consecutive errors run together on one line.
                Console.Write("ERROR: " + args.Message);
            }
        }

        // define an insert into a parent node
        private static void InsertElement(XmlDocument doc, XmlNode node, string name, string innerText)
        {
            // create xml element
            var elem = doc.CreateElement(name);

            // set inner text
            elem.InnerText = innerText;

            // insert into desired location
            node.AppendChild(elem);
        }

        // define an insert after a node name
        private static void InsertElementAfter(XmlDocument doc, XmlNode parentNode, string location, string name,
            string innerText)
        {
            // query for child node element
            var childNode = doc.SelectSingleNode(location);

            // create xml element
            var elem = doc.CreateElement(name);

            // set inner text
            elem.InnerText = innerText;

            // insert into desired location
            parentNode.InsertAfter(elem, childNode);
        }

        // define a replace into a parent node
        private static void ReplaceElement(XmlDocument doc, XmlNode parentNode, string oldName, string name,
            string innerText)
        {
            // query for child node element
            var childNode = doc.SelectSingleNode(oldName);

            // create xml element
            var elem = doc.CreateElement(name);

            // set inner text
            elem.InnerText = innerText;

            // replace node in desired location
            parentNode.ReplaceChild(elem, childNode);
        }
    }
}
