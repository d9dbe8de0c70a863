using System;
using System.Linq;
using System.Windows.Forms;
using FTD2XX_NET;
using System.Xml.Serialization;
using System.Resources;


namespace FenvaNix
{
    /// <summary>
    /// Class definition for the FT232A ROM device
    /// </summary>
    [XmlRoot("FT_EEPROM")]
    public class FT232A : FTDevice
    {
        public const string DEVICE_TYPE = "FT232/245AM";    // Device text name
        private const string DEFAULT_PID = "6001";          // Default 16bit PID
        /// <summary>
        /// This device version is written to word 3 of every image built for this part.
        /// </summary>
        private ushort BCD_DEVICE = 0x0200;                 // Fixed value

        #region DEVICE CONSTRUCTORS

        /// <summary>
        /// Constructor for a rom device that loads default values
        /// </summary>
        public FT232A() 
        {
            // The default constructor sets only the type. Size, memory type and checksum location
            // keep the base class values.
            Chip_Details.Type = DEVICE_TYPE;
        }

        /// <summary>
        /// Constructor for FT232A ROM device that copies a previous instance of FTDevice
        /// </summary>
        /// <param name="ft"></param>
        public FT232A(FTDevice ft) {
            // This copies settings from another device, then sets this part's fixed size.
            Chip_Details.Type = DEVICE_TYPE;
            if (ft != null)
                Copy(ft);
            EEPROMSize = 0x40;
            ChecksumLocation = EEPROMSize - 1;

        }

        /// <summary>
        /// Constructor for FT232A ROM device that loads an FT232A ROM device from hardware
        /// </summary>
        /// <param name="d2xx"></param>
        /// <param name="locID"></param>
        public FT232A(CALVOLOR d2xx, uint locID) 
        {
            Chip_Details.Type = DEVICE_TYPE;

            // The location ID is stored before OpenDevice runs.
            LocationID = locID;
            OpenDevice(d2xx);
            
            // This part is fixed at 64 words, with the checksum in the last word (0x3F).
            EEPROMSize = 0x40;
            EEPROMType = EEPROM.TYPE_46;
            ChecksumLocation = EEPROMSize - 1;
            
            ushort devCheck = 0;
            // Word 0x03 is read on its own. If it reads 0xFFFF, the memory is treated as
            // unprogrammed.
            d2xx.ReadEEPROMLocation(0x03, ref devCheck);
            
            // Test an arbitary location to check if EEPROM is programmed
            if (devCheck == 0xFFFF)
                EEPROMBlank = true;
        }
#endregion

        #region PROPERTIES
        /// <summary>
        /// Length of the string descriptors - FT232A always has 50 bytes for the string descriptors
        /// </summary>
        [XmlIgnore]
        public override ushort stringDescriptorLength { get { return 0x32; } }
        #endregion

        /// <summary>
        /// Load the GUI controls for FT232A specific properties into FTDIreprogrammer form
        /// </summary>
        /// <param name="form">FTDIreprogrammer form</param>
        public override void LoadDevice(FTDIreprogrammer form) 
        {
            // The shared controls load first. The lines below then override the ones that differ
            // on this part.
            LoadCommon(form);

            // Specific controls 
            form.chb_Config_IO_Pulldown.Enabled = true;
            // This part offers no USB version choice, so the box is disabled and fixed at the
            // first entry.
            form.cb_USB_Version_No.Enabled = false;
            form.cb_USB_Version_No.SelectedIndex = 0;
            form.chb_String_Desc_Enable_Serial_Number.Enabled = true;
        }

        #region BINARY TO/FROM CLASS UTILITIES
        /// <summary>
        /// Copy method for the first constructor
        /// </summary>
        /// <param name="ft"></param>
        private void Copy(FTDevice ft) 
        {
            CopyDevice(ft);

            // Only a device still using the default vendor/product pair gets this part's default
            // product ID.
            if (USB_Device_Descriptor.VID_PID == EEPROM.DEFAULT_VID_PID)
                USB_Device_Descriptor.idProduct = DEFAULT_PID;
        }
        #endregion
        
