using System;
using System.Collections.Generic;
using System.IO;
using PowerVision.USBHid;

namespace DalsaVik
{
    /// <summary>
    /// Entry point of the library for the transfer program: each call moves one file between the
    /// PC and the one attached device, through the USB link the caller hands in.
    /// </summary>
    public class ConfigEditorAPI
    {
        // Each kind of image goes to its own target on the device, so that storing an MX4 image
        // in a C5 never overwrites the C5's own application.
        public const string sz_target_application = "application.bin";
        public const string sz_target_mv5e = "mv5e.bin";
        public const string sz_target_stored_mv5 = "mv5.bin";
        public const string sz_target_stored_mx3 = "mx3.bin";
        public const string sz_target_stored_mx4 = "mx4.bin";
        public const string sz_target_stored_mx5 = "mx5.bin";
        public const string sz_target_c4_firmware = "firmware.s19";
        public const string sz_target_c4_3_display = "display.srec";
        public const string sz_target_mv3 = "mv3.bin";
        public const string sz_target_recovery = "recovery.bin";
        public const string sz_target_bootloader = "bootloader.bin";

        private cf_comm_data comm_data = new cf_comm_data();

        /// <summary>
        /// sz_directory (with its trailing separator) becomes the working directory of cfReadS19
        /// and cfWriteS19; b_save_temp_files keeps their intermediate files there.
        /// </summary>
        public ConfigEditorAPI(string sz_directory, bool b_save_temp_files)
        {
            cfReadS19.sz_application_directory = sz_directory;
            cfReadS19.sz_bin_directory = sz_directory;
            cfReadS19.sz_xml_directory = sz_directory;
            frmGetConnection.b_save_temp_files = b_save_temp_files;
        }

        public void DownloadFirmwareToEZView(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_application); }
        public void DownloadMV5eToMV5(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_mv5e); }
        public void DownloadC5wMV5(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_stored_mv5); }
        public void DownloadC5wMX3(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_stored_mx3); }
        public void DownloadC5wMX4(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_stored_mx4); }
        public void DownloadC5wMX5(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_stored_mx5); }
        public void DownloadFirmwareToC4(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_c4_firmware); }
        public void DownloadFirmwareToC4_3Display(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_c4_3_display); }
        public void DownloadFirmwareToMV3(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_mv3); }
        public void DownloadRecoveryFirmware(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_recovery); }
        public void DownloadBootloaderFirmware(USBInterface usbi, string sz_file) { send_file(usbi, sz_file, sz_target_bootloader); }

        /// <summary>
        /// What the one attached device reports about itself, as its "key=value" lines; it also
        /// sets frmGetConnection.s32_rev_a_b_hardware from the device's board revision.
        /// </summary>
        public Dictionary<string, string> ReadDeviceInfo(USBInterface usbi)
        {
            Dictionary<string, string> device_info = new Dictionary<string, string>();
            foreach (string sz_line in usbi.GetDeviceInfo(get_attached_device(usbi)).Split('\n'))
            {
                int s32_equals = sz_line.IndexOf('=');
                if (s32_equals > 0) device_info[sz_line.Substring(0, s32_equals).Trim()] = sz_line.Substring(s32_equals + 1).Trim();
            }
            string sz_hardware_rev;
            int s32_hardware_rev;
            if (device_info.TryGetValue("hardware_rev", out sz_hardware_rev) && int.TryParse(sz_hardware_rev, out s32_hardware_rev))
                frmGetConnection.s32_rev_a_b_hardware = s32_hardware_rev;
            return device_info;
        }

        /// <summary>
        /// A transfer goes to exactly one device: with none there is nothing to talk to, and with
        /// several the program cannot tell which one the technician means.
        /// </summary>
        private string get_attached_device(USBInterface usbi)
        {
            string[] asz_devices = usbi.GetDevices();
            if (asz_devices.Length == 0)
                throw new InvalidOperationException("No Centurion device is connected. Connect the device with its USB cable and try again.");
            if (asz_devices.Length > 1)
                throw new InvalidOperationException("Multiple Centurion devices detected! Connect only one device and try again.");
            return asz_devices[0];
        }

        private void send_file(USBInterface usbi, string sz_file, string sz_target)
        {
            // The device is found before the file is read, so a missing device is reported first.
            string sz_device = get_attached_device(usbi);
            byte[] ab_data;
            try
            {
                ab_data = File.ReadAllBytes(sz_file);
            }
            catch (Exception ex)
            {
                throw new IOException("The file " + sz_file + " cannot be read: " + ex.Message, ex);
            }
            usbi.Write(sz_device, sz_target, ab_data);
            comm_data.save_comm_data("Sent " + sz_file + " (" + ab_data.Length + " bytes) to " + sz_target);
        }
    }
}
