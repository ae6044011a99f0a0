using System;
using System.IO;

namespace DalsaVik
{
    /// <summary>
    /// Converts stored configuration elements into download images. CTL, HMI and M2W data are first
    /// written as ASCII hex text files ("*.rd", two characters per byte) in the application
    /// directory. Those files are then framed as S2 records or packed into a flat binary.
    /// </summary>
    public class cfWriteS19
    {
        // The base memory addresses for the regions containing configuration parameters.
        internal const int s32_start_address_ctl = 0x0FC000; // CTL_CONFIG block
        internal const int s32_start_address_hmi = 0x084000; // HMI_CONFIG block
        internal const int s32_start_address_m2w = 0x088000; // M2W block

        /// <summary>
        /// Reported as the M2W end address whatever the M2W file length is.
        /// </summary>
        private const int s32_end_address_m2w = 0x09C000;

        private const string sz_raw_ctl_data_file_name = "tc35dfn.rd";
        private const string sz_raw_hmi_data_file_name = "th91dfn.rd";
        private const string sz_raw_m2w_data_file_name = "tempM2W.rd";
        private const string sz_bin_raw_data_file_name = "data.bin";

        /// <summary>
        /// The number of characters representing the S-record length and count in an S19 formatted object file.
        /// (e.g., "S2" and "15" in the S-record data "S215003C00 ... 5C3F", respectively).
        /// </summary>
        private const int s32_s_and_count_bytes = 2;

        /// <summary>
        /// The number of bytes of characters representing the S-record's 3-byte memory address in an S19 formatted
        /// object file.
        /// (e.g., "003C00" in the S-record data "S215003C00 ... 5C3F").
        /// </summary>
        private const int s32_address_bytes = 3;

        /// <summary>
        /// The number of characters representing data in an S19 formatted object file.
        /// (e.g., "00112233445566778899AABBCCDDEEFF" in the S-record data "S213003C0011223344556677889 ... C3F").
        /// </summary>
        private const int s32_data_bytes = 32;

        /// <summary>
        /// The number of characters representing the S-record's check sum in an S19 formatted object file.
        /// (i.e., the last two characters in the S-record data "S21300 ... 44", respectively)
        /// </summary>
        private const int s32_checksum_byte = 1;

        // Count of the number of data bytes in a memory write record (add one byte for the address bytes.)
        private int s32_dataLength;

        // The calculated checksum of the configuration data settings.
        private UInt16 u16_checksum_ctl;

        // 24 bit address range in memory.
        internal const int s32_full_range = 0xFFFFFF;

        // The number of data characters written per S2 record.
        private int s32_LineLength = 64;

        // Whether the HMI data is included in the output.
        private bool b_add_hmi_data = false;

        /// <summary>
        /// Prepares the file to be written for downloading configuration data.
        /// </summary>
        /// <param name="s_File"></param>
        /// <param name="Data"></param>
        public void writeFile(String s_File, cfXMLData Data)
        {
            // An empty element set writes no file and leaves the temp files untouched.
            if (Data.get_element_count() > 0)
            {
                // If the first element of the XML document is the "signature" element then it is the raw .cd data
                // file version that does not have HMI configuration data. Otherwise, it is the complete S19 formatted
                // data.
                if (Data.get_element_name(1) == "signature")
                {
                    // Without the HMI block, write() skips the HMI S2 records and the end HMI
                    // address stays 0.
                    b_add_hmi_data = false;
                    // Type 0 writes only the CTL range, which spans every element.
                    dumpValues(Data, 0, false);
                }
                else
                {
                    b_add_hmi_data = true;
                    dumpValues(Data, 1, false);
                    // The M2W image is read as binary and stored as ASCII hex. BitConverter gives
                    // "0A-1B", and removing the dashes leaves "0A1B": two uppercase characters per
                    // byte, which is what the S2 writer and getHexByteData expect.
                    byte[] binaryData = System.IO.File.ReadAllBytes(cfReadS19.sz_application_directory + "tempM2W.bin");
                    string sHex = BitConverter.ToString(binaryData);
                    sHex = sHex.Replace("-", string.Empty);
                    System.IO.File.WriteAllText(cfReadS19.sz_application_directory + sz_raw_m2w_data_file_name, sHex);
                }
                // This runs after dumpValues because write() reads the .rd files that dumpValues
                // has just created.
                write(s_File, Data);
            }
            else
            {
                // Nothing in array.
            }
        }

