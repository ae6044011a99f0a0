/*
 * Converts a source configuration file into an XML document checked against a schema held in the
 * project resources. ConvertC3Configuration builds the document from an embedded blank template
 * and validates it first. It then reads the source file into a list of lines with
 * GetC3ConfigurationData and passes that list, with the document by reference, to
 * DecodeC3ConfigurationFile to fill it. Failures in reading or decoding are reported through the
 * ref errorMsg, and the document is still returned. The helpers pull hex-encoded text out of fixed
 * positions in the line records, remap offset numbers and turn unit codes into suffixes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace norriTec.Configurator.Centurion.C3ToC4ConversionUtility
{
    public static partial class C3ToC4Converter
    {
        /// <summary>
        /// Returns the document in every handled case, so callers must check errorMsg, which is
        /// assigned only when a step fails. A schema warning raised during validation throws a
        /// plain Exception that is not caught here and reaches the caller.
        /// </summary>
        public static XmlDocument ConvertC3Configuration(string c3ConfigurationFilePath, ref string errorMsg)
        {
            #region document verification

			XmlDocument doc = new XmlDocument();

			// load Schema against which to verify c4 structure
			System.IO.StringReader schemaStringReader = new System.IO.StringReader(Properties.Resources._1039v2_xsd);

			// The callback makes schema warnings throw, while schema errors are only written to
			// the console and do not stop the conversion.
			XmlSchema schema = XmlSchema.Read(schemaStringReader, new ValidationEventHandler(XSDValidationCallback));
			doc.Schemas.Add(schema);

			// The schema was added to doc.Schemas before loading the template, and Validate below
			// checks the loaded template against that schema set.
			doc.LoadXml(Properties.Resources.BlankTemplate_1039v2);
			doc.Validate(new ValidationEventHandler(XSDValidationCallback));
			#endregion


            #region document creation   
            ArrayList configLines;

            // FileNotFoundException derives from IOException, so its catch must come first to get
            // the file-name-specific message.
            try
            {
                configLines = GetC3ConfigurationData(c3ConfigurationFilePath);
            }
            catch (FileNotFoundException fe)
            {
                // The result reads as the message followed directly by the path, with no space, as
                // in "Source configuration file does not exist(C:\x.txt).".
                errorMsg = fe.Message + string.Format("({0}).", fe.FileName);
                return doc;
            }
            catch (IOException ioe)
            {
                errorMsg = ioe.Message;
                return doc;
            }

            try
            {
                // Only NodeValueException is caught here, and the document returned keeps whatever
                // was written into it before the throw. Any other exception from decoding reaches
                // the caller.
                DecodeC3ConfigurationFile(configLines, ref doc);
            }
            catch (NodeValueException nve)
            {
                errorMsg = nve.Message + string.Format(" ({0})", nve.NodePath);
                return doc;
            }
	        #endregion


			return doc;
		}
		/// <summary>
		/// Used both for reading the schema and for validating the document.
		/// </summary>
		private static void XSDValidationCallback(object sender, ValidationEventArgs args)
		{
			if (args.Severity == XmlSeverityType.Warning)
				throw new Exception("WARNING: " + args.Message);
			if (args.Severity == XmlSeverityType.Error)
				System.Console.Write("ERROR: " + args.Message);
		}
		/// <summary>
		/// Only a null or empty value with a simple schema type is changed. It is padded with
		/// spaces to that type's maxLength, so a maxLength of 4 gives four spaces. The simple
		/// type's content is cast to a restriction. If it has several maxLength facets, the last
		/// one wins. With none, length stays 0 and a null value becomes an empty string. Non-empty
		/// values come back unchanged.
		/// </summary>
		private static string PadEmptyStringValue(string dataValue, XmlSchemaType schemaType)
		{
			string returnValue = dataValue;
			int length = 0;
			if (string.IsNullOrEmpty(dataValue) && schemaType is XmlSchemaSimpleType)
			{
				XmlSchemaSimpleType st = (XmlSchemaSimpleType)schemaType;
				XmlSchemaSimpleTypeRestriction tr = (XmlSchemaSimpleTypeRestriction)st.Content;
				foreach (XmlSchemaObject o in tr.Facets)
				{
					if (o is XmlSchemaMaxLengthFacet)
					{
						XmlSchemaMaxLengthFacet sf = o as XmlSchemaMaxLengthFacet;
						length = Convert.ToInt32(sf.Value);
					}
				}
				// The null-coalesce is needed because dataValue may be null here, and PadRight
				// cannot be called on null.
				returnValue = (returnValue ?? string.Empty).PadRight(length);
			}
			return returnValue;
		}
        #region helper methods
        /// <summary>
        /// Reads length bytes, as 2*length hex characters, starting at character position of line
        /// start. Each line's data begins at character 10 and holds 32 hex characters, so a read
        /// that runs past one line continues from character 10 of the next, over up to three lines.
        /// Out-of-range indexes or short lines throw ArgumentOutOfRangeException.
        /// </summary>
        private static string get_text_from_s19_record(ArrayList configLines, int start, int position, int length)
        {
            string outstring = "";
            // Hex characters left on the start line after position. For position 18 it is 32 - 8 =
            // 24, which is enough for a 10-byte (20-character) read.
            int remaining = 32 - (position - 10);
            if (remaining >= (length * 2))
            {
                outstring = ((string)configLines[start]).Substring(position, (length * 2));
            }
            else//bounce to next record for next 32 bytes
            {
                outstring = ((string)configLines[start]).Substring(position, remaining);
                // The read spills onto the following line. For example, position 30 leaves 12
                // characters, so 12 come from this line and 8 from character 10 of the next.
                if( (length * 2) - remaining <= 32 )
                    outstring = outstring + ((string)configLines[start + 1]).Substring(10, (length * 2) - remaining);
                else
                {
                    // Needs more than the next line's 32 characters, so the rest comes from the
                    // line after that.
                    outstring = outstring + ((string)configLines[start + 1]).Substring(10, 32);
                    outstring = outstring + ((string)configLines[start + 2]).Substring(10, (length * 2) - 32 - remaining);
                }
            }

            // take whole thing and convert from hex to characters
            List<string> byteList = new List<string>();
            for (int j = 0; j < outstring.Length; j = j + 2)
            {
                byteList.Add(outstring.Substring(j, 2));
            }
            string text_from_c3_file = String.Empty;
            string hex_to_one_char = "";
            foreach (string hex_char in byteList)
            {
                // Throws FormatException if a pair is not valid hex.
                int char_val = Convert.ToInt16(hex_char, 16);
                // Bytes below 32 or above 132 are dropped, not replaced. Padding or control bytes
                // therefore shorten the text instead of appearing in it.
                if (char_val >= 32 && char_val <= 132)
                {
                    hex_to_one_char = Char.ConvertFromUtf32(char_val);
                    text_from_c3_file = text_from_c3_file + hex_to_one_char;
                }
            }
            return text_from_c3_file;
        }

        /// <summary>
        /// Maps an analog number to the 10-byte label stored for it. Consecutive entries sit 18
        /// bytes apart (one line plus 4 characters), with jumps after entries 20 and 26 where the
        /// line index skips ahead. Numbers 53 and 56 return fixed labels. Any other number,
        /// including 0 and 43 to 52, returns an empty string.
        /// </summary>
        private static string get_analog_array_leading_text(ArrayList configLines, int analog_number)
        {
            string the_text_from_c3_file = string.Empty;

            if (analog_number == 1)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 344, 18, 10);
            }
            if (analog_number == 2)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 345, 22, 10);
            }
            if (analog_number == 3)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 346, 26, 10);
            }
            if (analog_number == 4)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 347, 30, 10);
            }
            if (analog_number == 5)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 348, 34, 10);
            }
            if (analog_number == 6)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 349, 38, 10);
            }
            if (analog_number == 7)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 351, 10, 10);
            }
            if (analog_number == 8)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 352, 14, 10);
            }
            if (analog_number == 9)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 353, 18, 10);
            }
            if (analog_number == 10)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 354, 22, 10);
            }
            if (analog_number == 11)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 355, 26, 10);
            }
            if (analog_number == 12)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 356, 30, 10);
            }
            if (analog_number == 13)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 357, 34, 10);
            }
            if (analog_number == 14)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 358, 38, 10);
            }
            if (analog_number == 15)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 360, 10, 10);
            }
            if (analog_number == 16)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 361, 14, 10);
            }
            if (analog_number == 17)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 362, 18, 10);
            }
            if (analog_number == 18)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 363, 22, 10);
            }
            if (analog_number == 19)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 364, 26, 10);
            }
            if (analog_number == 20)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 365, 30, 10);
            }
            if (analog_number == 21)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 368, 10, 10);
            }
            if (analog_number == 22)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 369, 14, 10);
            }
            if (analog_number == 23)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 370, 18, 10);
            }
            if (analog_number == 24)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 371, 22, 10);
            }
            if (analog_number == 25)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 372, 26, 10);
            }
            if (analog_number == 26)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 373, 30, 10);
            }
            if (analog_number == 27)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 375, 14, 10);
            }
            if (analog_number == 28)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 376, 18, 10);
            }
            if (analog_number == 29)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 377, 22, 10);
            }
            if (analog_number == 30)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 378, 26, 10);
            }
            if (analog_number == 31)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 379, 30, 10);
            }
            if (analog_number == 32)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 380, 34, 10);
            }
            if (analog_number == 33)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 381, 38, 10);
            }
            if (analog_number == 34)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 383, 10, 10);
            }
            if (analog_number == 35)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 384, 14, 10);
            }
            if (analog_number == 36)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 385, 18, 10);
            }
            if (analog_number == 37)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 386, 22, 10);
            }
            if (analog_number == 38)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 387, 26, 10);
            }
            if (analog_number == 39)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 388, 30, 10);
            }
            if (analog_number == 40)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 389, 34, 10);
            }
            if (analog_number == 41)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 390, 38, 10);
            }
            if (analog_number == 42)
            {
                the_text_from_c3_file = get_text_from_s19_record(configLines, 392, 10, 10);
            }
            if (analog_number == 53)
            {
                the_text_from_c3_file = "ENGINE RPM";
            }
            if (analog_number == 56)
            {
                the_text_from_c3_file = "VOLTAGE";
            }
            return the_text_from_c3_file;
        }

        /// <summary>
        /// Values 21 to 36 shift up by 6, so 21 becomes 27 and 36 becomes 42. Value 37 becomes 53
        /// and 38 becomes 57. Everything else, including negatives, passes through unchanged.
        /// </summary>
        private static int adjust_analog_offset(int analog_offset)
        {
            int offset = 0;
            if (analog_offset > 20 && analog_offset < 37)
            {
                offset = analog_offset + 6;
            }
            else if (analog_offset == 37)
            {
                offset = 53;
            }
            else if (analog_offset == 38)
            {
                offset = 57;
            }
            else offset = analog_offset;
            return offset;
        }

        /// <summary>
        /// Values 171 to 197 shift by 4 and values from 198 up shift by 5. So 197 becomes 201 and
        /// 198 becomes 203, and 202 is never produced from these ranges. Values up to 170 are
        /// unchanged.
        /// </summary>
        private static int adjust_signal_offset(int signal_offset)
        {
            int offset = 0;
            if (signal_offset > 170 && signal_offset < 198)
            {
                offset = signal_offset + 4;
            }
            else if (signal_offset > 197)
            {
                offset = signal_offset + 5;
            }
            else offset = signal_offset;
            return offset;
        }

        /// <summary>
        /// Values below 4 are unchanged and 4 to 8 shift up by 1, so 8 becomes 9. Value 10 is kept.
        /// Value 9 and anything above 10 fall through every branch and return 0.
        /// </summary>
        private static int adjust_class_offset(int class_offset)
        {
            int offset = 0;
            if (class_offset < 4)
            {
                offset = class_offset;
            }
            else if (class_offset > 3 && class_offset < 9)
            {
                offset = class_offset + 1;
            }
            else if (class_offset == 10)
            {
                offset = class_offset;
            }
            return offset;
        }

        /// <summary>
        /// Turns unit codes 1 to 12 into display suffixes, some with a leading space. Any other
        /// code, such as 0, returns an empty string.
        /// </summary>
        private static string analog_units_lookup(int unit_offset)
        {
            string units = "";
            if (unit_offset == 1)
            {
                units = " PSI";
            }
            else if (unit_offset == 2)
            {
                units = " F";
            }
            else if (unit_offset == 3)
            {
                units = " C";
            }
            else if (unit_offset == 4)
            {
                units = "RPM";
            }
            else if (unit_offset == 5)
            {
                units = "KPA";
            }
            else if (unit_offset == 6)
            {
                units = "VDC";
            }
            else if (unit_offset == 7)
            {
                units = "AMP";
            }
            else if (unit_offset == 8)
            {
                units = "MV";
            }
            else if (unit_offset == 9)
            {
                units = "MA";
            }
            else if (unit_offset == 10)
            {
                // The escaped quote makes this the three characters quote, H, g.
                units = "\"Hg";
            }
            else if (unit_offset == 11)
            {
                units = "\"WC";
            }
            else if (unit_offset == 12)
            {
                units = " %";
            }
            return units;
        }

        #endregion


        /// <summary>
        /// Returns each line of the file in order, without trimming, as strings in an ArrayList.
        /// The existence check turns a missing file into a FileNotFoundException carrying the path.
        /// File.Exists also returns false for a null or empty path.
        /// </summary>
        private static ArrayList GetC3ConfigurationData(string c3ConfigurationFilePath)
        {

            ArrayList configLines = new ArrayList();

            if (!File.Exists(c3ConfigurationFilePath))
            {
                throw new FileNotFoundException("Source configuration file does not exist", c3ConfigurationFilePath);
            }
            StreamReader configFile = null;

            try
            {
                using (configFile = new StreamReader(c3ConfigurationFilePath))
                {
                    string line = string.Empty;

                    // The initial empty string lets the loop start, and the loop ends once
                    // ReadLine returns null at end of file.
                    while (line != null)
                    {
                        line = configFile.ReadLine();

                        if (line != null)
                            configLines.Add(line);
                    }
                }



            }
            catch (IOException ioe)
            {
                // Any IOException while opening or reading is rethrown as a plain IOException with
                // a prefixed message, so the caller's FileNotFoundException branch does not see
                // it.
                throw new IOException("Error opening source configuration file.  " + ioe.Message);
            }

            return configLines;
        }

    }
}
