/*
 * Tests the C3-to-C4 and C4-to-C5 converters, starting from the document the C3 converter returns
 * when its source file is absent. That document is checked against the schemas it already carries.
 * It is then saved so the C4 converter, which reads from a path, can turn it into a C5 document.
 * That C5 document is checked against the schema the transfer program picks from its version
 * number. A third test checks that analog inputs and the screen field naming one are renumbered.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using norriTec.Configurator.Centurion.C3ToC4ConversionUtility;
using norriTec.Configurator.Centurion.C4ToC5ConversionUtility;
using Xunit;

namespace Centurion.Tests
{
    public class SchemaC4Tests
    {
        [Fact]
        public void Blank_C4_template_validates_against_1039v2()
        {
            // A fresh temporary directory guarantees the file does not exist, so the converter
            // reports that and still returns a document.
            string missing = Path.Combine(Priv.TempDir(), "none.c3");
            string errorMsg = "";
            XmlDocument doc = C3ToC4Converter.ConvertC3Configuration(missing, ref errorMsg);

            Assert.Equal("Source configuration file does not exist(" + missing + ").", errorMsg);
            var errors = new List<string>();
            // No schema set is assigned here, so validation relies on schemas the converter
            // attached; XmlDocument.Validate throws if the set is empty.
            doc.Validate((s, e) => errors.Add(e.Message));
            Assert.Empty(errors);
            // After validation each node carries schema info, so this type check passes only if
            // validation actually typed the element.
            Assert.Equal(XmlTypeCode.UnsignedByte, doc.SelectSingleNode("/configuration/static_configuration/analog_inputs_in_use/analog_inputs_in_use_1_to_8").SchemaInfo.SchemaType.TypeCode);
        }

        [Fact]
        public void C4ToC5_converts_the_saved_C4_template()
        {
            string errorMsg = "";
            XmlDocument c4 = C3ToC4Converter.ConvertC3Configuration(Path.Combine(Priv.TempDir(), "none.c3"), ref errorMsg);
            string file = Path.Combine(Priv.TempDir(), "c4.xml");
            // The C4 converter takes a file path, so the in-memory template is written out first.
            c4.Save(file);

            errorMsg = "";
            XmlDocument c5 = C4ToC5Converter.ConvertC4Configuration(file, ref errorMsg);

            Assert.Equal("", errorMsg);
            // The expected value comes straight from the converter's output and is compared as
            // text.
            Assert.Equal("80", c5.SelectSingleNode("/configuration/static_configuration/misc_bytes_data/misc_flags_2").InnerText);
            Assert.NotNull(c5.SelectSingleNode("/configuration/hmi_config/event_messages/fault500/message_5"));

            // The program picks the C5 schema by the converted document's versions.
            string xsd = norriTec.Configurator.Centurion.TransferUtility.Program.GetConfigurationXMLSchema(
                c5.SelectSingleNode("/configuration/system_versions/xml_version_number").InnerText, null, null);
            var errors = new List<string>();
            // A new set replaces any schemas the converter attached, so only the chosen C5 schema
            // is applied; reading it with a null handler throws on a malformed schema.
            c5.Schemas = new XmlSchemaSet();
            c5.Schemas.Add(XmlSchema.Read(new StringReader(xsd), null));
            c5.Validate((s, e) => errors.Add(e.Message));
            Assert.Empty(errors);
        }

        [Fact]
        public void C4ToC5_moves_inputs_21_to_26_with_their_settings_and_the_screen_fields_that_show_them()
        {
            string inputs = "/configuration/dynamic_configuration/analog_inputs/";
            string screen = "/configuration/hmi_config/customer_screens/customer_screen_1/";
            // The arguments after the template give each node path followed by the value to put
            // there; the result is used as the converter's input file.
            string file = ConfigurationTests.Configuration(DalsaVik.Properties.Resources._1039v2_xml,
                inputs + "analog_input21/moving_average", "8", inputs + "analog_input26/translated_maximum", "250",
                screen + "type_screen", "1", screen + "fields/field_1", "25");
            string errorMsg = "";
            XmlDocument c5 = C4ToC5Converter.ConvertC4Configuration(file, ref errorMsg);

            // Input 21's setting turns up on input 23 and input 26's on input 28, a shift of two.
            Assert.Equal("8", c5.SelectSingleNode(inputs + "analog_input23/moving_average").InnerText);
            Assert.Equal("250", c5.SelectSingleNode(inputs + "analog_input28/translated_maximum").InnerText);
            // The screen field that held 25 now holds 27, following the same shift of two.
            Assert.Equal("27", c5.SelectSingleNode(screen + "fields/field_1").InnerText);
        }
    }
}
