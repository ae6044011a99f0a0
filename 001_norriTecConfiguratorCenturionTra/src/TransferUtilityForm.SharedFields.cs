/*
 * Static state for the transfer form: one USB interface plus major, minor and build numbers for
 * the XML configuration, C5 configuration and C5 firmware, each zero until assigned elsewhere.
 */
using System.Windows.Forms;
using DalsaVik;
using norriTec.Configurator.Centurion.C3ToC4ConversionUtility;
using norriTec.Configurator.Centurion.C4ToC5ConversionUtility;
using PowerVision.USBHid;
using System.Drawing.Imaging;
using System.Resources;

namespace norriTec.Configurator.Centurion.TransferUtility
{
    public partial class TransferUtilityForm : Form
    {
        #region Properties
        /// <summary>
        /// Static, so a single instance is created with the class and shared by every form
        /// instance.
        /// </summary>
        public static USBInterface usbi = new USBInterface();
        public static int xml_cfg_version_major = 0;
        public static int xml_cfg_version_minor = 0;
        public static int c5_cfg_version_major = 0;
        public static int c5_cfg_version_minor = 0;
        public static int c5_firmware_version_major = 0;
        public static int c5_firmware_version_minor = 0;
        public static int c5_firmware_version_build = 0;
        #endregion
    }
}
