using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using FTD2XX_NET;
using System.Xml;
using System.Xml.Serialization;
using System.Resources;


namespace FenvaNix
{
    /// <summary>
    /// 
    /// </summary>
    [DesignerCategory(""), XmlRoot("FT_EEPROM")]
    public class FT2232HA_Form : FT2232H_Form
    {
        FTDIreprogrammer parent;
        public Panel p_FT2232HA;
        AutoScrollTableLayoutPanel tl_FT2232HA;

        /// <summary>
        /// The parent is stored for this form, and the same value is also passed to the base form.
        /// </summary>
        public FT2232HA_Form(FTDIreprogrammer p): base(p)
        {
            parent = p;
        }

        public void InitializeComponent()
        {
            base.InitializeComponent();

            this.p_FT2232HA = new Panel();
            this.tl_FT2232HA = new FT_Common_Form.AutoScrollTableLayoutPanel();

            this.p_FT2232HA.ResumeLayout(false);
            this.p_FT2232HA.PerformLayout();
        }

        /// <summary>
        /// This adds no controls of its own. The FT2232HA page is the inherited FT2232H page.
        /// </summary>
        public void InitializeComponent2(Panel p)
        {
            base.InitializeComponent2(p);
        }

        public void SetControlStrings()
        {
            base.SetControlStrings();
        }
    }

    /// <summary>
    /// 
    /// </summary>
    /// 

    [XmlRoot("FT_EEPROM")]
    public class FT2232HA : FT2232H
    {
        /// <summary>
        /// This text is written to Chip_Details.Type and identifies the variant in the tool.
        /// </summary>
        public const string DEVICE_TYPE = "FT2232HA";   // Device String description
        /// <summary>
        /// This is the word offset passed to NewFTDevice when the part is read from hardware.
        /// </summary>
        const byte EEPROM_SIZE_LOCATION = 12;
        const string DEFAULT_PID = "6047";
        /// <summary>
        /// The memory-image builder always writes this value to word 0x03, whatever the base class
        /// put there.
        /// </summary>
        const ushort DEVICE_BCD = 0x3500;

        protected FT2232H.FT_Hardware_Specific hardware_specific = new FT_Hardware_Specific();

        #region DEVICE CONSTRUCTORS
        /// <summary>
        /// Constructor for a rom device that loads default values
        /// </summary>
        public FT2232HA() 
        {
            // The checksum cell depends on the memory size. Above 0x40 words it is the last word
            // of a 128-word part (0x7F). Otherwise it is the last word of a 64-word part (0x3F).
            Chip_Details.Type = DEVICE_TYPE;
            if (EEPROMSize > 0x40)
                ChecksumLocation = 0x7F;
            else
                ChecksumLocation = 0x3F;

            DeviceConstructor();
            XML_Parse = ParseFT2232HA;
        }

        /// <summary>
        /// Constructor for FT2232HA ROM device that copies a previous instance of FTDevice
        /// </summary>
        /// <param name="ft"></param>
        public FT2232HA(FTDevice ft)
        {
            // The type is set before Copy, so the copied settings are attached to this variant's
            // name.
            Chip_Details.Type = DEVICE_TYPE;

            if (ft != null)
                Copy(ft);

            // The size and checksum cell are set after Copy, so a copied device always gets 128
            // words with the checksum at word 127, whatever its source size.
            EEPROMSize = 128;
            ChecksumLocation = 127;
            
            DeviceConstructor();
            XML_Parse = ParseFT2232HA;
        }

        /// <summary>
        /// Constructor for FT2232HA ROM device that loads an FT2232H ROM device from hardware
        /// </summary>
        /// <param name="d2xx"></param>
        /// <param name="locID"></param>
        public FT2232HA(CALVOLOR d2xx, uint locID)
        {
            Chip_Details.Type = DEVICE_TYPE;

            // NewFTDevice must run first, because the checksum cell chosen below depends on the
            // EEPROMSize it sets.
            NewFTDevice(d2xx, locID, EEPROM_SIZE_LOCATION);

            if (EEPROMSize > 0x40)
                ChecksumLocation = 0x7F;
            else
                ChecksumLocation = 0x3F;

            DeviceConstructor();
            XML_Parse = ParseFT2232HA;
        }

        /// <summary>
        /// 
        /// </summary>
        private void DeviceConstructor()
        {
        }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Length of the string descriptors - FT2232HA always has 46 bytes for the string descriptors
        /// </summary>
        [XmlIgnore]
        public override ushort stringDescriptorLength { get { return 0x2E; } }
        [XmlIgnore]
        public override bool isMulti { get { return true; } }
        #endregion