        /// <summary>
        /// Prepares the file to be written from the .ts19 to .bin file format.
        /// </summary>
        /// <param name="s_File"></param>
        /// <param name="Data"></param>
        public void write_bin_file(String s_File, cfXMLData Data, Boolean isLittleEndian = false)
        {
            if (Data.get_element_count() > 0)
            {
                // The binary image always holds CTL followed by HMI. M2W is not part of it.
                b_add_hmi_data = true;
                dumpValues(Data, 3, isLittleEndian);
                write_bin_temp_file(s_File, Data);
            }
            else
            {
                // Nothing in array.
            }
        }

        /// <summary>
        /// Write the bin temp file to combine the CTL and HMI data to create the .bin file.
        /// </summary>
        /// <param name="sz_file_name">Full path name of the output file.</param>
        /// <param name="Data">The XML data values to write to the file.</param>
        private void write_bin_temp_file(String sz_file_name, cfXMLData Data)
        {
            // Both raw files are appended to the output, so an old output file must be removed
            // first or the new image would follow stale bytes.
            if (File.Exists(sz_file_name))
            {
                File.Delete(sz_file_name);
            }

            // The order sets the image layout: CTL bytes first, then HMI bytes, with no padding
            // between them.
            write_bin_data_to_file(cfReadS19.sz_application_directory + sz_raw_ctl_data_file_name, sz_file_name);
            write_bin_data_to_file(cfReadS19.sz_application_directory + sz_raw_hmi_data_file_name, sz_file_name);

            if (!frmGetConnection.b_save_temp_files)
            {
                try
                {
                    // Failure to delete is ignored, so a locked temp file can remain and will be
                    // overwritten on the next run.
                    System.IO.File.Delete(cfReadS19.sz_application_directory + sz_raw_ctl_data_file_name);
                    System.IO.File.Delete(cfReadS19.sz_application_directory + sz_raw_hmi_data_file_name);
                    System.IO.File.Delete(cfReadS19.sz_application_directory + sz_raw_m2w_data_file_name);
                }
                catch
                {
                    // Ignore if can't delete it.
                }
            }
        }

