/*
 * Converts a C4 controller configuration XML file into the C5 layout in memory and returns the
 * edited XmlDocument. The one public method loads the file, checks it against a schema, then
 * changes that single document in place in three passes: static_configuration,
 * dynamic_configuration and hmi_config. In each pass it renumbers references that point into
 * shifted or enlarged ranges, packs pairs of byte-sized in-use bitmaps into word values, and
 * appends zero or empty placeholder elements for the larger C5 ranges. Three private helpers
 * create and place elements, and a validation callback decides which schema messages stop the run.
 * Later blocks depend on nodes created or values saved by earlier ones, so the order of the blocks
 * matters.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using norriTec.Configurator.Centurion.C4ToC5ConversionUtility.Properties;

namespace norriTec.Configurator.Centurion.C4ToC5ConversionUtility
{
    /// <summary>
    /// Holds no fields, so each call works only on its own XmlDocument and local variables, and
    /// calls on different files share no state.
    /// </summary>
    public static class C4ToC5Converter
    {
        /// <summary>
        /// Returns the converted document. It returns null and sets errorMsg only when
        /// analog_outputs_in_use_1_to_6 is absent; in every other case errorMsg is left unchanged.
        /// Other problems, such as an unreadable file, non-numeric text or any other expected
        /// element that is missing, surface as exceptions instead. The whole file is read into
        /// memory before it is parsed.
        /// </summary>
        public static XmlDocument ConvertC4Configuration(string c4ConfigurationFilePath, ref string errorMsg)
        {
            //Open and validate the source XML template
            XmlDocument xmlDocument = new XmlDocument();
            // The schema text comes from an embedded resource string. It is parsed here and added
            // to the document's schema set before the XML is loaded, so the Validate call below
            // can check against it.
            StringReader stringReader = new StringReader(Resources._1039v2_xsd);
            // Messages raised while the schema itself is read go through the same callback, so a
            // schema warning already stops the method at this point.
            XmlSchema schema = XmlSchema.Read(stringReader, new ValidationEventHandler(XSDValidationCallback));
            xmlDocument.Schemas.Add(schema);
            // LoadXml only parses the text and does not check it against the schema, which is why
            // an explicit Validate call follows.
            xmlDocument.LoadXml(File.ReadAllText(c4ConfigurationFilePath));
            // Validation runs once, on the C4 input before any edit; the C5 tree returned at the
            // end is not validated here. A warning throws from the callback, but an error is only
            // printed, so conversion continues after schema errors.
            xmlDocument.Validate(new ValidationEventHandler(XSDValidationCallback));

            // Change controller name to C5, and XML template version number to 5
            XmlNode node = xmlDocument.SelectSingleNode("/configuration/system_versions/controller_name");
            // SelectSingleNode returns null when the path is absent, so a file without these
            // version elements fails here with a NullReferenceException.
            node.InnerText = "C5";
            node = xmlDocument.SelectSingleNode("/configuration/system_versions/xml_version_number");
            node.InnerText = "5";

            // Convert some unchanged static config variables
            node = xmlDocument.SelectSingleNode("/configuration/static_configuration/misc_bytes_data/misc_flags_2");
            // Bitwise edit of the misc flags byte: AND with 55 keeps bits 0, 1, 2, 4 and 5 and
            // clears bits 3, 6 and 7, then OR with 80 sets bits 4 and 6. For example, 255 becomes
            // 55 | 80 = 119, and 0 becomes 80. int.Parse throws on non-numeric text.
            node.InnerText = ((int.Parse(node.InnerText)& 55)|80).ToString();

            // Kept as the parent under which the new static sections are inserted or appended
            // further down: thermocouple_deviations, digital_outputs_feedback, the rod load and
            // J1939 sections, and future_static_1 to 5.
            XmlNode staticCfg = xmlDocument.SelectSingleNode("/configuration/static_configuration");

            node = xmlDocument.SelectSingleNode("/configuration/static_configuration/misc_bytes_data/rpm_source");
            int rpmSource = Convert.ToInt32(node.InnerText);
            // Values above 52 move to a range starting at 245: 53 becomes 53 - 26 - 26 + 244 =
            // 245, and 55 becomes 247. Values of 52 and below are written back unchanged.
            if (rpmSource > 52) node.InnerText = (rpmSource - 26 - 26 + 244).ToString();
            node = xmlDocument.SelectSingleNode("/configuration/static_configuration/misc_bytes_data/crank_end_zero_RPM_error_signal");
            int crankEndSignal = Convert.ToInt32(node.InnerText);
            // Signal numbers above 32 are moved up by 68 so they start at 101: 33 becomes 101 and
            // 40 becomes 108, while 32 and below stay as they are. The same shift is used again
            // for states, the lower fault signal range and the PID override signals.
            if (crankEndSignal > 32) node.InnerText = (crankEndSignal - 32 + 100).ToString();
            node = xmlDocument.SelectSingleNode("/configuration/static_configuration/misc_bytes_data/unexpected_start_signal");
            int unexpectedStartSignal = Convert.ToInt32(node.InnerText);
            // Same shift as for the crank end signal, so 35 becomes 103.
            if (unexpectedStartSignal > 32) node.InnerText = (unexpectedStartSignal - 32 + 100).ToString();

            // The three reserved entries go after all existing digital_inputs_in_use children. The
            // loop index only numbers their names, because InsertElement always appends.
            XmlNode c4DigitalInputsInUse_Parent = xmlDocument.SelectSingleNode("/configuration/static_configuration/digital_inputs_in_use");
            for (int insertAfter_index = 1; insertAfter_index <= 3; insertAfter_index++)
            {
                InsertElement(xmlDocument, c4DigitalInputsInUse_Parent, "digital_inputs_in_use_reserved_" + insertAfter_index.ToString(), "0");
            }
            // Scratch arrays reused by every packing block below. Both are 1-based and slot 0 is
            // never used; 50 slots cover the largest case, 24 setpoint bytes and 12 words.
            // byteData holds node references, so writing InnerText through it edits the document
            // directly.
            XmlNode[] byteData = new XmlNode[50];
            int[] wordData = new int[50];   // index starts at 1
            byteData[1] = xmlDocument.SelectSingleNode("/configuration/static_configuration/digital_inputs_in_use/digital_inputs_in_use_1_to_8");
            byteData[2] = xmlDocument.SelectSingleNode("/configuration/static_configuration/digital_inputs_in_use/digital_inputs_in_use_9_to_16");
            byteData[3] = xmlDocument.SelectSingleNode("/configuration/static_configuration/digital_inputs_in_use/digital_inputs_in_use_17_to_24");
            byteData[4] = xmlDocument.SelectSingleNode("/configuration/static_configuration/digital_inputs_in_use/digital_inputs_in_use_25_to_32");
            // Two C4 bytes are packed into one 16-bit word, low byte first and the second byte
            // shifted left by 8. For bytes 5 and 1 this gives 5 + 256 = 261. The words replace the
            // text of the first two nodes, so the same element names now carry word values.
            wordData[1] = Convert.ToInt32(byteData[1].InnerText) + (Convert.ToInt32(byteData[2].InnerText) << 8);
            wordData[2] = Convert.ToInt32(byteData[3].InnerText) + (Convert.ToInt32(byteData[4].InnerText) << 8);
            byteData[1].InnerText = wordData[1].ToString();
            byteData[2].InnerText = wordData[2].ToString();
            // The upper two nodes are set to 0 because their bits now live in the words written to
            // the first two.
            byteData[3].InnerText = "0";
            byteData[4].InnerText = "0";

            // Six entries are appended. The switch picks the names by loop position:
            // analog_inputs_in_use_33_to_40 and _41_to_48 first, then reserved_3 to reserved_6,
            // which is why the reserved numbering starts at 3.
            node = xmlDocument.SelectSingleNode("/configuration/static_configuration/analog_inputs_in_use");
            for (int insertAfter_index = 1; insertAfter_index <= 6; insertAfter_index++)
            {
                switch (insertAfter_index)
                {
                    case 1:
                        InsertElement(xmlDocument, node, "analog_inputs_in_use_33_to_40", "0"); break;   //byte1         
                    case 2:
                        InsertElement(xmlDocument, node, "analog_inputs_in_use_41_to_48", "0"); break;   //byte2         
                    default:
                        InsertElement(xmlDocument, node, "analog_inputs_in_use_reserved_" + insertAfter_index.ToString(), "0"); break;
                }
            }
            byteData[1] = xmlDocument.SelectSingleNode("/configuration/static_configuration/analog_inputs_in_use/analog_inputs_in_use_1_to_8");
            byteData[2] = xmlDocument.SelectSingleNode("/configuration/static_configuration/analog_inputs_in_use/analog_inputs_in_use_9_to_16");
            byteData[3] = xmlDocument.SelectSingleNode("/configuration/static_configuration/analog_inputs_in_use/analog_inputs_in_use_17_to_24");
            byteData[4] = xmlDocument.SelectSingleNode("/configuration/static_configuration/analog_inputs_in_use/analog_inputs_in_use_25_to_32");
            wordData[1] = Convert.ToInt32(byteData[1].InnerText) + (Convert.ToInt32(byteData[2].InnerText) << 8);
            wordData[2] = Convert.ToInt32(byteData[3].InnerText) + (Convert.ToInt32(byteData[4].InnerText) << 8);
            // Opens two bit positions for new analog inputs inside the second word, which covers
            // inputs 17 to 32. Bits 0 to 3 (inputs 17 to 20) stay, bits 4 to 15 move up by 2, and
            // bits 4 and 5 end up clear. Example: 49 (bits 0, 4 and 5) gives 1 + (48 << 2) = 1 +
            // 192 = 193, so the marks for inputs 21 and 22 now sit at 23 and 24.
            int analogInUse17To32 = (wordData[2] & 15) + ((wordData[2] & 65520) << 2);
            byteData[1].InnerText = wordData[1].ToString();
            byteData[2].InnerText = analogInUse17To32.ToString();
            byteData[3].InnerText = "0";
            byteData[4].InnerText = "0";

            // This is the static list of analog inputs; the list under dynamic_configuration and
            // the HMI labels are shifted the same way later.
            node = xmlDocument.SelectSingleNode("/configuration/static_configuration/analog_inputs");
            // Expects analog_input1 to analog_input26 to exist, each with a flags child; a missing
            // one throws here.
            for (int index = 1; index <= 26; index++)
            {
                XmlNode analogInput = node.SelectSingleNode("analog_input" + index.ToString());  //one by one read data from original AI config 
                // Only a flags value of exactly 0 is raised to 1; any other value is kept as it
                // is, with no bit merging.
                if(analogInput["flags"].InnerText == "0")
                {
                    analogInput["flags"].InnerText = "1";   //Set flags bit IN_USE on
                }
            }
            // Inputs 27 to 150 are appended after the existing 26, each with flags 1 and no
            // decimal places, so the shift below can find analog_input27 and analog_input28 by
            // name.
            for (int index = 27; index <= 150; index++)
            {
                XmlNode analogInput = node.AppendChild(xmlDocument.CreateElement("analog_input" + index.ToString()));
                InsertElement(xmlDocument, analogInput, "flags", "1");
                InsertElement(xmlDocument, analogInput, "decimal_places", "0");
            }
            int position_c4 = 26;
            int position_c5 = 28;
            // C4 inputs 21 to 26 move to C5 positions 23 to 28. Copying starts at the top (26 into
            // 28, then 25 into 27, down to 21 into 23), so each source is read before it is
            // overwritten; copying upward would repeat input 21 into every slot. The loop variable
            // only counts the six passes.
            for (int index = 21; index <= 26; index++)
            {      
                XmlNode analogInput_c4 = node.SelectSingleNode("analog_input" + position_c4.ToString()); 
                XmlNode analogInput_c5 = node.SelectSingleNode("analog_input" + position_c5.ToString());
                analogInput_c5["flags"].InnerText = analogInput_c4["flags"].InnerText;
                analogInput_c5["decimal_places"].InnerText = analogInput_c4["decimal_places"].InnerText;
                position_c4--; position_c5--;
            }
            // Positions 21 and 22 are left over by the shift and are reset to the same defaults as
            // the appended inputs.
            XmlNode analogInput_reserved = node.SelectSingleNode("analog_input" + 21.ToString());
            analogInput_reserved["flags"].InnerText = "1";
            analogInput_reserved["decimal_places"].InnerText = "0";
            analogInput_reserved = node.SelectSingleNode("analog_input" + 22.ToString());
            analogInput_reserved["flags"].InnerText = "1";
            analogInput_reserved["decimal_places"].InnerText = "0";

            XmlNode AO_parent = xmlDocument.SelectSingleNode("/configuration/static_configuration/analog_outputs_in_use");
            XmlNode C4_analogOutputsInUse_1_to_6 = AO_parent.SelectSingleNode("analog_outputs_in_use_1_to_6");
            // The only check in the method that returns null with a message, so callers must test
            // the result for null.
            if(C4_analogOutputsInUse_1_to_6 == null)
            {
                errorMsg = "Template file can't be converted!";
                return null;
            }
            // Convert.ToInt32 throws on non-numeric text. The two masks below together cover bits
            // 0 to 7 only, so any higher bits are dropped.
            int analogOutputsInUse = Convert.ToInt32(C4_analogOutputsInUse_1_to_6.InnerText);
            int c4_in_use_1_2 = analogOutputsInUse & 3; 
            int c4_in_use_3_6 = analogOutputsInUse & 252; 
            // Outputs 1 and 2 keep bits 0 and 1, outputs 3 to 6 move up two places, and bits 2 and
            // 3 end up clear. Example: 63 (all six in use) gives (60 << 2) | 3 = 240 | 3 = 243.
            // The dynamic raw values and HMI labels of outputs 3 to 6 are shifted the same way
            // further down.
            analogOutputsInUse = c4_in_use_3_6 << 2 | c4_in_use_1_2; 
            // The C4 element is replaced by appending a new one and then removing the old one, so
            // the new element sits last among the parent's children, not in the old position.
            XmlNode c5_analogOutputsInUse_1_to_8 = AO_parent.AppendChild(xmlDocument.CreateElement("analog_outputs_in_use_1_to_8"));
            c5_analogOutputsInUse_1_to_8.InnerText = analogOutputsInUse.ToString();
            AO_parent.RemoveChild(C4_analogOutputsInUse_1_to_6);

            node = xmlDocument.SelectSingleNode("/configuration/static_configuration/thermocouple_inputs_in_use");
            for (int insertAfter_index = 1; insertAfter_index <= 3; insertAfter_index++)
            {
                InsertElement(xmlDocument, node, "thermocouple_inputs_in_use_reserved_" + insertAfter_index.ToString(), "0");
            }
            byteData[1] = xmlDocument.SelectSingleNode("/configuration/static_configuration/thermocouple_inputs_in_use/thermocouple_inputs_in_use_1_to_8");
            byteData[2] = xmlDocument.SelectSingleNode("/configuration/static_configuration/thermocouple_inputs_in_use/thermocouple_inputs_in_use_9_to_16");
            byteData[3] = xmlDocument.SelectSingleNode("/configuration/static_configuration/thermocouple_inputs_in_use/thermocouple_inputs_in_use_17_to_24");
            // The fourth byte is named for thermocouples 25 and 26, but it is packed the same way,
            // into the high byte of the second word.
            byteData[4] = xmlDocument.SelectSingleNode("/configuration/static_configuration/thermocouple_inputs_in_use/thermocouple_inputs_in_use_25_to_26");
            wordData[1] = Convert.ToInt32(byteData[1].InnerText) + (Convert.ToInt32(byteData[2].InnerText) << 8);
            wordData[2] = Convert.ToInt32(byteData[3].InnerText) + (Convert.ToInt32(byteData[4].InnerText) << 8);
            byteData[1].InnerText = wordData[1].ToString();
            byteData[2].InnerText = wordData[2].ToString();
            byteData[3].InnerText = "0";
            byteData[4].InnerText = "0";
            // The new thermocouple_deviations section is placed right after
            // thermocouple_inputs_in_use, then looked up again by path so it can be filled.
            staticCfg.InsertAfter(xmlDocument.CreateElement("thermocouple_deviations"), node);
            node = xmlDocument.SelectSingleNode("/configuration/static_configuration/thermocouple_deviations");
            // One hundred deviation groups, each with start and count fields for group a and group
            // b, all 0.
            for (int index = 1; index <= 100; index++)
            {
                XmlNode c5_thermocouple_deviations = node.AppendChild(xmlDocument.CreateElement("thermocouple_deviations_" + index.ToString()));
                InsertElement(xmlDocument, c5_thermocouple_deviations, "group_a_deviation_start", "0");
                InsertElement(xmlDocument, c5_thermocouple_deviations, "group_a_deviation_count", "0");
                InsertElement(xmlDocument, c5_thermocouple_deviations, "group_b_deviation_start", "0");
                InsertElement(xmlDocument, c5_thermocouple_deviations, "group_b_deviation_count", "0");
            }

            node = xmlDocument.SelectSingleNode("/configuration/static_configuration/misc_bytes_data");
            // Nine reserved bytes are appended at the end of misc_bytes_data.
            for (int index = 1; index <= 9; index++)
            {
                InsertElement(xmlDocument, node, "misc_bytes_reserved_" + index.ToString(), "0");
            }

            // Only two bytes here: maintenance timers 1 to 8 and 9 to 10 are packed into one word
            // in the first node, and the second node is set to 0.
            byteData[1] = xmlDocument.SelectSingleNode("/configuration/static_configuration/maintenance_timers_in_use/maintenance_timers_in_use_1_to_8");
            byteData[2] = xmlDocument.SelectSingleNode("/configuration/static_configuration/maintenance_timers_in_use/maintenance_timers_in_use_9_to_10");
            wordData[1] = Convert.ToInt32(byteData[1].InnerText) + (Convert.ToInt32(byteData[2].InnerText) << 8);
            byteData[1].InnerText = wordData[1].ToString();
            byteData[2].InnerText = "0";
            node = xmlDocument.SelectSingleNode("/configuration/static_configuration/states");
            // Each of states 1 to 23 is removed and appended again at the end, followed by a new
            // state_permissive entry. Because the states go to the end in index order, the list
            // ends up as state1, state_permissive_1, state2, state_permissive_2 and so on, after
            // any other children. A state value above 32 gets the +68 shift, so 33 becomes 101.
            for (int index = 1; index <= 23; index++)
            {
                XmlNode state = xmlDocument.SelectSingleNode("/configuration/static_configuration/states/state" + index.ToString());
                int next_state = Convert.ToInt32(state.InnerText);
                node.RemoveChild(state);
                if (next_state > 32) next_state = next_state - 32 + 100;
                InsertElement(xmlDocument, node, "state" + index.ToString(), next_state.ToString());
                InsertElement(xmlDocument, node, "state_permissive_" + index.ToString(), "0");
            }
            // States 24 to 40 are new. They are added with 0 and continue the same interleaved
            // order.
            for (int index = 24; index <= 40; index++)
            {
                InsertElement(xmlDocument, node, "state" + index.ToString(), "0");
                InsertElement(xmlDocument, node, "state_permissive_" + index.ToString(), "0");
            }
            byteData[1] = xmlDocument.SelectSingleNode("/configuration/static_configuration/states_in_use/states_in_use_1_to_8");
            byteData[2] = xmlDocument.SelectSingleNode("/configuration/static_configuration/states_in_use/states_in_use_9_to_16");
            byteData[3] = xmlDocument.SelectSingleNode("/configuration/static_configuration/states_in_use/states_in_use_17_to_23");
            wordData[1] = Convert.ToInt32(byteData[1].InnerText) + (Convert.ToInt32(byteData[2].InnerText) << 8);
            wordData[2] = Convert.ToInt32(byteData[3].InnerText);
            // OR with 1 sets bit 0, so state 1 is marked in use after conversion whatever the C4
            // value was. The 17_to_23 byte is not paired with anything; it moves unchanged into
            // the second node, and its own node is set to 0.
            byteData[1].InnerText = (wordData[1] | 1).ToString();
            byteData[2].InnerText = wordData[2].ToString();
            byteData[3].InnerText = "0";

            node = xmlDocument.SelectSingleNode("/configuration/static_configuration/control_outputs");
            // Ten new control outputs, 7 to 16, with every field 0. The renumbering loop further
            // down also visits them, but 0 is below its threshold, so they stay unchanged.
            for (int index = 7; index <= 16; index++)
            {
                XmlNode c5_controlOutput = node.AppendChild(xmlDocument.CreateElement("control_output" + index.ToString()));
                InsertElement(xmlDocument, c5_controlOutput, "control_output_type", "0");
                InsertElement(xmlDocument, c5_controlOutput, "output1", "0");
                InsertElement(xmlDocument, c5_controlOutput, "output2", "0");
                InsertElement(xmlDocument, c5_controlOutput, "output3", "0");
                InsertElement(xmlDocument, c5_controlOutput, "output4", "0");
                InsertElement(xmlDocument, c5_controlOutput, "override_signal_fully_loaded", "0");
                InsertElement(xmlDocument, c5_controlOutput, "override_signal_fully_unloaded", "0");
            }
            byteData[1] = xmlDocument.SelectSingleNode("/configuration/static_configuration/control_outputs_in_use_type2/control_outputs_in_use_type2_1_to_8");
            byteData[2] = xmlDocument.SelectSingleNode("/configuration/static_configuration/control_outputs_in_use_type2/control_outputs_in_use_type2_9_to_16");
            // The two type2 in-use bytes are packed into one word in the first node. The 9_to_16
            // element is then removed entirely instead of being set to 0.
            wordData[1] = Convert.ToInt32(byteData[1].InnerText) + (Convert.ToInt32(byteData[2].InnerText) << 8);
            byteData[1].InnerText = wordData[1].ToString();
            XmlNode controlOutputsInUse = xmlDocument.SelectSingleNode("/configuration/static_configuration/control_outputs_in_use_type2");
            XmlNode controlOutputs_9_to_16 = xmlDocument.SelectSingleNode("/configuration/static_configuration/control_outputs_in_use_type2/control_outputs_in_use_type2_9_to_16");
            controlOutputsInUse.RemoveChild(controlOutputs_9_to_16);

            XmlNode pids = xmlDocument.SelectSingleNode("/configuration/static_configuration/pids");
            // Ten new PIDs, 7 to 16, are appended with every field 0. The later PID remap touches
            // only pid1 to pid6.
            for (int index = 7; index <= 16; index++)
            {
                XmlNode pid = pids.AppendChild(xmlDocument.CreateElement("pid" + index.ToString()));
                InsertElement(xmlDocument, pid, "reverse_action_mode_flag", "0");
                InsertElement(xmlDocument, pid, "enable_type", "0");
                InsertElement(xmlDocument, pid, "override_signal1_latch", "0");
                InsertElement(xmlDocument, pid, "override_signal1_release", "0");
                InsertElement(xmlDocument, pid, "override_signal2_latch", "0");
                InsertElement(xmlDocument, pid, "override_signal2_release", "0");
                InsertElement(xmlDocument, pid, "override_signal3_latch", "0");
                InsertElement(xmlDocument, pid, "override_signal3_release", "0");
                InsertElement(xmlDocument, pid, "feedback_analog_base", "0");
                InsertElement(xmlDocument, pid, "setpoint_analog_base", "0");
            }

            // digital_outputs_feedback is inserted directly after the pids section and holds 40
            // entries, all 0.
            staticCfg.InsertAfter(xmlDocument.CreateElement("digital_outputs_feedback"), pids);
            XmlNode digitalOutputsFeedBack_parent = xmlDocument.SelectSingleNode("/configuration/static_configuration/digital_outputs_feedback");
            for (int index = 1; index <= 40; index++)
            {
                InsertElement(xmlDocument, digitalOutputsFeedBack_parent, "digital_outputs_feedback_" + index.ToString(), "0");
            }

            XmlNode digitalOutputsInUse_parent = xmlDocument.SelectSingleNode("/configuration/static_configuration/digital_outputs_in_use");
            // A single reserved entry, because the loop runs only once.
            for (int index = 1; index <= 1; index++)
            {
                InsertElement(xmlDocument, digitalOutputsInUse_parent, "digital_outputs_reserved_" + index.ToString(), "0");
            }
            byteData[1] = xmlDocument.SelectSingleNode("/configuration/static_configuration/digital_outputs_in_use/digital_outputs_in_use_1_to_8");
            byteData[2] = xmlDocument.SelectSingleNode("/configuration/static_configuration/digital_outputs_in_use/digital_outputs_in_use_9_to_16");
            // Same two-byte packing as for the maintenance timers: one word in the first node, 0
            // in the second.
            wordData[1] = Convert.ToInt32(byteData[1].InnerText) + (Convert.ToInt32(byteData[2].InnerText) << 8);
            byteData[1].InnerText = wordData[1].ToString();
            byteData[2].InnerText = "0";

            XmlNode analogOutputs = xmlDocument.SelectSingleNode("/configuration/static_configuration/analog_outputs");
            // Outputs 1 to 6 come from C4 and only have a flags value of 0 raised to 1. From 7 to
            // 16 the else branch appends new outputs. Indexes below 7 are looked up, not created,
            // so analog_output1 to 6 must exist.
            for (int index = 1; index <= 16; index++)
            {
                if (index < 7)
                {
                    XmlNode node_analogOutput = analogOutputs.SelectSingleNode("analog_output" + index.ToString());
                    int flags = Convert.ToInt32(node_analogOutput["flags"].InnerText);
                    if (flags == 0)
                    {
                        node_analogOutput["flags"].InnerText = "1";   //Set flags bit IN_USE on
                    }
                }
                else
                {
                    XmlNode c5_analogOutput = analogOutputs.AppendChild(xmlDocument.CreateElement("analog_output" + index.ToString()));
                    InsertElement(xmlDocument, c5_analogOutput, "flags", "1");
                    InsertElement(xmlDocument, c5_analogOutput, "decimal_places", "0");
                }
            }

            XmlNode sequence = xmlDocument.SelectSingleNode("/configuration/static_configuration/sequences");
            // Four reserved entries are appended under sequences.
            for (int index = 1; index <= 4; index++)
            {
                InsertElement(xmlDocument, sequence, "reserved_" + index.ToString(), "0");
            }

            node = xmlDocument.SelectSingleNode("/configuration/static_configuration/faults_in_use");
            // Adds in-use bytes for faults 129 to 206. The loop visits 129, 137 and so on up to
            // 201, ten values. Each name spans index to index + 7, except the last, which is named
            // faults_in_use_201_to_206.
            for (int index = 129; index <= 201; index += 8)
            {
                int highIndex1 = index < 201 ? index + 7 : 206;
                InsertElement(xmlDocument, node, "faults_in_use_" + index.ToString() + "_to_" + highIndex1.ToString(), "0");
            }
            // Six reserved bytes follow the new fault bytes.
            for (int index = 1; index <= 6; index++)
            {
                InsertElement(xmlDocument, node, "faults_in_use_reserved_" + index.ToString(), "0");
            }
            int byteCount = 0;
            // Collects the 16 C4 byte nodes for faults 1 to 128, from 1_to_8 to 121_to_128, so
            // byteCount ends at 16. The new bytes for faults 129 and up are not part of this
            // packing. The pre-increment fills byteData from slot 1.
            for (int index = 1; index <= 128; index += 8)
            {
                byteData[++byteCount] = xmlDocument.SelectSingleNode("/configuration/static_configuration/faults_in_use/faults_in_use_" + index.ToString() + "_to_" + (index + 7).ToString());
            }
            int wordCount = 0;
            // Pairs bytes 1 and 2, 3 and 4, up to 15 and 16, giving 8 words. This relies on
            // byteCount being even, since byteData[index + 1] is read on every pass.
            for (int index = 1; index <= byteCount; index += 2)
            {
                wordData[++wordCount] = Convert.ToInt32(byteData[index].InnerText) + (Convert.ToInt32(byteData[index + 1].InnerText) << 8);
            }
            // The words go into the first 8 byte nodes and nodes 9 to 16 are set to 0, the same
            // pattern as the fixed four-byte blocks above.
            for (int index = 1; index <= wordCount; index++)
            {
                byteData[index].InnerText = wordData[index].ToString();
            }
            for (int index = wordCount + 1; index <= byteCount; index++)
            {
                byteData[index].InnerText = "0";
            }

            XmlNode faults = xmlDocument.SelectSingleNode("/configuration/static_configuration/faults");
            // The action of each of the first 128 static faults is saved because the rebuilt
            // static fault below has no action element. The dynamic fault block later reads this
            // array to give each C5 fault its action, so the static block must run first. Index 0
            // is unused.
            int[] actionOfStatic128Faults = new int[129];
            for (int index = 1; index <= 128; index++)
            {
                XmlNode fault = xmlDocument.SelectSingleNode("/configuration/static_configuration/faults/fault" + index.ToString());
                actionOfStatic128Faults[index] = Convert.ToInt32(fault["action"].InnerText);
                int clearType = Convert.ToInt32(fault["clear_type"].InnerText);
                int signal = Convert.ToInt32(fault["signal"].InnerText);
                // The C4 fault is removed and a new one is appended at the end, so after the loop
                // faults 1 to 128 appear in order after any other children, each holding only
                // clear_type and signal.
                faults.RemoveChild(fault);
                XmlNode c5_fault = faults.AppendChild(xmlDocument.CreateElement("fault" + index.ToString()));
                InsertElement(xmlDocument, c5_fault, "clear_type", clearType.ToString());

                // Signals up to 32 are kept. The other ranges map into separate C5 blocks: 33 to
                // 160 become 101 to 228, 161 to 183 become 901 to 923, 184 to 193 become 941 to
                // 950, and 194 to 203 become 961 to 970. Above 203 the block starts at 981, so 204
                // becomes 981. The ranges do not overlap, so at most one branch changes the value.
                string c5_signal = signal.ToString();
                if (signal > 32 && signal <= 160) c5_signal = (signal - 32 + 100).ToString();
                if (signal > 160 && signal <= 183) c5_signal = (signal - 32 - 128 + 100 + 800).ToString();
                if (signal > 183 && signal <= 193) c5_signal = (signal - 32 - 128 - 23 + 100 + 800 + 40).ToString();
                if (signal > 193 && signal <= 203) c5_signal = (signal - 32 - 128 - 23 - 10 + 100 + 800 + 40 + 20).ToString();
                if (signal > 203) c5_signal = (signal - 32 - 128 - 23 - 10 - 10 + 100 + 800 + 40 + 20 + 20).ToString();
                InsertElement(xmlDocument, c5_fault, "signal", c5_signal);
            }
            for (int index = 129; index <= 500; index++)        // faults 129 - 500
            {                                                  // these are not used in C4, create them in C5 as unused entries
                XmlNode fault = faults.AppendChild(xmlDocument.CreateElement("fault" + index.ToString()));
                InsertElement(xmlDocument, fault, "clear_type", "0");
                InsertElement(xmlDocument, fault, "signal", "0");
            }

            node = xmlDocument.SelectSingleNode("/configuration/static_configuration/setpoints_in_use");
            // Adds in-use bytes for setpoints 129 to 192: eight entries from 129_to_136 to
            // 185_to_192. For the last one the ternary yields 192, which equals 185 + 7.
            for (int index = 129; index <= 185; index += 8)
            {
                int highIndex1 = index < 185 ? index + 7 : 192;
                InsertElement(xmlDocument, node, "setpoints_in_use_" + index.ToString() + "_to_" + highIndex1.ToString(), "0");
            }
            // Twenty-six reserved bytes follow the new setpoint bytes.
            for (int index = 1; index <= 26; index++)
            {
                InsertElement(xmlDocument, node, "setpoints_in_use_reserved_" + index.ToString(), "0");
            }
            byteCount = 0;
            // Unlike the fault block, this reads 24 bytes, 1 to 192, so it includes the eight just
            // added, which hold 0. byteCount ends at 24 and wordCount at 12, and nodes 13 to 24
            // are then set to 0.
            for (int index = 1; index <= 192; index += 8)
            {
                byteData[++byteCount] = xmlDocument.SelectSingleNode("/configuration/static_configuration/setpoints_in_use/setpoints_in_use_" + index.ToString() + "_to_" + (index + 7).ToString());
            }
            wordCount = 0;
            for (int index = 1; index <= byteCount; index += 2)
            {
                wordData[++wordCount] = Convert.ToInt32(byteData[index].InnerText) + (Convert.ToInt32(byteData[index + 1].InnerText) << 8);
            }
            for (int index = 1; index <= wordCount; index++)
            {
                byteData[index].InnerText = wordData[index].ToString();
            }
            for (int index = wordCount + 1; index <= byteCount; index++)
            {
                byteData[index].InnerText = "0";
            }

            XmlNode setpoints = xmlDocument.SelectSingleNode("/configuration/static_configuration/setpoints");
            // Setpoints 129 to 800 are appended with analog_base and get_flag set to 0.
            for (int index = 129; index <= 800; index++)
            {
                XmlNode setpoint = setpoints.AppendChild(xmlDocument.CreateElement("setpoint" + index.ToString()));
                InsertElement(xmlDocument, setpoint, "analog_base", "0");
                InsertElement(xmlDocument, setpoint, "get_flag", "0");
            }
            // Remaps analog_base in the original 128 setpoints. Values 27 to 51 become 151 to 175
            // (27 becomes 151), values 53 to 55 become 245 to 247, and values above 56 start at
            // 249, so 57 becomes 249. Values up to 26, and exactly 52 and 56, are left unchanged.
            // All three checks test the saved value, so only one can apply.
            for (int index = 1; index <= 128; index++)
            {
                node = setpoints.SelectSingleNode("setpoint" + index.ToString());
                int analogBase = Convert.ToInt32(node["analog_base"].InnerText);
                if (analogBase > 26 && analogBase < 52) node["analog_base"].InnerText = (analogBase - 26 + 150).ToString();
                if (analogBase > 52 && analogBase < 56) node["analog_base"].InnerText = (analogBase - 52 + 244).ToString();
                if (analogBase > 56) node["analog_base"].InnerText = (analogBase - 56 + 248).ToString();
            }

            node = xmlDocument.SelectSingleNode("/configuration/static_configuration/control_outputs_in_use/control_outputs_in_use_1_to_8");
            int control_outputs_in_use_in_C4_first_byte = Convert.ToInt32(node.InnerText);
            // AND with 63 keeps bits 0 to 5, so only control outputs 1 to 6 stay marked in this
            // byte and bits 6 and 7 are cleared. Example: 255 becomes 63.
            node.InnerText = (control_outputs_in_use_in_C4_first_byte & 63).ToString();

            XmlNode ctrlOutputs = xmlDocument.SelectSingleNode("/configuration/static_configuration/control_outputs");
            // Visits all 16 control outputs, including the ones appended above. Output references
            // above 16 are moved up: 17 becomes 41 and 18 becomes 42, while 19 and above get two
            // more, so 19 becomes 45. References of 16 and below are kept.
            for (int control_output_index = 1; control_output_index <= 16; control_output_index++)
            {
                XmlNode control_output = ctrlOutputs.SelectSingleNode("control_output" + control_output_index.ToString());
                for (int output_index = 1; output_index <= 4; output_index++)
                {
                    string output = "output" + output_index.ToString();
                    node = control_output.SelectSingleNode(output);
                    int tempOutput = Convert.ToInt32(control_output[output].InnerText);
                    if (tempOutput > 16)
                    {
                        if (tempOutput > 18)
                        {
                            node.InnerText = (tempOutput - 16 + 40 + 2).ToString();  //+2 added new fields
                        }
                        else
                        {
                            node.InnerText = (tempOutput - 16 + 40).ToString();  //added new fields
                        }
                    }
                }
            }

            XmlNode controlOutputsType2 = xmlDocument.SelectSingleNode("/configuration/static_configuration/control_outputs_type2");
            // The same renumbering is applied to the ten control_output_type2 entries, which are
            // read directly as children of control_outputs_type2.
            for (int index = 1; index <= 10; index++)
            {
                string output = "control_output_type2_" + index.ToString();
                node = controlOutputsType2.SelectSingleNode(output);
                int tempOutput = Convert.ToInt32(controlOutputsType2[output].InnerText);
                if (tempOutput > 16)
                {
                    if (tempOutput > 18)
                    {
                        node.InnerText = (tempOutput - 16 + 40 + 2).ToString();
                    }
                    else
                    {
                        node.InnerText = (tempOutput - 16 + 40).ToString();
                    }
                }
            }

            node = xmlDocument.SelectSingleNode("/configuration/static_configuration/pid_in_use");
            XmlNode C4PidInUse_1_to_6 = node.SelectSingleNode("pid_in_use_1_to_6");
            // The PID in-use byte is copied unchanged under the new 1_to_8 name and appended at
            // the end, and then the old element is removed.
            XmlNode c5_pid_in_use_1_to_8 = node.AppendChild(xmlDocument.CreateElement("pid_in_use_1_to_8"));
            c5_pid_in_use_1_to_8.InnerText = C4PidInUse_1_to_6.InnerText;
            node.RemoveChild(C4PidInUse_1_to_6);

            pids = xmlDocument.SelectSingleNode("/configuration/static_configuration/pids");
            // Remaps references in C4 PIDs 1 to 6. For feedback bases, 27 to 51 become 151 to 175,
            // 53 to 55 become 245 to 247, 57 becomes 249, and values above 57 start at 251, so 58
            // becomes 251; 52 and 56 stay unchanged. The else-if chain means at most one branch
            // applies.
            for (int index = 1; index <= 6; index++)
            {
                node = pids.SelectSingleNode("pid" + index.ToString());
                int analogInputNum = Convert.ToInt32(node["feedback_analog_base"].InnerText);
                if (analogInputNum > 26 && analogInputNum < 52)
                {
                    node["feedback_analog_base"].InnerText = (analogInputNum - 26 + 150).ToString();
                }
                else if (analogInputNum > 52 && analogInputNum < 56)
                {
                    node["feedback_analog_base"].InnerText = (analogInputNum - 52 + 244).ToString();
                }
                else if (analogInputNum == 57)
                {
                    node["feedback_analog_base"].InnerText = (analogInputNum - 56 + 248).ToString();
                }
                else if (analogInputNum > 57)
                {
                    node["feedback_analog_base"].InnerText = (analogInputNum - 57 + 250).ToString();
                }

                // The setpoint base uses only the first two ranges of the feedback mapping; 52 and
                // every value of 56 or more stay unchanged.
                analogInputNum = Convert.ToInt32(node["setpoint_analog_base"].InnerText);
                if (analogInputNum > 26 && analogInputNum < 52)
                {
                    node["setpoint_analog_base"].InnerText = (analogInputNum - 26 + 150).ToString();
                }
                else if (analogInputNum > 52 && analogInputNum < 56)
                {
                    node["setpoint_analog_base"].InnerText = (analogInputNum - 52 + 244).ToString();
                }

                // Each of the six override latch and release signals gets the +68 shift when it is
                // above 32, so 33 becomes 101.
                int digitalBase = Convert.ToInt32(node["override_signal1_latch"].InnerText);
                if (digitalBase > 32)
                {
                    node["override_signal1_latch"].InnerText = (digitalBase - 32 + 100).ToString();
                }
                digitalBase = Convert.ToInt32(node["override_signal1_release"].InnerText);
                if (digitalBase > 32)
                {
                    node["override_signal1_release"].InnerText = (digitalBase - 32 + 100).ToString();
                }
                digitalBase = Convert.ToInt32(node["override_signal2_latch"].InnerText);
                if (digitalBase > 32)
                {
                    node["override_signal2_latch"].InnerText = (digitalBase - 32 + 100).ToString();
                }
                digitalBase = Convert.ToInt32(node["override_signal2_release"].InnerText);
                if (digitalBase > 32)
                {
                    node["override_signal2_release"].InnerText = (digitalBase - 32 + 100).ToString();
                }
                digitalBase = Convert.ToInt32(node["override_signal3_latch"].InnerText);
                if (digitalBase > 32)
                {
                    node["override_signal3_latch"].InnerText = (digitalBase - 32 + 100).ToString();
                }
                digitalBase = Convert.ToInt32(node["override_signal3_release"].InnerText);
                if (digitalBase > 32)
                {
                    node["override_signal3_release"].InnerText = (digitalBase - 32 + 100).ToString();
                }
            }

            // The new static sections are appended at the end of static_configuration in this
            // order: rod_load_in_use, rod_load_throws, j1939_spns_in_use, j1939_spns, then
            // future_static_1 to 5.
            XmlNode rodLoadInUse = staticCfg.AppendChild(xmlDocument.CreateElement("rod_load_in_use"));
            InsertElement(xmlDocument, rodLoadInUse, "rod_load_in_use_1_to_6", "0");

            XmlNode rodLoadThrows = staticCfg.AppendChild(xmlDocument.CreateElement("rod_load_throws"));
            for (int index = 1; index <= 6; index++)
            {
                // Six throws, each with four pressure fields and three reserved entries, all 0.
                XmlNode rodLoadThrow = rodLoadThrows.AppendChild(xmlDocument.CreateElement("rod_load_throw" + index.ToString()));
                InsertElement(xmlDocument, rodLoadThrow, "suction_prs", "0");
                InsertElement(xmlDocument, rodLoadThrow, "discharge_prs", "0");
                InsertElement(xmlDocument, rodLoadThrow, "hp_suction_prs", "0");
                InsertElement(xmlDocument, rodLoadThrow, "hp_discharge_prs", "0");
                for (int index_2 = 1; index_2 <= 3; index_2++)
                {
                    InsertElement(xmlDocument, rodLoadThrow, "throw_reserved_" + index_2.ToString(), "0");
                }
            }

            XmlNode j1939spnInUse = staticCfg.AppendChild(xmlDocument.CreateElement("j1939_spns_in_use"));
            // Seven in-use bytes, from 1_to_8 up to 49_to_56.
            for (int index = 1; index <= 56; index += 8)
            {
                InsertElement(xmlDocument, j1939spnInUse, "j1939_spns_in_use_" + index.ToString() + "_to_" + (index + 7).ToString(), "0");
            }

            XmlNode j1939spn = staticCfg.AppendChild(xmlDocument.CreateElement("j1939_spns"));
            // One hundred SPN entries, each with units, TSC1 enable, four lamp actions and four
            // reserved fields, all 0.
            for (int index = 1; index <= 100; index++)
            {
                XmlNode j1939spnxx = j1939spn.AppendChild(xmlDocument.CreateElement("j1939_spns" + index.ToString()));
                InsertElement(xmlDocument, j1939spnxx, "units", "0");
                InsertElement(xmlDocument, j1939spnxx, "tsc1_enable", "0");
                InsertElement(xmlDocument, j1939spnxx, "red_stop_lamp_action", "0");
                InsertElement(xmlDocument, j1939spnxx, "amber_lamp_action", "0");
                InsertElement(xmlDocument, j1939spnxx, "malfunction_lamp_action", "0");
                InsertElement(xmlDocument, j1939spnxx, "protect_lamp_action", "0");
                for (int index_2 = 1; index_2 <= 4; index_2++)
                {
                    InsertElement(xmlDocument, j1939spnxx, "j1939_reserved_" + index_2.ToString(), "0");
                }
            }
            for (int index = 1; index <= 5; index++)
            {
                // Empty placeholder elements with no text.
                staticCfg.AppendChild(xmlDocument.CreateElement("future_static_" + index.ToString()));
            }

            //*****************Dynamic Config*****************************
            XmlNode dynamicCfg = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration");
            // The reserved and active high/low entries are chained after normally_closed_17_to_32.
            // Each call anchors on the element the previous call created, so they land in sequence
            // right after it instead of at the end. Changing the order of these calls changes the
            // element order.
            XmlNode digitalInputs = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/digital_inputs");
            InsertElementAfter(xmlDocument, digitalInputs, "/configuration/dynamic_configuration/digital_inputs/normally_closed_17_to_32", "normally_closed_reserved_1", "0");
            InsertElementAfter(xmlDocument, digitalInputs, "/configuration/dynamic_configuration/digital_inputs/normally_closed_reserved_1", "normally_closed_reserved_2", "0");
            InsertElementAfter(xmlDocument, digitalInputs, "/configuration/dynamic_configuration/digital_inputs/normally_closed_reserved_2", "normally_closed_reserved_3", "0");
            InsertElementAfter(xmlDocument, digitalInputs, "/configuration/dynamic_configuration/digital_inputs/normally_closed_reserved_3", "normally_closed_reserved_4", "0");
            InsertElementAfter(xmlDocument, digitalInputs, "/configuration/dynamic_configuration/digital_inputs/normally_closed_reserved_4", "normally_closed_reserved_5", "0");
            InsertElementAfter(xmlDocument, digitalInputs, "/configuration/dynamic_configuration/digital_inputs/normally_closed_reserved_5", "di_active_high_low_1_to_16", "0");
            InsertElementAfter(xmlDocument, digitalInputs, "/configuration/dynamic_configuration/digital_inputs/di_active_high_low_1_to_16", "di_active_high_low_17_to_32", "0");
            InsertElementAfter(xmlDocument, digitalInputs, "/configuration/dynamic_configuration/digital_inputs/di_active_high_low_17_to_32", "di_active_high_low_reserved_1", "0");
            InsertElementAfter(xmlDocument, digitalInputs, "/configuration/dynamic_configuration/digital_inputs/di_active_high_low_reserved_1", "di_active_high_low_reserved_2", "0");
            InsertElementAfter(xmlDocument, digitalInputs, "/configuration/dynamic_configuration/digital_inputs/di_active_high_low_reserved_2", "di_active_high_low_reserved_3", "0");
            InsertElementAfter(xmlDocument, digitalInputs, "/configuration/dynamic_configuration/digital_inputs/di_active_high_low_reserved_3", "di_active_high_low_reserved_4", "0");
            InsertElementAfter(xmlDocument, digitalInputs, "/configuration/dynamic_configuration/digital_inputs/di_active_high_low_reserved_4", "di_active_high_low_reserved_5", "0");
            node = digitalInputs.SelectSingleNode("/configuration/dynamic_configuration/digital_inputs/normally_closed_1_to_16");
            string closed1To16 = digitalInputs.SelectSingleNode("/configuration/dynamic_configuration/digital_inputs/normally_closed_1_to_16").InnerText; 
            string closed17To32 = digitalInputs.SelectSingleNode("/configuration/dynamic_configuration/digital_inputs/normally_closed_17_to_32").InnerText;
            // The active high/low words start as copies of the C4 normally closed words; the text
            // is copied as is, with no numeric conversion.
            digitalInputs.SelectSingleNode("/configuration/dynamic_configuration/digital_inputs/di_active_high_low_1_to_16").InnerText = closed1To16;
            digitalInputs.SelectSingleNode("/configuration/dynamic_configuration/digital_inputs/di_active_high_low_17_to_32").InnerText = closed17To32;
            // no_flow_timer entries 33 to 100 are appended at the end of digital_inputs.
            for (int index = 33; index <= 100; index++)
            {
                InsertElement(xmlDocument, digitalInputs, "no_flow_timer" + index.ToString(), "0");
            }

            XmlNode C4MiscData_parent = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/misc");
            // The port settings are read before the ReplaceElement calls below, which remove these
            // elements. They are used later to build comm_ports.
            string p1Address = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/misc/port1_address").InnerText;
            string rs232RS485_port1 = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/misc/rs232_rs485_port1").InnerText;
            string modbus_reply_delay_port1 = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/misc/modbus_reply_delay_port1").InnerText;
            string baud_rate_port1 = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/misc/baud_rate_port1").InnerText;
            string rs232RS485_port2 = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/misc/rs232_rs485_port2").InnerText;
            string modbus_reply_delay_port2 = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/misc/modbus_reply_delay_port2").InnerText;
            string baud_rate_port2 = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/misc/baud_rate_port2").InnerText;

            // Each old element is swapped in place for a reserved entry set to 0, so the position
            // of each slot in misc is kept.
            ReplaceElement(xmlDocument, C4MiscData_parent, "/configuration/dynamic_configuration/misc/port1_address", "misc_reserved_1", "0");
            ReplaceElement(xmlDocument, C4MiscData_parent, "/configuration/dynamic_configuration/misc/rs232_rs485_port1", "misc_reserved_2", "0");
            ReplaceElement(xmlDocument, C4MiscData_parent, "/configuration/dynamic_configuration/misc/modbus_reply_delay_port1", "misc_reserved_3", "0");
            ReplaceElement(xmlDocument, C4MiscData_parent, "/configuration/dynamic_configuration/misc/baud_rate_port1", "misc_reserved_4", "0");
            ReplaceElement(xmlDocument, C4MiscData_parent, "/configuration/dynamic_configuration/misc/rs232_rs485_port2", "misc_reserved_5", "0");
            ReplaceElement(xmlDocument, C4MiscData_parent, "/configuration/dynamic_configuration/misc/modbus_reply_delay_port2", "misc_reserved_6", "0");
            ReplaceElement(xmlDocument, C4MiscData_parent, "/configuration/dynamic_configuration/misc/baud_rate_port2", "misc_reserved_7", "0");

            node = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/analog_inputs");
            // The first 26 inputs get fixed raw offset and span values that overwrite the C4 ones;
            // their other fields keep the C4 values.
            for (int index = 1; index <= 26; index++)
            {
                XmlNode analogInput = node.SelectSingleNode("analog_input" + index.ToString());
                analogInput["raw_offset"].InnerText = "5243";
                analogInput["raw_span"].InnerText = "20971";
            }
            for (int index = 27; index <= 150; index++)
            {
                // Inputs 27 to 150 get the same offset and span, moving_average 1, and a
                // translated range of 0 to 100.
                XmlNode analogInput = node.AppendChild(xmlDocument.CreateElement("analog_input" + index.ToString()));
                InsertElement(xmlDocument, analogInput, "moving_average", "1");
                InsertElement(xmlDocument, analogInput, "raw_offset", "5243");
                InsertElement(xmlDocument, analogInput, "raw_span", "20971");
                InsertElement(xmlDocument, analogInput, "translated_minimum", "0");
                InsertElement(xmlDocument, analogInput, "translated_maximum", "100");
            }
            // C4 inputs 21-26 become C5 inputs 23-28 here too, copied downward as in the static
            // section.
            position_c4 = 26;
            position_c5 = 28;
            for (int index = 21; index <= 26; index++)
            {
                XmlNode analogInput_c4 = node.SelectSingleNode("analog_input" + position_c4.ToString());
                XmlNode analogInput_c5 = node.SelectSingleNode("analog_input" + position_c5.ToString());
                analogInput_c5["moving_average"].InnerText = analogInput_c4["moving_average"].InnerText;
                analogInput_c5["raw_offset"].InnerText = analogInput_c4["raw_offset"].InnerText;
                analogInput_c5["raw_span"].InnerText = analogInput_c4["raw_span"].InnerText;
                analogInput_c5["translated_minimum"].InnerText = analogInput_c4["translated_minimum"].InnerText;
                analogInput_c5["translated_maximum"].InnerText = analogInput_c4["translated_maximum"].InnerText;
                position_c4--; position_c5--;
            }
            // As in the static section, positions 21 and 22 receive the same defaults as the
            // appended inputs.
            analogInput_reserved = node.SelectSingleNode("analog_input" + 21.ToString());
            analogInput_reserved["moving_average"].InnerText = "1";
            analogInput_reserved["raw_offset"].InnerText = "5243";
            analogInput_reserved["raw_span"].InnerText = "20971";
            analogInput_reserved["translated_minimum"].InnerText = "0";
            analogInput_reserved["translated_maximum"].InnerText = "100";
            analogInput_reserved = node.SelectSingleNode("analog_input" + 22.ToString());
            analogInput_reserved["moving_average"].InnerText = "1";
            analogInput_reserved["raw_offset"].InnerText = "5243";
            analogInput_reserved["raw_span"].InnerText = "20971";
            analogInput_reserved["translated_minimum"].InnerText = "0";
            analogInput_reserved["translated_maximum"].InnerText = "100";

            XmlNode thermocoupleInputs = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/thermocouple_inputs");
            // A type of 0 or less becomes 1, the type given to appended thermocouples. Each
            // existing thermocouple also gets four deviation limits, set to 0, at the end of its
            // children.
            for (int index = 1; index <= 26; index++)
            {
                XmlNode thermocouple = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/thermocouple_inputs/thermocouple" + index.ToString());
                int thermocoupleType = Convert.ToInt32(thermocouple["type"].InnerText);
                if (thermocoupleType <= 0) thermocoupleType = 1;
                thermocouple["type"].InnerText = thermocoupleType.ToString();
                InsertElement(xmlDocument, thermocouple, "group_A_deviation_hi", "0");
                InsertElement(xmlDocument, thermocouple, "group_A_deviation_hihi", "0");
                InsertElement(xmlDocument, thermocouple, "group_B_deviation_hi", "0");
                InsertElement(xmlDocument, thermocouple, "group_B_deviation_hihi", "0");
            }
            // Thermocouples 27 to 100 are appended with type 1 and adjustment 0.
            for (int index = 27; index <= 100; index++)
            {
                XmlNode thermocouple = thermocoupleInputs.AppendChild(xmlDocument.CreateElement("thermocouple" + index.ToString()));
                InsertElement(xmlDocument, thermocouple, "type", "1");
                InsertElement(xmlDocument, thermocouple, "adjustment", "0");
                InsertElement(xmlDocument, thermocouple, "group_A_deviation_hi", "0");
                InsertElement(xmlDocument, thermocouple, "group_A_deviation_hihi", "0");
                InsertElement(xmlDocument, thermocouple, "group_B_deviation_hi", "0");
                InsertElement(xmlDocument, thermocouple, "group_B_deviation_hihi", "0");
            }

            XmlNode dynamicMisc = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/misc");
            // misc_reserved_8 to 17 follow the seven reserved entries that took the place of the
            // port settings above.
            for (int index = 8; index <= 17; index++)
            {
                InsertElement(xmlDocument, dynamicMisc, "misc_reserved_" + index.ToString(), "0");
            }

            // passwords is inserted directly after misc. Its first and last entries get fixed
            // default values, and Password_2 to 7 are 0.
            XmlNode passwords = dynamicCfg.InsertAfter(xmlDocument.CreateElement("passwords"), dynamicMisc);
            InsertElement(xmlDocument, passwords, "standard_password", "11111");
            for (int index = 2; index <= 7; index++)
            {
                InsertElement(xmlDocument, passwords, "Password_" + index.ToString(), "0");
            }
            InsertElement(xmlDocument, passwords, "super_user_password", "22222");

            XmlNode maintenanceTimers = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/maintenance_timers");
            // Maintenance timers 11 to 20 are appended with 0.
            for (int index = 11; index <= 20; index++)
            {
                InsertElement(xmlDocument, maintenanceTimers, "timer" + index.ToString(), "0");
            }

            XmlNode globalTimers = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/global_timers");
            // Ten reserved entries are appended at the end of global_timers.
            for (int index = 1; index <= 10; index++)
            {
                InsertElement(xmlDocument, globalTimers, "global_timers_reserved_" + index.ToString(), "0");
            }

            // For each C4 state, settings 17 to 26 are appended as 0, then settings 7 to 16 move
            // up by two to 9 to 18. The copy runs from 18 down to 9, so each source n - 2 is read
            // before it is overwritten: old setting 7 ends at 9 and old 16 at 18. Settings 7 and 8
            // are then cleared, and 19 to 26 keep 0. Settings 7 to 16 must already exist.
            for (int index = 1; index <= 23; index++)
            {
                node = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/states/state" + index.ToString());  
                for (int index2 = 17; index2 <= 26; index2++)
                {
                    InsertElement(xmlDocument, node, "control_output_setting" + index2.ToString(), "0");
                }
                for (int index2 = 18; index2 > 8; index2--)
                {
                    node.SelectSingleNode("control_output_setting" + index2.ToString()).InnerText
                        = node.SelectSingleNode("control_output_setting" + (index2 - 2).ToString()).InnerText;
                }
                node.SelectSingleNode("control_output_setting7").InnerText = "0";
                node.SelectSingleNode("control_output_setting8").InnerText = "0";
            }

            XmlNode states = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/states");
            // New states 24 to 40 get a timer of 0 and 26 settings of 0.
            for (int index = 24; index <= 40; index++)
            {
                XmlNode state_xx = states.AppendChild(xmlDocument.CreateElement("state" + index.ToString()));
                InsertElement(xmlDocument, state_xx, "state_timer", "0");
                for (int index_2 = 1; index_2 <= 26; index_2++)
                {
                    InsertElement(xmlDocument, state_xx, "control_output_setting" + index_2.ToString(), "0");
                }
            }

            node = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/control_outputs");
            // Control outputs 7 to 16 are appended with all ten timing fields set to 0.
            for (int index = 7; index <= 16; index++)
            {
                XmlNode controlOutput = node.AppendChild(xmlDocument.CreateElement("control_output" + index.ToString()));
                InsertElement(xmlDocument, controlOutput, "increase_max_on_time", "0");
                InsertElement(xmlDocument, controlOutput, "increase_off_time", "0");
                InsertElement(xmlDocument, controlOutput, "inc_on_time_dec_to_inc", "0");
                InsertElement(xmlDocument, controlOutput, "inc_off_time_dec_to_inc", "0");
                InsertElement(xmlDocument, controlOutput, "decrease_max_on_time", "0");
                InsertElement(xmlDocument, controlOutput, "decrease_off_time", "0");
                InsertElement(xmlDocument, controlOutput, "dec_on_time_inc_to_dec", "0");
                InsertElement(xmlDocument, controlOutput, "dec_off_time_inc_to_dec", "0");
                InsertElement(xmlDocument, controlOutput, "trans_rate_of_inc", "0");
                InsertElement(xmlDocument, controlOutput, "trans_rate_of_dec", "0");
            }

            pids = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/pids");
            // PIDs 7 to 16 are appended with three override ramp times, three override ramp
            // amounts and nine ramp, setpoint, limit and tuning fields, all 0.
            for (int index = 7; index <= 16; index++)
            {
                XmlNode pid = pids.AppendChild(xmlDocument.CreateElement("pid" + index.ToString()));
                for (int index_2 = 1; index_2 <= 3; index_2++)
                {
                    InsertElement(xmlDocument, pid, "override" + index_2.ToString() + "_ramp_time_250ms", "0");
                }
                for (int index_2 = 1; index_2 <= 3; index_2++)
                {
                    InsertElement(xmlDocument, pid, "override" + index_2.ToString() + "_ramp_amount", "0");
                }
                InsertElement(xmlDocument, pid, "ramp_time_250ms", "0");
                InsertElement(xmlDocument, pid, "max_rate_of_change", "0");
                InsertElement(xmlDocument, pid, "setpoint", "0");
                InsertElement(xmlDocument, pid, "deadband", "0");
                InsertElement(xmlDocument, pid, "minimum_output", "0");
                InsertElement(xmlDocument, pid, "maximum_output", "0");
                InsertElement(xmlDocument, pid, "proportional", "0");
                InsertElement(xmlDocument, pid, "integral", "0");
                InsertElement(xmlDocument, pid, "derivative", "0");
            }

            XmlNode digitalOutputs = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/digital_outputs");
            for (int index = 1; index <= 2; index++)
            {
                InsertElement(xmlDocument, digitalOutputs, "digital_outputs_reserved_" + index.ToString(), "0");
            }
            // digital_outputs_delay is placed right after digital_outputs and holds 40 entries
            // with on and off delays of 0.
            XmlNode digitalOutputsDelay = dynamicCfg.InsertAfter(xmlDocument.CreateElement("digital_outputs_delay"), digitalOutputs);
            for (int index = 1; index <= 40; index++)
            {
                XmlNode digitalOutputsDelay_01 = digitalOutputsDelay.AppendChild(xmlDocument.CreateElement("digital_outputs_delay" + index.ToString()));
                InsertElement(xmlDocument, digitalOutputsDelay_01, "ton_delay", "0");
                InsertElement(xmlDocument, digitalOutputsDelay_01, "toff_delay", "0");
            }

            // The dynamic path is named sequence, while the static one was sequences; each must
            // match the element name in the input.
            node = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/sequence");
            for (int index = 1; index <= 4; index++)
            {
                InsertElement(xmlDocument, node, "sequence_reserved_" + index.ToString(), "0");
            }

            XmlNode faults_parent = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/faults");
            // Each C4 dynamic fault holds only its class as text. It is removed and rebuilt at the
            // end with the action saved from the static fault of the same number, plus the class.
            // Example: static fault5 with action 2 and dynamic fault5 with text 3 give a dynamic
            // fault5 with action 2 and class 3.
            for (int index = 1; index <= 128; index++)
            {
                XmlNode c4_fault = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/faults/fault" + index.ToString());
                int faultClass = Convert.ToInt32(c4_fault.InnerText);
                faults_parent.RemoveChild(c4_fault);
                XmlNode fault = faults_parent.AppendChild(xmlDocument.CreateElement("fault" + index.ToString()));
                InsertElement(xmlDocument, fault, "action", actionOfStatic128Faults[index].ToString());
                InsertElement(xmlDocument, fault, "class", faultClass.ToString());
            }
            // Looked up again by the same path, so it refers to the same element as before.
            faults_parent = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/faults");
            for (int index = 129; index <= 500; index++)        // faults 129 - 500
            {                                                  // these are not used in C4, create them in C5 as unused entries
                XmlNode fault = faults_parent.AppendChild(xmlDocument.CreateElement("fault" + index.ToString()));
                InsertElement(xmlDocument, fault, "action", "0");
                InsertElement(xmlDocument, fault, "class", "0");
            }

            node = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/setpoints");
            // setpoint129 to setpoint800 are appended with value 0.
            for (int index = 129; index <= 800; index++)
            {
                InsertElement(xmlDocument, node, "setpoint" + index.ToString(), "0");
            }
            node = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/setpoint_timers");
            // Setpoint timers 33 to 100 are appended with 0.
            for (int index = 33; index <= 100; index++)
            {
                InsertElement(xmlDocument, node, "setpoint_timer" + index.ToString(), "0");
            }

            analogOutputs = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/analog_outputs");
            // Outputs 7 to 16 are appended first so that outputs 7 and 8 exist as targets for the
            // shift below.
            for (int insertAfter_index = 7; insertAfter_index <= 16; insertAfter_index++)
            {
                XmlNode analogOutput = analogOutputs.AppendChild(xmlDocument.CreateElement("analog_output" + insertAfter_index.ToString()));
                InsertElement(xmlDocument, analogOutput, "raw_offset", "0");
                InsertElement(xmlDocument, analogOutput, "raw_span", "0");
            }
            // Outputs 3 to 6 move to 5 to 8. The copy starts at 6, so 5 and 6 are read before they
            // are overwritten, and 3 and 4 are then set to 0. This matches the bit shift applied
            // to the in-use byte in the static section.
            for (int index = 6; index >= 3; index--)
            {
                node = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/analog_outputs/analog_output" + index.ToString());  

                string offset = node["raw_offset"].InnerText;
                string span = node["raw_span"].InnerText;
                node = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/analog_outputs/analog_output" + (index + 2).ToString());  
                node["raw_offset"].InnerText = offset;
                node["raw_span"].InnerText = span;
            }
            for (int index = 3; index <= 4; index++)
            {
                node = xmlDocument.SelectSingleNode("/configuration/dynamic_configuration/analog_outputs/analog_output" + index.ToString());  
                node["raw_offset"].InnerText = "0";
                node["raw_span"].InnerText = "0";
            }

            // comm_ports is rebuilt from the port settings saved before misc was changed. C4 port1
            // of type 0 goes to C5 port1, and of type 1 to port3. C4 port2 goes to port2 when both
            // are type 0, to port3 when port1 is 0 and port2 is 1, to port1 when port1 is 1 and
            // port2 is 0, and to port4 when both are 1. Any other type leaves that port's values
            // at 0.
            node = dynamicCfg.AppendChild(xmlDocument.CreateElement("comm_ports"));
            string baudRateStr = "0";
            string baudRateStr1 = "0";
            string baudRateStr2 = "0";
            string modbusReplyStr = "0";
            string modbusReplyStr1 = "0";
            string modbusReplyStr2 = "0";
            string modbusReplyStr3 = "0";
            string baudRateStr3 = "0";
            // string.Equals compares the exact text, so a value such as 00 matches neither branch.
            if (string.Equals(rs232RS485_port1, "0"))
            {
                modbusReplyStr = modbus_reply_delay_port1;
                // A baud value of 0 or less is replaced by 2 before it is stored. int.Parse throws
                // on non-numeric text.
                if (int.Parse(baud_rate_port1) <= 0) baud_rate_port1 = "2";
                baudRateStr = baud_rate_port1;
                if (string.Equals(rs232RS485_port2, "0"))
                {
                    modbusReplyStr1 = modbus_reply_delay_port2;
                    if (int.Parse(baud_rate_port2) <= 0) baud_rate_port2 = "2";
                    baudRateStr1 = baud_rate_port2;
                }
                else if (string.Equals(rs232RS485_port2, "1"))
                {
                    modbusReplyStr2 = modbus_reply_delay_port2;
                    if (int.Parse(baud_rate_port2) <= 0) baud_rate_port2 = "2";
                    baudRateStr2 = baud_rate_port2;
                }
            }
            else if (string.Equals(rs232RS485_port1, "1"))
            {
                modbusReplyStr2 = modbus_reply_delay_port1;
                if (int.Parse(baud_rate_port1) <= 0) baud_rate_port1 = "2";
                baudRateStr2 = baud_rate_port1;
                if (string.Equals(rs232RS485_port2, "0"))
                {
                    modbusReplyStr = modbus_reply_delay_port2;
                    if (int.Parse(baud_rate_port2) <= 0) baud_rate_port2 = "2";
                    baudRateStr = baud_rate_port2;
                }
                else if (string.Equals(rs232RS485_port2, "1"))
                {
                    modbusReplyStr3 = modbus_reply_delay_port2;
                    if (int.Parse(baud_rate_port2) <= 0) baud_rate_port2 = "2";
                    baudRateStr3 = baud_rate_port2;
                }
            }
            // Only port1_address carries the C4 value; the other three addresses are fixed at 1.
            InsertElement(xmlDocument, node, "port3_address", "1");
            InsertElement(xmlDocument, node, "port4_address", "1");
            InsertElement(xmlDocument, node, "port1_address", p1Address);
            InsertElement(xmlDocument, node, "port2_address", "1");
            InsertElement(xmlDocument, node, "failsafe_biasing_port1", "0");
            InsertElement(xmlDocument, node, "termination_port1", "0");
            InsertElement(xmlDocument, node, "failsafe_biasing_port2", "0");
            InsertElement(xmlDocument, node, "termination_port2", "0");
            // Baud values outside 1 to 5 become 1, including the default 0 of a port that received
            // no C4 settings. Example: if C4 port2 was routed to port3, baudRateStr1 stays 0 and
            // port2 is written as 1.
            if (int.Parse(baudRateStr) <= 0 || int.Parse(baudRateStr) > 5) baudRateStr = "1";  
            InsertElement(xmlDocument, node, "modbus_reply_delay_port1", modbusReplyStr);
            InsertElement(xmlDocument, node, "baud_rate_port1", baudRateStr);
            InsertElement(xmlDocument, node, "modbus_reply_delay_port2", modbusReplyStr1);
            if (int.Parse(baudRateStr1) <= 0 || int.Parse(baudRateStr1) > 5) baudRateStr1 = "1";
            InsertElement(xmlDocument, node, "baud_rate_port2", baudRateStr1);
            InsertElement(xmlDocument, node, "modbus_reply_delay_port3", modbusReplyStr2);
            // Port3's baud rate is written as a fixed 5.
            InsertElement(xmlDocument, node, "baud_rate_port3", "5");
            InsertElement(xmlDocument, node, "modbus_reply_delay_port4", modbusReplyStr3);
            if (int.Parse(baudRateStr3) <= 0 || int.Parse(baudRateStr3) > 5) baudRateStr3 = "1";
            InsertElement(xmlDocument, node, "baud_rate_port4", baudRateStr3);

            // Future Dynamic A
            node = dynamicCfg.AppendChild(xmlDocument.CreateElement("future_dynamic_A"));

            // All ethernet fields are 0: four address parts, port, mode, four gateway parts, four
            // mask parts, Modbus address and type, and eight reserved entries.
            XmlNode ethernet = dynamicCfg.AppendChild(xmlDocument.CreateElement("ethernet"));
            for (int index = 1; index <= 4; index++)
            {
                InsertElement(xmlDocument, ethernet, "ip_address_part_" + index.ToString(), "0");
            }
            InsertElement(xmlDocument, ethernet, "ip_port", "0");
            InsertElement(xmlDocument, ethernet, "ip_mode", "0");
            for (int index = 1; index <= 4; index++)
            {
                InsertElement(xmlDocument, ethernet, "gateway_address_part_" + index.ToString(), "0");
            }
            for (int index = 1; index <= 4; index++)
            {
                InsertElement(xmlDocument, ethernet, "network_mask_address_part_" + index.ToString(), "0");
            }
            InsertElement(xmlDocument, ethernet, "modbus_address", "0");
            InsertElement(xmlDocument, ethernet, "modbus_type", "0");
            for (int index = 1; index <= 8; index++)
            {
                InsertElement(xmlDocument, ethernet, "ethernet_reserved_" + index.ToString(), "0");
            }

            // The dynamic rod load throws are six entries, each with sixteen fields plus four
            // reserved entries, all 0.
            rodLoadThrows = dynamicCfg.AppendChild(xmlDocument.CreateElement("rod_load_throws"));
            for (int index = 1; index <= 6; index++)
            {
                XmlNode rodLoadThrow = rodLoadThrows.AppendChild(xmlDocument.CreateElement("rod_load_throw" + index.ToString()));
                InsertElement(xmlDocument, rodLoadThrow, "throw_type", "0");
                InsertElement(xmlDocument, rodLoadThrow, "rod_size", "0");
                InsertElement(xmlDocument, rodLoadThrow, "cylinder_size", "0");
                InsertElement(xmlDocument, rodLoadThrow, "suction_prs_drop", "0");
                InsertElement(xmlDocument, rodLoadThrow, "discharge_prs_drop", "0");
                InsertElement(xmlDocument, rodLoadThrow, "hp_cylinder_size", "0");
                InsertElement(xmlDocument, rodLoadThrow, "hp_suction_prs_drop", "0");
                InsertElement(xmlDocument, rodLoadThrow, "hp_discharge_prs_drop", "0");

                InsertElement(xmlDocument, rodLoadThrow, "hi_compression_lo", "0");
                InsertElement(xmlDocument, rodLoadThrow, "hi_compression", "0");
                InsertElement(xmlDocument, rodLoadThrow, "hihi_compression_lo", "0");
                InsertElement(xmlDocument, rodLoadThrow, "hihi_compression", "0");
                InsertElement(xmlDocument, rodLoadThrow, "hi_tension_lo", "0");
                InsertElement(xmlDocument, rodLoadThrow, "hi_tension", "0");
                InsertElement(xmlDocument, rodLoadThrow, "hihi_tension_lo", "0");
                InsertElement(xmlDocument, rodLoadThrow, "hihi_tension", "0");

                for (int index_2 = 1; index_2 <= 4; index_2++)
                {
                    InsertElement(xmlDocument, rodLoadThrow, "throw_reserved_" + index_2.ToString(), "0");
                }
            }

            XmlNode j1939spn_dy = dynamicCfg.AppendChild(xmlDocument.CreateElement("j1939_spns"));
            // One hundred SPN entries, the same count as the static j1939_spns, each with a
            // transmit rate of 0 and four reserved entries.
            for (int index = 1; index <= 100; index++)
            {
                XmlNode j1939spn_dyxx = j1939spn_dy.AppendChild(xmlDocument.CreateElement("j1939_spns" + index.ToString()));
                InsertElement(xmlDocument, j1939spn_dyxx, "tsc1_transmit_rate", "0");
                for (int index_2 = 1; index_2 <= 4; index_2++)
                {
                    InsertElement(xmlDocument, j1939spn_dyxx, "j1939_reserved_" + index_2.ToString(), "0");
                }
            }

            // Both CAN ports get source address 249 and ECU address 0. Port 1 gets bit_rate 3 and
            // arbitrary_address_capable 0, and port 2 gets bit_rate 1 and
            // arbitrary_address_capable 1.
            for (int index = 1; index <= 2; index++)
            {
                node = dynamicCfg.AppendChild(xmlDocument.CreateElement("can_port_" + index.ToString()));
                InsertElement(xmlDocument, node, "source_address", "249");
                InsertElement(xmlDocument, node, "ecu_address", "0");
                if (index == 1)
                {
                    InsertElement(xmlDocument, node, "bit_rate", "3");
                    InsertElement(xmlDocument, node, "arbitrary_address_capable", "0");
                }
                else
                {
                    InsertElement(xmlDocument, node, "bit_rate", "1");
                    InsertElement(xmlDocument, node, "arbitrary_address_capable", "1");
                }
                InsertElement(xmlDocument, node, "termination", "0");
                for (int index_2 = 1; index_2 <= 4; index_2++)
                {
                    InsertElement(xmlDocument, node, "can_reserved_" + index_2.ToString(), "0");
                }
            }

            // The wifi section is filled with fixed literal address, port, mode, gateway and mask
            // values; none of them come from the C4 file.
            node = dynamicCfg.AppendChild(xmlDocument.CreateElement("wifi"));
            InsertElement(xmlDocument, node, "ip_address_part_1", "192");
            InsertElement(xmlDocument, node, "ip_address_part_2", "168");
            InsertElement(xmlDocument, node, "ip_address_part_3", "2");
            InsertElement(xmlDocument, node, "ip_address_part_4", "7");
            InsertElement(xmlDocument, node, "ip_port", "502");
            InsertElement(xmlDocument, node, "ip_mode", "4");
            InsertElement(xmlDocument, node, "gateway_address_part_1", "192");
            InsertElement(xmlDocument, node, "gateway_address_part_2", "168");
            InsertElement(xmlDocument, node, "gateway_address_part_3", "2");
            InsertElement(xmlDocument, node, "gateway_address_part_4", "1");
            InsertElement(xmlDocument, node, "network_mask_address_part_1", "255");
            InsertElement(xmlDocument, node, "network_mask_address_part_2", "255");
            InsertElement(xmlDocument, node, "network_mask_address_part_3", "0");
            InsertElement(xmlDocument, node, "network_mask_address_part_4", "0");
            for (int index = 1; index <= 10; index++)
            {
                InsertElement(xmlDocument, node, "ethernet_reserved_" + index.ToString(), "0");
            }

            // Empty future_dynamic_1 to 5 placeholders close dynamic_configuration.
            for (int index = 1; index <= 5; index++)
            {
                dynamicCfg.AppendChild(xmlDocument.CreateElement("future_dynamic_" + index.ToString()));
            }
            //*****************HMI Config*****************************
            XmlNode hmiConfig = xmlDocument.SelectSingleNode("/configuration/hmi_config");
            node = xmlDocument.SelectSingleNode("/configuration/hmi_config/digital_input_strings");
            // HMI labels for the new digital inputs (33 to 100) and outputs (17 to 40) start
            // empty.
            for (int index = 33; index <= 100; index++)
            {
                InsertElement(xmlDocument, node, "digital_input_" + index.ToString(), ""); 
            }
            node = xmlDocument.SelectSingleNode("/configuration/hmi_config/digital_output_strings");
            for (int index = 17; index <= 40; index++)
            {
                InsertElement(xmlDocument, node, "digital_output_" + index.ToString(), ""); 
            }

            node = xmlDocument.SelectSingleNode("/configuration/hmi_config/analog_input_strings");
            // ctlLoopNumber is post-incremented, so inputs 27 to 38 get the labels CTL_LOOP_5 to
            // CTL_LOOP_16.
            int ctlLoopNumber = 5;
            for (int index = 27; index <= 38; index++)
            {
                InsertElement(xmlDocument, node, "analog_input_" + index.ToString(), "CTL_LOOP_" + (ctlLoopNumber++).ToString());
            }
            for (int index = 39; index <= 150; index++)
            {
                InsertElement(xmlDocument, node, "analog_input_" + index.ToString(), "");
            }
            // Labels of inputs 21 to 26 move to 23 to 28, copied downward as in the other
            // sections. Inputs 27 and 28 therefore receive the labels of old inputs 25 and 26,
            // which replace the CTL_LOOP_5 and CTL_LOOP_6 written just above.
            position_c4 = 26;
            position_c5 = 28;
            for (int index = 21; index <= 26; index++)
            {
                XmlNode analogInput_label_c4 = node.SelectSingleNode("analog_input_" + position_c4.ToString());
                XmlNode analogInput_label_c5 = node.SelectSingleNode("analog_input_" + position_c5.ToString());
                analogInput_label_c5.InnerText = analogInput_label_c4.InnerText;
                position_c4--; position_c5--;
            }
            // Positions 21 and 22, left over by the shift, get fixed labels.
            analogInput_reserved = node.SelectSingleNode("analog_input_" + 21.ToString());
            analogInput_reserved.InnerText = "EXP_AI_9";
            analogInput_reserved = node.SelectSingleNode("analog_input_" + 22.ToString());
            analogInput_reserved.InnerText = "EXP_AI_10";

            node = xmlDocument.SelectSingleNode("/configuration/hmi_config/analog_input_units");
            // Units for inputs 27 to 150 start empty. The same downward copy then moves units 21
            // to 26 to 23 to 28 and empties units 21 and 22.
            for (int index = 27; index <= 150; index++)
            {
                InsertElement(xmlDocument, node, "analog_input_unit_" + index.ToString(), "");
            }
            position_c4 = 26;
            position_c5 = 28;
            for (int index = 21; index <= 26; index++)
            {
                XmlNode analogInput_unit_c4 = node.SelectSingleNode("analog_input_unit_" + position_c4.ToString());
                XmlNode analogInput_unit_c5 = node.SelectSingleNode("analog_input_unit_" + position_c5.ToString());
                analogInput_unit_c5.InnerText = analogInput_unit_c4.InnerText;
                position_c4--; position_c5--;
            }
            analogInput_reserved = node.SelectSingleNode("analog_input_unit_" + 21.ToString());
            analogInput_reserved.InnerText = "";
            analogInput_reserved = node.SelectSingleNode("analog_input_unit_" + 22.ToString());
            analogInput_reserved.InnerText = "";

            node = xmlDocument.SelectSingleNode("/configuration/hmi_config/analog_output_strings");
            // Labels for outputs 7 to 16 are appended empty so that 7 and 8 exist as targets for
            // the shift.
            for (int index = 7; index <= 16; index++)
            {
                InsertElement(xmlDocument, node, "analog_output_" + index.ToString(), "");
            }
            // Labels 3 to 6 move to 5 to 8 from the top down, as the raw values did; labels 3 and
            // 4 are then set to five spaces instead of empty text.
            for (int index = 6; index >= 3; index--)
            {
                node = xmlDocument.SelectSingleNode("/configuration/hmi_config/analog_output_strings/analog_output_" + index.ToString());  
                string label = node.InnerText;
                node = xmlDocument.SelectSingleNode("/configuration/hmi_config/analog_output_strings/analog_output_" + (index + 2).ToString());
                node.InnerText = label;
            }
            for (int index = 3; index <= 4; index++)
            {
                node = xmlDocument.SelectSingleNode("/configuration/hmi_config/analog_output_strings/analog_output_" + index.ToString());  
                node.InnerText = "     ";
            }

            node = xmlDocument.SelectSingleNode("/configuration/hmi_config/thermocouple_input_strings");
            // Empty labels for the appended thermocouples.
            for (int index = 27; index <= 100; index++)
            {
                InsertElement(xmlDocument, node, "thermocouple_input_" + index.ToString(), "");   //27~100
            }

            node = xmlDocument.SelectSingleNode("/configuration/hmi_config/setpoint_strings");
            for (int index = 129; index <= 800; index++)
            {
                InsertElement(xmlDocument, node, "setpoint_" + index.ToString(), "");   //129~800
            }

            node = xmlDocument.SelectSingleNode("/configuration/hmi_config/pid_strings");
            for (int index = 7; index <= 16; index++)
            {
                InsertElement(xmlDocument, node, "pid_" + index.ToString(), "");        //7~16
            }

            node = xmlDocument.SelectSingleNode("/configuration/hmi_config/maintenance_timer_strings");
            for (int index = 11; index <= 20; index++)          
            {
                InsertElement(xmlDocument, node, "maintenance_timer_" + index.ToString(), "");   //11~20
            }

            node = xmlDocument.SelectSingleNode("/configuration/hmi_config/control_output_strings");
            for (int index = 7; index <= 16; index++)           
            {
                InsertElement(xmlDocument, node, "control_output_" + index.ToString(), "");     //7~16
            }

            // Convert literal strings "CTL_7" to "CTL_9" ...
            for (int index = 1; index <= 10; index ++)
            {
                // Only labels still equal to the default CTL_n for index + 6 are renamed to index
                // + 8, so at index 10 CTL_16 becomes CTL_18. Custom labels are left as they are. A
                // missing type2 label element throws here.
                node = xmlDocument.SelectSingleNode("/configuration/hmi_config/control_output_strings_type2/control_output_type2_" + index.ToString());
                if(string.Equals(node.InnerText, "CTL_" + (index + 6).ToString())) node.InnerText = "CTL_" + (index + 8).ToString();
            }

            node = xmlDocument.SelectSingleNode("/configuration/hmi_config/state_strings");
            // New states 24 to 40 and faults 129 to 500 get empty labels.
            for (int index = 24; index <= 40; index++)
            {
                InsertElement(xmlDocument, node, "state_" + index.ToString(), "");
            }

            node = xmlDocument.SelectSingleNode("/configuration/hmi_config/fault_strings");
            for (int index = 129; index <= 500; index++)        //129~500
            {
                InsertElement(xmlDocument, node, "fault_" + index.ToString(), "");
            }

            XmlNode cusScreens = xmlDocument.SelectSingleNode("/configuration/hmi_config/customer_screens");
            // Each of the nine customer screens must exist with a type_screen child and fields
            // field_1 to field_20, or the lookups throw.
            for (int customer_index = 1; customer_index <= 9; customer_index++)
            {
                XmlNode customer_screen = cusScreens.SelectSingleNode("customer_screen_" + customer_index.ToString());
                string type_screen = customer_screen["type_screen"].InnerText;
                if (type_screen == "1" || type_screen == "2")
                {
                    // Only screen types 1 and 2 have their fields remapped. Fields 21 to 26
                    // become 23 to 28, matching the input shift. The analog remap is the same as
                    // for setpoint bases: 27 becomes 151, 53 becomes 245, 57 becomes 249. Each
                    // check reads the original value, so a field is changed at most once.
                    for (int field_index = 1; field_index <= 20; field_index++)
                    {
                        node = customer_screen.SelectSingleNode("fields/field_" + field_index.ToString());  
                        // Convert.ToInt32 throws if a field holds non-numeric text.
                        int tempField = Convert.ToInt32(node.InnerText);
                        if (tempField >= 21 && tempField <= 26)
                        {
                            node.InnerText = (tempField + 2).ToString();
                        }
                        if (tempField > 26 && tempField < 52)
                        {
                            node.InnerText = (tempField - 26 + 150).ToString();
                        }
                        if (tempField > 52 && tempField < 56)
                        {
                            node.InnerText = (tempField - 52 + 244).ToString();
                        }
                        if (tempField > 56)
                        {
                            node.InnerText = (tempField - 56 + 248).ToString();
                        }
                    }
                }
            }

            // The new HMI sections are appended at the end of hmi_config: first the event lock
            // flag, then the per-fault event messages.
            XmlNode eventMessagesLockedBit = hmiConfig.AppendChild(xmlDocument.CreateElement("event_messages_locked_bit"));
            InsertElement(xmlDocument, eventMessagesLockedBit, "LockedEventStrings", "0");

            XmlNode event_messages = hmiConfig.AppendChild(xmlDocument.CreateElement("event_messages"));
            // Five hundred fault entries, one for each C5 fault, each with a troubleshooting bit
            // and five message numbers set to 0.
            for (int index = 1; index <= 500; index++)
            {
                XmlNode fault = event_messages.AppendChild(xmlDocument.CreateElement("fault" + index.ToString()));
                InsertElement(xmlDocument, fault, "troubleshooting_bit", "0");
                for (int index_2 = 1; index_2 <= 5; index_2++)
                {
                    InsertElement(xmlDocument, fault, "message_" + index_2.ToString(), "0");
                }
            }

            XmlNode eventMessageStrings = hmiConfig.AppendChild(xmlDocument.CreateElement("event_message_strings"));  
            // Two hundred fifty-four event message strings, each the literal text 0 followed by
            // trailing spaces.
            for (int index = 1; index <= 254; index++)
            {
                InsertElement(xmlDocument, eventMessageStrings, "eventmessage_" + index.ToString(), "0                                       ");
            }

            // Twenty-two empty placeholders close hmi_config. The document is then returned
            // without being validated again.
            for (int index = 1; index <= 22; index++)
            {
                hmiConfig.AppendChild(xmlDocument.CreateElement("future_hmiconfig_" + index.ToString()));
            }

            // Returns the same document object that was loaded from the file, edited in place; the
            // file on disk is not written.
            return xmlDocument;
        }

        //Insert a new element into the end of the designated node's children
        private static void InsertElement(XmlDocument doc, XmlNode node, string name, string innerText)
        {
            // Always appends as the last child, so repeated calls keep their call order. The node
            // passed in must belong to doc.
            XmlElement newChild = doc.CreateElement(name);
            newChild.InnerText = innerText;
            node.AppendChild(newChild);
        }

        //Insert a new element into the specified location
        private static void InsertElementAfter(XmlDocument doc, XmlNode parentNode, string location, string name, string innerText)
        {
            // location is an absolute XPath searched over the whole document. The node it finds
            // must be a child of parentNode, because InsertAfter needs its reference node among
            // that parent's children.
            XmlNode node = doc.SelectSingleNode(location);
            XmlElement newChild = doc.CreateElement(name);
            newChild.InnerText = innerText;
            parentNode.InsertAfter(newChild, node);
        }

        //Replace a node with a new element. The old node is destroyed.
        private static void ReplaceElement(XmlDocument doc, XmlNode parentNode, string oldName, string name, string innerText)
        {
            // oldName is an absolute XPath, not an element name, and the node it finds must be a
            // child of parentNode. The new element takes the old node's place in the child order.
            XmlNode node = doc.SelectSingleNode(oldName);
            XmlElement newChild = doc.CreateElement(name);
            newChild.InnerText = innerText;
            parentNode.ReplaceChild(newChild, node);
        }

        private static void XSDValidationCallback(object sender, ValidationEventArgs args)
        {
            // Warnings throw, which stops both schema loading and document validation. Errors are
            // only written to the console with no line break, and processing goes on.
            if (args.Severity == XmlSeverityType.Warning)
                throw new System.Exception("WARNING: " + args.Message);
            if (args.Severity == XmlSeverityType.Error)
                System.Console.Write("ERROR: " + args.Message);
        }
    }
}
