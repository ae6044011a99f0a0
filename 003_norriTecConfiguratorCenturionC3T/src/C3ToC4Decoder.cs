using System.Collections;
using System.Xml;

namespace norriTec.Configurator.Centurion.C3ToC4ConversionUtility
{
    public static partial class C3ToC4Converter
    {
        /// <summary>
        /// Fills the C4 template from the records of a C3 file.
        /// </summary>
        private static void DecodeC3ConfigurationFile(ArrayList configLines, ref XmlDocument doc)
        {
        }
    }
}
