/*
 * Checks firmware sending and device detection against device folders. Attach creates one folder
 * per device with an info file and points USBHID_DEVICES at them, and each send is judged by the
 * files that then appear there. Bin builds the small binary header from which the form reads part
 * and file type. The tests reach private form members by reflection or through Priv to choose
 * files and trigger sends. Each test calls Attach before creating the form or API it checks.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DalsaVik;
using norriTec.Configurator.Centurion.TransferUtility;
using PowerVision.USBHid;
using Xunit;

namespace Centurion.Tests
{
    /// <summary>
    /// Firmware sends against the USB stand-in: each test attaches its own devices.
    /// </summary>
    public class FirmwareTests
    {
        /// <summary>
        /// Byte 0 is 0x5A, the hardware type sits little-endian at bytes 28 and 29, the file id at
        /// bytes 30 and 31, and every other byte is zero. For example, Bin(29, 1) gives 1D 00 01 00
        /// at bytes 28 to 31.
        /// </summary>
        private static byte[] Bin(ushort hardware_type, ushort file_id, int length = 64)
        {
            byte[] b = new byte[length];
            b[0] = 0x5A; b[28] = (byte)hardware_type; b[29] = (byte)(hardware_type >> 8);
            b[30] = (byte)file_id; b[31] = (byte)(file_id >> 8);
            return b;
        }

        /// <summary>Attaches count devices in a fresh folder and returns the first one's folder.</summary>
        internal static string Attach(int count)
        {
            string root = Priv.TempDir();
            for (int i = 0; i < count; i++)
            {
                // Folders are named dev0, dev1 and so on, and each device reports itself as a C5-1
                // with firmware 5.1.2.
                Directory.CreateDirectory(Path.Combine(root, "dev" + i));
                File.WriteAllText(Path.Combine(root, "dev" + i, USBInterface.DEVICE_INFO_FILE), "name=PELLELIX_C5-1\nhardware_rev=3\nfirmware=5.1.2\nconfiguration=5.1\nxml_version=5\n");
            }
            Environment.SetEnvironmentVariable("USBHID_DEVICES", root);
            // Returned even when count is 0 and the folder was never created, so callers can still
            // assert that nothing was written there.
            return Path.Combine(root, "dev0");
        }

        [Theory]
        [InlineData(25, 1, 64, "PELLELIX_C4-1", "FILE_TYPE_APPLICATION")]
        [InlineData(26, 3, 64, "PELLELIX_MV-5", "FILE_TYPE_RECOVERY")]
        [InlineData(27, 2, 64, "PELLELIX_C5-1", "FILE_TYPE_BOOTLOADER")]
        [InlineData(28, 1, 64, "MX4-R2", "FILE_TYPE_APPLICATION")]
        [InlineData(29, 1, 64, "MX5-R2", "FILE_TYPE_APPLICATION")]
        [InlineData(40, 8, 64, "UNKNOWN", "UNKNOWN")]
        [InlineData(28, 1, 32, "UNKNOWN", "UNKNOWN")]
        public void BINFile_GetDevice_reads_part_and_type_from_the_header(int hardware_type, int file_id, int length, string part, string type)
        {
            string file = Path.Combine(Priv.TempDir(), "fw.bin");
            File.WriteAllBytes(file, Bin((ushort)hardware_type, (ushort)file_id, length));
            using (var form = new TransferUtilityForm(0))
            {
                // The second argument is a by-reference string, read back from args[1] after
                // Invoke.
                object[] args = { file, "" };
                Assert.Equal(part, (string)typeof(TransferUtilityForm).GetMethod("BINFile_GetDevice", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, args));
                // Type 40 is unknown. A 32-byte file with row four's MX4-R2 header is still
                // UNKNOWN even though bytes 28 to 31 fit, so the file length is checked as well.
                Assert.Equal(type, (string)args[1]);
            }
        }

        [Fact]
        public void Send_goes_to_its_own_target_on_the_one_device()
        {
            string device = Attach(1);
            string file = Path.Combine(Priv.TempDir(), "mx5.bin");
            File.WriteAllBytes(file, Bin(29, 1));
            var api = new ConfigEditorAPI(Priv.TempDir() + "/", true);
            // The MX5 send writes only mx5.bin and not application.bin, so each kind of firmware
            // goes to its own target file.
            api.DownloadC5wMX5(new USBInterface(), file);
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(device, "mx5.bin")));
            Assert.False(File.Exists(Path.Combine(device, "application.bin")));
        }

        [Theory]
        [InlineData(0, true)]
        [InlineData(2, true)]
        [InlineData(1, false)]
        public void Send_is_refused_without_exactly_one_device_or_a_readable_file(int devices, bool file_there)
        {
            string device = Attach(devices);
            string file = Path.Combine(Priv.TempDir(), "app.bin");
            if (file_there) File.WriteAllBytes(file, Bin(27, 1));
            var api = new ConfigEditorAPI(Priv.TempDir() + "/", true);
            // With zero or two devices, or no file to read, the call throws, and no
            // application.bin appears in dev0.
            Assert.ThrowsAny<Exception>(() => api.DownloadFirmwareToEZView(new USBInterface(), file));
            Assert.False(File.Exists(Path.Combine(device, "application.bin")));
        }

        [Fact]
        public void Bundled_file_is_sent_when_its_box_is_ticked_and_a_foreign_file_is_refused()
        {
            string device = Attach(1);
            string dir = Priv.TempDir();
            File.WriteAllBytes(Path.Combine(dir, "MX4.BIN"), Bin(28, 1));
            // Both files carry the MX4-R2 header, so C5.BIN is an MX4 image under a C5 name.
            File.WriteAllBytes(Path.Combine(dir, "C5.BIN"), Bin(28, 1));
            using (var form = new TransferUtilityForm(0))
            {
                form.Show();
                // The program builds bundled paths with backslashes; MONO_IOMAP maps them.
                Priv.Set(form, "sz_MX4_file_name", dir + "\\MX4.BIN");
                Priv.Get<CheckBox>(form, "cbSr2MX4std_inC5_binfile").Checked = true;
                // The handler's sender is the SR 2.0 button, which matches the SR 2.0 checkbox
                // ticked above.
                Priv.Call(form, "btSr1_downloadC5wMX4_Click", Priv.Get<Button>(form, "btSr2_downloadC5wMX4"), EventArgs.Empty);
                Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "MX4.BIN")), File.ReadAllBytes(Path.Combine(device, "mx4.bin")));
                // After the send, the static cfReadS19.sz_application_directory holds the bundled
                // file's folder with a trailing backslash.
                Assert.Equal(dir + "\\", DalsaVik.cfReadS19.sz_application_directory);

                // An MX4 image offered as C5 firmware is refused with the compatibility message.
                Priv.Set(form, "sz_C5sr1p0_file_name", dir + "\\C5.BIN");
                Priv.Get<CheckBox>(form, "cbSr2C5Std_binfile").Checked = true;
                // The header names MX4-R2, so the refusal dialog quotes that part and nothing
                // reaches application.bin.
                var dialogs = Priv.Dialogs(() => Priv.Call(form, "btSr2_downloadC5stdFirmware_Click", form, EventArgs.Empty));
                Assert.Contains(dialogs, d => d.StartsWith("File Compatibility Error") && d.Contains("MX4-R2"));
                Assert.False(File.Exists(Path.Combine(device, "application.bin")));
            }
        }

        [Fact]
        public void Version_data_shows_the_device_and_warns_of_several()
        {
            Attach(1);
            using (var form = new TransferUtilityForm(0))
            {
                form.Show();
                Assert.Contains("PELLELIX_C5-1", Priv.Get<Label>(form, "lbUSBDeviceVersionData").Text);
                // A static build number, read as 2, which matches the firmware=5.1.2 line that
                // Attach writes.
                Assert.Equal(2, TransferUtilityForm.c5_firmware_version_build);
            }
            Attach(2);
            using (var form = new TransferUtilityForm(0))
            {
                form.Show();
                // Two device folders make the form show its second USB warning label.
                Assert.True(Priv.Get<Label>(form, "lb_USB_warning_2").Visible);
            }
        }

        [Fact]
        public void Stored_firmware_button_reports_a_missing_device()
        {
            // With no device attached, the send ends in a dialog about the missing device, even
            // though the file name and the tick are both set.
            Attach(0);
            string dir = Priv.TempDir();
            File.WriteAllBytes(Path.Combine(dir, "MX5.BIN"), Bin(29, 1));
            using (var form = new TransferUtilityForm(0))
            {
                form.Show();
                Priv.Set(form, "sz_MX5_file_name", dir + "\\MX5.BIN");
                Priv.Get<CheckBox>(form, "cbSr1MX5std_inC5_binfile").Checked = true;
                var dialogs = Priv.Dialogs(() => Priv.Call(form, "btSr1_downloadC5wMX5_Click", Priv.Get<Button>(form, "btSr1_downloadC5wMX5"), EventArgs.Empty));
                Assert.Contains(dialogs, d => d.Contains("No Centurion device"));
            }
        }
    }
}