        /// <summary>
        /// Write the data to the bin temp file.
        /// </summary>
        /// <param name="sz_file_name">The raw data file to be written in binary format.</param>
        /// <param name="sz_write_file">The binary temp data file.</param>
        private void write_bin_data_to_file(String sz_file_name, String sz_write_file)
        {
            // FileMode.Append lets the second call add to what the first call wrote.
            using (FileStream fsOut = new FileStream(sz_write_file, FileMode.Append, FileAccess.Write, FileShare.Write))
            {
                // open the .rd file to be read
                using (FileStream fsIn = new FileStream(sz_file_name, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (BinaryWriter writer = new BinaryWriter(fsOut))
                    {
                        using (BinaryReader reader = new BinaryReader(fsIn))
                        {
                            // Each pair of characters in the .rd file becomes one byte. The file
                            // must hold an even number of characters, or the second ReadByte
                            // throws EndOfStreamException at the end.
                            byte b_rawData, b_nextRawData, b_tmpData;

                            //start reading the .rd file two characters at a time
                            while (reader.BaseStream.Position < reader.BaseStream.Length)
                            {
                                b_rawData = reader.ReadByte();
                                b_nextRawData = reader.ReadByte();

                                // convert the hex character to its value
                                if (b_nextRawData >= 'a')
                                {
                                    // This handles lowercase hex: 'a' (97) - 87 = 10 and 'f' (102)
                                    // - 87 = 15.
                                    b_nextRawData -= 87;
                                }
                                else if (b_nextRawData >= 'A')
                                {
                                    // This handles uppercase hex: 'A' (65) - 55 = 10.
                                    b_nextRawData -= 55;
                                }
                                else
                                {
                                    // This handles digits: '0' (48) - 48 = 0. Characters that are
                                    // not hex digits give meaningless nibbles rather than an
                                    // error.
                                    b_nextRawData -= 48;
                                }

                                // convert the hex character to its value
                                if (b_rawData >= 'a')
                                {
                                    b_rawData -= 87;
                                }
                                else if (b_rawData >= 'A')
                                {
                                    b_rawData -= 55;
                                }
                                else
                                {
                                    b_rawData -= 48;
                                }

                                // The first character is the high nibble. For example, "3F" gives
                                // (3 << 4) + 15 = 0x3F.
                                b_tmpData = (byte)((b_rawData << 4) + (b_nextRawData));

                                // write the byte to the binary file
                                writer.Write(b_tmpData);
                            }
                        }
                    }
                }
            }
        }

        //writing the S19 file; using S2 records
        private void write(String sz_file_name, cfXMLData Data)
        {
            using (StreamWriter sw_s19_file = new StreamWriter(sz_file_name))
            {
                // This is reset before writing so that a file without HMI data reports 0 as the
                // HMI end address.
                frmSendData.s32_end_hmi_record_address = 0;
                // A fixed header record is written before any data records.
                sw_s19_file.WriteLine("S006000043544C16");
                // Records go out in the order CTL, HMI, M2W, each starting at its own base
                // address. writeFile makes the M2W raw file only for a set with HMI data.
                write_s2_record_to_file(s32_start_address_ctl, cfReadS19.sz_application_directory + sz_raw_ctl_data_file_name, sw_s19_file);
                if (b_add_hmi_data)
                {
                    write_s2_record_to_file(s32_start_address_hmi, cfReadS19.sz_application_directory + sz_raw_hmi_data_file_name, sw_s19_file);
                    write_s2_record_to_file(s32_start_address_m2w, cfReadS19.sz_application_directory + sz_raw_m2w_data_file_name, sw_s19_file);
                }
                // A fixed termination record closes the file.
                sw_s19_file.WriteLine("S804FFFFFFFE");
            }

            if (!frmGetConnection.b_save_temp_files)
            {
                try
                {
                    System.IO.File.Delete(cfReadS19.sz_application_directory + sz_raw_ctl_data_file_name);
                    System.IO.File.Delete(cfReadS19.sz_application_directory + sz_raw_hmi_data_file_name);
                    System.IO.File.Delete(cfReadS19.sz_application_directory + sz_raw_m2w_data_file_name);
                }
                catch
                {
                    // Ignore if can't delete it.
                }
            }
        }

        /// <summary>
        /// Write the S2 records to the S19 formatted data file being generated.
        /// </summary>
        /// <param name="s32_address">The destination memory address for these data records.</param>
        /// <param name="sz_file_name">The file from which to get the data to write.</param>
        /// <param name="sw_write_file">The file to which to write the record.</param>
        private void write_s2_record_to_file(int s32_address, string sz_file_name, StreamWriter sw_write_file)
        {
            // Every S2 record's data and checksum are built from the characters of this file, so
            // it must contain only hex digit pairs.
            using (FileStream ds = new FileStream(sz_file_name, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                //Create a BinaryReader on the FileStream. Allows the use of ReadByte to read 
                //one byte at a time to take in the hex characters into a byte
                using (BinaryReader file = new BinaryReader(ds))
                {
                    // s32_LineLength is defined as 64 in this source file
                    byte[] a_bLineBytes = new byte[s32_LineLength];
                    int index = 0;

                    while (file.BaseStream.Position < file.BaseStream.Length)
                    {
                        // Each record buffers up to 64 characters, which is 32 data bytes.
                        a_bLineBytes[index] = file.ReadByte();
                        index++;
                        //if end at max bits or the end of the .rd file
                        if (index == s32_LineLength || file.BaseStream.Position == file.BaseStream.Length)
                        {
                            //s32_LineLength / 2 = 32 (array memory addresses)
                            s32_dataLength = s32_address_bytes + index / 2 + s32_checksum_byte;
                            sw_write_file.Write("S2" + s32_dataLength.ToString("X2"));
                            sw_write_file.Write(s32_address.ToString("X6"));
                            sw_write_file.Write(System.Text.Encoding.ASCII.GetChars(a_bLineBytes, 0, index));
                            sw_write_file.Write(calculateChecksum(a_bLineBytes, s32_address, index));
                            sw_write_file.WriteLine();
                            //s32_LineLength / 2 = 64 / 2 = 32, move write location index over 32 addresses 
                            s32_address += index / 2;
                            index = 0;
                        }
                    }

                    // The source is chosen by file name, so the raw file names must stay distinct
                    // from one another.
                    if (sz_file_name.Contains(sz_raw_hmi_data_file_name))
                    {
                        // The loop always flushes the final partial record, so index is 0 here and
                        // the end address is the first address past the data. An empty file leaves
                        // it at the start address.
                        frmSendData.s32_end_hmi_record_address = s32_address + index / 2;
                    }
                    else if (sz_file_name.Contains(sz_raw_ctl_data_file_name))
                    {
                        frmSendData.s32_end_ctl_record_address = s32_address + index / 2;
                    }
                    else
                    {
                        frmSendData.s32_end_m2w_record_address = s32_end_address_m2w;
                    }
                }
            }
        }

        /// <summary>
        /// Calculate the checksum for the configuration values.
        /// </summary>
        /// <param name="ab_Bytes">The array of data to calculate the check sum.</param>
        /// <param name="s32_Address">The data's memory address to calculate the checksum.</param>
        /// <param name="s32_length">The amount of data for which to calculate the checksum.</param>
        /// <returns>A string containing the two character string check sum for the data.</returns>
        private String calculateChecksum(byte[] ab_Bytes, int s32_Address, int s32_length)
        {
            // This is the S-record checksum. It sums the count byte, the three address bytes and
            // each data byte, keeps the low byte, and takes its ones complement. For example, with
            // count 0x05, address 0x0FC000 and data "1234": 0x05 + 0x00 + 0xC0 + 0x0F + 0x12 +
            // 0x34 = 0x11A, which gives 0x1A, and 0xFF - 0x1A = 0xE5.
            int s32_Value = 0;
            s32_Value += s32_dataLength;
            //add lower 8 bits
            s32_Value += (s32_Address & 0xFF);
            //add middle 8 bits, shift 8
            s32_Value += ((s32_Address & 0xFF00) >> 8);
            //add upper 8 bits, shift 16
            s32_Value += ((s32_Address & 0xFF0000) >> 16);

            // The data arrives as characters, so each step of 2 takes one byte.
            for (int i = 0; i < s32_length; i += 2)
            {
                s32_Value += getHexByteData(ab_Bytes, i);
            }

            //mask out the lower 8 bits (0xFF)
            s32_Value = s32_Value & 0xFF;
            //get ones complement
            s32_Value = 0xFF - s32_Value;

            // This pads to two characters, so 0x05 becomes "05".
            String sz_Value = s32_Value.ToString("X");

            //pad with zeros
            for (int i = sz_Value.Length; i < 2; i++)
            {
                sz_Value = "0" + sz_Value;
            }
            return sz_Value;
        }

        /// <summary>
        /// Gets the data array
        /// </summary>
        /// <param name="ab_Bytes">The array of data bytes to be written to the file.</param>
        /// <param name="s32_Index">The index position in the array at which to start getting the values.</param>
        /// <returns>A character that is the hex value of the byte pair.</returns>
        public char getHexByteData(byte[] ab_Bytes, int s32_Index)
        {
            // This combines two hex characters into one byte value: "3F" gives 0x3F. There must be
            // a character at s32_Index + 1.
            char u8_HexValue = (char)(convertToHex((char)ab_Bytes[s32_Index]) << 4);
            u8_HexValue |= convertToHex((char)ab_Bytes[s32_Index + 1]);
            return u8_HexValue;
        }

        /// <summary>
        /// Convert the byte pair value to a hex value.
        /// </summary>
        /// <param name="u8_ConversionByte">The byte pair to convert.</param>
        /// <returns>The hex value of the byte pair.</returns>
        private char convertToHex(char u8_ConversionByte)
        {
            // This maps only '0'..'9' and uppercase 'A'..'F' to 0..15. After subtracting 0x30, 'A'
            // (0x41) is 0x11, and 0x11 - 7 = 10. Lowercase letters do not map to 10..15.
            u8_ConversionByte = (char)(u8_ConversionByte - 0x30);
            if (u8_ConversionByte > 9)
            {
                u8_ConversionByte = (char)(u8_ConversionByte - 7);
            }
            return u8_ConversionByte;
        }

        /// <summary>
        /// Dumps the values to a file that will later be converted to S19 file format
        /// </summary>
        /// <param name="cfxml_Data">The XML data values to write to the file.</param>
        /// <param name="s32_temp_value_type">Value that determines whether the data written is raw (for a .cd file),
        /// straight S19 formatted file, or .bin file formatted data.</param>
        /// <param name="isLittleEndian">Whether the microcontroller is little endian in which case the corresponding
        /// bytes have to be re-ordered accordingly.</param>
        private void dumpValues(cfXMLData cfxml_Data, int s32_temp_value_type, bool isLittleEndian = false)
        {
            int s32_ctl_start = 0;
            int s32_ctl_end = 0;
            int s32_hmi_start = 0;
            int s32_hmi_end = 0;

            // Used to differentiate source data and destination file name for CTL and M2W data to 
            // conditionally select the data and file name according to which type is being updated.
            string sz_element_name;

            // Whether to exit the loop to find the configuration number XML elements.
            bool b_exit_the_loop = false;

            // string to hold the file name the data gets written to.
            string sz_rd_raw_file_name = "";

            // Whether the first "hmi_config" element is still ahead, so that the HMI start moves on.
            bool b_seeking_hmi_start = true;

            // count variable used to track how many configuration elements have been found.
            int s32_cnt;

            // Determines which file name the data gets written to.
            switch (s32_temp_value_type)
            {
                // For type 0, the checksum sums elements 0..6 and 17 to the end. Elements 7..16
                // are left out of the sum.
                case 0: // AA CBus raw data type
                    sz_rd_raw_file_name = cfReadS19.sz_application_directory + sz_raw_ctl_data_file_name;
                    s32_ctl_start = 0;
                    s32_ctl_end = cfxml_Data.get_element_count();
                    u16_checksum_ctl = 0;
                    for (int Counter = 0; Counter < 7; Counter++)
                    {
                        u16_checksum_ctl = calc_config_checksum(cfxml_Data, Counter, u16_checksum_ctl);
                    }
                    for (int Counter = 17; Counter < s32_ctl_end; Counter++)
                    {
                        u16_checksum_ctl = calc_config_checksum(cfxml_Data, Counter, u16_checksum_ctl);
                    }
                    break;
                // defines whether little endian needs to be used, default is big endian
                case 1: // S19 type
                    sz_rd_raw_file_name = cfReadS19.sz_application_directory + sz_raw_ctl_data_file_name;
                    s32_ctl_start = 0;
                    s32_ctl_end = 0;
                    s32_cnt = 0;

                    // CTL ends just before the second "dynamic_configuration" element, so the CTL
                    // range excludes that element.
                    while (!b_exit_the_loop)
                    {
                        sz_element_name = cfxml_Data.get_element_name(s32_ctl_end);
                        if (sz_element_name == "dynamic_configuration")
                        {
                            s32_cnt++;
                        }
                        // the second occurrence of "dynamic_configuration" signfies the beginning of the hmi elements
                        if (s32_cnt >= 2)
                        {
                            b_exit_the_loop = true;
                        }
                        else
                        {
                            // Past 50000 the index stops growing, which keeps it within the
                            // cfXMLData arrays.
                            if (s32_ctl_end < cfXMLData.XML_ARRAY_SIZE)
                            {
                                s32_ctl_end++;
                            }
                        }
                    }

                    b_seeking_hmi_start = true;
                    s32_hmi_start = s32_ctl_end;
                    s32_hmi_end = s32_ctl_end;
                    s32_cnt = 0;
                    b_exit_the_loop = false;
                    // HMI starts at the first "hmi_config" element and ends just before the
                    // second. s32_hmi_start only advances until the first one is seen.
                    while (!b_exit_the_loop)
                    {
                        sz_element_name = cfxml_Data.get_element_name(s32_hmi_end);
                        if (sz_element_name == "hmi_config")
                        {
                            s32_cnt++;
                            b_seeking_hmi_start = false;
                        }

                        if (s32_cnt >= 2)
                        {
                            b_exit_the_loop = true;
                        }
                        else
                        {
                            if (s32_hmi_end < cfXMLData.XML_ARRAY_SIZE)
                            {
                                s32_hmi_end++;
                            }
                            if (b_seeking_hmi_start)
                            {
                                s32_hmi_start++;
                            }
                        }
                    }

                    // This checksum spans both CTL and HMI elements up to s32_hmi_end. It is
                    // calculated before any data is written, so writeData can put it into the
                    // checksum element.
                    u16_checksum_ctl = 0;
                    // Don't sum the first three bytes to duplicate what the processor does when calculating it.
                    for (int Counter = 3; Counter < s32_hmi_end; Counter++)
                    {
                        u16_checksum_ctl = calc_config_checksum(cfxml_Data, Counter, u16_checksum_ctl, isLittleEndian);
                    }
                    break;
                // Type 3 finds its ranges exactly as type 1 does. The only difference is the value
                // passed by the caller for isLittleEndian.
                case 3: // S19 type .BIN file
                    sz_rd_raw_file_name = cfReadS19.sz_application_directory + sz_raw_ctl_data_file_name;
                    s32_ctl_start = 0;
                    s32_ctl_end = 0;
                    s32_cnt = 0;

                    // Loop until the second element of the XML data set named "dynamic_configuration" is found.
                    // This signifies the beginning of the HMI settings.
                    while (!b_exit_the_loop)
                    {
                        sz_element_name = cfxml_Data.get_element_name(s32_ctl_end);
                        if (sz_element_name == "dynamic_configuration")
                        {
                            s32_cnt++;
                        }
                        // the second occurrence of "dynamic_configuration" signfies the beginning of the hmi elements
                        if (s32_cnt >= 2)
                        {
                            b_exit_the_loop = true; // Exit the loop.
                        }
                        else
                        {
                            if (s32_ctl_end < cfXMLData.XML_ARRAY_SIZE)
                            {
                                s32_ctl_end++; // move to next data element.
                            }
                        }
                    }

                    b_seeking_hmi_start = true;
                    s32_hmi_start = s32_ctl_end;
                    s32_hmi_end = s32_ctl_end;
                    s32_cnt = 0;
                    b_exit_the_loop = false;

                    // Loop until the second element of the XML data set named "hmi_config" is found.
                    // This signifies the end of the HMI data elements.
                    while (!b_exit_the_loop)
                    {
                        sz_element_name = cfxml_Data.get_element_name(s32_hmi_end);
                        if (sz_element_name == "hmi_config")
                        {
                            s32_cnt++;
                            b_seeking_hmi_start = false;
                        }

                        if (s32_cnt >= 2)
                        {
                            b_exit_the_loop = true;
                        }
                        else
                        {
                            if (s32_hmi_end < cfXMLData.XML_ARRAY_SIZE)
                            {
                                s32_hmi_end++;
                            }
                            if (b_seeking_hmi_start)
                            {
                                s32_hmi_start++;
                            }
                        }
                    }

                    u16_checksum_ctl = 0;
                    // Don't sum the first three bytes to duplicate what the processor does when calculating it.
                    for (int Counter = 3; Counter < s32_hmi_end; Counter++)
                    {
                        u16_checksum_ctl = calc_config_checksum(cfxml_Data, Counter, u16_checksum_ctl, isLittleEndian);
                    }
                    break;
            }

            // Write the Raw ASCII hex (*.cd) or S19 type ASCII hex file (applicable printable characters to file)
            using (StreamWriter sw_xml_values = new StreamWriter(sz_rd_raw_file_name))
            {
                // The end index is exclusive, so the element that starts the next block is not
                // written here.
                for (int count = s32_ctl_start; count < s32_ctl_end; count++)
                {
                    String Value = cfxml_Data.get_element_data(count);
                    writeData(sw_xml_values, Value, cfxml_Data, count, isLittleEndian);
                }
            }

            // If writing data that has hmi data do the additional work.
            if (b_add_hmi_data)
            {
                // The HMI text goes to its own file so that it can be placed at its own address or
                // appended after the CTL bytes.
                using (StreamWriter sw_xml_values = new StreamWriter(cfReadS19.sz_application_directory + sz_raw_hmi_data_file_name))
                {
                    for (int count = s32_hmi_start; count < s32_hmi_end; count++)
                    {
                        String Value = cfxml_Data.get_element_data(count);
                        writeData(sw_xml_values, Value, cfxml_Data, count, isLittleEndian);
                    }
                }
            }
        }

        /// <summary>
        /// This adds one element's bytes to the running total. UInt16 addition wraps modulo 65536.
        /// The byte handling must stay identical to writeData, so that the sum matches the bytes
        /// actually written.
        /// </summary>
        private UInt16 calc_config_checksum(cfXMLData Data, int s32_Counter, UInt16 u16_checksum_calc, Boolean isLittleEndian = false)
        {
            String Value = Data.get_element_data(s32_Counter);
            // Empty values and the "Root Element" marker add nothing to the sum.
            if (Value != "" && Value != "Root Element")
            {
                bool IsStringVariable = false;
                char[] cArray_char = Value.ToCharArray();

                byte u8_index;
                String sz_Type = Data.get_element_type(s32_Counter);
                int s32_size = Data.get_element_size(s32_Counter);
                byte[] buffer = new byte[s32_size];
                if ((sz_Type == "System.Byte") || (sz_Type == "System.SByte"))
                {
                    // A negative value such as "-1" formats as "FFFFFFFF", and keeping the last
                    // two characters gives "FF": the two's-complement byte.
                    Value = Convert.ToInt32(Value, 10).ToString("X2");
                    if (Value.Length > 2)
                    {
                        Value = Value.Remove(0, Value.Length - 2);
                    }
                }
                else if ((sz_Type == "System.UInt16") || (sz_Type == "System.Int16"))
                {
                    // A 16-bit value keeps its last four hex digits, so "-2" becomes "FFFE".
                    Value = Convert.ToInt32(Value, 10).ToString("X4");
                    if (Value.Length > 4)
                    {
                        Value = Value.Remove(0, Value.Length - 4);
                    }
                    if (isLittleEndian)
                    {
                        // This swaps the two bytes, so "1234" becomes "3412". The sum itself is
                        // unchanged, because both bytes are still added.
                        Value = Value.Substring(2, 2) + Value.Substring(0, 2);
                    }
                }
                else if (sz_Type == "System.String")
                {
                    IsStringVariable = true;
                    u8_index = 0;
                    foreach (char character in cArray_char)
                    {
                        // Each character is stored as one byte. A value longer than s32_size
                        // throws IndexOutOfRangeException.
                        buffer[u8_index++] = (byte)character;
                    }
                    while (u8_index < s32_size)
                    {
                        // Strings are padded with spaces (0x20) up to their declared size.
                        buffer[u8_index++] = 0x20;
                    }
                }
                if (!IsStringVariable)
                {
                    cArray_char = Value.ToCharArray();
                    byte[] byteArray = new byte[cArray_char.Length];
                    u8_index = 0;
                    foreach (char character in cArray_char)
                    {
                        byteArray[u8_index++] = (byte)character;
                    }
                    for (int i = 0; i < cArray_char.Length; i += 2)
                    {
                        // Each character pair adds one byte to the sum.
                        u16_checksum_calc += getHexByteData(byteArray, i);
                    }
                }
                else
                {
                    foreach (byte element in buffer)
                    {
                        u16_checksum_calc += element;
                    }
                }
            }

            return u16_checksum_calc;
        }

        /// <summary>
        /// Appends one element to the .rd text as hex digit pairs, using the same conversions as
        /// calc_config_checksum.
        /// </summary>
        private void writeData(StreamWriter sw_xml_values, String s_Value, cfXMLData Data, int s32_Counter, Boolean isLittleEndian = false)
        {
            if (s_Value != "" && s_Value != "Root Element")
            {
                bool IsStringVariable = false;
                char[] cArray_char = s_Value.ToCharArray();
                byte u8_index;
                String sz_Name = Data.get_element_name(s32_Counter);
                String sz_Type = Data.get_element_type(s32_Counter);
                int s32_size = Data.get_element_size(s32_Counter);
                byte[] buffer = new byte[s32_size];
                if ((sz_Type == "System.Byte") || (sz_Type == "System.SByte"))
                {
                    s_Value = Convert.ToInt32(s_Value, 10).ToString("X2");
                    if (s_Value.Length > 2)
                    {
                        s_Value = s_Value.Remove(0, s_Value.Length - 2);
                    }
                }
                else if ((sz_Type == "System.UInt16") || (sz_Type == "System.Int16"))
                {
                    s_Value = Convert.ToInt32(s_Value, 10).ToString("X4");
                    if (s_Value.Length > 4)
                    {
                        s_Value = s_Value.Remove(0, s_Value.Length - 4);
                    }
                    if (isLittleEndian)
                    {
                        s_Value = s_Value.Substring(2, 2) + s_Value.Substring(0, 2);
                    }
                }
                else if (sz_Type == "System.String")
                {
                    IsStringVariable = true;
                    u8_index = 0;
                    foreach (char character in cArray_char)
                    {
                        buffer[u8_index++] = (byte)character;
                    }
                    while (u8_index < s32_size)
                    {
                        buffer[u8_index++] = 0x20;
                    }
                }
                if (!IsStringVariable)
                {
                    // Makes sure the checksum element always gets the calculated checksum value.
                    if (sz_Name.Contains("checksum"))
                    {
                        // The calculated checksum replaces the stored value only when the
                        // preceding element is "checksum_all" or "system_versions". Other elements
                        // with "checksum" in their names keep their own values.
                        String sElementName = Data.get_element_name(s32_Counter - 1);
                        if ((sElementName == "checksum_all") || (sElementName == "system_versions"))
                        {
                            s_Value = u16_checksum_ctl.ToString("X4");
                            if (isLittleEndian)
                            {
                                s_Value = s_Value.Substring(2, 2) + s_Value.Substring(0, 2);
                            }
                        }
                    }
                    sw_xml_values.Write(s_Value);
                }
                else
                {
                    for (int i = 0; i != buffer.Length; i++)
                    {
                        // Each string byte is written as two hex characters, so "AB" becomes
                        // "4142".
                        sw_xml_values.Write(buffer[i].ToString("X2"));
                    }
                }
            }
        }
    }
}
