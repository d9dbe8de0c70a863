using System;
using System.Linq;
using System.Windows.Forms;
using FTD2XX_NET;
using System.Xml.Serialization;
using System.Resources;


namespace FenvaNix
{
    /// <summary>
    /// Class definition for the FT232B ROM device
    /// </summary>
    [XmlRoot("FT_EEPROM")]
    public class FT232B : FTDevice
    {
        public const string DEVICE_TYPE = "FT232/245BM";    // Device text name
        private const string DEFAULT_PID = "6001";          // Default 16bit PID
        /// <summary>
        /// This device version is written to word 3 of every image built for this part.
        /// </summary>
        private const ushort BCD_DEVICE = 0x0400;           // Fixed value

        #region DEVICE CONSTRUCTORS
        
        /// <summary>
        /// Constructor for a ROM device that loads default values
        /// </summary>
        public FT232B()
        {
            Chip_Details.Type = DEVICE_TYPE;
            // This part is fixed at 64 words, with the checksum in the last word (0x3F).
            EEPROMSize = 0x40;
            ChecksumLocation = EEPROMSize - 1;
            EEPROMType = FTDevice.EEPROM.TYPE_46;
        }
        
        /// <summary>
        /// Constructor for FT232B ROM device that copies a previous instance of FTDevice
        /// </summary>
        /// <param name="ft"></param>
        public FT232B(FTDevice ft) {
            Chip_Details.Type = DEVICE_TYPE;
            if (ft != null)
                CopyDevice(ft);

            // The size is reset after the copy, so a copy from a larger device still builds a
            // 64-word image.
            EEPROMSize = 0x40;
            ChecksumLocation = EEPROMSize - 1;
        }

        /// <summary>
        /// Constructor for FT232B ROM device that loads an FT232B ROM device from hardware
        /// </summary>
        /// <param name="d2xx"></param>
        /// <param name="locID"></param>
        public FT232B(CALVOLOR d2xx, uint locID) 
        {
            Chip_Details.Type = DEVICE_TYPE;

            LocationID = locID;
            OpenDevice(d2xx);

            EEPROMSize = 0x40;
            ChecksumLocation = EEPROMSize - 1;
            EEPROMType = FTDevice.EEPROM.TYPE_46;

            ushort devCheck = 0;
            // Word 0x03 is read on its own. If it reads 0xFFFF, the memory is treated as
            // unprogrammed.
            d2xx.ReadEEPROMLocation(0x03, ref devCheck);

            // Test an arbitary location to check if EEPROM is programmed
            if (devCheck == 0xFFFF)
                EEPROMBlank = true;
        }

        /// <summary>
        /// Constructor for FT232B ROM device that loads an FT232B ROM device from hardware
        /// do not read serial number
        /// </summary>
        /// <param name="d2xx"></param>
        /// <param name="locID"></param>
        /// <param name="binSerialNumberAlwaysDisable"></param>
        #region ADD
        public FT232B(CALVOLOR d2xx, uint locID, bool binSerialNumberAlwaysDisable)
        {
            // The flag must be set before anything else, because ParseEEPROM reads it later to
            // clear the serial number fields.
            bDeviceSerialNumberAlwaysDisable = binSerialNumberAlwaysDisable;

            Chip_Details.Type = DEVICE_TYPE;

            LocationID = locID;
            OpenDevice(d2xx);

            EEPROMSize = 0x40;
            ChecksumLocation = EEPROMSize - 1;
            EEPROMType = FTDevice.EEPROM.TYPE_46;

            ushort devCheck = 0;
            d2xx.ReadEEPROMLocation(0x03, ref devCheck);

            // Test an arbitary location to check if EEPROM is programmed
            if (devCheck == 0xFFFF)
                EEPROMBlank = true;
        }

        #endregion
        
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Length of the string descriptors - FT232B always has 50 bytes for the string descriptors
        /// </summary>
        [XmlIgnore]
        public override ushort stringDescriptorLength { get { return 0x32; } }
        #endregion

        /// <summary>
        /// Load the GUI controls for FT232B specific properties into FTDIreprogrammer form
        /// </summary>
        /// <param name="form">FTDIreprogrammer form</param>
        public override void LoadDevice(FTDIreprogrammer form) 
        {
            // Common controls
            LoadCommon(form);

            // Specific controls for this device
            form.chb_Config_IO_Pulldown.Enabled = true;
            // USB 2.0 selects index 1. Any other value selects index 0.
            form.cb_USB_Version_No.Enabled = true;
            if (USB_Device_Descriptor.bcdUSB == "USB 2.0")
                form.cb_USB_Version_No.SelectedIndex = 1;
            else
                form.cb_USB_Version_No.SelectedIndex = 0;
        }

