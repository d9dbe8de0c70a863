using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace FenvaNix
{
    /// <summary>
    /// The common settings of every device and template: copying them between devices, the
    /// string limits, the XML image and tree tags, and the shared controls of the main window.
    /// </summary>
    public partial class FTDevice
    {
        // Help texts of the common tree nodes. They are the texts the main window shows when one
        // of the panel's controls gets focus, so a node and its controls show the same help.
        private const string CHIP_DETAILS_HELP = "<b>Chip Details:</b><p>" +
                "<b>Type:</b><br>The chip type of this template.  Choosing another type changes the template to that chip and keeps the common USB settings.<p>";

        private const string DEVICE_DESCRIPTOR_HELP = "<b>USB Device Descriptors:</b><p>" +
                "<b>Vendor ID & Product ID:</b><br>The required vendor ID and product ID of the chip.  Changing to a custom VID and/or PID will require the .inf files within the driver to be changed in order to install the device.<p>" +
                "<b>USB Version:</b><br>The BM and D/C series devices have the option to set the USB version to USB 1.1 or USB 2.0. This has no effect on the functionality of the devices, however for USB compliance testing we recommend that you choose USB 2.0.  The AM series of devices have a hard coded USB version 1.1.<p>";

        private const string CONFIG_DESCRIPTOR_HELP = "<b>USB Config Descriptors:</b><p>" +
                "<b>bmAttributes:</b><br>These fields specify whether the device is self powered or bus powered. If the device is bus powered then it must indicate a Max Power for the amount of current drawn from the bus. <p>" +
                "<b>Bus Powered USB Device:</b><br>Low Power USB Device:  Can consume upto a maximum of 100mAmps from the USB port.<br>High Power USB Device:  Consumes anything from 101mAmps upto 500mAmps.<p>" +
                "<b>Self Powered:</b><br>If the device requires no current from the USB port then enter 0 in the Max Power field.  If this is a hybrid device that requires power drawn from the port then enter the value within the Max Power field.<p>" +
                "<b>Max Power:</b><br>The max current drawn through the USB port when the device is connected.  This is called bMaxPower in the USB specification. If this is a true self powered device then leave the field blank.  Maximum value 500mAmps.<p>" +
                "<b>Pull Down IO Pins In USB Suspend:</b><br>Select this option to minimize the USB suspend current.<p>";

        // {0} is the device's stringDescriptorLength.
        private const string STRING_DESCRIPTOR_HELP = "<b>USB String Descriptors:</b><p>" +
                "<b>Manufacturer:</b><br>The manufacturer string, default is 'CALVOLOR'.<p>" +
                "<b>Product Description:</b><br>The product description, default is 'USB <-> Serial Cable'.<p>" +
                "<b>Serial Number:</b><br>The serial number to be programmed into the EEPROM.  If the serial number text box is left blank or Auto Generate Serial Number is checked, a unique serial number will be generated for each device.  You can specify the first two characters of the generated serial number in the prefix box.  Max number of characters is 16.<p>" +
                "<b>Note:</b><br>Product Description + Manufacturer + Serial Number cannot be more than {0} characters.<p>";

        // Serial number limits in characters, checked by CheckSerialNumberLength.
        private const int SERIAL_LENGTH_SINGLE = 15;
        private const int SERIAL_LENGTH_MULTI = 14;

        /// <summary>
        /// Copies the common settings of another device into this one, used when a device is
        /// changed to another chip type. The chip type is not copied, because the constructors set
        /// it before the copy. The size and checksum location are copied; constructors that need
        /// fixed values set them again afterwards.
        /// </summary>
        /// <param name="ft">The device to copy from</param>
        protected void CopyDevice(FTDevice ft)
        {
            CopyCommon(ft);

            EEPROMSize = ft.EEPROMSize;
            ChecksumLocation = ft.ChecksumLocation;
        }

        /// <summary>
        /// Copies the common settings of a template into this device. A template of another type
        /// arrives as null (callers pass "obj as" their own class) and nothing is copied.
        /// </summary>
        /// <param name="template">The template, or null</param>
        /// <returns>True when the settings were copied</returns>
        protected bool applyTemplate(FTDevice template)
        {
            if (template == null)
                return false;

            CopyCommon(template);

            return true;
        }

        /// <summary>
        /// Copies the device, config and string descriptors value by value, so this device never
        /// shares its descriptor objects with the source.
        /// </summary>
        private void CopyCommon(FTDevice ft)
        {
            USB_Device_Descriptor.VID_PID = ft.USB_Device_Descriptor.VID_PID;
            USB_Device_Descriptor.idVendor = ft.USB_Device_Descriptor.idVendor;
            USB_Device_Descriptor.idProduct = ft.USB_Device_Descriptor.idProduct;
            USB_Device_Descriptor.bcdUSB = ft.USB_Device_Descriptor.bcdUSB;

            USB_Config_Descriptor.bmAttributes.RemoteWakeupEnabled = ft.USB_Config_Descriptor.bmAttributes.RemoteWakeupEnabled;
            USB_Config_Descriptor.bmAttributes.SelfPowered = ft.USB_Config_Descriptor.bmAttributes.SelfPowered;
            USB_Config_Descriptor.bmAttributes.BusPowered = ft.USB_Config_Descriptor.bmAttributes.BusPowered;
            USB_Config_Descriptor.IOpullDown = ft.USB_Config_Descriptor.IOpullDown;
            USB_Config_Descriptor.MaxPower = ft.USB_Config_Descriptor.MaxPower;

            USB_String_Descriptors.Manufacturer = ft.USB_String_Descriptors.Manufacturer;
            USB_String_Descriptors.Product_Description = ft.USB_String_Descriptors.Product_Description;
            USB_String_Descriptors.SerialNumber = ft.USB_String_Descriptors.SerialNumber;
            USB_String_Descriptors.SerialNumberPrefix = ft.USB_String_Descriptors.SerialNumberPrefix;
            USB_String_Descriptors.SerialNumber_Enabled = ft.USB_String_Descriptors.SerialNumber_Enabled;
            USB_String_Descriptors.SerialNumber_AutoGenerate = ft.USB_String_Descriptors.SerialNumber_AutoGenerate;
        }

        /// <summary>
        /// Load the common settings into the shared controls of the FTDIreprogrammer form. The
        /// controls' handlers store what is loaded into the selected entry, so this device must be
        /// the selected one.
        /// </summary>
        /// <param name="form">FTDIreprogrammer form</param>
        protected void LoadCommon(FTDIreprogrammer form)
        {
            // An empty type (new template) matches no item and leaves the box empty.
            form.cb_Chip_Type.SelectedIndex = form.cb_Chip_Type.Items.IndexOf(Chip_Details.Type);

            // The combo index is the VID_PID value. Which ID boxes can be edited follows the
            // choice, as in cbCustomVIDPID_SelectedIndexChanged, but the stored IDs are shown.
            form.cb_USB_CustomVIDPID.SelectedIndex = USB_Device_Descriptor.VID_PID;
            form.tb_USB_VID.Text = USB_Device_Descriptor.idVendor;
            form.tb_USB_PID.Text = USB_Device_Descriptor.idProduct;
            form.tb_USB_VID.Enabled = (USB_Device_Descriptor.VID_PID == EEPROM.CUSTOM_VID_PID);
            form.tb_USB_PID.Enabled = (USB_Device_Descriptor.VID_PID != EEPROM.DEFAULT_VID_PID);

            // Checking one radio button clears the other, so both are set from the model.
            form.rb_Config_BusPower.Checked = USB_Config_Descriptor.bmAttributes.BusPowered;
            form.rb_Config_SelfPower.Checked = USB_Config_Descriptor.bmAttributes.SelfPowered;
            form.chb_Config_RemoteWakeUp.Checked = USB_Config_Descriptor.bmAttributes.RemoteWakeupEnabled;
            form.chb_Config_IO_Pulldown.Checked = USB_Config_Descriptor.IOpullDown;
            // The spin box only takes 0 to 500.
            form.nud_Config_MaxPower.Value = Math.Min(USB_Config_Descriptor.MaxPower, 500);

            form.tb_String_Desc_Manufacturer_Desc.Text = USB_String_Descriptors.Manufacturer;
            form.tb_String_Desc_Product_Desc.Text = USB_String_Descriptors.Product_Description;
            form.tb_String_Desc_Serial_Number.Text = USB_String_Descriptors.SerialNumber;
            form.tb_String_Desc_Serial_Prefix.Text = USB_String_Descriptors.SerialNumberPrefix;

            // Auto generate is set before the serial number enable: the enable box's handler flips
            // the auto generate box and stores its value in the selected entry, so it must
            // already hold this device's value.
            form.chbl_String_Desc_Auto_Generate.Checked = USB_String_Descriptors.SerialNumber_AutoGenerate;
            form.chb_String_Desc_Enable_Serial_Number.Checked = USB_String_Descriptors.SerialNumber_Enabled;

            // The handlers fire only on a change, so the box states are set here as they leave
            // them.
            form.chbl_String_Desc_Auto_Generate.Enabled = USB_String_Descriptors.SerialNumber_Enabled;
            form.tb_String_Desc_Serial_Number.Enabled = USB_String_Descriptors.SerialNumber_Enabled && !USB_String_Descriptors.SerialNumber_AutoGenerate;
            form.tb_String_Desc_Serial_Prefix.Enabled = USB_String_Descriptors.SerialNumber_Enabled && USB_String_Descriptors.SerialNumber_AutoGenerate;
        }

        /// <summary>
        /// Resets the common settings, title, size, checksum location and memory type to the
        /// defaults. The chip type and location are kept, so an erased device can still be found
        /// and programmed.
        /// </summary>
        public void DefaultDevice()
        {
            DeviceTitle = "";

            // 128 words with the checksum in the last word, so that every class building on the
            // base values has room for its string area.
            EEPROMSize = 128;
            ChecksumLocation = EEPROMSize - 1;
            EEPROMType = EEPROM.TYPE_TEMPLATE;

            USB_Device_Descriptor.VID_PID = EEPROM.DEFAULT_VID_PID;
            USB_Device_Descriptor.idVendor = CALVOLOR_Default_VID;
            USB_Device_Descriptor.idProduct = DefaultPID();
            USB_Device_Descriptor.bcdUSB = "USB 2.0";

            USB_Config_Descriptor.bmAttributes.RemoteWakeupEnabled = false;
            USB_Config_Descriptor.bmAttributes.SelfPowered = false;
            USB_Config_Descriptor.bmAttributes.BusPowered = true;
            USB_Config_Descriptor.IOpullDown = false;
            USB_Config_Descriptor.MaxPower = 90;

            USB_String_Descriptors.Manufacturer = "CALVOLOR";
            USB_String_Descriptors.Product_Description = DefaultDescription();
            USB_String_Descriptors.SerialNumber = "";
            USB_String_Descriptors.SerialNumberPrefix = "";
            USB_String_Descriptors.SerialNumber_Enabled = true;
            USB_String_Descriptors.SerialNumber_AutoGenerate = false;
        }

        /// <summary>
        /// Checks that manufacturer, product description and serial number together fit the
        /// string area of the chip.
        /// </summary>
        /// <returns>False when the strings are longer than stringDescriptorLength characters</returns>
        public bool CheckStringLengths()
        {
            int length = USB_String_Descriptors.Manufacturer.Length +
                         USB_String_Descriptors.Product_Description.Length +
                         USB_String_Descriptors.SerialNumber.Length;

            return (length <= stringDescriptorLength);
        }

        /// <summary>
        /// Checks the serial number length: 15 characters for single channel devices and 14 for
        /// multi channel devices.
        /// </summary>
        /// <returns>False when the serial number is too long</returns>
        public bool CheckSerialNumberLength()
        {
            int limit = isMulti ? SERIAL_LENGTH_MULTI : SERIAL_LENGTH_SINGLE;

            return (USB_String_Descriptors.SerialNumber.Length <= limit);
        }

        /// <summary>
        /// Rebuilds XMLDocument from the current settings: the XmlSerializer image of the concrete
        /// class, which is also the template file format. The base members come first, so
        /// Chip_Details is the first element under the root.
        /// </summary>
        /// <returns>False when the device could not be serialised</returns>
        public bool GenerateXML()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(GetType());
                XmlDocument xmlDoc = new XmlDocument();

                using (MemoryStream stream = new MemoryStream())
                {
                    serializer.Serialize(stream, this);
                    stream.Position = 0;
                    // Whitespace is not preserved, so every container's first child is an
                    // element and gets a tree node.
                    xmlDoc.Load(stream);
                }

                XMLDocument = xmlDoc;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tags a tree node built from the XML with the panel and help text of its settings. The
        /// common nodes are tagged here first, then the device's own XML_Parse tags (or replaces
        /// or removes) the rest.
        /// </summary>
        /// <param name="xmlNode">The element the node was built from</param>
        /// <param name="tn">The tree node</param>
        /// <param name="f">FTDIreprogrammer form</param>
        public void ParseXML(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            switch (xmlNode.Name)
            {
                case "Chip_Details":
                    tn.Tag = new Panels(f.p_ChipDetails, CHIP_DETAILS_HELP);
                    break;
                case "USB_Device_Descriptor":
                    tn.Tag = new Panels(f.p_Device_Descriptors, DEVICE_DESCRIPTOR_HELP);
                    break;
                case "USB_Config_Descriptor":
                case "bmAttributes":
                    tn.Tag = new Panels(f.p_Config_Descriptors, CONFIG_DESCRIPTOR_HELP);
                    break;
                case "USB_String_Descriptors":
                    tn.Tag = new Panels(f.p_String_Descriptors, string.Format(STRING_DESCRIPTOR_HELP, stringDescriptorLength));
                    break;
                default:
                    break;
            }

            if (XML_Parse != null)
                XML_Parse(xmlNode, ref tn, f);
        }

        /// <summary>
        /// Titles the n-th connected device "Device: n". The title must not contain "template",
        /// which marks template entries in the device menu.
        /// </summary>
        /// <param name="num">The device's number in the scan</param>
        public void SetDeviceTitle(uint num)
        {
            DeviceTitle = "Device: " + num.ToString();
        }
    }
}
