using System;
using System.Xml;
using System.Windows.Forms;
using System.Xml.Serialization;
using FTD2XX_NET;

namespace FenvaNix
{
    /// <summary>
    /// The is the FT4232HA device base sub class.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("FT_EEPROM")]
    public class FT4232HA : FT4232H
    {
        /// <summary>
        /// FT4232HA device description
        /// </summary>
        [XmlIgnore]
        public const string DEVICE_TYPE = "FT4232HA";
        //No power delivery because of FT4232HA.
		
        private const byte EEPROM_SIZE_LOCATION = 12;
        /// <summary>
        /// PID string used by Copy when the source device has a VID_PID of zero.
        /// </summary>
        private const String DEFAULT_PID = "6048";
        /// <summary>
        /// Written into word 3 on every DataEEPROM call, replacing whatever value the base class
        /// produced.
        /// </summary>
        private const UInt16 DEVICE_BCD = 0x3600;  // Default device BCD

        /// <summary>
        /// FT4232HA device specific parameters
        /// </summary>
        protected FT4232H.FT_Hardware_Specific hardware_specific = new FT4232H.FT_Hardware_Specific();

        #region Constructors        
        /// <summary>
        /// Creates an instance of the FT4232HA class.
        /// </summary>		
        public FT4232HA()
        {
            // EEPROMSize here is whatever the base class constructor left, so the checksum slot
            // follows that size: 127 if it is above 64 words, otherwise 63.
            Chip_Details.Type = DEVICE_TYPE;
            if (EEPROMSize > 64)
                ChecksumLocation = 127;
            else
                ChecksumLocation = 63;
            // DeviceConstructor and XML_Parse are set last so they apply to the fully typed
            // instance.
            DeviceConstructor();
            XML_Parse = ParseFT4232HA;
        }

        /// <summary>
        /// Creates an instance of the FT4232HA class using the specified FT_DEVICE value.
        /// </summary>
        /// <param name="devType">The FT_DEVICE value</param>        
        public FT4232HA(FTDevice ft)
        {
            // The type is set before Copy, so copied data cannot change it.
            Chip_Details.Type = DEVICE_TYPE;
            if (ft != null)
            {
                Copy(ft);
            }
            // Size and checksum slot are forced after Copy, so the values here always win over any
            // copied ones.
            EEPROMSize = 128;
            ChecksumLocation = 127;
            DeviceConstructor();
            XML_Parse = ParseFT4232HA;
        }
        #endregion

        /// <summary>
        /// Creates an instance of the FT4232HA class using the specified D2XXForNET External Instance and Location id value.
        /// </summary>
        /// <param name="calvolor">Connected D2XXForNET External Instance</param>
        /// <param name="locID">Locationa id value.</param>
        public FT4232HA(CALVOLOR d2xx, UInt32 locID)
        {
            Chip_Details.Type = DEVICE_TYPE;
            // NewFTDevice reads the size at EEPROM_SIZE_LOCATION, so the checksum slot is chosen
            // only after that read.
            NewFTDevice(d2xx, locID, EEPROM_SIZE_LOCATION);
            if (EEPROMSize > 64)
                ChecksumLocation = 127;
            else
                ChecksumLocation = 63;
            DeviceConstructor();
            XML_Parse = ParseFT4232HA;
        }

        private void DeviceConstructor()
        {
            //No PD code since FT4232H does not support PD.
        }

        #region Properties
        //Removed PD propertoes because FT4232HA does not support PD
        

        /// <summary>
        /// Read-Only
        /// </summary>
        [XmlIgnore]
        public override UInt16 stringDescriptorLength
        {
            // Fixed at 46 for this device, and excluded from XML.
            get { return 46; }
        }

        /// <summary>
        /// Read-Only
        /// </summary>
        [XmlIgnore]
        public override bool isMulti
        {
            get { return true; }  // MultiChannel for FT4232H is true
        }
        #endregion

