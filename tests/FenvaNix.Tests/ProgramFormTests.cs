/*
 * Checks that the programming dialog writes every device from a scan. Two devices are scanned and
 * given new product descriptions. The dialog's private Program handler is then invoked, and a
 * fresh rescan must return both descriptions in scan order.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace FenvaNix.Tests
{
    /// <summary>
    /// The programming dialog's Program button on the devices of a scan.
    /// </summary>
    public class ProgramFormTests
    {
        [Fact]
        public void ProgramWritesEveryCheckedDevice()
        {
            using (FTDIreprogrammer form = ScanDeviceTests.ScanWith("FT2232H | 1101 | PH1 | Chip H | 128", "FT4232H | 2101 | PQ1 | Chip Q | 256"))
            using (programForm dialog = new programForm())
            {
                form.deviceList[0].USB_String_Descriptors.Product_Description = "First Written";
                form.deviceList[1].USB_String_Descriptors.Product_Description = "Second Written";
                // pDev is a private field of the main window, read through reflection so the
                // dialog gets the same scan device the form used.
                ScanDevice pDev = (ScanDevice)typeof(FTDIreprogrammer).GetField("pDev", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                dialog.setup(form.deviceList, form, pDev);
                // The dialog is shown with the main window as owner before the click handler runs.
                dialog.Show(form);
                typeof(programForm).GetMethod("btn_Program_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(dialog, new object[] { null, EventArgs.Empty });

                // Expected values follow the scan order of the two device lines.
                Assert.Equal(new[] { "First Written", "Second Written" },
                    ScanDeviceTests.Rescan().Select(d => d.USB_String_Descriptors.Product_Description));
            }
        }
    }
}
