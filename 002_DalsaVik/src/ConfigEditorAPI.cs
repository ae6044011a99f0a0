using System;
using PowerVision.USBHid;

namespace DalsaVik
{
    /// <summary>
    /// Entry point of the library for the transfer program: each call moves one file between
    /// the PC and the one attached device.
    /// </summary>
    public class ConfigEditorAPI
    {
        private string sz_working_directory;

        public ConfigEditorAPI(string sz_directory, bool b_save_temp_files)
        {
            sz_working_directory = sz_directory;
            frmGetConnection.b_save_temp_files = b_save_temp_files;
        }

        public void DownloadFirmwareToEZView(USBInterface usbi, string sz_file) { throw new NotImplementedException(); }
        public void DownloadMV5eToMV5(USBInterface usbi, string sz_file) { throw new NotImplementedException(); }
        public void DownloadC5wMV5(USBInterface usbi, string sz_file) { throw new NotImplementedException(); }
        public void DownloadC5wMX3(USBInterface usbi, string sz_file) { throw new NotImplementedException(); }
        public void DownloadC5wMX4(USBInterface usbi, string sz_file) { throw new NotImplementedException(); }
        public void DownloadC5wMX5(USBInterface usbi, string sz_file) { throw new NotImplementedException(); }
    }
}