        #region EEPROM UTILITIES
        /// <summary>
        /// The EEPROM has been read - parse the EEPROM to the member variables
        /// </summary>
        /// <param name="dataRead"></param>
        public override bool ParseEEPROM(ushort[] dataRead) {

            // On blank memory the defaults are loaded, then size, checksum location and memory
            // type are set again to the fixed 64-word values.
            if (EEPROMBlank)
            {
                DefaultDevice();
                EEPROMSize = 0x40;
                ChecksumLocation = EEPROMSize - 1;
                EEPROMType = EEPROM.TYPE_46;
                return true;
            }

            // VidPID
            USB_Device_Descriptor.idVendor =  dataRead[1].ToString("X4");
            // IDs are stored as four-digit uppercase hex text. The comparisons below depend on
            // that format.
            USB_Device_Descriptor.idProduct = dataRead[2].ToString("X4");
            USB_Device_Descriptor.VID_PID = EEPROM.CUSTOM_VID_PID;
            // The default vendor with this part's default product counts as the default pair. The
            // default vendor with any other product is marked as a vendor ID. Anything else stays
            // custom.
            if (USB_Device_Descriptor.idVendor == CALVOLOR_Default_VID && USB_Device_Descriptor.idProduct == DEFAULT_PID) {
                USB_Device_Descriptor.VID_PID = EEPROM.DEFAULT_VID_PID;
            }
            else if (USB_Device_Descriptor.idVendor == CALVOLOR_Default_VID) {
                USB_Device_Descriptor.VID_PID = EEPROM.CALVOLOR_VENDOR_ID;
            }

            // USB Configuration
            GetUSBConfig(dataRead[4]);

            // String Descriptors, first string at 0x0A
            int pointer = 0;
            // Strings are read one after another from word 0x0A. Each call leaves the pointer
            // where the next string starts.
            USB_String_Descriptors.Manufacturer = GetStringDescriptor(0x0A, dataRead, ref pointer);
            USB_String_Descriptors.Product_Description = GetStringDescriptor(pointer, dataRead, ref pointer);
            USB_String_Descriptors.SerialNumber = GetStringDescriptor(pointer, dataRead, ref pointer);
            // This runs after SerialNumber is set, because the prefix is derived from it.
            USB_String_Descriptors.SerialNumberPrefix = GetSerialNumberPrefix();

            return true;
        }

        /// <summary>
        /// Convert the data to an array of unsigned shorts (16bit) in preparation of programming the EEPROM storage
        /// </summary>
        /// <returns></returns>
        public override ushort[] DataEEPROM(bool check)
        {
            // The image has one word per memory word, and all of them start at zero. Word 0 is
            // left at zero.
            ushort[] data = new ushort[EEPROMSize];
            
            // Fill in the specific values in EEPROM locations 0 to 7
            // 0 reserved
            data[1] = (ushort) int.Parse(USB_Device_Descriptor.idVendor, System.Globalization.NumberStyles.HexNumber);  // VID
            // int.Parse throws a FormatException if an ID is not valid hex. Values above 0xFFFF
            // wrap when cast to ushort.
            data[2] = (ushort) int.Parse(USB_Device_Descriptor.idProduct, System.Globalization.NumberStyles.HexNumber);   // PID
            data[3] = BCD_DEVICE;                                                                                       // Device version number in BCD

            // USB Config descriptor
            SetUSBConfig(ref data[4]);

            // String Descriptors, first descriptor from 0x0A
            int pointer = 0x0A;
            // The pointer starts at 0x0A and advances past each string written, so the order here
            // sets the memory layout.
            SetStringDescriptor(USB_String_Descriptors.Manufacturer, ref data, ref pointer, 0x07, true);
            SetStringDescriptor(USB_String_Descriptors.Product_Description, ref data, ref pointer, 0x08, true);
            // With the serial number disabled, no serial string is written and its words remain
            // zero.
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
