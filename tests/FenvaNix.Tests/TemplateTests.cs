/*
 * Drives the main window's template features by calling its private handlers through reflection
 * and setting its controls, then checks the FTDevice model those handlers change. Each test gets a
 * freshly shown window. Console mode turns message boxes into console output, and that output is
 * captured in a buffer so tests can assert on the text. The helpers rely on newTemplate_Click plus
 * a chip type change leaving the template at deviceList[0]. Save writes an entry's generated XML
 * to a temp file, which the open and apply paths then read. Dispose undoes both global switches
 * and deletes every recorded temp file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FenvaNix.Tests
{
    /// <summary>
    /// Templates and the common USB settings through the main window: new, chip type, edits, save and open, apply,
    /// and the limits they rest on.
    /// </summary>
    public class TemplateTests : IDisposable
    {
        /// <summary>
        /// Collects everything written to the console during a test; asserts search it with
        /// Contains, so earlier messages from the same test stay visible.
        /// </summary>
        private readonly StringWriter messages = new StringWriter();
        /// <summary>
        /// The writer in place before redirection, restored in Dispose so later tests write to the
        /// real output again.
        /// </summary>
        private readonly TextWriter console = Console.Out;
        private readonly FTDIreprogrammer form;
        /// <summary>
        /// Paths handed out by TempFile, including those written by Save, all deleted in Dispose.
        /// </summary>
        private readonly List<string> files = new List<string>();

        public TemplateTests()
        {
            form = TestSupport.ShowMainWindow();
            // In console mode SafeMessageBox prints the message instead of showing a modal box. The window's
            // constructor sets the mode, so it is switched on afterwards.
            SafeMessageBox.setConsoleApplication(true);
            // Redirected only after the window is shown, so output from its start-up is not in the
            // buffer.
            Console.SetOut(messages);
        }

        public void Dispose()
        {
            // Edited templates would ask to be saved on close.
            form.deviceList.ForEach(d => d.isEdited = false);
            // Closed before the console is restored, so any message raised while closing still
            // lands in the buffer.
            form.Close();
            Console.SetOut(console);
            SafeMessageBox.setConsoleApplication(false);
            files.ForEach(File.Delete);
        }

        private object Call(string name, params object[] args)
        {
            // GetMethod returns null for a misspelt name, which fails here with a
            // NullReferenceException; an exception thrown inside the handler arrives wrapped in a
            // TargetInvocationException.
            return typeof(FTDIreprogrammer).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        private FTDevice NewTemplate(string type)
        {
            // Called directly, so it gets a null sender and empty arguments.
            Call("newTemplate_Click", null, EventArgs.Empty);
            form.cb_Chip_Type.SelectedItem = type;
            // The type-change handler is invoked explicitly rather than relying on the combo box's
            // own events.
            form.cbType_DeviceChanged(form.cb_Chip_Type, EventArgs.Empty);
            // Assumes the new template is the first entry, which holds because each test starts
            // with a fresh window.
            return form.deviceList[0];
        }

        /// <summary>A user's choice in a combo box: select, then commit.</summary>
        private static void Choose(ComboBox cb, int index)
        {
            cb.SelectedIndex = index;
            // WinForms raises SelectionChangeCommitted only for user choices, not for a
            // SelectedIndex set in code, so the protected raiser is invoked to reach the handlers
            // that react to a user's pick.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cb, new object[] { EventArgs.Empty });
        }

        /// <summary>Edits the common settings of the selected entry through the controls.</summary>
        private void EditCommon()
        {
            form.tb_String_Desc_Manufacturer_Desc.Text = "Acme";
            form.tb_String_Desc_Product_Desc.Text = "Widget";
            // Unchecked before the serial is typed; AssertEdited expects the typed serial to reach
            // the model.
            form.chbl_String_Desc_Auto_Generate.Checked = false;
            form.tb_String_Desc_Serial_Number.Text = "AC000001";
            // Index 2 is the entry AssertEdited expects to give CUSTOM_VID_PID; the VID and PID
            // are typed after it.
            Choose(form.cb_USB_CustomVIDPID, 2);
            form.tb_USB_VID.Text = "1234";
            form.tb_USB_PID.Text = "ABCD";
            form.nud_Config_MaxPower.Value = 200;
        }

        private static void AssertEdited(FTDevice ft)
        {
            Assert.Equal("Acme", ft.USB_String_Descriptors.Manufacturer);
            Assert.Equal("Widget", ft.USB_String_Descriptors.Product_Description);
            Assert.Equal("AC000001", ft.USB_String_Descriptors.SerialNumber);
            Assert.Equal(FTDevice.EEPROM.CUSTOM_VID_PID, ft.USB_Device_Descriptor.VID_PID);
            Assert.Equal("1234", ft.USB_Device_Descriptor.idVendor);
            Assert.Equal("ABCD", ft.USB_Device_Descriptor.idProduct);
            Assert.Equal(200u, ft.USB_Config_Descriptor.MaxPower);
        }

        private string TempFile(string text)
        {
            // GetTempFileName already creates the file, so the path is recorded at once and is
            // deleted even if the write fails.
            string path = Path.GetTempFileName();
            files.Add(path);
            File.WriteAllText(path, text);
            return path;
        }

        private string Save(FTDevice ft)
        {
            string path = TempFile("");
            // Asserted so that a failed XML build stops the test here rather than saving a stale
            // document.
            Assert.True(ft.GenerateXML());
            ft.XMLDocument.Save(path);
            return path;
        }

        [Fact]
        public void NewTemplateThenChipTypeShowsThatChipsPanels()
        {
            Call("newTemplate_Click", null, EventArgs.Empty);
            // The first template is titled "Template: 0", and its tree nests a "Chip Details" node
            // two levels below the root.
            Assert.Equal("Template: 0", form.tv_DeviceTree.Nodes[0].Text);
            Assert.Equal("Chip Details", form.tv_DeviceTree.Nodes[0].Nodes[0].Nodes[0].Text);
            // Set before any type change; the loop checks that the string survives every change.
            form.tb_String_Desc_Manufacturer_Desc.Text = "Acme";

            // Each chip name is paired with the panel expected to show under "Hardware Specific";
            // for the FT4222H that is its hardware-specific panel.
            var chips = new[] {
                Tuple.Create("FT232R", (Panel)form.f_FT232R.p_FT232R),
                Tuple.Create("FT2232H", (Panel)form.f_FT2232H.p_FT2232H),
                Tuple.Create("FT4222H", (Panel)form.f_FT4222H.p_FT4222H_HardwareSpecific),
                Tuple.Create("FT260 EEPROM", (Panel)form.f_FT260.p_FT260) };
            foreach (var chip in chips)
            {
                form.cb_Chip_Type.SelectedItem = chip.Item1;
                form.cbType_DeviceChanged(form.cb_Chip_Type, EventArgs.Empty);

                Assert.Equal(chip.Item1, form.deviceList[0].Chip_Details.Type);
                Assert.Equal("Acme", form.deviceList[0].USB_String_Descriptors.Manufacturer);
                // Selects the "Hardware Specific" node of the first entry; the chip name is passed
                // as the assert message so a failure names the chip.
                form.panelChooser(form.FindNameInTreeView(form.tv_DeviceTree.Nodes[0], "Hardware Specific"));
                Assert.True(chip.Item2.Visible, chip.Item1);
            }
        }

        /// <summary>A type change whose XML cannot be built drops that entry with its node and leaves the other.</summary>
        [Fact]
        public void FailedTypeChangeDropsOnlyThatEntry()
        {
            Call("newTemplate_Click", null, EventArgs.Empty);
            FTDevice kept = form.deviceList[0];
            Call("newTemplate_Click", null, EventArgs.Empty);
            form.deviceList[1].USB_String_Descriptors.Manufacturer = "\uD800";     // no XML can hold a lone surrogate
            // The second entry is selected so the type change acts on it and not on the kept one.
            form.tv_DeviceTree.SelectedNode = form.tv_DeviceTree.Nodes[1];
            form.cb_Chip_Type.SelectedItem = "FT232R";
            form.cbType_DeviceChanged(form.cb_Chip_Type, EventArgs.Empty);

            Assert.Contains("it was not possible to change the device type", messages.ToString());
            // Assert.Single returns the sole element, so this checks both the count and that the
            // first entry survived.
            Assert.Same(kept, Assert.Single(form.deviceList));
            Assert.Equal(kept.DeviceTitle, Assert.Single(form.tv_DeviceTree.Nodes.Cast<TreeNode>()).Text);
        }

        [Fact]
        public void EditsOfTheCommonSettingsAreKept()
        {
            FTDevice ft = NewTemplate("FT232/245BM");
            EditCommon();
            // Index 0 of the version combo is expected to give "USB 1.1".
            Choose(form.cb_USB_Version_No, 0);

            AssertEdited(ft);
            Assert.Equal("USB 1.1", ft.USB_Device_Descriptor.bcdUSB);
        }

        /// <summary>The spin box's range (0 to 500 mA) keeps a typed 600 out of the model.</summary>
        [Fact]
        public void MaxPowerOutOfRangeIsKeptInRange()
        {
            FTDevice ft = NewTemplate("FT232R");
            form.nud_Config_MaxPower.Text = "600";
            // Setting Text alone does not change Value; ValidateEditText parses the text and
            // NumericUpDown constrains it to its range, so 600 becomes the maximum of 500.
            typeof(UpDownBase).GetMethod("ValidateEditText", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.nud_Config_MaxPower, null);

            Assert.Equal(500u, ft.USB_Config_Descriptor.MaxPower);
        }

        [Fact]
        public void SavedTemplateOpensWithTheSameValues()
        {
            FTDevice ft = NewTemplate("FT2232H");
            EditCommon();
            string path = Save(ft);

            // GetDeviceType reads the chip type back from the file, and the deserializer builds
            // the matching class from it.
            Assert.Equal("FT2232H", form.GetDeviceType(path));
            FTDevice back = form.XMLtoDeviceDeserialize("FT2232H", path);
            Assert.IsType<FT2232H>(back);
            AssertEdited(back);
        }

        [Fact]
        public void ToolbarAppliesAnOpenTemplateToTheSelectedDevice()
        {
            NewTemplate("FT232R").USB_String_Descriptors.Manufacturer = "Acme";
            // After the scan, the device found becomes tree node 1, while the template stays at
            // node 0.
            TestSupport.UseDevices("FT232R | 1011 | SR11 | Chip R | 128");
            Call("scanButton_Click", null, EventArgs.Empty);
            ToolStripSplitButton apply = (ToolStripSplitButton)StartTests.Field(form, "applyToolStripButton");

            form.tv_DeviceTree.SelectedNode = form.tv_DeviceTree.Nodes[1];
            Assert.True(apply.Enabled);
            // The opening handler runs first so the drop-down is filled before its first item is
            // clicked.
            Call("applyToolStripButton_DropDownOpening", apply, EventArgs.Empty);
            Call("applyToolStripButton_DropDownItemClicked", apply, new ToolStripItemClickedEventArgs(apply.DropDownItems[0]));
            Assert.Equal("Acme", form.deviceList[1].USB_String_Descriptors.Manufacturer);

            form.tv_DeviceTree.SelectedNode = form.tv_DeviceTree.Nodes[0];
            // With the template itself selected, applying is disabled.
            Assert.False(apply.Enabled);
        }

        [Fact]
        public void TemplateWithoutValidTypeIsRefused()
        {
            NewTemplate("FT232R");
            // Has a Chip_Details element but no Type inside it.
            string noType = TempFile("<FT_EEPROM><Chip_Details /></FT_EEPROM>");
            string badType = TempFile("<FT_EEPROM><Chip_Details><Type>FT9999</Type></Chip_Details></FT_EEPROM>");

            Call("applyTemplate", noType, 0);
            Assert.Contains("Failed to load a valid template.  This is not a valid device type.", messages.ToString());
            // A Type that names no known chip makes deserialization return null.
            Assert.Null(form.XMLtoDeviceDeserialize(form.GetDeviceType(badType), badType));
            Assert.Contains("This is not a valid EEPROM template.", messages.ToString());
        }

        [Fact]
        public void TemplateAppliesToSameTypeOnly()
        {
            FTDevice device = NewTemplate("FT232R");
            device.isTemplate = false;     // stands for a connected FT232R
            FTDevice same = new FT232R();
            same.USB_String_Descriptors.Manufacturer = "Acme";
            FTDevice other = new FT2232H();
            other.USB_String_Descriptors.Manufacturer = "Other";

            // Applying a template of the same class updates both the model and the text box that
            // shows it.
            Call("applyTemplate", Save(same), 0);
            Assert.Equal("Acme", device.USB_String_Descriptors.Manufacturer);
            Assert.Equal("Acme", form.tb_String_Desc_Manufacturer_Desc.Text);

            // The other class is refused, so the Manufacturer keeps the "Acme" from the first
            // apply.
            Call("applyTemplate", Save(other), 0);
            Assert.Contains("The template does not match the connected device type.", messages.ToString());
            Assert.Equal("Acme", device.USB_String_Descriptors.Manufacturer);
        }

        [Theory]
        [InlineData(typeof(FT2232HA))]
        [InlineData(typeof(FT4232HA))]
        public void TemplateOfAnHAChipIsReportedApplied(Type type)
        {
            FTDevice same = (FTDevice)Activator.CreateInstance(type);
            // The new entry takes the chip type of the instance, so the template and its target
            // share a type.
            NewTemplate(same.Chip_Details.Type).isTemplate = false;     // stands for a connected chip

            Call("applyTemplate", Save(same), 0);
            Assert.Contains("The template was successfully applied.", messages.ToString());
        }

        /// <summary>The AM chip's image has its own 64 words, whatever the template it was made from held.</summary>
        [Fact]
        public void ChipTypeAMBuildsA64WordImage()
        {
            // DataEEPROM(false) is expected to return 64 words for this chip type.
            Assert.Equal(64, NewTemplate("FT232/245AM").DataEEPROM(false).Length);
        }

        [Fact]
        public void SerialNumberLongerThanLimitIsRefused()
        {
            FTDevice device = NewTemplate("FT232R");
            device.isTemplate = false;
            // Sixteen characters, one over the single-channel limit of 15.
            device.USB_String_Descriptors.SerialNumber = "1234567890123456";

            // Programming returns false before anything is written and reports the limit.
            Assert.False((bool)Call("programDevice", device));
            Assert.Contains("The maximum number of characters for the Serial Number is \n15 for single channel devices and 14 for multi channel devices.", messages.ToString());
        }

        [Fact]
        public void SerialLimitIs15SingleAnd14MultiChannel()
        {
            FTDevice single = new FT232R();
            FTDevice multi = new FT2232H();
            // Each serial is exactly at its limit (15 and 14), and one more character pushes it
            // over.
            single.USB_String_Descriptors.SerialNumber = "123456789012345";
            multi.USB_String_Descriptors.SerialNumber = "12345678901234";
            Assert.True(single.CheckSerialNumberLength());
            Assert.True(multi.CheckSerialNumberLength());

            single.USB_String_Descriptors.SerialNumber += "6";
            multi.USB_String_Descriptors.SerialNumber += "5";
            Assert.False(single.CheckSerialNumberLength());
            Assert.False(multi.CheckSerialNumberLength());
        }

        [Fact]
        public void StringsTogetherFitStringDescriptorLength()
        {
            // Three 16-character strings total exactly 48, so one more character makes 49 and
            // fails.
            FTDevice ft = new FT232R();   // 48 characters
            ft.USB_String_Descriptors.Manufacturer = new string('M', 16);
            ft.USB_String_Descriptors.Product_Description = new string('P', 16);
            ft.USB_String_Descriptors.SerialNumber = new string('S', 16);
            Assert.True(ft.CheckStringLengths());

            ft.USB_String_Descriptors.Manufacturer += "M";
            Assert.False(ft.CheckStringLengths());
        }

        [Fact]
        public void TemplateOfAnotherClassCopiesNothing()
        {
            FTDevice ft = new FT232R();
            FTDevice other = new FT2232H();
            other.USB_String_Descriptors.Manufacturer = "Other";

            // Returns false across classes and leaves the target's fields unchanged.
            Assert.False(ft.ApplyTemplate(other));
            Assert.NotEqual("Other", ft.USB_String_Descriptors.Manufacturer);
        }
    }
}