        #region BINARY TO/FROM CLASS UTILITIES

        /// <summary>
        /// Copy a previous instance of FTDevice to this FT2223H 
        /// </summary>
        /// <param name="ft"></param>
        private void Copy(FTDevice ft)
        {
            // DeviceConstructor runs again after copying, so any per-device setup is redone on the
            // copied state.
            CopyDevice(ft);
            DeviceConstructor();

            // A copy that still uses the default vendor/product pair gets this variant's own
            // default product ID. A custom pair is kept as it is.
            if (USB_Device_Descriptor.VID_PID == EEPROM.DEFAULT_VID_PID)
                USB_Device_Descriptor.idProduct = DEFAULT_PID;
        }

        public override string DefaultPID()
        {
            return DEFAULT_PID;
        }

        private void DefaultFT2232HA()
        {
            base.DefaultFT2232H();
        }

        /// <summary>
        /// The base applies the shared FT2232H settings first. The cast gives null if obj is not an
        /// FT2232HA.
        /// </summary>
        public override bool ApplyTemplate(Object obj)
        {
            bool result = base.ApplyTemplate(obj);
        
            FT2232HA newTemplate = obj as FT2232HA;
            result &= applyTemplate(newTemplate);

            // This succeeds only when both template calls report success.
            return result;
        }

        /// <summary>
        /// Load the FT2232H controls
        /// </summary>
        /// <param name="form"></param>
        public override void LoadDevice(FTDIreprogrammer form)
        {
            // Any exception from loading the controls is shown in a message box, not passed to the
            // caller.
            try
            {
                base.LoadDevice(form);
            }
            catch (Exception ex)
            {
                SafeMessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region XML UTILITIES
        /// <summary>
        /// Parse the XML node for the FT2232H device - overrides the abstract FTDevice method
        /// </summary>
        /// <param name="xmlNode"></param>
        private void ParseFT2232HA(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            ParseFT2232H(xmlNode, ref tn, f);
        }
        #endregion

        #region EEPROM UTILITIES
        /// <summary>
        /// The EEPROM has been read - parse the EEPROM to the member variables
        /// </summary>
        /// <param name="dataRead"></param>
        public override bool ParseEEPROM(ushort[] dataRead)
        {
            // A blank memory is not parsed. The FT2232H defaults are loaded instead, and this
            // still counts as success.
            if (EEPROMBlank)
            {
                DefaultFT2232HA();
                return true;
            }

            return base.ParseEEPROM(dataRead);
        }

        /// <summary>
        /// Convert the data to an array of unsigned shorts (16bit) in preparation of programming the EEPROM storage
        /// </summary>
        /// <returns></returns>
        public override ushort[] DataEEPROM(bool check)
        {
            // This builds the base FT2232H image, stamps this variant's device version, then
            // recomputes the checksum over the final words.
            ushort data_checksum, calc, a, tmp, checksum_cell;
            uint i;

            ushort[] data = base.DataEEPROM(check);

            // Device BCD
            data[0x03] = DEVICE_BCD;

            // Calculate the checksum - this is a bitwise EXCLUSIVE-OR of all the defined bytes (words)
            // before the checksum, this includes string descriptor values // If EEPROM 64 checksum location is 0x3F, else 0x7F (127)
            if (EEPROMSize > 0x40)
                checksum_cell = 0x7F;
            else
                checksum_cell = 0x3F;

            // The checksum starts at 0xAAAA. For each word before the checksum cell, it XORs in
            // the word and rotates the 16-bit result left by one. Example: with first word 0x0000,
            // a = 0xAAAA, and the rotation gives 0x5555.
            data_checksum = 0xAAAA;
            a = 0;
            for (i = 0; i < checksum_cell; i++)
            {
                tmp = data[(int)i];
                a = (ushort)(tmp ^ data_checksum);
                // This is a 16-bit rotate left. The top bit moves into bit 0, and the cast drops
                // anything above bit 15.
                data_checksum = (ushort)((a << 1) | (a >> 15));
            }
            
            // Get the checksum
            calc = data_checksum;

            // Write the checksum
            data[checksum_cell] = calc;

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
            // The image is rebuilt here, so the checksum written always matches the current
            // settings.
            ushort[] data = DataEEPROM(true);

            bool ok = ProgramEEPROM(d2xx, data, EEPROMSize);

            // The boolean result is mapped onto the tool's status codes.
            if (ok) return FTDIreprogrammer.PROGRAM_SUCCESS;
            else return FTDIreprogrammer.EE_PROG_FAILED;
        }
        # endregion
    }
}
