using System.Windows.Forms;
using System;

namespace DalsaVik
{
    /// <summary>
    /// Holds the elements in parallel arrays indexed by position. Name, data, type and size at the
    /// same index describe one element.
    /// </summary>
    public class cfXMLData
    {
        /// <summary>
        /// The capacity is fixed. Adding element 50001 throws IndexOutOfRangeException.
        /// </summary>
        public const int XML_ARRAY_SIZE = 50000;

        private int s32_element = 0;
        private string[] asz_xml_name = new string[XML_ARRAY_SIZE];
        private string[] asz_xml_data = new string[XML_ARRAY_SIZE];
        private string[] asz_xml_type = new string[XML_ARRAY_SIZE];
        private int[] as32_xml_size = new int[XML_ARRAY_SIZE];

        /// <summary>
        /// Sets the following values:
        /// - Name of variable:
        /// - Value of the variable:
        /// - Type of variable
        /// - Size of the variable
        /// </summary>
        /// <param name="sz_element_name">The data element name.</param>
        /// <param name="sz_element_data">The data element's value.</param>
        /// <param name="sz_element_type">The data element's C# type name.</param>
        /// <param name="s32_element_size">The data element's value size in bytes.</param>
        public void set_all_elements(string sz_element_name, string sz_element_data, string sz_element_type, int s32_element_size)
        {
            asz_xml_name[s32_element] = sz_element_name;
            asz_xml_data[s32_element] = sz_element_data;
            asz_xml_type[s32_element] = sz_element_type;
            as32_xml_size[s32_element] = s32_element_size;
            // Elements are appended in call order, and that order sets each element's position in
            // the output image.
            s32_element++;
        }

        /// <summary>
        /// Gets the count of elements.
        /// </summary>
        /// <returns>The number of XML data elements.</returns>
        public int get_element_count()
        {
            return s32_element;
        }

        /// <summary>
        /// Resets the size of the XML data.
        /// </summary>
        public void reset_xml_data()
        {
            // Only the count is reset. Old entries stay in the arrays until they are overwritten,
            // and the getters below still return them.
            s32_element = 0;
        }

        /// <summary>
        /// Gets the Element Name
        /// </summary>
        /// <param name="s32_element_number">The element position in the XML structure array.</param>
        /// <returns>The data element's name.</returns>
        public string get_element_name(int s32_element_number)
        {
            // The index is checked only against the array capacity, not against the element count.
            return asz_xml_name[s32_element_number];
        }

        /// <summary>
        /// Gets the Element Data.
        /// </summary>
        /// <param name="s32_element_number">The element position in the XML structure array.</param>
        /// <returns>The data element's value.</returns>
        public string get_element_data(int s32_element_number)
        {
            return asz_xml_data[s32_element_number];
        }

        /// <summary>
        /// Sets the Element data.
        /// </summary>
        /// <param name="s32_element_number">The element position in the XML structure array.</param>
        /// <param name="sz_value">The string containing the new data value.</param>
        public void set_element_data( int s32_element_number, string sz_value )
        {
            asz_xml_data[s32_element_number] = sz_value;
        }

        /// <summary>
        /// Gets the Element Type
        /// </summary>
        /// <param name="s32_element_number">The element position in the XML structure array.</param>
        /// <returns>The data element's type name.</returns>
        public string get_element_type(int s32_element_number)
        {
            return asz_xml_type[s32_element_number];
        }

        /// <summary>
        /// Gets the Element Size.
        /// </summary>
        /// <param name="s32_element_number">The element position in the XML structure array.</param>
        /// <returns>The data element's value size in bytes.</returns>
        public int get_element_size(int s32_element_number)
        {
     
            return as32_xml_size[s32_element_number];
        }
    }
}
