/*
 * Lists static, dynamic and HMI S19 data kinds, numbered 0 to 2.
 */
namespace DalsaVik
{
    internal enum READ_S19_DATA_TYPE
    {
        S19_DATA_STATIC = 0,
        S19_DATA_DYNAMIC,
        S19_DATA_HMI
    }
}
