/*
 * Holds up to 500 configuration address strings by index; the get and set methods read and write
 * the public array directly.
 */
using System;

namespace DalsaVik
{
    public class cf_config_array_data
    {
        private const int s32_array_size = 500;

        public string[] config_address = new string[s32_array_size];

        public string get_config_address(int s32_location)
        {
            return config_address[s32_location];
        }

        public void set_config_address(int s32_location, String s_Value)
        {
            config_address[s32_location] = s_Value;
        }
    }
}
