// SKELETON - to be replaced by the real FTDevice.
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace FenvaNix
{
    public delegate void VerifyXML(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f);

    [XmlRoot("FT_EEPROM")]
    public partial class FTDevice
    {
        public const string CALVOLOR_Default_VID = "0403";

        public class EEPROM
        {
            public const int INVALID = -1;
            public const int TYPE_UNKNOWN = 0;
            public const int TYPE_MTP = 1;
            public const int TYPE_R_CHIP = 2;
            public const int TYPE_TEMPLATE = 3;
            public const int TYPE_FT4222H = 4;
            public const int TYPE_FT260EFUSE = 6;
            public const int TYPE_UNCONFIGURED = 7;
            public const int TYPE_46 = 0x46;
            public const int TYPE_52 = 0x52;
            public const int TYPE_56 = 0x56;
            public const int TYPE_66 = 0x66;
            public const int TYPE_FT260 = 0x2060;
            public const byte DEFAULT_VID_PID = 0;
            public const byte CALVOLOR_VENDOR_ID = 1;
            public const byte CUSTOM_VID_PID = 2;
        }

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

        public FTDevice()
        {
            Chip_Details = new FT_Chip_Details();
            USB_Device_Descriptor = new FT_USB_Device_Descriptor();
            USB_Config_Descriptor = new FT_USB_Config_Descriptor { bmAttributes = new FT_bmAttributes() };
            USB_String_Descriptors = new FT_USB_String_Descriptors();
            LocationPath = "";
        }

        [XmlIgnore] public virtual ushort stringDescriptorLength { get { throw new NotImplementedException(); } }
        [XmlIgnore] public virtual bool isMulti { get { throw new NotImplementedException(); } }
        public virtual bool isErasable() { throw new NotImplementedException(); }
        public virtual string DefaultPID() { throw new NotImplementedException(); }
        public virtual string DefaultDescription() { throw new NotImplementedException(); }
        public virtual bool ApplyTemplate(object obj) { throw new NotImplementedException(); }
        public virtual void LoadDevice(FTDIreprogrammer form) { throw new NotImplementedException(); }
        public virtual bool ParseEEPROM(ushort[] dataRead) { throw new NotImplementedException(); }
        public virtual ushort[] DataEEPROM(bool check) { throw new NotImplementedException(); }
        public virtual byte ProgramDevice(FTD2XX_NET.CALVOLOR d2xx) { throw new NotImplementedException(); }
        public virtual byte ProgramDevice(FT260_NET.CALVOLOR ft260) { throw new NotImplementedException(); }

        protected void CalculateChecksum(ushort[] data) { throw new NotImplementedException(); }
        protected void GetUSBConfig(ushort data) { throw new NotImplementedException(); }
        protected void SetUSBConfig(ref ushort data) { throw new NotImplementedException(); }
        protected void GetDeviceControl(ushort data) { throw new NotImplementedException(); }
        protected void SetDeviceControl(ref ushort data) { throw new NotImplementedException(); }
        protected string GetSerialNumberPrefix() { throw new NotImplementedException(); }
        protected string GetStringDescriptor(int offset, ushort[] data, ref int next) { throw new NotImplementedException(); }
        protected int GetStringPointer(ushort data) { throw new NotImplementedException(); }
        protected void SetStringDescriptor(string s, ref ushort[] data, ref int pointer, int location, bool is46) { throw new NotImplementedException(); }
        protected void NewFTDevice(FTD2XX_NET.CALVOLOR d2xx, uint locID, byte eepromSizeLocation) { throw new NotImplementedException(); }
        public bool OpenDevice(FTD2XX_NET.CALVOLOR d2xx) { throw new NotImplementedException(); }
        public bool OpenDevice(FT260_NET.CALVOLOR ft260) { throw new NotImplementedException(); }
        public void CloseDevice(FTD2XX_NET.CALVOLOR d2xx) { throw new NotImplementedException(); }
        protected bool checkEEPROM(FTD2XX_NET.CALVOLOR d2xx) { throw new NotImplementedException(); }
        public bool ProgramEEPROM(FTD2XX_NET.CALVOLOR d2xx, ushort[] data, uint size) { throw new NotImplementedException(); }
        public bool ProgramEEPROM(FT260_NET.CALVOLOR ft260, ushort[] data, uint size) { throw new NotImplementedException(); }

        public string generateSerialNumber() { throw new NotImplementedException(); }
    }
}