        #region EEPROM UTILITIES
        /// <summary>
        /// The EEPROM has been read - parse the EEPROM to the member variables
        /// </summary>
        /// <param name="dataRead"></param>
        public override bool ParseEEPROM(ushort[] dataRead)
        {
            // On blank memory the defaults are loaded, then size, checksum location and memory
            // type are set again to the fixed 64-word values.
            if (EEPROMBlank)
            {
                DefaultDevice();
                EEPROMSize = 0x40;
                ChecksumLocation = EEPROMSize - 1;
                EEPROMType = FTDevice.EEPROM.TYPE_46;
                return true;
            }

            // VidPID
            USB_Device_Descriptor.idVendor = dataRead[1].ToString("X4");
            // IDs are stored as four-digit uppercase hex text. The default-pair comparisons depend
            // on that format.
            USB_Device_Descriptor.idProduct = dataRead[2].ToString("X4");
            USB_Device_Descriptor.VID_PID = EEPROM.CUSTOM_VID_PID;
            if (USB_Device_Descriptor.idVendor == CALVOLOR_Default_VID && USB_Device_Descriptor.idProduct == DEFAULT_PID)
            {
                USB_Device_Descriptor.VID_PID = EEPROM.DEFAULT_VID_PID;
            }
            else if (USB_Device_Descriptor.idVendor == CALVOLOR_Default_VID)
            {
                USB_Device_Descriptor.VID_PID = EEPROM.CALVOLOR_VENDOR_ID;
            }

            // USB Configuration
            GetUSBConfig(dataRead[4]);

            // Device Control
            GetDeviceControl(dataRead[5]);

            // USB Version
            if (dataRead[6] == 0x200)
                USB_Device_Descriptor.bcdUSB = "USB 2.0";
            else
                USB_Device_Descriptor.bcdUSB = "USB 1.1";

            // String Descriptors, first string at 0x0A
            int pointer = 0;
            // Strings are read one after another from word 0x0A, each call moving the pointer
            // forward.
            USB_String_Descriptors.Manufacturer = GetStringDescriptor(0x0A, dataRead, ref pointer);
            USB_String_Descriptors.Product_Description = GetStringDescriptor(pointer, dataRead, ref pointer);
            USB_String_Descriptors.SerialNumber = GetStringDescriptor(pointer, dataRead, ref pointer);
            USB_String_Descriptors.SerialNumberPrefix = GetSerialNumberPrefix();

            #region ADD
            // When set, this clears every serial number field after parsing, so nothing read from
            // the chip is kept.
            if (bDeviceSerialNumberAlwaysDisable == true)
            {
                USB_String_Descriptors.SerialNumber_Enabled = false;
                USB_String_Descriptors.SerialNumber_AutoGenerate = false;
                USB_String_Descriptors.SerialNumber = "";
                USB_String_Descriptors.SerialNumberPrefix = "";
            }

            #endregion

            return true;
        }

        /// <summary>
        /// Convert the data to an array of unsigned shorts (16bit) in preparation of programming the EEPROM storage
        /// </summary>
        /// <returns></returns>
        public override ushort[] DataEEPROM(bool check)
        {
            // The image has one word per memory word, all starting at zero. Word 0 is left at
            // zero.
            ushort[] data = new ushort[EEPROMSize];

            // Fill in the specific values in EEPROM locations 0 to 7
            // 0 reserved
            data[1] = (ushort)int.Parse(USB_Device_Descriptor.idVendor, System.Globalization.NumberStyles.HexNumber);  // VID
            data[2] = (ushort)int.Parse(USB_Device_Descriptor.idProduct, System.Globalization.NumberStyles.HexNumber);   // PID
            data[3] = BCD_DEVICE;                                                                                       // Device version number in BCD

            // USB Config descriptor
            SetUSBConfig(ref data[4]);

            // Device Control - always enable IN4 endpoint as users would find hard to understand why EEPROM is not read without it
            SetDeviceControl(ref data[5]);
            // Bit 0x10 is forced on after SetDeviceControl, so no setting can clear it.
            data[5] |= 0x10;

            // USB Version 
            if (USB_Device_Descriptor.bcdUSB == "USB 2.0")
                data[6] = 0x200;
            else
                data[6] = 0x110;

            // String Descriptors, first descriptor from 0x0A
            int pointer = 0x0A;
            // The order of these calls sets the string layout from word 0x0A. The serial string is
            // written only when enabled.
            SetStringDescriptor(USB_String_Descriptors.Manufacturer, ref data, ref pointer, 0x07, true);
            SetStringDescriptor(USB_String_Descriptors.Product_Description, ref data, ref pointer, 0x08, true);
            if (USB_String_Descriptors.SerialNumber_Enabled)
                SetStringDescriptor(USB_String_Descriptors.SerialNumber, ref data, ref pointer, 0x09, true);

            // Calculate Checksum and write to the appropriate location
            CalculateChecksum(data);

            return (data);
        }
        
        #endregion
        
        #region PROGRAM DEVICE HARDWARE
        /// <summary>
        /// Program the device
        /// </summary>
        /// <param name="d2xx">the CALVOLOR instance</param>
        /// <returns></returns>
        public override byte ProgramDevice(CALVOLOR d2xx)
        {
            // The image is rebuilt so the checksum matches the current settings.
            ushort[] data = DataEEPROM(true);

            bool ok = ProgramEEPROM(d2xx, data, EEPROMSize);

            if (ok) return FTDIreprogrammer.PROGRAM_SUCCESS;
            else return FTDIreprogrammer.EE_PROG_FAILED;
        }
        # endregion
    }
}