        /// <summary>
        /// Method to copy the Device specific data.
        /// </summary>
        /// <param name="ft">FT_DEVICE source.</param>
        void Copy(FTDevice ft)
        {
            CopyDevice(ft);
            DeviceConstructor();
            // A copied device with a zero VID_PID gets this variant's default PID.
            if (USB_Device_Descriptor.VID_PID == 0x00)
                USB_Device_Descriptor.idProduct = DEFAULT_PID;
        }
        /// <summary>
        /// Method that returns the Default PID.
        /// </summary>
        /// <returns>Default PID</returns>
        public override string DefaultPID()
        {
            return DEFAULT_PID;
        }

        /// <summary>
        /// Method that sets the Default device specific values.
        /// </summary>
        protected void DefaultFT4232HA()
        {
            DefaultFT4232H();
        }
        /// <summary>
        /// Method used to ApplyTemplate. 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool ApplyTemplate(object obj)
        {
            // The method succeeds only when both the base call and applyTemplate report success.
            bool result = base.ApplyTemplate(obj);
            FT4232HA t = obj as FT4232HA;
            result &= applyTemplate(t);
			return result;
        }
        /// <summary>
        /// Method to store the device specific data in the display window using the control strings.
        /// </summary>
        /// <param name="form"></param>
        public override void LoadDevice(FTDIreprogrammer form)
        {
            try
            {
                // Any exception is shown to the user and then swallowed, so callers never see a
                // load failure.
                base.LoadDevice(form);
            } 
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Method to Parse the get the XML string.
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <param name="tn"></param>
        /// <param name="f"></param>
        void ParseFT4232HA(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            // Only the FT4232H fields are parsed, because this variant has no power-delivery
            // settings.
            ParseFT4232H(xmlNode, ref tn, f);  
            //No PD in FT4232HA so remove it here.      
        }
        /// <summary>
        /// Method to get the Parse the EEPROM device specific data.
        /// </summary>
        /// <param name="dataRead"></param>
        /// <returns></returns>
        public override bool ParseEEPROM(UInt16[] dataRead)
        {
            // The base parse runs before the blank check, so a blank EEPROM still goes through the
            // base parse and is then defaulted.
            base.ParseEEPROM(dataRead);
            if (EEPROMBlank)
            {
                DefaultFT4232H();
				return true;
            }

            return true;  //No need for PD
        }
        /// <summary>
        /// Method to get the data stored in the EEPROM.
        /// </summary>
        /// <param name="check"></param>
        /// <returns></returns>
        public override UInt16[] DataEEPROM(bool check)
        {
            // The checksum runs over words 0..i-1 and is stored at i. For example, a size above 64
            // gives i = 127, with the sum stored in word 127.
            UInt16 i, hash, data16;
            UInt32 j;
            UInt16[] dataWrite = base.DataEEPROM(check);

            // This must come before the checksum, otherwise the stored sum would not cover the
            // forced BCD.
            dataWrite[3] = DEVICE_BCD;

            //No PD
            if (EEPROMSize > 64)
                i = 127;
            else
                i = 63;

            // Now the checksum
            hash = 0xAAAA;
            data16 = 0;
            for (j = 0; j < i; j++)
            {
                // Each word is XORed into the hash, and the result is rotated left by one bit
                // within 16 bits. For example, 0x8001 becomes 0x0003.
                data16 = (UInt16)(dataWrite[j] ^ hash);
                hash = (UInt16)(data16 << 1 | data16 >> 15);
            }
            dataWrite[i] = hash;
            return dataWrite;
        }
        /// <summary>
        /// Method to Program the Device.
        /// </summary>
        /// <param name="d2xx"></param>
        /// <returns></returns>
        public override byte ProgramDevice(CALVOLOR d2xx)
        {
            UInt16[] dataWrite = DataEEPROM(true);
            // Returns 0 on success and 5 on any programming failure.
            bool pass = ProgramEEPROM(d2xx, dataWrite, EEPROMSize);
            if (pass) return FTDIreprogrammer.PROGRAM_SUCCESS;
            return FTDIreprogrammer.EE_PROG_FAILED;
        }
    }
}
