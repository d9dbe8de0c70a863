using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using FTD2XX_NET;

namespace FenvaNix
{
    /// <summary>
    /// Xml serialisable class that represents the FT232HP
    /// </summary>
    [XmlRoot("FT_EEPROM")]
    public class FT232HP : FT232H
    {
        /// <summary>Device type</summary>
        public const string DEVICE_TYPE = "FT232HP";

        /// <summary>Location that the EEPROM size is stored</summary>
        new private const byte EEPROM_SIZE_LOCATION = 15;

        /// <summary>Other common deafult attributes</summary>
        new private const string DEFAULT_PID = "6045";

        /// <summary>The actual BCD value for the device (used in the programming)</summary>
        new private const ushort DEVICE_BCD = 0x3300;           // BCD for the device type


        /// <summary>Hardware specefic values for the device</summary>
        protected new FT232H.FT_Hardware_Specific hardware_specific
            = new FT232H.FT_Hardware_Specific();

        /// <summary>Power Delivery for the device</summary>
        protected new FT_Power_Delivery_1chan power_delivery
            = new FT_Power_Delivery_1chan(true);

        /// <summary>Constructor </summary>
        public FT232HP()
            : base()
        {
            Chip_Details.Type = DEVICE_TYPE;

            EEPROMSize = 256;

            DeviceConstructor();

            XML_Parse = ParseFT232HP;
        }

        /// <summary>Construct from another FTDevice</summary>
        public FT232HP(FTDevice ft)
            : base()
        {
            Chip_Details.Type = DEVICE_TYPE;

            // A null source gives a device with only the constructor defaults.
            if (ft != null) Copy(ft);

            // EEPROMSize is set after Copy, so a size taken from the source device is always
            // replaced by 256.
            EEPROMSize = 256;

            DeviceConstructor();

            XML_Parse = ParseFT232HP;
        }

        /// <summary>Construct from a connected device</summary>
        public FT232HP(CALVOLOR d2xx, uint locID)
        {
            Chip_Details.Type = DEVICE_TYPE;

            // The EEPROM size is taken from the connected device at location 15 rather than fixed
            // at 256.
            NewFTDevice(d2xx, locID, EEPROM_SIZE_LOCATION);

            DeviceConstructor();

            XML_Parse = ParseFT232HP;
        }

        /// <summary>NewFTDevice</summary>
        private void DeviceConstructor()
        {
            power_delivery.DeviceConstructor();
        }

        /// <summary>
        /// Fixed String Descriptors length
        /// </summary>
        [XmlIgnore]
        public override UInt16 stringDescriptorLength { get { return 46; } }


        /// <summary>
        /// Is this a Multi-Function device?
        /// </summary>
        [XmlIgnore]
        public override bool isMulti { get { return true; } }

        /// <summary>Copy from another FT_Device</summary>
        private void Copy(FTDevice ft)
        {
            CopyDevice(ft);
            // DeviceConstructor runs again after CopyDevice so the power delivery settings are
            // initialised for the copied device.
            DeviceConstructor();

            // Check for the PID - and if it isn't there use a default
            if (USB_Device_Descriptor.VID_PID == 0)
            {
                USB_Device_Descriptor.idProduct = DEFAULT_PID;
            }
        }

        //
        // Hardware Specific Power Delivery
        //
        /// <summary>Power Delivery settings</summary>
        public FT_Power_Delivery_1chan Power_Delivery
        {
            get { return power_delivery; }
            set { power_delivery = value; }
        }

        /// <summary>
        /// Get the default PID for the device
        /// </summary>
        /// <returns>Default PID</returns>
        public override string DefaultPID() { return DEFAULT_PID; }

        /// <summary>
        /// Default the device
        /// </summary>
        private void DefaultFT232HP()
        {
            power_delivery.Default();
        }

        /// <summary>
        /// The Properties contain a reference to a common template object, but objects in the Properties tree
        /// expect the object to be of the correct type.  We need to create a new object of the correct type, copy in the 
        /// serialiseable aspects of the template and then return the new object
        /// </summary>
        /// <param name="obj">The object to apply into the device as a template</param>
        /// <returns>True if the template was valid</returns>
        public override bool ApplyTemplate(object obj)
        {
            // The base template result is ignored. Only the FT232HP part and the power delivery
            // part decide the return value.
            base.ApplyTemplate(obj);

            FT232HP devObj = obj as FT232HP;

            return (applyTemplate(devObj) &&
                    power_delivery.ApplyTemplate(devObj.Power_Delivery));
        }

