using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace FenvaNix
{
    /// <summary>
    /// Hook a device class hands to ParseXML to tag its own tree nodes with their panels.
    /// </summary>
    public delegate void VerifyXML(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f);

    /// <summary>
    /// Base of every device class, and on its own the untyped template. It holds the common USB
    /// settings (saved as the template XML) and the shared EEPROM logic: opening the chip, sizing
    /// its memory, the common words of the image, the checksum and the word by word write.
    /// </summary>
    [XmlRoot("FT_EEPROM")]
    public class FTDevice
    {
        public const string CALVOLOR_Default_VID = "0403";

        /// <summary>
        /// Memory type codes held in EEPROMType, and the VID/PID modes. For the 93Cxx parts the type
        /// code is the value stored in the chip's memory type word.
        /// </summary>
        public class EEPROM
        {
            public const int INVALID = -1;          // no EEPROM (e.g. FT221X/FT231X)
            public const int TYPE_UNKNOWN = 0;      // memory could not be read
            public const int TYPE_UNCONFIGURED = 0; // same as TYPE_UNKNOWN, the name FT232H uses
            public const int TYPE_MTP = 1;
            public const int TYPE_R_CHIP = 2;
            public const int TYPE_TEMPLATE = 3;
            public const int TYPE_FT4222H = 4;
            public const int TYPE_FT260EFUSE = 6;
            public const int TYPE_46 = 0x46;        // 93C46, 64 words
            public const int TYPE_52 = 0x52;
            public const int TYPE_56 = 0x56;        // 93C56, 128 words
            public const int TYPE_66 = 0x66;        // 93C66, 256 words
            public const int TYPE_FT260 = 0x2060;   // written to word 10 of an FT260 image
            public const byte DEFAULT_VID_PID = 0;
            public const byte CALVOLOR_VENDOR_ID = 1;
            public const byte CUSTOM_VID_PID = 2;
        }

        /// <summary>
        /// VID/PID modes under the names some device classes use: 0 default pair, 1 default vendor
        /// with another product, 2 custom.
        /// </summary>
        public class VID_PID
        {
            public const byte DEFAULT = 0;
            public const byte OTHER = 1;
            public const byte DEFAULT_VENDOR = 1;
            public const byte CUSTOM = 2;
        }

        public enum VIDPID { DEFAULT = 0, VID = 1, OTHER = 2 }
        public enum DriveStrength { mA4 = 0, mA8 = 1, mA12 = 2, mA16 = 3 }
        public enum FTDeviceError { SUCCESS = 0, CANNOT_LOAD_DEVICE = 1, FENVANIXRAM_FAILED = 5, NO_VID_OR_PID_SPECIFIED = 7 }

        public class FT_Chip_Details { public string Type { get; set; } }
        public class FT_USB_Device_Descriptor
        {
            public byte VID_PID { get; set; }
            public string idVendor { get; set; }
            public string idProduct { get; set; }
            public string bcdUSB { get; set; }
        }
        public class FT_bmAttributes
        {
            public bool RemoteWakeupEnabled { get; set; }
            public bool SelfPowered { get; set; }
            public bool BusPowered { get; set; }
        }
        public class FT_USB_Config_Descriptor
        {
            public FT_bmAttributes bmAttributes { get; set; }
            public bool IOpullDown { get; set; }
            public uint MaxPower { get; set; }
        }
        public class FT_USB_String_Descriptors
        {
            public string Manufacturer { get; set; }
            public string Product_Description { get; set; }
            public string SerialNumber { get; set; }
            public string SerialNumberPrefix { get; set; }
            public bool SerialNumber_Enabled { get; set; }
            public bool SerialNumber_AutoGenerate { get; set; }
        }

        public FT_Chip_Details Chip_Details { get; set; }
        public FT_USB_Device_Descriptor USB_Device_Descriptor { get; set; }
        public FT_USB_Config_Descriptor USB_Config_Descriptor { get; set; }
        public FT_USB_String_Descriptors USB_String_Descriptors { get; set; }

        [XmlIgnore] public uint EEPROMSize { get; set; }
        [XmlIgnore] public uint ChecksumLocation { get; set; }
        [XmlIgnore] public int EEPROMType { get; set; }
        [XmlIgnore] public bool EEPROMBlank { get; set; }
        [XmlIgnore] public uint LocationID { get; set; }
        [XmlIgnore] public string LocationPath { get; set; }
        [XmlIgnore] public bool isTemplate { get; set; }
        [XmlIgnore] public bool isEdited { get; set; }
        [XmlIgnore] public string DeviceTitle { get; set; }
        [XmlIgnore] public ushort[] DeviceData { get; set; }
        [XmlIgnore] public string DeviceOutput { get; set; }
        [XmlIgnore] public XmlDocument XMLDocument { get; set; }
        [XmlIgnore] public bool bDeviceSerialNumberAlwaysDisable { get; set; }
        protected VerifyXML XML_Parse;

        // Word 4, the USB configuration:
        //   bits 0-7   bmAttributes: bit 7 always set, bit 6 self powered, bit 5 remote wakeup
        //   bits 8-15  bMaxPower in 2 mA units (MaxPower / 2)
        private const ushort CONFIG_RESERVED = 0x0080;
        private const ushort CONFIG_SELF_POWERED = 0x0040;
        private const ushort CONFIG_REMOTE_WAKEUP = 0x0020;

        // Word 5, device control. Only the low byte is shared; the high byte and bit 4 belong to
        // the chip classes:
        //   bit 2  pull down IO pins in USB suspend (IOpullDown)
        //   bit 3  serial number enabled
        private const ushort CONTROL_PULL_DOWN = 0x0004;
        private const ushort CONTROL_SERIAL_NUMBER = 0x0008;

        // String descriptors: the header word holds bLength (bytes, header included) in the low
        // byte and the descriptor type 3 in the high byte, then one character per word. Pointer
        // words 7-9 hold the descriptor's length in the high byte and its byte address in the
        // low byte; on the 93C46 layout the byte address has 0x80 added.
        private const ushort STRING_DESCRIPTOR_TYPE = 0x03;
        private const int POINTER_46_OFFSET = 0x80;

        private const ushort CHECKSUM_SEED = 0xAAAA;

        // Generated serial numbers: the prefix (or "FT" when none is set) and six base 36 digits
        // of the seconds since 2000, counted on by one when two are made within the same second.
        private const string DEFAULT_SERIAL_PREFIX = "FT";
        private const string SERIAL_DIGITS = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const int SERIAL_TAIL_LENGTH = 6;
        private static long lastSerial = 0;

        /// <summary>
        /// Builds an untyped device with the default common settings: 128 words with the checksum
        /// in the last word, so every class that keeps the base size has room for its strings.
        /// </summary>
        public FTDevice()
        {
            Chip_Details = new FT_Chip_Details();
            USB_Device_Descriptor = new FT_USB_Device_Descriptor();
            USB_Config_Descriptor = new FT_USB_Config_Descriptor { bmAttributes = new FT_bmAttributes() };
            USB_String_Descriptors = new FT_USB_String_Descriptors();

            // An empty type still writes a Type element, so the tree shows the Chip Details node.
            Chip_Details.Type = "";
            LocationPath = "";

            // DefaultPID and DefaultDescription may be overridden; they only return constants or
            // field initialiser values, which are set before this constructor runs.
            DefaultDevice();
        }

        #region PROPERTIES
        /// <summary>
        /// Most characters Manufacturer + Product Description + Serial Number may have together.
        /// </summary>
        [XmlIgnore] public virtual ushort stringDescriptorLength { get { return 48; } }

        /// <summary>
        /// True for chips with more than one channel; their serial number is one character shorter.
        /// </summary>
        [XmlIgnore] public virtual bool isMulti { get { return false; } }
        #endregion

        #region DEVICE DEFAULTS AND OVERRIDABLES
        /// <summary>
        /// Whether the chip's memory can be erased. The 93Cxx parts can, so that is the default.
        /// </summary>
        public virtual bool isErasable() { return true; }

        /// <summary>
        /// The chip's default PID as four digit hex.
        /// </summary>
        public virtual string DefaultPID() { return "6001"; }

        /// <summary>
        /// The default product description string.
        /// </summary>
        public virtual string DefaultDescription() { return "USB <-> Serial Cable"; }

        /// <summary>
        /// Copies a template's settings onto this device. The untyped device only has the common
        /// settings; a template that is not an FTDevice copies nothing and gives false.
        /// </summary>
        public virtual bool ApplyTemplate(object obj) { return applyTemplate(obj as FTDevice); }

        /// <summary>
        /// Load the GUI controls into the FTDIreprogrammer form. The untyped device has only the
        /// common controls.
        /// </summary>
        public virtual void LoadDevice(FTDIreprogrammer form) { LoadCommon(form); }

        /// <summary>
        /// The untyped device has no memory layout, so nothing is decoded and the result is false.
        /// </summary>
        public virtual bool ParseEEPROM(ushort[] dataRead) { return false; }

        /// <summary>
        /// The untyped device has no memory layout; its image is EEPROMSize zero words.
        /// </summary>
        public virtual ushort[] DataEEPROM(bool check) { return new ushort[EEPROMSize]; }

        /// <summary>
        /// The untyped device cannot be programmed: the result is the write failure code.
        /// </summary>
        public virtual byte ProgramDevice(FTD2XX_NET.CALVOLOR d2xx) { return FTDIreprogrammer.EE_PROG_FAILED; }

        /// <summary>
        /// The untyped device cannot be programmed: the result is the write failure code.
        /// </summary>
        public virtual byte ProgramDevice(FT260_NET.CALVOLOR ft260) { return FTDIreprogrammer.EE_PROG_FAILED; }
        #endregion

        #region HARDWARE ACCESS
        /// <summary>
        /// Opens d2xx on the chip at LocationID and leaves it open.
        /// </summary>
        /// <returns>True when the chip was opened</returns>
        public bool OpenDevice(FTD2XX_NET.CALVOLOR d2xx)
        {
            return (d2xx.OpenByLocation(LocationID) == FTD2XX_NET.CALVOLOR.FT_STATUS.FT_OK);
        }

        /// <summary>
        /// Opens ft260 on the HID device at LocationPath and leaves it open.
        /// </summary>
        /// <returns>True when the device was opened</returns>
        public bool OpenDevice(FT260_NET.CALVOLOR ft260)
        {
            return (ft260.OpenByDevicePath(LocationPath) == FT260_NET.CALVOLOR.FT260PROG_STATUS.FT260PROG_OK);
        }

        /// <summary>
        /// Closes the handle opened by OpenDevice.
        /// </summary>
        public void CloseDevice(FTD2XX_NET.CALVOLOR d2xx)
        {
            d2xx.Close();
        }

        /// <summary>
        /// Checks the open chip's memory: true when word 0 reads and is not erased (0xFFFF).
        /// </summary>
        protected bool checkEEPROM(FTD2XX_NET.CALVOLOR d2xx)
        {
            ushort word = 0;
            if (d2xx.ReadEEPROMLocation(0, ref word) != FTD2XX_NET.CALVOLOR.FT_STATUS.FT_OK)
                return false;

            return (word != 0xFFFF);
        }

        /// <summary>
        /// Reads a 93Cxx based chip at locID: its memory type and size from the word at
        /// eepromSizeLocation (0x46, 0x56, 0x66 give 64, 128, 256 words) and whether it is blank
        /// (every word 0xFFFF). The chip is closed again afterwards.
        /// </summary>
        /// <param name="d2xx">the CALVOLOR instance</param>
        /// <param name="locID">location of the chip</param>
        /// <param name="eepromSizeLocation">word holding the memory type code</param>
        protected void NewFTDevice(FTD2XX_NET.CALVOLOR d2xx, uint locID, byte eepromSizeLocation)
        {
            LocationID = locID;
            // A chip that cannot be opened keeps the base size, with an unknown memory type.
            if (!OpenDevice(d2xx))
            {
                EEPROMType = EEPROM.TYPE_UNKNOWN;
                return;
            }

            ushort sizeCode = 0;
            d2xx.ReadEEPROMLocation(eepromSizeLocation, ref sizeCode);
            switch (sizeCode)
            {
                case EEPROM.TYPE_46:
                    EEPROMSize = 64;
                    break;
                case EEPROM.TYPE_56:
                    EEPROMSize = 128;
                    break;
                case EEPROM.TYPE_66:
                    EEPROMSize = 256;
                    break;
                default:
                    // An unconfigured (e.g. blank) part holds no code. Its size is the largest of
                    // 256, 128 and 64 words whose last word can be read, and the type follows from
                    // it, so DataEEPROM writes the matching code and layout.
                    ushort probe = 0;
                    EEPROMSize = 64;
                    if (d2xx.ReadEEPROMLocation(255, ref probe) == FTD2XX_NET.CALVOLOR.FT_STATUS.FT_OK)
                        EEPROMSize = 256;
                    else if (d2xx.ReadEEPROMLocation(127, ref probe) == FTD2XX_NET.CALVOLOR.FT_STATUS.FT_OK)
                        EEPROMSize = 128;
                    break;
            }
            if (EEPROMSize == 64)
                EEPROMType = EEPROM.TYPE_46;
            else if (EEPROMSize == 128)
                EEPROMType = EEPROM.TYPE_56;
            else
                EEPROMType = EEPROM.TYPE_66;
            ChecksumLocation = EEPROMSize - 1;

            // Blank only when every word reads as erased.
            EEPROMBlank = true;
            for (uint i = 0; i < EEPROMSize; i++)
            {
                ushort word = 0;
                if ((d2xx.ReadEEPROMLocation(i, ref word) != FTD2XX_NET.CALVOLOR.FT_STATUS.FT_OK) || (word != 0xFFFF))
                {
                    EEPROMBlank = false;
                    break;
                }
            }

            CloseDevice(d2xx);
        }

        /// <summary>
        /// Writes data[0..size-1] to the open chip, one word at a time.
        /// </summary>
        /// <returns>True only if every write succeeded</returns>
        public bool ProgramEEPROM(FTD2XX_NET.CALVOLOR d2xx, ushort[] data, uint size)
        {
            for (uint i = 0; i < size; i++)
            {
                if (d2xx.WriteEEPROMLocation(i, data[i]) != FTD2XX_NET.CALVOLOR.FT_STATUS.FT_OK)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Writes data[0..size-1] to the open FT260's EEPROM (already initialised with EEPROM_Init),
        /// one word at a time.
        /// </summary>
        /// <returns>True only if every write succeeded</returns>
        public bool ProgramEEPROM(FT260_NET.CALVOLOR ft260, ushort[] data, uint size)
        {
            for (uint i = 0; i < size; i++)
            {
                if (ft260.WriteEEPROMLocation(i, data[i]) != FT260_NET.CALVOLOR.FT260PROG_STATUS.FT260PROG_OK)
                    return false;
            }
            return true;
        }
        #endregion

        #region EEPROM UTILITIES
        /// <summary>
        /// Word 4: decodes bmAttributes and bMaxPower into USB_Config_Descriptor.
        /// </summary>
        protected void GetUSBConfig(ushort data)
        {
            // Bus and self powered are the two choices of one radio group, so they stay opposite.
            USB_Config_Descriptor.bmAttributes.SelfPowered = ((data & CONFIG_SELF_POWERED) == CONFIG_SELF_POWERED);
            USB_Config_Descriptor.bmAttributes.BusPowered = !USB_Config_Descriptor.bmAttributes.SelfPowered;
            USB_Config_Descriptor.bmAttributes.RemoteWakeupEnabled = ((data & CONFIG_REMOTE_WAKEUP) == CONFIG_REMOTE_WAKEUP);
            USB_Config_Descriptor.MaxPower = (uint)((data >> 8) * 2);
        }

        /// <summary>
        /// Word 4: encodes USB_Config_Descriptor as bmAttributes and bMaxPower.
        /// </summary>
        protected void SetUSBConfig(ref ushort data)
        {
            data = CONFIG_RESERVED;
            if (USB_Config_Descriptor.bmAttributes.SelfPowered)
                data |= CONFIG_SELF_POWERED;
            if (USB_Config_Descriptor.bmAttributes.RemoteWakeupEnabled)
                data |= CONFIG_REMOTE_WAKEUP;
            data |= (ushort)((USB_Config_Descriptor.MaxPower / 2) << 8);
        }

        /// <summary>
        /// Word 5: decodes the shared device control bits. The high byte is left to the chip class.
        /// </summary>
        protected void GetDeviceControl(ushort data)
        {
            USB_Config_Descriptor.IOpullDown = ((data & CONTROL_PULL_DOWN) == CONTROL_PULL_DOWN);
            USB_String_Descriptors.SerialNumber_Enabled = ((data & CONTROL_SERIAL_NUMBER) == CONTROL_SERIAL_NUMBER);
        }

        /// <summary>
        /// Word 5: writes the shared device control bits; the high byte is left zero for the chip
        /// class to fill.
        /// </summary>
        protected void SetDeviceControl(ref ushort data)
        {
            data = 0;
            if (USB_Config_Descriptor.IOpullDown)
                data |= CONTROL_PULL_DOWN;
            if (USB_String_Descriptors.SerialNumber_Enabled)
                data |= CONTROL_SERIAL_NUMBER;
        }

        /// <summary>
        /// Word index of a string descriptor from its pointer word (not the 93C46 layout, whose
        /// callers remove the 0x80 themselves): the low byte is a byte address.
        /// </summary>
        protected int GetStringPointer(ushort data)
        {
            return (data & 0xFF) / 2;
        }

        /// <summary>
        /// Reads the string descriptor at word offset. next is set to the word after it. An
        /// offset outside the image, or a word that is not a string descriptor (e.g. erased
        /// memory), gives "" and leaves next as it was.
        /// </summary>
        /// <param name="offset">word index of the descriptor header</param>
        /// <param name="data">the image</param>
        /// <param name="next">word index after the descriptor</param>
        protected string GetStringDescriptor(int offset, ushort[] data, ref int next)
        {
            if ((offset < 0) || (offset >= data.Length))
                return "";

            int length = data[offset] & 0xFF;
            int count = (length - 2) / 2;
            if (((data[offset] >> 8) != STRING_DESCRIPTOR_TYPE) || (length < 2) || (offset + count >= data.Length))
                return "";

            char[] text = new char[count];
            for (int i = 0; i < count; i++)
                text[i] = (char)data[offset + 1 + i];

            next = offset + 1 + count;
            return new string(text);
        }

        /// <summary>
        /// Writes s as a string descriptor at word pointer, fills its pointer word and moves
        /// pointer past it. Characters that would run past the image are left out.
        /// </summary>
        /// <param name="s">the string</param>
        /// <param name="data">the image</param>
        /// <param name="pointer">word index where the descriptor goes; advanced past it</param>
        /// <param name="location">pointer word (7, 8 or 9)</param>
        /// <param name="is46">true for the 93C46 pointer encoding (0x80 added)</param>
        protected void SetStringDescriptor(string s, ref ushort[] data, ref int pointer, int location, bool is46)
        {
            int count = Math.Min(s.Length, data.Length - pointer - 1);
            if (count < 0)
                return;

            int length = (count + 1) * 2;
            int address = pointer * 2;
            if (is46)
                address += POINTER_46_OFFSET;

            data[location] = (ushort)((length << 8) | (address & 0xFF));
            data[pointer] = (ushort)((STRING_DESCRIPTOR_TYPE << 8) | length);
            for (int i = 0; i < count; i++)
                data[pointer + 1 + i] = s[i];

            pointer += count + 1;
        }

        /// <summary>
        /// Writes the checksum of the words before ChecksumLocation into ChecksumLocation: from
        /// 0xAAAA, each word is XORed in and the result rotated left by one. A ChecksumLocation
        /// outside the image (the eFUSE's 0xffff) writes nothing.
        /// </summary>
        protected void CalculateChecksum(ushort[] data)
        {
            if (ChecksumLocation >= data.Length)
                return;

            ushort checksum = CHECKSUM_SEED;
            for (uint i = 0; i < ChecksumLocation; i++)
            {
                ushort value = (ushort)(data[i] ^ checksum);
                checksum = (ushort)((value << 1) | (value >> 15));
            }
            data[ChecksumLocation] = checksum;
        }
        #endregion

        #region SERIAL NUMBER
        /// <summary>
        /// The serial number prefix: the first two characters of SerialNumber (all of it when
        /// shorter).
        /// </summary>
        protected string GetSerialNumberPrefix()
        {
            string serial = USB_String_Descriptors.SerialNumber;
            return serial.Substring(0, Math.Min(2, serial.Length));
        }

        /// <summary>
        /// A new serial number: the prefix (at most two characters, "FT" when none is set) and six
        /// base 36 digits that differ for every number made by this program.
        /// </summary>
        public string generateSerialNumber()
        {
            string prefix = USB_String_Descriptors.SerialNumberPrefix;
            if (prefix.Length == 0)
                prefix = DEFAULT_SERIAL_PREFIX;
            else if (prefix.Length > 2)
                prefix = prefix.Substring(0, 2);

            long value = (long)(DateTime.UtcNow - new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            if (value <= lastSerial)
                value = lastSerial + 1;
            lastSerial = value;

            char[] tail = new char[SERIAL_TAIL_LENGTH];
            for (int i = SERIAL_TAIL_LENGTH - 1; i >= 0; i--)
            {
                tail[i] = SERIAL_DIGITS[(int)(value % SERIAL_DIGITS.Length)];
                value /= SERIAL_DIGITS.Length;
            }
            return prefix + new string(tail);
        }
        #endregion

        #region COMMON SETTINGS, TEMPLATES AND XML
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
        #endregion
    }
}
