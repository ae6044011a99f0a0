// Stand-in for PowerVision.USBHid, the USB HID link to the company's controllers and displays.
// No device is rebuilt here. Each attached device is a folder under the directory that the
// environment variable USBHID_DEVICES names: its device.txt says what it is and its versions,
// and every transfer is a file in that folder, stored under the target's name.
using System;
using System.IO;
using System.Linq;

namespace PowerVision.USBHid
{
    public class USBInterface
    {
        public const string DEVICE_INFO_FILE = "device.txt";

        /// <summary>
        /// The attached devices, one folder each, in name order; none when USBHID_DEVICES is unset.
        /// </summary>
        public string[] GetDevices()
        {
            string root = Environment.GetEnvironmentVariable("USBHID_DEVICES");
            if (string.IsNullOrEmpty(root) || !Directory.Exists(root)) return new string[0];
            return Directory.GetDirectories(root).Where(d => File.Exists(Path.Combine(d, DEVICE_INFO_FILE))).OrderBy(d => d, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// The text the device reports about itself.
        /// </summary>
        public string GetDeviceInfo(string device)
        {
            return File.ReadAllText(Path.Combine(device, DEVICE_INFO_FILE));
        }

        public void Write(string device, string target, byte[] data)
        {
            File.WriteAllBytes(Path.Combine(device, target), data);
        }

        public byte[] Read(string device, string target)
        {
            string path = Path.Combine(device, target);
            if (!File.Exists(path)) throw new IOException("The device holds no " + target + ".");
            return File.ReadAllBytes(path);
        }
    }
}
