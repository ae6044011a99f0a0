/*
 * Writes a text value into the node that an XPath selects in an XmlDocument, and turns a missing
 * node or a failed write into a NodeValueException carrying that path.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System;

namespace norriTec.Configurator.Centurion.C3ToC4ConversionUtility
{
    public class NodeValueException : Exception
    {
        /// <summary>
        /// Holds the XPath of the failing node separately from the message, so callers can report
        /// which node failed.
        /// </summary>
        private string nodePath = String.Empty;

        public NodeValueException(string message, string nodePath) : base(message) {
            this.nodePath = nodePath;
        }

        public string NodePath {
            get { return this.nodePath; }
            set { this.nodePath = value; }
        }
    }

    public static partial class C3ToC4Converter
    {
        static void SetNodeValue(XmlDocument doc, string nodePath, string dataValue) {
            XmlNode xn = doc.SelectSingleNode(nodePath);
            if (xn != null) {
                //make sure empty string values are serialized correctly
                if (!(!String.IsNullOrEmpty(dataValue) && xn.SchemaInfo.SchemaType.TypeCode != XmlTypeCode.String) || nodePath.IndexOf("/hmi_config") > 0) {
                    dataValue = PadEmptyStringValue(dataValue, xn.SchemaInfo.SchemaType);
                }

                try {
                    xn.InnerText = dataValue;
                } catch (Exception ex) {
                    // Only the inner exception's message is kept.
                    throw new NodeValueException(ex.Message, nodePath);
                }
            } else {
                throw new NodeValueException("Node not found", nodePath);
            }
        }
    }
}
