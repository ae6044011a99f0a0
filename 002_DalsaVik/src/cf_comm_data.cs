/*
 * Keeps recent communication strings in a static ring of 1000 slots shared by every instance; each
 * saved string has its line breaks stripped and exactly one CRLF appended.
 */
using System;

namespace DalsaVik
{
    public class cf_comm_data
    {
        public const string s_software_config_start_address = "80000";
        public const string s_software_config_end_address = "8009F";
        public static int s32_comm_data_max_size = 1000;
        public static String[] asz_comm_data = new String[s32_comm_data_max_size];
        public static int s32_comm_data_current = 0;
        public static int s32_comm_data_last = 0;

        public void save_comm_data(String s_comm_data_string)
        {
            //remove newlines
            s_comm_data_string = s_comm_data_string.Replace("\n", "");
            s_comm_data_string = s_comm_data_string.Replace("\r", "");
            //add a CRLF
            s_comm_data_string = s_comm_data_string + "\r\n";
            asz_comm_data[s32_comm_data_current] = s_comm_data_string;
            if (s32_comm_data_current < (s32_comm_data_max_size - 1))
            {
                s32_comm_data_current = s32_comm_data_current + 1;
            }
            else
            {
                // After slot 999 is filled the index wraps to 0, so later saves overwrite the
                // oldest strings.
                s32_comm_data_current = 0;
            }
        }
    }
}
