/*
 * Checks which schema resource the transfer program returns for an xml version, minor and major
 * number. It also checks the 5.0-to-5.1 converter, with and without version numbers in the source.
 * Errors counts schema-read and validation problems together, so a zero result means both the
 * schema and the document passed.
 */
using System.IO;
using System.Xml;
using System.Xml.Schema;
using norriTec.Configurator.Centurion.C50p5ToC51p0ConversionUtility;
using norriTec.Configurator.Centurion.TransferUtility;
using Xunit;
using ProgramResources = norriTec.Configurator.Centurion.TransferUtility.Properties.Resources;
using TemplateResources = DalsaVik.Properties.Resources;

namespace Centurion.Tests
{
    public class SchemaC5Tests
    {
        [Theory]
        [InlineData("2", "", "", "_1039v2_xsd")]
        [InlineData("3", "", "", "_1039v2_xsd")]
        [InlineData("4", "0", "5", "_1039v4_xsd")]
        [InlineData("5", "0", "5", "_1039v5p0_xsd")]
        [InlineData("5", "1", "5", "_1039v5_xsd")]
        [InlineData("50", "0", "5", null)]
        public void Schema_is_chosen_by_xml_and_configuration_version(string version, string minor, string major, string resource)
        {
            // A null resource means no schema is expected, as for version "50".
            string expected = resource == null ? null : ProgramResources.ResourceManager.GetString(resource);
            Assert.Equal(expected, Program.GetConfigurationXMLSchema(version, minor, major));
        }

        [Theory]
        [InlineData("_1039v5p0_xml", "5", "1")]
        [InlineData("_1039v4_xml", "", "")]
        public void A_5_0_configuration_converts_to_one_the_5_1_schema_accepts(string template, string major, string minor)
        {
            XmlDocument c50 = new XmlDocument();
            c50.LoadXml(TemplateResources.ResourceManager.GetString(template));
            if (major == "")
            {
                // Given no version, the converter adds cfgVerMajor and cfgVerMinor itself.
                XmlNode versions = c50.SelectSingleNode("/configuration/system_versions");
                versions.RemoveChild(versions["cfgVerMajor"]);
                versions.RemoveChild(versions["cfgVerMinor"]);
            }
            string file = Path.Combine(Priv.TempDir(), "c50.xml");
            c50.Save(file);
            string c51_schema = Program.GetConfigurationXMLSchema("5", "1", "5");
            // The source must fail the 5.1 schema first, so the later pass shows the conversion
            // did the work.
            Assert.NotEqual(0, Errors(c50, c51_schema));

            string error = "";
            // "C5-WD" is passed through unchanged; major and minor are either both set or both
            // empty.
            XmlDocument c51 = C50p5ToC51p0Converter.ConvertC50p5Configuration(file, ref error, "C5-WD", major, minor);

            Assert.Equal(0, Errors(c51, c51_schema));
            Assert.Equal("", error);
            // With no version given, the converter writes "0" as cfgVerMinor; otherwise the minor
            // passed in is kept.
            Assert.Equal(major == "" ? "0" : minor, c51.SelectSingleNode("/configuration/system_versions/cfgVerMinor").InnerText);

            // a file that breaks the 5.0 schema is refused with the reason
            c50.SelectSingleNode("/configuration/dynamic_configuration/ethernet/ip_port").InnerText = "70000";
            c50.Save(file);
            // The same arguments are reused, so only the bad port differs, and the converter
            // returns null with the reason in error.
            Assert.Null(C50p5ToC51p0Converter.ConvertC50p5Configuration(file, ref error, "C5-WD", major, minor));
            Assert.Contains("ip_port", error);
        }

        private static int Errors(XmlDocument doc, string xsd)
        {
            int errors = 0;
            doc.Schemas = new XmlSchemaSet();
            // Problems in the schema itself are counted with the document's, and the fresh set
            // keeps any earlier schemas out.
            doc.Schemas.Add(XmlSchema.Read(new StringReader(xsd), (s, e) => errors++));
            doc.Validate((s, e) => errors++);
            return errors;
        }
    }
}
