/*
 * Builds C3 configuration images as S-record text in memory, writes them to disk and runs them
 * through C3ToC4Converter, then reads single values from the resulting XML by XPath. C3File keeps
 * 715 editable lines. Put and Text patch bytes by record and character position. Convert must come
 * last, because it writes whatever has been patched up to that point. One test also saves the C4
 * result and passes it to C4ToC5Converter, so both conversion steps run in turn on the same data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using norriTec.Configurator.Centurion.C3ToC4ConversionUtility;
using norriTec.Configurator.Centurion.C4ToC5ConversionUtility;
using Xunit;

namespace Centurion.Tests
{
    public class C3UpgradeTests
    {
        /// <summary>
        /// XPath prefixes for the three configuration sections; Hmi is also used against the C5
        /// document.
        /// </summary>
        private const string Static = "/configuration/static_configuration/";
        private const string Dynamic = "/configuration/dynamic_configuration/";
        private const string Hmi = "/configuration/hmi_config/";

        /// <summary>
        /// A C3 file made to the README's layout: 715 S2 records of zeros, written at a record
        /// (line) and character position.
        /// </summary>
        private class C3File
        {
            /// <summary>
            /// Each line is an S2 record: "S214", then a six-digit hex address that grows by 16 per
            /// line, then 32 data digits and a two-digit checksum, all zeros. Record 344 therefore
            /// starts at address 001580 (344 × 16 = 5504). Put writes only data digits, so every
            /// checksum pair stays 00.
            /// </summary>
            private readonly char[][] lines = Enumerable.Range(0, 715).Select(r => ("S214" + (r * 16).ToString("X6") + new string('0', 34)).ToCharArray()).ToArray();

            public C3File Put(int record, int position, string hex)
            {
                // The hex string must have an even number of digits, since each pass copies one
                // pair; an odd length would read past its end.
                for (int i = 0; i < hex.Length; i += 2)
                {
                    int b = record * 16 + (position - 10) / 2 + i / 2;
                    lines[b / 16][10 + b % 16 * 2] = hex[i];
                    lines[b / 16][11 + b % 16 * 2] = hex[i + 1];
                }
                return this;
            }

            public C3File Text(int record, int position, string text)
            {
                // Each character becomes its two-digit hex code, so only characters below 256 keep
                // the one-byte-per-character layout.
                return Put(record, position, string.Concat(text.Select(c => ((int)c).ToString("X2"))));
            }

            public XmlDocument Convert(out string errorMsg)
            {
                string file = Path.Combine(Priv.TempDir(), "site.cfg");
                File.WriteAllLines(file, lines.Select(l => new string(l)));
                // Set before the call because the converter takes it by ref and every test
                // compares it with an empty string.
                errorMsg = "";
                return C3ToC4Converter.ConvertC3Configuration(file, ref errorMsg);
            }
        }

        private static string Value(XmlDocument doc, string path)
        {
            // A path the converter did not write makes SelectSingleNode return null, so the test
            // fails with a NullReferenceException rather than an assertion message.
            return doc.SelectSingleNode(path).InnerText;
        }

        [Fact]
        public void C3_file_becomes_a_C4_file_that_validates_and_upgrades_to_C5()
        {
            // Record 1 holds the C3 name and version fields, record 2 the description, record 26 a
            // fault signal, and record 344 the first analog text with its unit code 01.
            XmlDocument c4 = new C3File()
                .Text(1, 10, "C3").Put(1, 26, "01").Put(1, 28, "0200")
                .Text(2, 36, "PUMP STATION 4")
                .Put(26, 10, "AB")
                .Text(344, 18, "OIL PRESS ").Put(344, 38, "01")
                .Convert(out string errorMsg);

            Assert.Equal("", errorMsg);
            var errors = new List<string>();
            // Schema errors are collected instead of thrown, so Assert.Empty reports all of them
            // at once.
            c4.Validate((s, e) => errors.Add(e.Message));
            Assert.Empty(errors);
            // The C3 image's name, version and sizes do not replace the C4 ones.
            Assert.Equal("C4", Value(c4, "/configuration/system_versions/controller_name"));
            Assert.Equal("2", Value(c4, "/configuration/system_versions/xml_version_number"));
            Assert.Equal("927", Value(c4, "/configuration/system_versions/size_of_static"));
            Assert.Equal("PUMP STATION 4", Value(c4, "/configuration/system_versions/configuration_description"));

            string file = Path.Combine(Priv.TempDir(), "c4.xml");
            c4.Save(file);
            // Takes the saved file's path, not the document, and reuses errorMsg, which the first
            // step left empty.
            XmlDocument c5 = C4ToC5Converter.ConvertC4Configuration(file, ref errorMsg);

            Assert.Equal("", errorMsg);
            Assert.Equal("OIL PRESS ", Value(c5, Hmi + "analog_input_strings/analog_input_1"));
            Assert.Equal(" PSI", Value(c5, Hmi + "analog_input_units/analog_input_unit_1"));
            // The signal written as AB (171) comes out as 915 after both steps.
            Assert.Equal("915", Value(c5, Static + "faults/fault1/signal"));
        }

        [Theory]
        [InlineData(4, 18, "07", false, Static + "misc_bytes_data/temperature_units", "7")]
        [InlineData(5, 20, "0102", false, Static + "misc_bytes_data/core_mpu_teeth", "258")]
        [InlineData(71, 14, "FFFE", false, Dynamic + "setpoints/setpoint2", "-2")]
        [InlineData(110, 40, "64", false, Dynamic + "states/state3/control_output_setting16", "100")]
        [InlineData(395, 18, "LOW SUCTION PRESSURE", true, Hmi + "fault_strings/fault_2", "LOW SUCTION PRESSURE")]
        [InlineData(293, 26, "MAIN ENGINE", true, Hmi + "customer_screens/customer_screen_2/label", "MAIN ENGINE")]
        public void Each_kind_of_element_is_decoded_from_its_place(int record, int position, string data, bool text, string path, string expected)
        {
            // Each row patches one field into an otherwise zero image. "0102" gives 258, so
            // multi-byte numbers are big-endian. "FFFE" gives -2, so setpoints are signed 16-bit.
            C3File c3 = new C3File();
            if (text) c3.Text(record, position, data); else c3.Put(record, position, data);

            XmlDocument c4 = c3.Convert(out string errorMsg);

            Assert.Equal("", errorMsg);
            Assert.Equal(expected, Value(c4, path));
        }

        [Fact]
        public void Analog_texts_come_with_their_units_and_thermocouples_follow_the_analog_numbering()
        {
            // Unit codes sit apart from their texts: 01 in record 344 gives " PSI" for analog 1,
            // and 0C in record 350 gives " %" for analog 6. Thermocouple 1 takes both its text and
            // its type from record 375.
            XmlDocument c4 = new C3File()
                .Text(344, 18, "OIL PRESS").Put(344, 38, "01")
                .Put(346, 10, "0D")
                .Text(349, 38, "FUEL LEVEL").Put(350, 26, "0C")
                .Text(375, 14, "EXH TEMP 1").Put(375, 34, "02")
                .Convert(out string errorMsg);

            Assert.Equal("", errorMsg);
            Assert.Equal("OIL PRESS", Value(c4, Hmi + "analog_input_strings/analog_input_1"));
            Assert.Equal(" PSI", Value(c4, Hmi + "analog_input_units/analog_input_unit_1"));
            // The second analog unit is expected to be four blanks.
            Assert.Equal("    ", Value(c4, Hmi + "analog_input_units/analog_input_unit_2"));
            Assert.Equal("FUEL LEVEL", Value(c4, Hmi + "analog_input_strings/analog_input_6"));
            Assert.Equal(" %", Value(c4, Hmi + "analog_input_units/analog_input_unit_6"));
            Assert.Equal("EXH TEMP 1", Value(c4, Hmi + "thermocouple_input_strings/thermocouple_input_1"));
            Assert.Equal("2", Value(c4, Dynamic + "thermocouple_inputs/thermocouple1/type"));
        }

        [Fact]
        public void Signal_analog_and_class_offsets_are_renumbered()
        {
            // Three patches: fault signals in record 26, setpoint analog bases in record 34, and
            // dynamic fault entries in record 96 from position 18.
            XmlDocument c4 = new C3File()
                .Put(26, 10, "AAABC5C6")
                .Put(34, 10, "141524252627")
                .Put(96, 18, "030408090A0B")
                .Convert(out string errorMsg);

            Assert.Equal("", errorMsg);
            // 0xAA gives 170 unchanged, but 0xAB (171) gives 175 and 0xC5 (197) gives 201, so
            // signals are mapped rather than copied.
            Assert.Equal(new[] { "170", "175", "201", "203" }, Enumerable.Range(1, 4).Select(n => Value(c4, Static + "faults/fault" + n + "/signal")));
            // 0x14 (20) and 0x27 (39) stay as they are, while 0x15 (21) becomes 27 and 0x24 (36)
            // becomes 42, so no single offset explains the renumbering.
            Assert.Equal(new[] { "20", "27", "42", "53", "57", "39" }, Enumerable.Range(1, 6).Select(n => Value(c4, Static + "setpoints/setpoint" + n + "/analog_base")));
            // The dynamic entries move too: 0x04 becomes 5 and 0x09 becomes 0, while 0x03 stays 3.
            Assert.Equal(new[] { "3", "5", "9", "0", "10", "0" }, Enumerable.Range(1, 6).Select(n => Value(c4, Dynamic + "faults/fault" + n)));
        }

        [Fact]
        public void Missing_file_ends_in_the_converter_message_and_a_short_file_throws()
        {
            string missing = Path.Combine(Priv.TempDir(), "none.cfg");
            string errorMsg = "";
            // A missing file is reported through errorMsg rather than by an exception, and the
            // message ends with the full path in parentheses.
            C3ToC4Converter.ConvertC3Configuration(missing, ref errorMsg);
            Assert.Equal("Source configuration file does not exist(" + missing + ").", errorMsg);

            string shortFile = Path.Combine(Priv.TempDir(), "short.cfg");
            // 100 well-formed records are far fewer than the 715 of a full image. The converter
            // then throws ArgumentOutOfRangeException and leaves errorMsg untouched, so callers
            // must catch the exception themselves.
            File.WriteAllLines(shortFile, Enumerable.Repeat("S214000000" + new string('0', 34), 100));
            errorMsg = "";
            Assert.Throws<ArgumentOutOfRangeException>(() => C3ToC4Converter.ConvertC3Configuration(shortFile, ref errorMsg));
            Assert.Equal("", errorMsg);
        }
    }
}