        /// <summary>
        /// Load the device from the form
        /// </summary>
        /// <param name="form">Form to load from</param>
        public override void LoadDevice(FTDIreprogrammer form)
        {
            try
            {
                base.LoadDevice(form);
                // The power delivery values are read from the FT232HP form's PD panel. Any failure
                // in either step is shown to the user rather than passed to the caller.
                power_delivery.LoadCommon(form.f_FT232HP.pd1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Parse a tree view populated with FT_EEPROM serialised entries
        /// </summary>
        /// <param name="xmlNode">The node to parse</param>
        /// <param name="tn">The tree node to insert data into</param>
        /// <param name="f">The main form (used for reference to the raw versions of the devices)</param>
        private void ParseFT232HP(System.Xml.XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            ParseFT232H(xmlNode, ref tn, f);
            // The FT232H fields are parsed first, then the power delivery entries from the same
            // node into the PD panel.
            power_delivery.ParseXML(xmlNode, ref tn, f.f_FT232HP.pd1);
        }

        /// <summary>
        /// Parse EEPROM data into the FT232HP fields
        /// </summary>
        /// <param name="dataRead"></param>
        public override bool ParseEEPROM(UInt16[] dataRead)
        {
            // A blank EEPROM skips all parsing. Only the power delivery settings are defaulted
            // here, and the method still reports success.
            if (EEPROMBlank)
            {
                DefaultFT232HP();
                return true;
            }

            base.ParseEEPROM(dataRead);

            // Power Delivery
            if (EEPROMSize > 128)
            {
                power_delivery.ParseEEPROM(dataRead);
            }

            return true;
        }

        /// <summary>
        /// Return the device values as an array of ushorts ready for flashing into the EEPROM
        /// </summary>
        public override UInt16[] DataEEPROM(bool check)
        {
            const UInt16 CRCMagicNumber = 0xAAAA;
            UInt16 checksum;
            UInt16 value;
            UInt32 i;
            UInt16 crcSize;

            UInt16[] jtagEEPROM = base.DataEEPROM(check);

            // Word 3 is set to this device's BCD after the base class fills the array, replacing
            // the FT232H value. This must happen before the checksum loop, because word 3 is
            // covered by it.
            jtagEEPROM[3] = DEVICE_BCD;

            // Power Delivery Options
            if (EEPROMSize > 128)
            {
                // Power delivery words are written into the same array after the base layout and
                // before the checksum, so they are covered by it.
                power_delivery.DataEEPROM(jtagEEPROM);
            }

            if (EEPROMSize > 64)
            {
                // With 127 the loop covers words 0 to 126. With 63 it covers words 0 to 62.
                crcSize = 127;
            }
            else
            {
                crcSize = 63;
            }

            // Calculate the checksum
            checksum = CRCMagicNumber;
            for (i = 0; i < crcSize; i++)
            {
                value = (UInt16)(jtagEEPROM[i] ^ checksum);
                // Each word is XORed into the running value, which is then rotated left by one
                // bit. Example: starting from 0xAAAA with a first word of 0x0000 gives 0x5555.
                checksum = (UInt16)((value << 1) | (value >> 15));
            }

            // The checksum takes the word right after the covered range: word 127 for larger
            // EEPROMs, word 63 otherwise. Any field written into that word is overwritten.
            jtagEEPROM[crcSize] = checksum;

            return jtagEEPROM;
        }

        /// <summary>
        /// Program the device
        /// </summary>
        /// <param name="d2xx">Opened D2XX object</param>
        /// <returns>Zero if successful, nonzero otherwise</returns>
        public override Byte ProgramDevice(CALVOLOR d2xx)
        {
            bool ok;
            // DataEEPROM(true) includes the checksum, so the array is complete before programming.
            UInt16[] jtagEEPROM = DataEEPROM(true);

            ok = ProgramEEPROM(d2xx, jtagEEPROM, EEPROMSize);

            // 0 means success. Any programming failure is reported as 5.
            return (Byte)(ok ? 0 : 5);
        }
    }
}
