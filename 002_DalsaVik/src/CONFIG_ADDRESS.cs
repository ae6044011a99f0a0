/*
 * Assigns consecutive integer values, starting at zero, to named configuration entries, several of
 * them reserved placeholders; only the first member has an explicit value.
 */
namespace DalsaVik
{
    public enum CONFIG_ADDRESS
    {
        CFG_U16_HARDWARE_TYPE = 0,
        CFG_SZ_HARDWARE_TYPE,
        CFG_HARDWARE_TYPE_SZ_LENGTH,
        CFG_SZ_PROCESSOR_TYPE,
        CFG_PROCESSOR_TYPE_SZ_LENGTH,
        CFG_RESERVED_1,
        CFG_RESERVED_2,
        CFG_RESERVED_3,
        CFG_RESERVED_4,
        CFG_RESERVED_5,
        /// <summary>
        /// Implicit numbering makes this 10 and CFG_SIZEOF_OS_CONFIG_ARRAY_2 30, so inserting or
        /// removing any earlier member shifts both.
        /// </summary>
        CFG_SIZEOF_OS_CONFIG_ARRAY,
        CFG_OS_VERSION,
        CFG_BOOT_LOADER_VERSION,
        CFG_JOB_NUMBER,
        CFG_JOB_VERSION,
        CFG_XML_VERSION,
        CFG_BOTTOM_EEDATA,
        CFG_JOB_CONFIG_ARRAY,
        CFG_RESERVED_6,
        CFG_RESERVED_7,
        CFG_RESERVED_8,
        CFG_RESERVED_9,
        CFG_RESERVED_10,
        CFG_RESERVED_11,
        CFG_RESERVED_12,
        CFG_RESERVED_13,
        CFG_RESERVED_14,
        CFG_RESERVED_15,
        CFG_RESERVED_16,
        CFG_RESERVED_17,
        CFG_SIZEOF_OS_CONFIG_ARRAY_2,
        CFG_FLASH_CONFIG,
        CFG_DYNAMIC_CONFIG,
        CFG_RESERVED_18,
        CFG_RESERVED_19,
        CFG_RESERVED_20,
        /// <summary>
        /// Last of 37 members, so its value is 36.
        /// </summary>
        CFG_RUNNING_HOURS_EEDATA
    }
}
