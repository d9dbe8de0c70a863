/*
 * Drives the main window through its private event handlers, as a user would with menu clicks,
 * against in-memory chips listed in the devices file that TestSupport.UseDevices sets. CALVOLOR
 * reads that file again on every count and open. A test can therefore change the file partway
 * through to unplug a chip, while an unchanged line keeps its chip and memory. Rescan checks
 * results with a separate ScanDevice, which shows what reached the chip memory and not only what
 * the form holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FenvaNix.Tests
{
    /// <summary>
    /// Scan, program, erase, rescan and cycle, each started through the main window's own handler
    /// on stand-in chips.
    /// </summary>
    public class ScanDeviceTests
    {
        /// <summary>
        /// The handler is found by name and run with a null sender. A misspelled name makes
        /// GetMethod return null, so Invoke throws NullReferenceException. DoEvents then lets the
        /// UI messages that the handler queued run before the test asserts.
        /// </summary>
        internal static void Click(FTDIreprogrammer form, string handler)
        {
            typeof(FTDIreprogrammer).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Opens the main window on the given chips and presses Scan and Parse. Message boxes go to
        /// the console, as in console mode, so none can block.
        /// </summary>
        internal static FTDIreprogrammer ScanWith(params string[] lines)
        {
            // The devices file is set before the window opens, so the first scan sees these chips.
            TestSupport.UseDevices(lines);
            FTDIreprogrammer form = TestSupport.ShowMainWindow();
            SafeMessageBox.setConsoleApplication(true);
            Click(form, "scanButton_Click");
            return form;
        }

        /// <summary>
        /// Reads the chips again with a fresh scan, as a later session would see them.
        /// </summary>
        internal static List<FTDevice> Rescan()
        {
            List<FTDevice> list = new List<FTDevice>();
            string message = "";
            // No form is passed, and the message text is dropped; only the devices found matter
            // here.
            new ScanDevice().ScanForDevices(ref list, null, ref message);
            return list;
        }

        private static void Select(FTDIreprogrammer form, int index)
        {
            // The tests pick tree nodes by the same index as deviceList and expect the two to stay
            // in the same order.
            form.tv_DeviceTree.SelectedNode = form.tv_DeviceTree.Nodes[index];
            Application.DoEvents();
        }

        [Fact]
        public void ScanListsEveryChipUnderItsTypeWithItsWords()
        {
            // Location IDs are read as hex. The list is expected in devices-file order, the order
            // in which CALVOLOR reports the chips.
            using (FTDIreprogrammer form = ScanWith("FT232R | 1001 | SR1 | Chip R | 128", "FT2232H | 2001 | SH1 | Chip H | 128", "FT232AM | 1012 | SA12 | Chip A | 64"))
            {
                Assert.Equal(new[] { "FT232R", "FT2232H", "FT232/245AM" }, form.deviceList.Select(d => d.Chip_Details.Type));
                Assert.Equal(3, form.tv_DeviceTree.Nodes.Count);
                // The erased AM chip shows the default settings, not its all-ones words.
                Assert.Equal("0403", form.deviceList[2].USB_Device_Descriptor.idVendor);
                // Each device must carry at least as many data words as its EEPROM size, and that
                // size must not be zero.
                Assert.All(form.deviceList, d => Assert.True(d.DeviceData.Length >= d.EEPROMSize && d.EEPROMSize > 0));
                Assert.Contains("0008: ", form.rtb_Device_Output.Text);
            }
        }

        [Fact]
        public void TemplateOpenBeforeTheScanKeepsItsPlace()
        {
            TestSupport.UseDevices("FT232R | 1002 | SR2 | Chip R | 128");
            using (FTDIreprogrammer form = TestSupport.ShowMainWindow())
            {
                SafeMessageBox.setConsoleApplication(true);
                // The template is created before any chip is scanned. The scan must add to the
                // list behind it and not replace it.
                Click(form, "newTemplate_Click");
                FTDevice template = form.deviceList[0];
                Click(form, "scanButton_Click");

                Assert.Same(template, form.deviceList[0]);
                Assert.Equal("FT232R", form.deviceList[1].Chip_Details.Type);
                Assert.Equal(2, form.tv_DeviceTree.Nodes.Count);
            }
        }

        [Fact]
        public void ProgramDeviceWritesTheSettings()
        {
            using (FTDIreprogrammer form = ScanWith("FT2232H | 1003 | SH3 | Chip H | 128"))
            {
                Select(form, 0);
                form.deviceList[0].USB_String_Descriptors.Product_Description = "Written Name";
                // The handler acts on the node selected just before, which is device 0.
                Click(form, "programDeviceMenuItem2_Click");

                Assert.Equal("Written Name", form.deviceList[0].USB_String_Descriptors.Product_Description);
                Assert.False(form.deviceList[0].EEPROMBlank);
                // A fresh scan reads the chip memory again. The name can only appear there if the
                // program step wrote it, since CALVOLOR keeps the chip for the unchanged line.
                Assert.Equal("Written Name", Rescan().Single().USB_String_Descriptors.Product_Description);
            }
        }

        [Fact]
        public void EraseDeviceLeavesItBlank()
        {
            using (FTDIreprogrammer form = ScanWith("FT2232H | 2004 | SH4 | Chip H | 128", "FT260 | 3004 | FT260EE04 | FT260 | 50"))
            {
                for (int i = 0; i < 2; i++)
                {
                    // Programming first leaves each chip non-blank, so the erase has something to
                    // clear.
                    Assert.Equal(0, new ScanDevice().ProgramDevice(form.deviceList[i]));
                    Select(form, i);
                    Click(form, "erase_Click");
                }

                Assert.All(Rescan(), erased =>
                {
                    Assert.True(erased.EEPROMBlank);
                    Assert.All(erased.DeviceData, w => Assert.Equal(0xFFFF, w));
                });
            }
        }

        [Fact]
        public void RescanOfARemovedChipDropsIt()
        {
            using (FTDIreprogrammer form = ScanWith("FT232R | 1005 | SR5 | Chip R | 128"))
            {
                // A file with only a comment line lists no chips, so CALVOLOR marks the old chip
                // as no longer present before the rescan runs.
                TestSupport.UseDevices("# the chip was unplugged");
                Select(form, 0);
                Click(form, "reScanDeviceToolStripMenuItem_Click");

                Assert.Empty(form.deviceList);
                Assert.Empty(form.tv_DeviceTree.Nodes);
            }
        }

        [Fact]
        public void NodeAfterTheBlankPanelShowsItsOwnPanel()
        {
            using (FTDIreprogrammer form = ScanWith("FT232R | 1007 | SR7 | Chip R | 128", "FT2232H | 2007 | SH7 | Chip H | 128"))
            {
                TreeNode eeprom = form.tv_DeviceTree.Nodes[0].Nodes[0];
                // The test expects the blank panel for the tree's "FT EEPROM" node, then expects
                // its child node to hide it again.
                form.panelChooser(eeprom);             // "FT EEPROM" has no panel
                Assert.True(((Panel)StartTests.Field(form, "p_Blank")).Visible);
                form.panelChooser(eeprom.Nodes[0]);    // Chip Details
                Assert.False(((Panel)StartTests.Field(form, "p_Blank")).Visible);
                Assert.True(form.p_ChipDetails.Visible);

                // The rescan of an unplugged chip resets the panels, then shows the remaining device.
                TestSupport.UseDevices("FT2232H | 2007 | SH7 | Chip H | 128");
                Select(form, 0);
                Click(form, "reScanDeviceToolStripMenuItem_Click");
                Assert.False(((Panel)StartTests.Field(form, "p_Blank")).Visible);
                Assert.True(form.p_Device_Overview.Visible);
                Assert.Equal("'FT2232H'", ((Label)StartTests.Field(form, "lbl_Device_Overview_Val_Chip_ID")).Text);
            }
        }

        [Fact]
        public void ProgramThatThrowsLeavesTheChipClosed()
        {
            TestSupport.UseDevices("FT232H | 1008 | SS8 | Chip S | 256");
            FTDevice chip = Rescan().Single();
            chip.USB_Device_Descriptor.VID_PID = FTDevice.EEPROM.CUSTOM_VID_PID;
            chip.USB_Device_Descriptor.idVendor = "ZZZZ";
            // The non-hex vendor ID makes ProgramDevice throw partway through.
            Assert.ThrowsAny<FormatException>(() => new ScanDevice().ProgramDevice(chip));

            chip.USB_Device_Descriptor.idVendor = "0403";
            // CALVOLOR refuses to open a chip that is still marked open. This call can only
            // succeed if the throwing call released the chip.
            Assert.Equal(0, new ScanDevice().ProgramDevice(chip));
        }

        [Fact]
        public void EFuseStaysSelfPoweredAcrossScansAndProgram()
        {
            // CALVOLOR skips lines starting with FT260 before it reads the size field, so "none"
            // is never parsed as a number there.
            using (FTDIreprogrammer form = ScanWith("FT232H | 1009 | PD3A0009 | UMFTPD3A | 256", "FT260 | 3009 | FT260EF09 | FT260 | none"))
            {
                Select(form, 0);
                Assert.True(form.f_FT260eFUSE.rb_Config_SelfPower.Checked);
                // A second scan must not reset the self-power choice shown in the eFUSE form.
                Click(form, "scanButton_Click");
                Select(form, 0);
                Assert.True(form.f_FT260eFUSE.rb_Config_SelfPower.Checked);

                Click(form, "programDeviceMenuItem2_Click");
                // After programming with self power chosen, the test expects the rescan to find
                // one device, with bit 3 (0x08) of its first data word clear.
                Assert.Equal(0, Rescan().Single().DeviceData[0] & 0x08);
            }
        }

        /// <summary>
        /// Ctrl+A in the focused Device Output pane, then LSB and Clear from its menu; and a selection left in the
        /// dump when a rescan clears and rewrites it.
        /// </summary>
        [Fact]
        public void DeviceOutputIsRewrittenOverASelection()
        {
            using (FTDIreprogrammer form = ScanWith("FT232H | 1010 | SS10 | Chip S | 256", "FT2232H | 2010 | SH10 | Chip H | 128"))
            {
                RichTextBox output = form.rtb_Device_Output;
                Select(form, 0);
                output.Focus();
                output.SelectAll();
                ((ToolStripMenuItem)StartTests.Field(form, "outputMenuMsb")).Checked = false;
                Click(form, "outputMenuMsb_Click");
                Assert.Contains("Word  LSB", output.Text);
                Click(form, "clearToolStripMenuItem_Click");
                Assert.Equal("", output.Text);

                Select(form, 1);
                // A selection is left inside the dump, and the rescan must clear and rewrite the
                // text over it.
                output.Select(20, 30);
                Click(form, "reScanDeviceToolStripMenuItem_Click");
                Assert.Contains("0008: ", output.Text);
            }
        }

        [Fact]
        public void CyclePortFinishes()
        {
            using (FTDIreprogrammer form = ScanWith("FT232R | 1006 | SR6 | Chip R | 128"))
            {
                Select(form, 0);
                // CALVOLOR's CyclePort drops the handle, so the chip must be opened again before
                // the handler can report "Finished.".
                Click(form, "cyclePortToolStripMenuItem_Click");

                Assert.Equal("Finished.", form.lblStatusStrip.Text);
            }
        }
    }
}
