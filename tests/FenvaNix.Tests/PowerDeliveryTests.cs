/*
 * Checks that FT4232HP power delivery values survive two round trips. The first goes through the
 * word image built by DataEEPROM and read back by ParseEEPROM. The second goes through the main
 * window: a value entered on the Power Delivery page must reach the generated XML template and
 * come back from XMLtoDeviceDeserialize.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace FenvaNix.Tests
{
    /// <summary>
    /// Power delivery settings of an FT4232HP (256-word memory, one power delivery port).
    /// </summary>
    public class PowerDeliveryTests
    {
        [Fact]
        public void ValueSurvivesEepromImage()
        {
            FT4232HP ft = new FT4232HP();
            ft.Power_Delivery.Port_1.Enable = true;
            ft.Power_Delivery.Port_1.Voltage = 9000;

            // The image is parsed into a second, fresh object, so the asserts can only see what
            // was actually encoded in the words.
            ushort[] image = ft.DataEEPROM(true);

            FT4232HP read = new FT4232HP();
            read.ParseEEPROM(image);
            Assert.True(read.Power_Delivery.Port_1.Enable);
            Assert.Equal(9000, read.Power_Delivery.Port_1.Voltage);
        }

        [Fact]
        public void PageEditIsKeptInSavedTemplate()
        {
            FTDIreprogrammer main = TestSupport.ShowMainWindow();
            SafeMessageBox.setConsoleApplication(true);
            string path = Path.GetTempFileName();
            try
            {
                // newTemplate_Click is private, so it is invoked through reflection with a null
                // sender to create the template that is later read as deviceList[0].
                typeof(FTDIreprogrammer).GetMethod("newTemplate_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main, new object[] { null, EventArgs.Empty });
                main.cb_Chip_Type.SelectedItem = FT4232HP.DEVICE_TYPE;
                // Setting SelectedItem alone is not relied on; the device-change handler is called
                // directly so the FT4232HP pages exist before the tree lookup.
                main.cbType_DeviceChanged(main.cb_Chip_Type, EventArgs.Empty);

                // The power delivery node shows the page, and a value changed there goes into the template.
                main.panelChooser(main.FindNameInTreeView(main.tv_DeviceTree.Nodes[0], "Power Delivery"));
                Assert.True(main.f_FT4232HP.pd2.p_PD.Visible);
                main.f_FT4232HP.pd2.nud_PD_Port1_Current.Value = 1500;

                FTDevice ft = main.deviceList[0];
                Assert.True(ft.GenerateXML());
                ft.XMLDocument.Save(path);
                // Deserializing from the saved file, not from the in-memory XMLDocument, proves
                // that 1500 was written to disk.
                FT4232HP back = (FT4232HP)main.XMLtoDeviceDeserialize(FT4232HP.DEVICE_TYPE, path);
                Assert.Equal(1500, back.Power_Delivery.Port_1.Current);
            }
            finally
            {
                // An edited template would ask to be saved on close.
                main.deviceList.ForEach(d => d.isEdited = false);
                main.Close();
                SafeMessageBox.setConsoleApplication(false);
                // The temp file is deleted only after the window is closed.
                File.Delete(path);
            }
        }
    }
}
