using System;
using System.Xml;
using System.Windows.Forms;
using System.Xml.Serialization;
using FTD2XX_NET;

namespace FenvaNix
{
    /// <summary>
    /// The is the FT4233HP device base sub class.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("FT_EEPROM")]
    public class FT4233HP : FT4232H
    {
        /// <summary>
        /// FT4233HP device description
        /// </summary>
        [XmlIgnore]
        public const string DEVICE_TYPE = "FT4233HP";

        /// <summary>
        /// Offset passed to NewFTDevice for reading the EEPROM size.
        /// </summary>
        private const byte EEPROM_SIZE_LOCATION = 12;
        /// <summary>
        /// PID string used by Copy when the source device has a VID_PID of zero.
        /// </summary>
        private const String DEFAULT_PID = "6041";
        /// <summary>
        /// Written into word 3 on every DataEEPROM call, before the checksum is computed.
        /// </summary>
        private const UInt16 DEVICE_BCD = 0x2900;  // Default device BCD

        /// <summary>
        /// FT4233HP device specific parameters
        /// </summary>
        protected FT4232H.FT_Hardware_Specific hardware_specific = new FT4232H.FT_Hardware_Specific();

		/// <summary>
        /// Power Delivery component created from virtual Power Delivery class where 1 chan indicates only a power delivery for channel B in this case.
        /// </summary>
        protected FT_Power_Delivery_1chan power_delivery = new FT_Power_Delivery_1chan(false);


        #region Constructors
        /// <summary>
        /// Creates an instance of the FT4233HP class.
        /// </summary>
        public FT4233HP()
        {
            Chip_Details.Type = DEVICE_TYPE;
            // Defaults to 256 words, so the power-delivery paths, which check for a size above
            // 128, are active.
            EEPROMSize = 256;
            DeviceConstructor();
            XML_Parse = ParseFT4233HP;
        }

        /// <summary>
        /// Creates an instance of the FT4233HP class using the specified FT_DEVICE value.
        /// </summary>
        /// <param name="devType">The FT_DEVICE value</param>        
        public FT4233HP(FTDevice ft)
        {
            Chip_Details.Type = DEVICE_TYPE;
            if (ft != null)
            {
                Copy(ft);
            }
            EEPROMSize = 256;
            // The checksum slot is fixed at 127 even with 256 words, which matches the i = 127
            // used in DataEEPROM.
            ChecksumLocation = 127;
            DeviceConstructor();
            XML_Parse = ParseFT4233HP;
        }
        #endregion

        /// <summary>
        /// Creates an instance of the FT4233HP class using the specified D2XXForNET External Instance and Location id value.
        /// </summary>
        /// <param name="calvolor">Connected D2XXForNET External Instance</param>
        /// <param name="locID">Locationa id value.</param>
        public FT4233HP(CALVOLOR d2xx, UInt32 locID)
        {
            Chip_Details.Type = DEVICE_TYPE;
            // The size comes from the device read, and power-delivery handling depends on that
            // value.
            NewFTDevice(d2xx, locID, EEPROM_SIZE_LOCATION);
            DeviceConstructor();
            XML_Parse = ParseFT4233HP;
        }

        private void DeviceConstructor()
        {
            // Called again after Copy and in each constructor, which resets the power-delivery
            // state each time.
            power_delivery.DeviceConstructor();
        }

        #region Properties      
        /// <summary>
        /// Read/Write
        /// </summary>
        public FT_Power_Delivery_1chan Power_Delivery
        {
            get { return power_delivery; }
            // Settable so XML serialization can replace the whole power-delivery object.
            set { power_delivery = value; }
        }
        
        /// <summary>
        /// Read-Only
        /// </summary>
        [XmlIgnore]
        public override UInt16 stringDescriptorLength
        {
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
        /// <param name="ft"></param>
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
        /// <returns></returns>
        public override string DefaultPID()
        {
            return DEFAULT_PID;
        }

        void DefaultFT4233HP()
        {
            // Only the power-delivery defaults are applied here, and no base defaults are set.
            power_delivery.Default();     
        }
        /// <summary>
        /// Method used to ApplyTemplate. 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool ApplyTemplate(object obj)
        {
            // The base result is discarded. Because && short-circuits, power-delivery settings are
            // applied only if applyTemplate returns true.
            base.ApplyTemplate(obj);
            FT4233HP t = obj as FT4233HP;
			//Leave instance method to parent class FT4232H holding all functionality then
			//add new components to this method to allow FT4233HP to load its configuration.
            return applyTemplate(t) &&
                   power_delivery.ApplyTemplate(t.Power_Delivery);
        }
		/// <summary>
        /// Method to store the device specific data in the display window using the control strings.
        /// </summary>
        /// <param name="form"></param>
        public override void LoadDevice(FTDIreprogrammer form)
        {
            try
            {
                base.LoadDevice(form);
                // The form must have f_FT4233HP built already. Any failure here is shown to the
                // user and swallowed.
                power_delivery.LoadCommon(form.f_FT4233HP.pd1);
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
        void ParseFT4233HP(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            ParseFT4232H(xmlNode, ref tn, f);
            // Power-delivery XML goes into pd1 after the FT4232H fields are parsed.
            power_delivery.ParseXML(xmlNode, ref tn, f.f_FT4233HP.pd1);
        }
		/// <summary>
        /// Method to get the Parse the EEPROM device specific data.
        /// </summary>
        /// <param name="dataRead"></param>
        /// <returns></returns>
        public override bool ParseEEPROM(UInt16[] dataRead)
        {
            // A blank EEPROM is checked before any parse, so the base parse is skipped and only
            // power-delivery defaults are set.
            if (EEPROMBlank)
            {
                DefaultFT4233HP();
				return true;
            }

            base.ParseEEPROM(dataRead);
            // Power-delivery words exist only above 128 words, so a smaller EEPROM leaves those
            // settings untouched.
            if (EEPROMSize > 128)
                power_delivery.ParseEEPROM(dataRead);
            return true;
        }
        /// <summary>
        /// Method to get the data stored in the EEPROM.
        /// </summary>
        /// <param name="check"></param>
        /// <returns></returns>
        public override UInt16[] DataEEPROM(bool check)
        {
            UInt16 i, hash, data16;
            UInt32 j;
            UInt16[] dataWrite = base.DataEEPROM(check);

            // This must come before the checksum so the stored sum covers the forced BCD.
            dataWrite[3] = DEVICE_BCD;

            // Power-delivery data is written before the checksum, which covers only words 0..126.
            if (EEPROMSize > 128)
                power_delivery.DataEEPROM(dataWrite);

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
