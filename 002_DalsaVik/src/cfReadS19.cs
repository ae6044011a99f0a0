/*
 * Decodes a device configuration image into cfXMLData field by field, from S-record text files or
 * from raw binary files. An embedded XML template and its XSD are written to disk and walked with
 * a validating XmlReader. Each typed element's schema type fixes how many bytes the next field
 * takes, and the decoded value, type and byte count go to Data.set_all_elements; container
 * elements are recorded as Root Element. A sizing pass, get_dynamic_static_sizes, must run before
 * a read: it fills the static size fields, which the read counts down to move from the main image
 * to the EEPROM image and then to the HMI region.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;

namespace DalsaVik
{
    /// <summary>
    /// Holds no instance state. Every size, version and directory it uses is static, so the sizing
    /// and reading passes share results through these fields, and a second instance sees the same
    /// values.
    /// </summary>
    public class cfReadS19
    {
        public const int s32_V1_cfg_size_location = 22;
        public const int s32_V2_cfg_size_location = 28;
        /// <summary>
        /// Prefix for every temporary file name. It is joined to names by plain concatenation, so
        /// it must already end with a path separator.
        /// </summary>
        public static string sz_application_directory;
        /// <summary>
        /// Directory that config.bin is opened from in both binary passes. It is joined by
        /// concatenation, like sz_application_directory.
        /// </summary>
        public static string sz_bin_directory;
        public static string sz_xml_directory;
        /// <summary>
        /// Set by the binary sizing pass from xml_version_number. read_bin_files_with_hmi uses it
        /// to choose the template, with separate cases for above 4, exactly 4 and anything lower.
        /// </summary>
        public static int s16_xml_version;
        /// <summary>
        /// Both configuration version fields are set by the binary sizing pass, which takes a
        /// stored 42 or 32 as 0. A 5.0 pair selects the 1039v5p0 template when the XML version is
        /// above 4.
        /// </summary>
        public static int s16_config_version_major;
        public static int s16_config_version_minor;
        /// <summary>
        /// Byte counts of the static and dynamic regions. The sizing passes set them and the
        /// reading passes decrement them as fields are consumed, so after a read they hold
        /// leftovers and the sizing pass must run again before the next read.
        /// </summary>
        public static int s16_size_static;
        public static int s16_size_dynamic;
        /// <summary>
        /// Set only by the binary sizing pass from size_of_ctl. It is used as the absolute offset
        /// in config.bin where reading resumes for the HMI region.
        /// </summary>
        public static int s16_size_ctrl;
        public static int s32_file_crc;

        /// <summary>
        /// Bytes of header that the size passes add to size_of_static: 45 for the layouts with HMI
        /// (board revision 3 and the C5 family) and 10 for the others.
        /// </summary>
        internal const int s32_header_size_hmi = 45;
        internal const int s32_header_size_no_hmi = 10;
        

        //Read's in the configuration
        public byte read_s19_files(cfXMLData Data)
        {
            // 0 means success and 1 means failure. A hardware revision that matches neither branch
            // leaves Data untouched and still returns 0.
            byte returnvalue = 0;

            // The three older revisions use the two-file 1039 layout, and REV_C_PLUS_TYPE uses the
            // 1039v2 layout with a third HMI file. Only the no-HMI path runs the sizing pass
            // itself. The HMI path uses s16_size_static, s16_size_dynamic and 1039v2.xsd as an
            // earlier get_dynamic_static_sizes call for that revision left them.
            if ((frmGetConnection.s32_hardware_rev == (int)hardware_rev_type.REV_A_B_TYPE_V190_OR_LESS) || (frmGetConnection.s32_hardware_rev == (int)hardware_rev_type.REV_A_B_TYPE_V200_PLUS) || (frmGetConnection.s32_hardware_rev == (int)hardware_rev_type.REV_C_OLD_CONFIGURATION))
            {
                Data.reset_xml_data();

                returnvalue = read_s19_files_no_hmi(Data, frmGetConnection.s32_hardware_rev);
            }
            else if (frmGetConnection.s32_hardware_rev == (int)hardware_rev_type.REV_C_PLUS_TYPE)
            {
                Data.reset_xml_data();

                returnvalue = read_s19_files_with_hmi(Data, frmGetConnection.s32_hardware_rev);
            }

            return returnvalue;
        }

        /// <summary>
        /// Reads the no-HMI layout against the 1039 template: upload.s19 supplies the static region
        /// and ee_upload.s19 the dynamic region. The static byte count from the sizing pass decides
        /// where the switch between the two files happens.
        /// </summary>
        public byte read_s19_files_no_hmi(cfXMLData Data, int s32_hardware_rev)
        {
            // This first pass reads the header to find the static and dynamic region sizes used
            // for the split below. Its bool result is true for success, so only a failed size
            // pass sets returnvalue to 1, the code that the parse failure below also gives.
            byte returnvalue = System.Convert.ToByte(!get_dynamic_static_sizes(s32_hardware_rev));
            // The sizing pass runs outside this try, so an exception while it opens upload.s19 or
            // writes the template files passes to the caller instead of being reported here.
            try
            {
                // Both S-record files are opened up front and held for the whole walk. If either
                // is missing, the open throws, and the outer handler reports Data load failed and
                // returns 1.
                using (StreamReader sr = new StreamReader(sz_application_directory + "upload.s19"))
                {
                    using (StreamReader eesr = new StreamReader(sz_application_directory + "ee_upload.s19"))
                    {
                        string sz_dev_num = "";
                        XmlReaderSettings settings = new XmlReaderSettings();
                        // The schema and template are written out from embedded resources on every
                        // call, overwriting earlier copies, because the schema set and
                        // XmlReader.Create load them by path.
                        StreamWriter sw_xsd = new StreamWriter(sz_application_directory + "1039.xsd");
                        sw_xsd.Write(Properties.Resources._1039_xsd);
                        sw_xsd.Close();
                        StreamWriter sw = new StreamWriter(sz_application_directory + "1039.xml");
                        sw.Write(Properties.Resources._1039_xml);
                        sw.Close();
                        settings.Schemas.Add(null, sz_application_directory + "1039.xsd");
                        sz_dev_num = sz_application_directory + "1039";


                        settings.ValidationType = ValidationType.Schema;
                        // With ValidationType.Schema the reader attaches SchemaInfo to each node.
                        // That type information, not the template's text, sets each field's width.
                        XmlReader reader = XmlReader.Create(sz_dev_num + ".xml", settings);
                        // schemaType keeps the last element type that had a datatype. Only the
                        // String branch reads it, to find the length facets.
                        XmlSchemaType schemaType = reader.SchemaInfo.SchemaType;

                        string szNodeName, szType, szData;
                        // strData buffers hex characters from data records that no field has used
                        // yet. Whole record payloads are appended and fields are cut from the
                        // front, so a field can start in one record and end in the next.
                        string strData = "";
                        string s_newLine;
                        // s32_dataLength counts hex characters, two per byte. It is not reset per
                        // element, so an element whose type matches none of the branches below
                        // reuses the previous element's width.
                        int s32_dataLength = 0;
                        int s32_retData;
                        // The walk starts in the static region, and the switch to the dynamic file
                        // is one-way.
                        int s32_dynamic_static = (int)READ_S19_DATA_TYPE.S19_DATA_STATIC;
                        // Once an S8 or S9 record has been met, this flag keeps filler going into
                        // the buffer so the remaining template elements still find data.
                        bool b_error_occurred = false;
                        // Scratch buffer for CopyTo; only the first two or four slots are used.
                        char[] chars = new char[5];
                        try
                        {
                            // The template alone drives the walk, and the S-record files are read
                            // only as far as its fields need.
                            while (!reader.EOF)
                            {
                                // IsStartElement moves past whitespace and similar nodes. A start
                                // tag gives true; an end tag or end of file gives false and falls
                                // to the else branch.
                                if (reader.IsStartElement())
                                {
                                    szNodeName = reader.Name;
                                    szType = "";

                                    // A container element has a complex type whose Datatype is
                                    // null, so szType stays empty. If SchemaType itself is null,
                                    // this line throws, and the catch reports a schema and XML
                                    // mismatch.
                                    if (reader.SchemaInfo.SchemaType.Datatype != null)
                                    {
                                        schemaType = reader.SchemaInfo.SchemaType;
                                        // ValueType.ToString yields CLR names such as System.Byte
                                        // or System.Int16, and the comparisons below match those
                                        // exact names.
                                        szType = reader.SchemaInfo.SchemaType.Datatype.ValueType.ToString();
                                    }


                                    if (szType != null && szType != "")
                                    {
                                        // ReadElementString consumes the element's text and moves
                                        // past its end tag. The template's value is only skipped,
                                        // since szData is replaced by the decoded image data
                                        // below.
                                        szData = reader.ReadElementString();

                                        // Widths are in hex characters: one byte is 2, a 16-bit
                                        // value is 4 and a 32-bit value is 8.
                                        if (szType == "System.Byte" || szType == "System.SByte")
                                        {
                                            s32_dataLength = 2;
                                        }
                                        else if (szType == "System.UInt16" || szType == "System.Int16")
                                        {
                                            s32_dataLength = 4;
                                        }
                                        else if (szType == "System.UInt32" || szType == "System.Int32")
                                        {
                                            s32_dataLength = 8;
                                        }
                                        else if (szType == "System.String")
                                        {
                                            // A string's width comes from a length or maxLength
                                            // facet on its simple type, doubled to count hex
                                            // characters. When both facets are present, the one
                                            // listed later wins. For example, maxLength 16 gives
                                            // 32 hex characters.
                                            if (schemaType is XmlSchemaSimpleType)
                                            {
                                                XmlSchemaSimpleType simpleType = schemaType as XmlSchemaSimpleType;
                                                XmlSchemaSimpleTypeContent content = simpleType.Content;
                                                if (content is XmlSchemaSimpleTypeRestriction)
                                                {
                                                    XmlSchemaSimpleTypeRestriction restriction = content as XmlSchemaSimpleTypeRestriction;
                                                    foreach (XmlSchemaObject item in restriction.Facets)
                                                    {
                                                        XmlSchemaFacet facet = item as XmlSchemaFacet;
                                                        if (facet is XmlSchemaLengthFacet)
                                                        {
                                                            s32_dataLength = (System.Convert.ToInt16(facet.Value))*2;
                                                        }
                                                        if (facet is XmlSchemaMaxLengthFacet)
                                                        {
                                                            s32_dataLength = (System.Convert.ToInt16(facet.Value))*2;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Read s19 file data
                                        if ((s32_dataLength <= strData.Length && szType != "System.String") || (szType == "System.String" && s32_dataLength < strData.Length))
                                        {
                                            // Reached when the buffer already holds the field: a
                                            // number needs no more than what is buffered, while a
                                            // string needs strictly more than its width. No record
                                            // is read then, but once an end record has been seen,
                                            // filler is still appended here. Otherwise exactly one
                                            // record line is appended per element.
                                            if (b_error_occurred)
                                            {
                                                s_newLine = "35353535";
                                                strData += s_newLine;
                                            }
                                        }
                                        else
                                        {
                                            // The region picks the file: upload.s19 while static,
                                            // ee_upload.s19 after the switch. Lines without an S,
                                            // and S0 header records, are skipped.
                                            if (s32_dynamic_static == (int)READ_S19_DATA_TYPE.S19_DATA_STATIC)
                                            {
                                                s_newLine = sr.ReadLine();
                                                while (!s_newLine.Contains("S") || s_newLine.Contains("S0"))
                                                {
                                                    s_newLine = sr.ReadLine();
                                                }
                                            }
                                            else
                                            {
                                                s_newLine = eesr.ReadLine();
                                                while (!s_newLine.Contains("S") || s_newLine.Contains("S0"))
                                                {
                                                    s_newLine = eesr.ReadLine();
                                                }
                                            }
                                            // An S8 or S9 termination record means the image ran
                                            // out before the schema did. A fixed filler is
                                            // substituted so that the remaining fields still
                                            // decode, and b_error_occurred keeps feeding the filler
                                            // on later passes.
                                            if ((s_newLine.Contains("S8")) || (s_newLine.Contains("S9")))
                                            {
                                                MessageBox.Show("S19 record too small.\r\nPossible bad internal configuration.\r\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                b_error_occurred = true;
                                                s_newLine = "35353535";
                                            }
                                            // An S2 record starts with S2, a two-digit count and a
                                            // six-digit address, 10 characters in all; an S1
                                            // record has a four-digit address, so 8 characters.
                                            // The last two characters are the checksum, so only
                                            // the data digits remain. For example, S1 08 1000
                                            // 0102030405 cc leaves 0102030405. The filler line
                                            // matches neither prefix and is appended unchanged.
                                            if (s_newLine.Remove(2) == "S2")
                                            {
                                                s_newLine = s_newLine.Remove(0, 10);
                                                s_newLine = s_newLine.Remove(s_newLine.Length - 2, 2);
                                            }
                                            else if (s_newLine.Remove(2) == "S1")
                                            {
                                                s_newLine = s_newLine.Remove(0, 8);
                                                s_newLine = s_newLine.Remove(s_newLine.Length - 2, 2);
                                            }
                                            strData += s_newLine;
                                        }
                                        // s32_dataLength counts hex characters, which is two per
                                        // byte. Case 2 is one byte, case 4 is two bytes, case 8 a
                                        // 32-bit integer, and string lengths fall to the default
                                        // branch.
                                        switch (s32_dataLength)
                                        {
                                            // One byte is read from two hex characters. For SByte,
                                            // a value above 127 is shown as its negative: F0 is
                                            // 240, and 256 - 240 gives -16.
                                            case 2:
                                                strData.CopyTo(0, chars, 0, 2);
                                                strData = strData.Remove(0, 2);
                                                s32_retData = (int)getHexByteData(chars, 0);
                                                szData = s32_retData.ToString("D");
                                                if ((szType == "System.SByte") && (s32_retData > 127))
                                                {
                                                    s32_retData = 256 - s32_retData;
                                                    szData = "-" + s32_retData.ToString("D");
                                                }
                                                break;
                                            // Two bytes are read, first byte high: 1234 gives 0x12
                                            // << 8 + 0x34 = 4660. For Int16, FFFE is 65534, and
                                            // 65536 - 65534 gives -2.
                                            case 4:
                                                strData.CopyTo(0, chars, 0, 4);
                                                strData = strData.Remove(0, 4);
                                                s32_retData = (int)getHexByteData(chars, 0);
                                                s32_retData = (s32_retData << 8) + (int)getHexByteData(chars, 2);
                                                szData = s32_retData.ToString("D");
                                                if ((szType == "System.Int16") && (s32_retData > 32767))
                                                {
                                                    s32_retData = 65536 - s32_retData;
                                                    szData = "-" + s32_retData.ToString("D");
                                                }
                                                break;
                                            // The when guard sends a string whose facet gives
                                            // exactly four characters, which is also 8 hex
                                            // characters, to the text branch. Integers go to
                                            // get_hex_32_bit_data, which reads all eight digits
                                            // big-endian.
                                            case 8 when szType != "System.String":
                                                szData = get_hex_32_bit_data(strData.Remove(8), szType);
                                                strData = strData.Remove(0, 8);
                                                break;
                                            default:
                                                StringBuilder sb = new StringBuilder();
                                                // The default branch treats the field as text. It
                                                // takes s32_dataLength hex characters and turns each
                                                // pair into one character.
                                                szData = strData.Remove(s32_dataLength);
                                                strData = strData.Remove(0, s32_dataLength);

                                                // Every pair but the last becomes one character,
                                                // with 00, 0A and 0D turned into spaces. The last
                                                // pair is handled after the loop, where only 00 is
                                                // replaced. For example, 41420A00 gives A, B, then a
                                                // space for 0A and a space for the final 00. Each
                                                // value is cast to char directly, so a byte above 7F
                                                // becomes the Unicode character with the same
                                                // number.
                                                while (szData.Length > 2)
                                                {
                                                    String conversion_byte = szData.Remove(2);
                                                    szData = szData.Remove(0, 2);


                                                    if ((conversion_byte == "00") || (conversion_byte == "0A") || (conversion_byte == "0D"))
                                                    {
                                                        conversion_byte = "20";  //Space
                                                    }
                                                    int i = Convert.ToInt32(conversion_byte, 16);
                                                    sb.Append((char)i);
                                                }

                                                if (szData == "00")
                                                {
                                                    szData = "20";
                                                }

                                                int j = Convert.ToInt32(szData, 16);
                                                sb.Append((char)j);
                                                szData = sb.ToString();
                                                break;
                                        }

                                        // The size passed is in bytes, half the hex width.
                                        // Containers and end tags are passed with size 0.
                                        Data.set_all_elements(szNodeName, szData, szType, s32_dataLength / 2);
                                        if (s32_dynamic_static == (int)READ_S19_DATA_TYPE.S19_DATA_STATIC)
                                        {
                                            // Counts down the static region one field at a time,
                                            // in bytes. Once the field just read uses up the
                                            // remainder, the reader switches to ee_upload.s19 and
                                            // discards any buffered data from the first file.
                                            if (s16_size_static > s32_dataLength / 2)
                                            {
                                                s16_size_static -= s32_dataLength / 2;
                                            }
                                            else
                                            {
                                                // Zeroing the width keeps the dynamic check below
                                                // from charging the field that ended the static
                                                // region to the dynamic count. Example: with 12
                                                // bytes left and three 4-byte fields, 12 becomes 8,
                                                // then 4, and the third field, still read from
                                                // upload.s19, triggers the switch. The cleared
                                                // buffer makes the next field start on a fresh
                                                // record from ee_upload.s19.
                                                s32_dataLength = 0;
                                                s32_dynamic_static = (int)READ_S19_DATA_TYPE.S19_DATA_DYNAMIC;
                                                strData = "";
                                            }
                                        }

                                        if (s32_dynamic_static == (int)READ_S19_DATA_TYPE.S19_DATA_DYNAMIC)
                                        {
                                            // The dynamic count is only decremented here. Nothing
                                            // follows the dynamic region in this layout, so no
                                            // further switch is made.
                                            if (s16_size_dynamic >= s32_dataLength)
                                            {
                                                s16_size_dynamic -= s32_dataLength / 2;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A container is recorded by name with the text Root
                                        // Element, a null type and size 0, and then
                                        // ReadStartElement steps inside so the walk continues with
                                        // its children.
                                        Data.set_all_elements(szNodeName, "Root Element", null, 0);
                                        reader.ReadStartElement();
                                    }
                                }
                                else
                                {
                                    // An end tag is recorded the same way as an opening tag, and
                                    // ReadEndElement moves past it, so Data receives both the
                                    // start and the end of every container.
                                    if (reader.EOF)
                                    {
                                        break;
                                    }
                                    Data.set_all_elements(reader.Name, "Root Element", null, 0);

                                    reader.ReadEndElement();
                                }
                            }
                        }
                        catch
                        {
                            // A missing SchemaType or datatype (a container) at the failure point
                            // is reported as a schema/XML mismatch. Otherwise the failure is
                            // reported as the element's value being out of range for its type.
                            if ((reader.SchemaInfo.SchemaType == null) || (reader.SchemaInfo.SchemaType.Datatype == null))
                            {
                                szNodeName = reader.Name;
                                MessageBox.Show("Schema and XML mismatch at Element: <" + szNodeName + ">.\r\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                szNodeName = reader.Name;
                                szType = reader.SchemaInfo.SchemaType.Datatype.ValueType.ToString();
                                MessageBox.Show("Element: <" + szNodeName + "> is out of\r\nrange for type: " + szType + "\r\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            // Deletion is attempted here while both S-record readers are still
                            // open, and again after the using blocks end. Delete failures are
                            // ignored in both places.
                            reader.Close();
                            if (frmGetConnection.b_save_temp_files == false)
                            {
                                try
                                {
                                    System.IO.File.Delete(sz_application_directory + "upload.s19");
                                    System.IO.File.Delete(sz_application_directory + "ee_upload.s19");
                                }
                                catch { }
                            }
                            // 1 signals that parsing failed, as it does for I/O failures caught
                            // by the outer handler.
                            returnvalue = 1;
                        }

                        reader.Close();
                    }
                }
            }
            catch
            {
                // Reached by exceptions outside the template walk, such as a missing S-record file
                // or a failure writing the resource files.
                MessageBox.Show("Data load failed.\r\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                returnvalue = 1;
            }
            // Runs on success and failure alike, so unless b_save_temp_files is set, a failed load
            // cannot be retried from the same files.
            if (frmGetConnection.b_save_temp_files == false)
            {
                try
                {
                    System.IO.File.Delete(sz_application_directory + "upload.s19");
                    System.IO.File.Delete(sz_application_directory + "ee_upload.s19");
                }
                catch { }
            }

            return returnvalue;
        }


        /// <summary>
        /// Sizing pass for the S-record layouts. It walks the template for the given revision
        /// against upload.s19 only, just far enough to decode size_of_static and size_of_dynamic,
        /// and stores both in the static fields. It returns false if the walk throws; the file
        /// writes and the opening of upload.s19 lie outside the try, so their exceptions reach the
        /// caller.
        /// </summary>
        public bool get_dynamic_static_sizes(int s32_hardware_rev)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            string sz_dev_num = "";
            bool returnvalue = true;
            // Both sizes start at 0 so that the early stop below waits for fresh values from this
            // image.
            s16_size_static = 0;
            s16_size_dynamic = 0;
            // REV_C_PLUS_TYPE uses the 1039v2 files, which read_s19_files_with_hmi later loads
            // without writing them. Other revisions use the 1039 files.
            if (s32_hardware_rev == (int)hardware_rev_type.REV_C_PLUS_TYPE)
            {
                StreamWriter sw_xsd2 = new StreamWriter(sz_application_directory + "1039v2.xsd");
                sw_xsd2.Write(Properties.Resources._1039v2_xsd);
                sw_xsd2.Close();
                StreamWriter sw2 = new StreamWriter(sz_application_directory + "1039v2.xml");
                sw2.Write(Properties.Resources._1039v2_xml);
                sw2.Close();
                settings.Schemas.Add(null, sz_application_directory + "1039v2.xsd");
                sz_dev_num = sz_application_directory + "1039v2";
            }
            else
            {
                StreamWriter sw_xsd = new StreamWriter(sz_application_directory + "1039.xsd");
                sw_xsd.Write(Properties.Resources._1039_xsd);
                sw_xsd.Close();
                StreamWriter sw = new StreamWriter(sz_application_directory + "1039.xml");
                sw.Write(Properties.Resources._1039_xml);
                sw.Close();
                settings.Schemas.Add(null, sz_application_directory + "1039.xsd");
                sz_dev_num = sz_application_directory + "1039";
            }

            using (StreamReader sr = new StreamReader(sz_application_directory + "upload.s19"))
            {
                settings.ValidationType = ValidationType.Schema;
                XmlReader reader = XmlReader.Create(sz_dev_num + ".xml", settings);
                XmlSchemaType schemaType = reader.SchemaInfo.SchemaType;
                
                string szNodeName, szType, szData;
                // Buffering works as in the reading passes: record payloads are appended as hex
                // text and fields are cut from the front.
                string strData = "";
                string s_newLine;
                int s32_dataLength = 0;
                int s32_retData;
                int s32_dynamic_static = (int)READ_S19_DATA_TYPE.S19_DATA_STATIC;
                bool b_error_occurred = false;
                char[] chars = new char[5];
                try
                {
                    while (!reader.EOF)
                    {
                        if (reader.IsStartElement())
                        {
                            szNodeName = reader.Name;
                            szType = "";

                            if (reader.SchemaInfo.SchemaType.Datatype != null)
                            {
                                schemaType = reader.SchemaInfo.SchemaType;
                                szType = reader.SchemaInfo.SchemaType.Datatype.ValueType.ToString();
                            }

                            if (szType != null && szType != "")
                            {
                                szData = reader.ReadElementString();

                                if (szType == "System.Byte" || szType == "System.SByte")
                                {
                                    s32_dataLength = 2;
                                }
                                else if (szType == "System.UInt16" || szType == "System.Int16")
                                {
                                    s32_dataLength = 4;
                                }
                                else if (szType == "System.UInt32" || szType == "System.Int32")
                                {
                                    s32_dataLength = 8;
                                }
                                else if (szType == "System.String")
                                {
                                    if (schemaType is XmlSchemaSimpleType)
                                    {
                                        XmlSchemaSimpleType simpleType = schemaType as XmlSchemaSimpleType;
                                        XmlSchemaSimpleTypeContent content = simpleType.Content;
                                        if (content is XmlSchemaSimpleTypeRestriction)
                                        {
                                            XmlSchemaSimpleTypeRestriction restriction = content as XmlSchemaSimpleTypeRestriction;
                                            foreach (XmlSchemaObject item in restriction.Facets)
                                            {
                                                XmlSchemaFacet facet = item as XmlSchemaFacet;
                                                if (facet is XmlSchemaLengthFacet)
                                                {
                                                    s32_dataLength = (System.Convert.ToInt16(facet.Value)) * 2;
                                                }
                                                if (facet is XmlSchemaMaxLengthFacet)
                                                {
                                                    s32_dataLength = (System.Convert.ToInt16(facet.Value)) * 2;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Read s19 file data
                                if ((s32_dataLength <= strData.Length && szType != "System.String") || (szType == "System.String" && s32_dataLength < strData.Length))
                                {
                                    // Reached when the buffer already holds the field, by the same
                                    // test as the reading passes. After an end record, filler is
                                    // still appended here.
                                    if (b_error_occurred)
                                    {
                                        s_newLine = "35353535";
                                        strData += s_newLine;
                                    }
                                }
                                else
                                {
                                    // Lines are read until one contains an S. If that line is the
                                    // S0 header, exactly one more line is read; this pass never
                                    // leaves the static region, so that check always holds.
                                    s_newLine = sr.ReadLine();
                                    while (!s_newLine.Contains("S"))
                                    {
                                        s_newLine = sr.ReadLine();
                                    }
                                    if (s_newLine.Contains("S0"))
                                    {
                                        if (s32_dynamic_static == (int)READ_S19_DATA_TYPE.S19_DATA_STATIC)
                                        {
                                            s_newLine = sr.ReadLine();
                                        }
                                    }
                                    // An end record met before both sizes are found shows a
                                    // message and switches to filler, as in the reading passes.
                                    if ((s_newLine.Contains("S8")) || (s_newLine.Contains("S9")))
                                    {
                                        MessageBox.Show("Size of configuration elements not set.\r\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        b_error_occurred = true;
                                        s_newLine = "35353535";
                                    }
                                    if (s_newLine.Remove(2) == "S2")
                                    {
                                        s_newLine = s_newLine.Remove(0, 10);
                                        s_newLine = s_newLine.Remove(s_newLine.Length - 2, 2);
                                    }
                                    else if (s_newLine.Remove(2) == "S1")
                                    {
                                        s_newLine = s_newLine.Remove(0, 8);
                                        s_newLine = s_newLine.Remove(s_newLine.Length - 2, 2);
                                    }
                                    strData += s_newLine;
                                }
                                // One- and two-byte fields decode as in the reading passes. 32-bit
                                // values and strings fall to default and keep their raw hex
                                // digits, since only the two size fields are used here.
                                switch (s32_dataLength)
                                {
                                    case 2:
                                        strData.CopyTo(0, chars, 0, 2);
                                        strData = strData.Remove(0, 2);
                                        s32_retData = (int)getHexByteData(chars, 0);
                                        szData = s32_retData.ToString("D");
                                        if ((szType == "System.SByte") && (s32_retData > 127))
                                        {
                                            s32_retData = 256 - s32_retData;
                                            szData = "-" + s32_retData.ToString("D");
                                        }
                                        break;
                                    case 4:
                                        strData.CopyTo(0, chars, 0, 4);
                                        strData = strData.Remove(0, 4);
                                        s32_retData = (int)getHexByteData(chars, 0);
                                        s32_retData = (s32_retData << 8) + (int)getHexByteData(chars, 2);
                                        szData = s32_retData.ToString("D");
                                        if ((szType == "System.Int16") && (s32_retData > 32767))
                                        {
                                            s32_retData = 65536 - s32_retData;
                                            szData = "-" + s32_retData.ToString("D");
                                        }
                                        break;
                                    default:
                                        szData = strData.Remove(s32_dataLength);
                                        strData = strData.Remove(0, s32_dataLength);
                                        break;
                                }
                                if (szNodeName == "size_of_static")
                                {
                                    // The size is parsed as decimal text, and the layout's header
                                    // bytes are added so the count also covers the header fields
                                    // that the reading pass consumes from the start of the image.
                                    // Example: a stored 300 gives 345 for REV_C_PLUS_TYPE and 310
                                    // otherwise. A value beyond the Int16 range throws and makes
                                    // the pass return false.
                                    s16_size_static = System.Convert.ToInt16(szData, 10);
                                    if (s32_hardware_rev == (int)hardware_rev_type.REV_C_PLUS_TYPE)
                                    {
                                        s16_size_static += s32_header_size_hmi;
                                    }
                                    else
                                    {
                                        s16_size_static += s32_header_size_no_hmi;
                                    }
                                }
                                if (szNodeName == "size_of_dynamic")
                                {
                                    s16_size_dynamic = System.Convert.ToInt16(szData, 10);
                                }
                                // The walk ends as soon as both sizes are nonzero. If the image
                                // stores 0 for either, the pass runs on to the end of the
                                // template.
                                if (s16_size_static != 0 && s16_size_dynamic != 0)
                                {
                                    reader.Close();
                                    break;
                                }
                            }
                            else
                            {
                                reader.ReadStartElement();
                            }
                        }
                        else
                        {
                            if (reader.EOF)
                            {
                                break;
                            }
                            reader.ReadEndElement();
                        }
                    }
                }
                catch
                {
                    // No message is shown here. The false result makes read_s19_files_no_hmi
                    // return 1, whatever its own walk does.
                    returnvalue = false;
                    reader.Close();
                }

                reader.Close();

                
            }
            return returnvalue;
        }

        /// <summary>
        /// Reads the HMI layout from three S-record files in turn: upload.s19 for the static
        /// region, ee_upload.s19 for the dynamic region and xmlhmi.s19 for everything after. It
        /// neither writes the 1039v2 files nor runs the sizing pass, so get_dynamic_static_sizes
        /// for REV_C_PLUS_TYPE must have done both first. Returns 0 on success and 1 on failure.
        /// </summary>
        public byte read_s19_files_with_hmi(cfXMLData Data, int s32_hardware_rev)
        {
            byte returnvalue = 0;
            try
            {
                using (StreamReader sr = new StreamReader(sz_application_directory + "upload.s19"))
                {
                    using (StreamReader eesr = new StreamReader(sz_application_directory + "ee_upload.s19"))
                    {
                        // All three files must open. A missing one lands in the outer handler,
                        // which then reports a missing configuration file.
                        using (StreamReader hmi = new StreamReader(sz_application_directory + "xmlhmi.s19"))
                        {

                            string sz_dev_num = "";
                            XmlReaderSettings settings = new XmlReaderSettings();
                            settings.Schemas.Add(null, sz_application_directory + "1039v2.xsd");
                            sz_dev_num = sz_application_directory + "1039v2";

                            settings.ValidationType = ValidationType.Schema;
                            XmlReader reader = XmlReader.Create(sz_dev_num + ".xml", settings);
                            XmlSchemaType schemaType = reader.SchemaInfo.SchemaType;

                            string szNodeName, szType, szData;
                            string strData = "";
                            string s_newLine;
                            int s32_dataLength = 0;
                            int s32_retData;
                            // The region moves from static to dynamic to HMI, one way only, and
                            // selects which file supplies the next record.
                            int s32_dynamic_static = (int)READ_S19_DATA_TYPE.S19_DATA_STATIC;
                            bool b_error_occurred = false;
                            char[] chars = new char[5];
                            try
                            {
                                while (!reader.EOF)
                                {
                                    if (reader.IsStartElement())
                                    {
                                        szNodeName = reader.Name;
                                        szType = "";

                                        if (reader.SchemaInfo.SchemaType.Datatype != null)
                                        {
                                            schemaType = reader.SchemaInfo.SchemaType;
                                            szType = reader.SchemaInfo.SchemaType.Datatype.ValueType.ToString();
                                        }


                                        if (szType != null && szType != "")
                                        {
                                            szData = reader.ReadElementString();

                                            if (szType == "System.Byte" || szType == "System.SByte")
                                            {
                                                s32_dataLength = 2;
                                            }
                                            else if (szType == "System.UInt16" || szType == "System.Int16")
                                            {
                                                s32_dataLength = 4;
                                            }
                                            else if (szType == "System.UInt32" || szType == "System.Int32")
                                            {
                                                s32_dataLength = 8;
                                            }
                                            else if (szType == "System.String")
                                            {
                                                if (schemaType is XmlSchemaSimpleType)
                                                {
                                                    XmlSchemaSimpleType simpleType = schemaType as XmlSchemaSimpleType;
                                                    XmlSchemaSimpleTypeContent content = simpleType.Content;
                                                    if (content is XmlSchemaSimpleTypeRestriction)
                                                    {
                                                        XmlSchemaSimpleTypeRestriction restriction = content as XmlSchemaSimpleTypeRestriction;
                                                        foreach (XmlSchemaObject item in restriction.Facets)
                                                        {
                                                            XmlSchemaFacet facet = item as XmlSchemaFacet;
                                                            if (facet is XmlSchemaLengthFacet)
                                                            {
                                                                s32_dataLength = (System.Convert.ToInt16(facet.Value)) * 2;
                                                            }
                                                            if (facet is XmlSchemaMaxLengthFacet)
                                                            {
                                                                s32_dataLength = (System.Convert.ToInt16(facet.Value)) * 2;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // Read s19 file data
                                            if ((s32_dataLength <= strData.Length && szType != "System.String") || (szType == "System.String" && s32_dataLength < strData.Length))
                                            {
                                                // Reached when the buffer already holds the field,
                                                // by the same test as the no-HMI reader. After an
                                                // end record, filler is still appended here.
                                                if (b_error_occurred)
                                                {
                                                    s_newLine = "35353535";
                                                    strData += s_newLine;
                                                }
                                            }
                                            else
                                            {
                                                
                                                // Each region reads from its own file. The HMI
                                                // branch is the final else, so any region past
                                                // dynamic reads xmlhmi.s19.
                                                if (s32_dynamic_static == (int)READ_S19_DATA_TYPE.S19_DATA_STATIC)
                                                {
                                                    s_newLine = sr.ReadLine();
                                                    while (!s_newLine.Contains("S") || s_newLine.Contains("S0"))
                                                    {
                                                        s_newLine = sr.ReadLine();
                                                    }
                                                }
                                                else if (s32_dynamic_static == (int)READ_S19_DATA_TYPE.S19_DATA_DYNAMIC)
                                                {
                                                    s_newLine = eesr.ReadLine();
                                                    while (!s_newLine.Contains("S") || s_newLine.Contains("S0"))
                                                    {
                                                        s_newLine = eesr.ReadLine();
                                                    }
                                                }
                                                else
                                                {
                                                    s_newLine = hmi.ReadLine();
                                                    while (!s_newLine.Contains("S") || s_newLine.Contains("S0"))
                                                    {
                                                        s_newLine = hmi.ReadLine();
                                                    }
                                                }
                                                // As in read_s19_files_no_hmi, an end record brings
                                                // the message and switches to the filler.
                                                if ((s_newLine.Contains("S8")) || (s_newLine.Contains("S9")))
                                                {
                                                    MessageBox.Show("S19 record too small.\r\nPossible bad internal configuration.\r\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                    b_error_occurred = true;
                                                    s_newLine = "35353535";
                                                }
                                                    if (s_newLine.Remove(2) == "S2")
                                                    {
                                                        s_newLine = s_newLine.Remove(0, 10);
                                                        s_newLine = s_newLine.Remove(s_newLine.Length - 2, 2);
                                                    }
                                                    else if (s_newLine.Remove(2) == "S1")
                                                    {
                                                        s_newLine = s_newLine.Remove(0, 8);
                                                        s_newLine = s_newLine.Remove(s_newLine.Length - 2, 2);
                                                    }
                                                    strData += s_newLine;
                                                
                                            }
                                            switch (s32_dataLength)
                                            {
                                                case 2:
                                                    strData.CopyTo(0, chars, 0, 2);
                                                    strData = strData.Remove(0, 2);
                                                    s32_retData = (int)getHexByteData(chars, 0);
                                                    szData = s32_retData.ToString("D");
                                                    if ((szType == "System.SByte") && (s32_retData > 127))
                                                    {
                                                        s32_retData = 256 - s32_retData;
                                                        szData = "-" + s32_retData.ToString("D");
                                                    }
                                                    break;
                                                case 4:
                                                    strData.CopyTo(0, chars, 0, 4);
                                                    strData = strData.Remove(0, 4);
                                                    s32_retData = (int)getHexByteData(chars, 0);
                                                    s32_retData = (s32_retData << 8) + (int)getHexByteData(chars, 2);
                                                    szData = s32_retData.ToString("D");
                                                    if ((szType == "System.Int16") && (s32_retData > 32767))
                                                    {
                                                        s32_retData = 65536 - s32_retData;
                                                        szData = "-" + s32_retData.ToString("D");
                                                    }
                                                    break;
                                                // Same guard as in the no-HMI reader, so
                                                // four-character strings go to the text branch.
                                                case 8 when szType != "System.String":
                                                    szData = get_hex_32_bit_data(strData.Remove(8), szType);
                                                    strData = strData.Remove(0, 8);
                                                    break;
                                                default:
                                                    StringBuilder sb = new StringBuilder();
                                                    szData = strData.Remove(s32_dataLength);
                                                    strData = strData.Remove(0, s32_dataLength);
                                               
                                                    // Text conversion is the same as in the no-HMI
                                                    // reader: inner 00, 0A and 0D pairs become spaces,
                                                    // and only a final 00 becomes a space.
                                                    while (szData.Length > 2)
                                                    {
                                                        String conversion_byte = szData.Remove(2);
                                                        szData = szData.Remove(0, 2);
                                                       


                                                        if ((conversion_byte == "00") || (conversion_byte == "0A") || (conversion_byte == "0D"))
                                                        {
                                                            conversion_byte = "20";  //Space
                                                        }
                                                        int i = Convert.ToInt32(conversion_byte, 16);
                                                        sb.Append((char)i);
                                                    }

                                                    if (szData == "00")
                                                    {
                                                        szData = "20";
                                                    }

                                                    int j = Convert.ToInt32(szData, 16);
                                                    sb.Append((char)j);
                                                    szData = sb.ToString();
                                                    break;
                                            }
                                        // Writes the current region number to the console for
                                        // every typed element; it does not affect the decoded
                                        // data.
                                        Console.Write("s32_s19_data_select " + s32_dynamic_static);

                                        Data.set_all_elements(szNodeName, szData, szType, s32_dataLength / 2);
                                            // Static countdown as in the no-HMI reader. When it
                                            // ends, the width is zeroed so the dynamic block below
                                            // deducts nothing, but that block still runs: if
                                            // s16_size_dynamic is already 0, the switch to the HMI
                                            // file happens at once.
                                            if (s32_dynamic_static == (int)READ_S19_DATA_TYPE.S19_DATA_STATIC)
                                            {
                                                if (s16_size_static > s32_dataLength / 2)
                                                {
                                                    s16_size_static -= s32_dataLength / 2;
                                                }
                                                else
                                                {
                                                    s32_dataLength = 0;
                                                    s32_dynamic_static = (int)READ_S19_DATA_TYPE.S19_DATA_DYNAMIC;
                                                    strData = "";
                                                }
                                            }
                                            if (s32_dynamic_static == (int)READ_S19_DATA_TYPE.S19_DATA_DYNAMIC)
                                            {
                                                // Example: with 6 dynamic bytes and three 2-byte
                                                // fields, 6 becomes 4, then 2, and the third field,
                                                // read from ee_upload.s19, moves the walk to
                                                // xmlhmi.s19 with an empty buffer. No count is kept
                                                // in the HMI region.
                                                if (s16_size_dynamic > s32_dataLength / 2)
                                                {
                                                    s16_size_dynamic -= s32_dataLength / 2;
                                                }
                                                else
                                                {
                                                    s32_dataLength = 0;
                                                    s32_dynamic_static = (int)READ_S19_DATA_TYPE.S19_DATA_HMI;
                                                    strData = "";
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Containers are recorded and entered as in the no-HMI
                                            // reader.
                                            Data.set_all_elements(szNodeName, "Root Element", null, 0);

                                            reader.ReadStartElement();
                                        }
                                    }
                                    else
                                    {
                                        if (reader.EOF)
                                        {
                                            break;
                                        }
                                        Data.set_all_elements(reader.Name, "Root Element", null, 0);

                                        reader.ReadEndElement();
                                    }
                                }
                            }
                            catch
                            {
                                if ((reader.SchemaInfo.SchemaType == null) || (reader.SchemaInfo.SchemaType.Datatype == null))
                                {
                                    szNodeName = reader.Name;
                                    MessageBox.Show("Schema and XML mismatch at Element: <" + szNodeName + ">.\r\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                else
                                {
                                    szNodeName = reader.Name;
                                    szType = reader.SchemaInfo.SchemaType.Datatype.ValueType.ToString();
                                    MessageBox.Show("Element: <" + szNodeName + "> is out of\r\nrange for type: " + szType + "\r\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                reader.Close();
                                // The temporary files are deleted as in the no-HMI reader, with
                                // xmlhmi.s19 added.
                                if (frmGetConnection.b_save_temp_files == false)
                                {
                                    try
                                    {
                                        System.IO.File.Delete(sz_application_directory + "upload.s19");
                                        System.IO.File.Delete(sz_application_directory + "ee_upload.s19");
                                        System.IO.File.Delete(sz_application_directory + "xmlhmi.s19");
                                    }
                                    catch { }
                                }
                                returnvalue = 1;
                            }

                            reader.Close();
                        }
                    }
                }
            }
            catch
            {
                // A missing input file is reported apart from other failures. Both cases return 1.
                if ((!System.IO.File.Exists(sz_application_directory + "upload.s19")) || (!System.IO.File.Exists(sz_application_directory + "ee_upload.s19")) || (!System.IO.File.Exists(sz_application_directory + "xmlhmi.s19")))
                {
                    MessageBox.Show("Missing configuration file or no configuration loaded.\r\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("Data load failed.\r\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                returnvalue = 1;
            }
            if (frmGetConnection.b_save_temp_files == false)
            {
                try
                {
                    System.IO.File.Delete(sz_application_directory + "upload.s19");
                    System.IO.File.Delete(sz_application_directory + "ee_upload.s19");
                    System.IO.File.Delete(sz_application_directory + "xmlhmi.s19");
                }
                catch { }
            }

            return returnvalue;
        }
        
        /// <summary>
        /// Decodes one template element from a binary image. For a typed element it consumes the
        /// template text, reads the field's bytes from myBinReader and returns how many it read: 1,
        /// 2 or 4 for integers, or the facet length for strings. For a container it steps inside
        /// and returns 0 with an empty type and empty data. s_NodeName is the element name in both
        /// cases.
        /// </summary>
        public int get_xml_value(XmlReader xr_pellelix_xml_file, XmlSchemaType schemaType, BinaryReader myBinReader, out string s_NodeName, out string s_Type, out string s_Data, bool IsLittleEndian = false)
        {
            int returnvalue = 0;
            s_NodeName = xr_pellelix_xml_file.Name;
            s_Type = "";
            s_Data = "";
            // schemaType is a by-value parameter, so the assignment below changes only this call's
            // copy, which the String branch reads. The caller's variable is not updated.
            if (xr_pellelix_xml_file.SchemaInfo.SchemaType.Datatype != null)
            {
                schemaType = xr_pellelix_xml_file.SchemaInfo.SchemaType;
                s_Type = xr_pellelix_xml_file.SchemaInfo.SchemaType.Datatype.ValueType.ToString();
            }


            // Other types, and strings with no length facet, leave the width at 0. Then no bytes
            // are read and s_Data ends up empty, yet the element still counts as typed.
            if (s_Type != null && s_Type != "")
            {
                s_Data = xr_pellelix_xml_file.ReadElementString();   //This line is needed to read past data.

                // Widths here are in bytes, unlike the hex-character widths of the S-record
                // readers.
                if (s_Type == "System.Byte" || s_Type == "System.SByte")
                {
                    returnvalue = 1;
                }
                else if (s_Type == "System.UInt16" || s_Type == "System.Int16")
                {
                    returnvalue = 2;
                }
                else if (s_Type == "System.UInt32" || s_Type == "System.Int32")
                {
                    returnvalue = 4;
                }
                else if (s_Type == "System.String")
                {
                    // A string's width is its length or maxLength facet in characters, one byte
                    // each. A later facet overrides an earlier one.
                    if (schemaType is XmlSchemaSimpleType)
                    {
                        XmlSchemaSimpleType simpleType = schemaType as XmlSchemaSimpleType;
                        XmlSchemaSimpleTypeContent content = simpleType.Content;
                        if (content is XmlSchemaSimpleTypeRestriction)
                        {
                            XmlSchemaSimpleTypeRestriction restriction = content as XmlSchemaSimpleTypeRestriction;
                            foreach (XmlSchemaObject item in restriction.Facets)
                            {
                                XmlSchemaFacet facet = item as XmlSchemaFacet;
                                if (facet is XmlSchemaLengthFacet)
                                {
                                    returnvalue = (System.Convert.ToInt16(facet.Value));
                                }
                                if (facet is XmlSchemaMaxLengthFacet)
                                {
                                    returnvalue = (System.Convert.ToInt16(facet.Value));
                                }
                            }
                        }
                    }
                }

                // ReadBytes returns fewer bytes near end of stream, so a short array is possible at
                // the end of the image.
                Byte[] bData = myBinReader.ReadBytes(returnvalue);

                // Four-byte integers share their width with four-character strings, so the type
                // decides which branch decodes them.
                switch(returnvalue)
                {
                    case 1:
                        // Example: byte 0xF0 is 240, shown as 240 for Byte and as -16 for SByte.
                        int iData = bData[0];
                        s_Data = iData.ToString();
                        if ((s_Type == "System.SByte") && (iData > 127))
                        {
                            iData = 256 - iData;
                            s_Data = "-" + iData.ToString();
                        }
                        break;
                    case 2:
                        // Example: bytes 12 34 are reversed to 34 12, and BitConverter, which uses
                        // the host's byte order, reads 0x1234 = 4660 on a little-endian host. An
                        // Int16 stored as FF FE gives 65534, shown as -2.
                        if (!IsLittleEndian) Array.Reverse(bData); //Make big endian
                        iData = BitConverter.ToUInt16(bData, 0);
                        s_Data = iData.ToString();
                        if ((s_Type == "System.Int16") && (iData > 32767))
                        {
                            iData = 65536 - iData;
                            s_Data = "-" + iData.ToString();
                        }
                        break;
                    case 4 when s_Type != "System.String":
                        if (!IsLittleEndian) Array.Reverse(bData); //Make big endian
                        // BitConverter decodes Int32 as signed and UInt32 as unsigned. Example:
                        // big-endian FF FF FF FE gives -2 for Int32 and 4294967294 for UInt32.
                        s_Data = (s_Type == "System.Int32") ? BitConverter.ToInt32(bData, 0).ToString() : BitConverter.ToUInt32(bData, 0).ToString();
                        break;
                    default:
                        for (int i = 0; i < bData.Length; ++i) //Clean up any bad data
                        {
                            switch (bData[i])
                            {
                                case 0:
                                case 10:
                                case 13:
                                    bData[i] = 32;  //Spaces
                                    break;
                                default:
                                    break;
                            }
                        }

                        // UtfData holds two bytes per input byte because each 0xB0 gains a 0xC2 in
                        // front; the pair C2 B0 is the UTF-8 encoding of U+00B0. Other bytes are
                        // copied unchanged, and the first iDataUTF bytes are decoded as UTF-8.
                        // Example: 31 30 B0 becomes 31 30 C2 B0, which decodes to 10°.
                        Byte[] UtfData = new byte[returnvalue * 2];
                        ushort iDataUTF = 0;
                        foreach (byte dat in bData)
                        {
                            if (dat == 0xb0)
                            {
                                UtfData[iDataUTF++] = 0xC2;
                            }
                            UtfData[iDataUTF++] = dat;
                        }

                        s_Data = System.Text.Encoding.UTF8.GetString(UtfData, 0, iDataUTF);
                        break;
                }

            }
            else
            {
                // ReadStartElement steps inside the container, and no bytes are taken from the
                // image.
                returnvalue = 0;
                xr_pellelix_xml_file.ReadStartElement();
            }

            return returnvalue;
        }

        /// <summary>
        /// Sizing pass for the binary layouts. It writes all four template and schema pairs so
        /// read_bin_files_with_hmi can pick one. It then decodes the start of config.bin with the
        /// 1039v5p0 template, whatever the image's version, to collect the XML version, the
        /// configuration version and the three region sizes. It returns false if the walk throws;
        /// the file writes and the opening of config.bin lie outside the try.
        /// </summary>
        public bool get_dynamic_static_sizes(bool IsLittleEndian = false)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            bool returnvalue = true;
            // All three sizes are reset so the stop test waits for values from this image. The
            // version fields are not reset.
            s16_size_static = 0;
            s16_size_dynamic = 0;
            s16_size_ctrl = 0;

            StreamWriter sw_xsd2 = new StreamWriter(sz_application_directory + "1039v2.xsd");
            sw_xsd2.Write(Properties.Resources._1039v2_xsd);
            sw_xsd2.Close();
            StreamWriter sw2 = new StreamWriter(sz_application_directory + "1039v2.xml");
            sw2.Write(Properties.Resources._1039v2_xml);
            sw2.Close();

            StreamWriter sw_xsd4 = new StreamWriter(sz_application_directory + "1039v4.xsd");
            sw_xsd4.Write(Properties.Resources._1039v4_xsd);
            sw_xsd4.Close();
            StreamWriter sw4 = new StreamWriter(sz_application_directory + "1039v4.xml");
            sw4.Write(Properties.Resources._1039v4_xml);
            sw4.Close();

            StreamWriter sw_xsd5 = new StreamWriter(sz_application_directory + "1039v5.xsd");
            sw_xsd5.Write(Properties.Resources._1039v5_xsd);
            sw_xsd5.Close();
            StreamWriter sw5 = new StreamWriter(sz_application_directory + "1039v5.xml");
            sw5.Write(Properties.Resources._1039v5_xml);
            sw5.Close();

            StreamWriter sw_xsd5p0 = new StreamWriter(sz_application_directory + "1039v5p0.xsd");
            sw_xsd5p0.Write(Properties.Resources._1039v5p0_xsd);
            sw_xsd5p0.Close();
            StreamWriter sw5p0 = new StreamWriter(sz_application_directory + "1039v5p0.xml");
            sw5p0.Write(Properties.Resources._1039v5p0_xml);
            sw5p0.Close();

            settings.Schemas.Add(null, sz_application_directory + "1039v5p0.xsd");
            string sz_dev_num = sz_application_directory + "1039v5p0";

            // config.bin is read from sz_bin_directory. The BinaryReader advances through it field
            // by field as get_xml_value consumes each typed element.
            using (var myBinReader = new BinaryReader(File.Open(sz_bin_directory + temp_config_bin, FileMode.Open)))
            {
                settings.ValidationType = ValidationType.Schema;
                XmlReader reader = XmlReader.Create(sz_dev_num + ".xml", settings);
                XmlSchemaType schemaType = reader.SchemaInfo.SchemaType;

                try
                {
                    while (!reader.EOF)
                    {
                        if (reader.IsStartElement())
                        {
                            // The returned width is not needed; the name and data are enough to
                            // pick out the header fields. Containers come back with empty data,
                            // already entered by get_xml_value.
                            get_xml_value(reader, schemaType, myBinReader, out string szNodeName, out string szType, out string szData, IsLittleEndian);
                            if (szNodeName == "xml_version_number")
                            {
                                s16_xml_version = Convert.ToInt16(szData, 10);
                            }
                            if (szNodeName == "cfgVerMajor")
                            {
                                // A stored 42 or 32 is taken as version 0. read_bin_files_with_hmi
                                // applies the same rule when it records these fields.
                                if (szData == "42" || szData == "32")
                                {
                                    s16_config_version_major = 0;
                                }
                                else
                                {
                                    s16_config_version_major = Convert.ToInt16(szData, 10);
                                }
                            }
                            if (szNodeName == "cfgVerMinor")
                            {
                                if (szData == "42" || szData == "32")
                                {
                                    s16_config_version_minor = 0;
                                }
                                else
                                {
                                    s16_config_version_minor = Convert.ToInt16(szData, 10);
                                }
                            }
                            if (szNodeName == "size_of_static")
                            {
                                // The HMI header size is added for every binary layout. Example: a
                                // stored 300 gives 345.
                                s16_size_static = Convert.ToInt16(szData, 10);
                                s16_size_static += s32_header_size_hmi;
                            }
                            if (szNodeName == "size_of_dynamic") s16_size_dynamic = Convert.ToInt16(szData, 10);
                            if (szNodeName == "size_of_ctl") s16_size_ctrl = Convert.ToInt16(szData, 10);

                            // The pass stops once all three sizes are nonzero. The XML and
                            // configuration version fields must come earlier in the template;
                            // otherwise they keep whatever an earlier call set.
                            if (s16_size_static != 0 && s16_size_dynamic != 0 && s16_size_ctrl != 0)
                            {
                                reader.Close();
                                break;
                            }
                        }
                        else
                        {
                            if (reader.EOF)
                            {
                                break;
                            }
                            reader.ReadEndElement();
                        }
                    }
                }
                catch
                {
                    returnvalue = false;
                    reader.Close();
                }

                reader.Close();
            }
            return returnvalue;
        }

        /// <summary>
        /// Reads a binary image into Data using the template chosen from the sizing pass's version
        /// fields. The static region comes from config.bin. The dynamic region comes from
        /// eeprom.bin when b_use_eeprom_file is true and otherwise continues in config.bin. The HMI
        /// region is read from config.bin starting at offset s16_size_ctrl. Returns 0 on success
        /// and 1 on failure.
        /// </summary>
        public byte read_bin_files_with_hmi(cfXMLData Data, bool IsLittleEndian, bool b_use_eeprom_file)
        {
            byte returnvalue = 0;
            try
            {
                // Without an EEPROM file, an empty eeprom.bin is created if absent so the second
                // reader can still be opened. It is not read from in that case.
                if(b_use_eeprom_file == false)
                {
                    if (!File.Exists(sz_application_directory + temp_eeprom_bin))
                    {
                        File.Create(sz_application_directory + temp_eeprom_bin).Dispose();
                    }
                }
                // config.bin is opened from sz_bin_directory and eeprom.bin from
                // sz_application_directory. Both stay open for the whole walk.
                using (var myBinReader = new BinaryReader(File.Open(sz_bin_directory + temp_config_bin, FileMode.Open)))
                {
                    using (var ee_myBinReader = new BinaryReader(File.Open(sz_application_directory + temp_eeprom_bin, FileMode.Open)))
                    { 
                        // selectedBinReader is the stream that get_xml_value reads from. The
                        // countdowns below move it between the two files.
                        BinaryReader selectedBinReader = myBinReader;

                        string sz_dev_num = "";
                        XmlReaderSettings settings = new XmlReaderSettings();
                        // Template choice, for example: XML version 5 with configuration 5.0
                        // selects 1039v5p0, version 5 with 5.1 selects 1039v5, version 4 selects
                        // 1039v4, and 3 or lower selects 1039v2. These files are written by the
                        // binary sizing pass, not here.
                        if (s16_xml_version > 4)
                        {
                            if ((s16_config_version_major == 5) && (s16_config_version_minor == 0))
                            {
                                settings.Schemas.Add(null, sz_application_directory + "1039v5p0.xsd");
                                sz_dev_num = sz_application_directory + "1039v5p0";
                            }
                            else
                            {
                                settings.Schemas.Add(null, sz_application_directory + "1039v5.xsd");
                                sz_dev_num = sz_application_directory + "1039v5";
                            }
                        } 
                        else if(s16_xml_version == 4)
                        {
                            settings.Schemas.Add(null, sz_application_directory + "1039v4.xsd");
                            sz_dev_num = sz_application_directory + "1039v4";
                        }
                        else
                        {
                            settings.Schemas.Add(null, sz_application_directory + "1039v2.xsd");
                            sz_dev_num = sz_application_directory + "1039v2";
                        }

                        settings.ValidationType = ValidationType.Schema;
                        XmlReader reader = XmlReader.Create(sz_dev_num + ".xml", settings);
                        XmlSchemaType schemaType = reader.SchemaInfo.SchemaType;

                        string szNodeName, szType, szData;
                        int s32_dataLength = 0;

                        int s32_dynamic_static = (int)READ_S19_DATA_TYPE.S19_DATA_STATIC;
                        try
                        {
                            while (!reader.EOF)
                            {
                                if (reader.IsStartElement())
                                {
                                    s32_dataLength = get_xml_value(reader, schemaType, selectedBinReader, out szNodeName, out szType, out szData, IsLittleEndian);

                                    // Assign read to data.
                                    if (szType != null && szType != "")
                                    {
                                        // The sizing pass's 42 or 32 rule is applied to the stored
                                        // version fields before they are recorded.
                                        if(szNodeName == "cfgVerMajor" || szNodeName == "cfgVerMinor")
                                        {
                                            if(szData == "32" || szData == "42")
                                            {
                                                szData = "0";
                                            }
                                        }
                                        Data.set_all_elements(szNodeName, szData, szType, s32_dataLength);
                                            if (s32_dynamic_static == (int)READ_S19_DATA_TYPE.S19_DATA_STATIC)
                                            {
                                                // The count is in bytes. The region ends when the
                                                // remainder reaches 0 or is less than the field just
                                                // read. Example: 10 bytes with 4-byte fields go from
                                                // 10 to 6, then 6 to 2; 2 is less than 4, so the
                                                // switch follows the second field even though 2
                                                // bytes remain. A field larger than the remainder is
                                                // recorded without being deducted.
                                                if (s16_size_static >= s32_dataLength)
                                                {
                                                    s16_size_static -= s32_dataLength;
                                                }
                                                if ((s16_size_static == 0) || (s16_size_static < s32_dataLength))
                                                {
                                                    // Zeroing the width means the dynamic block below
                                                    // deducts nothing for this field, but it still
                                                    // checks whether the dynamic region is already
                                                    // empty.
                                                    s32_dataLength = 0;
                                                    s32_dynamic_static = (int)READ_S19_DATA_TYPE.S19_DATA_DYNAMIC;
                                                    if(b_use_eeprom_file == true)
                                                    {
                                                        selectedBinReader = ee_myBinReader;
                                                    }
                                                }
                                            }
                                        if (s32_dynamic_static == (int)READ_S19_DATA_TYPE.S19_DATA_DYNAMIC)
                                        {
                                            // The dynamic count follows the same rule. Its end
                                            // always returns to config.bin and seeks to
                                            // s16_size_ctrl, so the HMI region starts at that
                                            // absolute offset no matter how far the static and
                                            // dynamic reads went. Nothing is counted in the HMI
                                            // region.
                                            if (s16_size_dynamic >= s32_dataLength)
                                            {
                                                s16_size_dynamic -= s32_dataLength;
                                            }
                                            if ((s16_size_dynamic == 0) || (s16_size_dynamic < s32_dataLength))
                                                {
                                                s32_dataLength = 0;
                                                s32_dynamic_static = (int)READ_S19_DATA_TYPE.S19_DATA_HMI;
                                                selectedBinReader = myBinReader;
                                                selectedBinReader.BaseStream.Seek(s16_size_ctrl, SeekOrigin.Begin);
                                            }
                                        }
                                    } 
                                    else
                                    {
                                        // get_xml_value has already stepped into the container, so
                                        // only the record is added here.
                                        Data.set_all_elements(szNodeName, "Root Element", null, 0);

                                    }
                                }
                                else
                                {
                                    if (reader.EOF)
                                    {
                                        break;
                                    }
                                    // End tags are recorded like opening tags, and ReadEndElement
                                    // moves past them.
                                    Data.set_all_elements(reader.Name, "Root Element", null, 0);

                                    reader.ReadEndElement();
                                }
                            }
                        }
                        catch
                        {
                            if ((reader.SchemaInfo.SchemaType == null) || (reader.SchemaInfo.SchemaType.Datatype == null))
                            {
                                szNodeName = reader.Name;
                                MessageBox.Show("Schema and XML mismatch at Element: <" + szNodeName + ">.\r\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                szNodeName = reader.Name;
                                szType = reader.SchemaInfo.SchemaType.Datatype.ValueType.ToString();
                                MessageBox.Show("Element: <" + szNodeName + "> is out of\r\nrange for type: " + szType + "\r\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            reader.Close();
                            if (frmGetConnection.b_save_temp_files == false)
                            {
                                try
                                {
                                    System.IO.File.Delete(sz_application_directory + temp_config_bin);
                                    System.IO.File.Delete(sz_application_directory + temp_eeprom_bin);
                                }
                                catch { }
                            }
                            returnvalue = 1;
                        }

                        reader.Close();

                    }
                }
            }
            catch (Exception)
            {
                // Whether the two files exist decides which message is shown; either way the
                // result is 1.
                if ( (!File.Exists(sz_application_directory + temp_config_bin)) || (!File.Exists(sz_application_directory + temp_eeprom_bin)))
                {
                    MessageBox.Show("Missing configuration file or no configuration loaded.\r\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("Data load failed.\r\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                returnvalue = 1;
            }
            // Deletion runs on every path unless temporary files are kept.
            if (frmGetConnection.b_save_temp_files == false)
            {
                try
                {
                    System.IO.File.Delete(sz_application_directory + temp_config_bin);
                    System.IO.File.Delete(sz_application_directory + temp_eeprom_bin);
                }
                catch { }
            }

            return returnvalue;
        }

        /// <summary>
        /// Converts tempM2W.s19 into tempM2W.bin by joining the data bytes of its S2 records in
        /// file order. Addresses are dropped, so gaps between records are not filled, and S1, S3
        /// and end records add nothing. It returns true on every path that finishes, and exceptions
        /// are not caught.
        /// </summary>
        public bool read_s19_wireless()
        {
            bool returnvalue = true;
            string szTempS19;
            // The bytes collect in memory and are written in one step after the whole file is
            // read, replacing any earlier tempM2W.bin.
            using (MemoryStream ms = new MemoryStream())
            {
                using (StreamReader sr = new StreamReader(sz_application_directory + "tempM2W.s19"))
                {
                    while (!sr.EndOfStream)
                    {
                        szTempS19 = sr.ReadLine();
                        // If the file ends while searching for a record line, ReadLine returns
                        // null, which ends the search with no record.
                        while ((szTempS19 != null) && (!szTempS19.Contains("S") || szTempS19.Contains("S0")))
                        {
                            szTempS19 = sr.ReadLine();
                        }

                        if ((szTempS19 != null) && (szTempS19.Remove(2) == "S2"))
                        {
                            // Drops S2, the count and the 24-bit address, 10 characters, and then
                            // the 2-character checksum. Example: S2 05 001000 AB cc leaves AB,
                            // which is written as byte 0xAB.
                            szTempS19 = szTempS19.Remove(0, 10);
                            szTempS19 = szTempS19.Remove(szTempS19.Length - 2, 2);

                            for (int i = 0; i < szTempS19.Length; i += 2)
                            {
                                // getHexByteData turns the pair at i into a value from 0 to 255,
                                // and Convert.ToByte takes that char's code as the byte.
                                byte b = Convert.ToByte(getHexByteData(szTempS19.ToCharArray(), i));
                                ms.WriteByte(b);
                            }
                        }
                    }
                    File.WriteAllBytes(sz_application_directory + "tempM2W.bin", ms.ToArray());
                }
            }
            return returnvalue;
        }

        /// <summary>
        /// A four-byte value from its eight hex digits, taken big-endian like the two-byte ones;
        /// a signed one as two's complement.
        /// </summary>
        private static string get_hex_32_bit_data(string sz_hex, string sz_type)
        {
            // Example: FFFFFFFE parses to 4294967294, and for Int32 the cast gives -2. Digits that
            // are not hex make Convert.ToUInt32 throw, which the calling reader's catch reports.
            UInt32 u32_data = Convert.ToUInt32(sz_hex, 16);
            return (sz_type == "System.Int32") ? ((int)u32_data).ToString("D") : u32_data.ToString("D");
        }

        /// <summary>
        /// Combines the hex digits at s32_Index and s32_Index + 1 into one value from 0 to 255,
        /// high digit first. Example: '3' and 'F' give 3 &lt;&lt; 4 | 15 = 63. The array must hold
        /// at least s32_Index + 2 characters.
        /// </summary>
        public char getHexByteData(char[] ac_Bytes, int s32_Index)
        {
            char u8_retChar = (char)(convertToHex(ac_Bytes[s32_Index]) << 4);
            u8_retChar |= (convertToHex(ac_Bytes[s32_Index + 1]));
            return u8_retChar;
        }

        private char convertToHex(char u8_ConversionByte)
        {
            // Maps '0' to '9' to 0 to 9 and, after the extra 7, 'A' to 'F' to 10 to 15: 'A' is 65,
            // minus 48 is 17, minus 7 is 10. Only uppercase letters give values in 0 to 15; a
            // lowercase 'a' gives 42.
            u8_ConversionByte = (char)(u8_ConversionByte - 48);    //Subtract ASCII 0
            if (u8_ConversionByte > 9)
            {
                u8_ConversionByte = (char)(u8_ConversionByte - 7);  //Subtract additional ascii characters to get to A
            }
            return u8_ConversionByte;
        }

        /// <summary>
        /// File names of the binary images, joined by concatenation with sz_bin_directory or
        /// sz_application_directory. As static fields they are shared by every instance and by both
        /// binary passes.
        /// </summary>
        public static string temp_eeprom_bin = "eeprom.bin";
        public static string temp_config_bin = "config.bin";
    }
}
