/*
 * Lists three S19 configuration kinds and raw binary, numbered 0 to 3.
 */
namespace DalsaVik
{
    internal enum s19_data_types
    {
        S19_ORIGINAL_CONFIG = 0,
        S19_CTL_CONFIG,
        S19_HMI_CONFIG,
        BIN_RAW_DATA_ALL
    }
}
