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
    /// Form for the FT2233H
    /// </summary>
    [XmlRoot("FT_EEPROM"), DesignerCategory("")]
    public class FT2233HP_Form : FT2232H_Form
    {
        FTDIreprogrammer parent;

        public Panel p_FT2233HP;
        AutoScrollTableLayoutPanel tl_FT2233HP;
        
        public FT_PD_Form pd1;

        #region INITIALIZER
        public FT2233HP_Form(FTDIreprogrammer p): base(p)
        {
            parent = p;
            // The second argument to FT_PD_Form is false here, matching the false passed to this
            // variant's power-delivery model.
            pd1 = new FT_PD_Form(p, false);
        }

        public void InitializeComponent()
        {
            base.InitializeComponent();

            this.p_FT2233HP = new Panel();
            this.tl_FT2233HP = new FT_Common_Form.AutoScrollTableLayoutPanel();
            
            pd1.InitializeComponent();

            this.p_FT2233HP.ResumeLayout(false);
            this.p_FT2233HP.PerformLayout();
        }

        public void InitializeComponent2(Panel p)
        {
            base.InitializeComponent2(p);

            // The power-delivery controls go onto the same panel, after the inherited FT2232H
            // controls.
            pd1.InitializeComponent2(p);
        }

        public void SetControlStrings()
        {
            base.SetControlStrings();

            pd1.SetControlStrings();
        }
        #endregion
    }

    /// <summary>
    /// 
    /// </summary>
    /// 

    [XmlRoot("FT_EEPROM")]
    public class FT2233HP : FT2232H
    {
        /// <summary>
        /// This text is written to Chip_Details.Type and identifies the variant in the tool.
        /// </summary>
        public const string DEVICE_TYPE = "FT2233HP";   // Device String description
        const byte EEPROM_SIZE_LOCATION = 12;          // Location before config descriptor to save the EEPROM size to on device
        const string DEFAULT_PID = "6040";
        const ushort DEVICE_BCD = 0x2800;

        protected FT2232H.FT_Hardware_Specific hardware_specific = new FT_Hardware_Specific();
        /// <summary>
        /// The power-delivery model is built with false. The form's power-delivery page is also
        /// built with false.
        /// </summary>
        protected FT_Power_Delivery_1chan power_delivery = new FT_Power_Delivery_1chan(false);    // This chip has PD capabilities

        #region DEVICE CONSTRUCTORS
        /// <summary>
        /// Constructor for a rom device that loads default values
        /// </summary>
        public FT2233HP() {
            // No checksum cell is chosen here. ChecksumLocation keeps the base class value.
            Chip_Details.Type = FT2233HP.DEVICE_TYPE;
            
            DeviceConstructor();
            XML_Parse = ParseFT2233HP;
        }

        /// <summary>
        /// Constructor for FT2233HP ROM device that copies a previous instance of FTDevice
        /// </summary>
        /// <param name="ft"></param>
        public FT2233HP(FTDevice ft) {
            // Copy runs before the size is fixed, so the 256-word size below replaces any size
            // copied from the source.
            Chip_Details.Type = DEVICE_TYPE;

            if (ft != null)
                Copy(ft);

            // This is a 256-word part, but the checksum cell stays at 127. Words above 127 fall
            // outside the checksum.
            EEPROMSize = 256;
            ChecksumLocation = 127;

            DeviceConstructor();
            XML_Parse = ParseFT2233HP;
        }

        /// <summary>
        /// Constructor for FT2233HP ROM device that loads an FT2232H ROM device from hardware
        /// </summary>
        /// <param name="d2xx"></param>
        /// <param name="locID"></param>
        public FT2233HP(CALVOLOR d2xx, uint locID)
        {
            Chip_Details.Type = DEVICE_TYPE;

            // The size read from hardware decides later whether the power-delivery words are
            // handled.
            NewFTDevice(d2xx, locID, EEPROM_SIZE_LOCATION);
            
            DeviceConstructor();
            XML_Parse = ParseFT2233HP;
        }

        /// <summary>
        /// 
        /// </summary>
        private void DeviceConstructor() 
        {
            // This resets the power-delivery sub-model. Copy calls it again after copying device
            // settings.
            power_delivery.DeviceConstructor();
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Length of the string descriptors - FT2233HP always has 46 bytes for the string descriptors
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
            CopyDevice(ft);
            DeviceConstructor();

            // A copy that still uses the default vendor/product pair gets this variant's own
            // default product ID.
            if (USB_Device_Descriptor.VID_PID == EEPROM.DEFAULT_VID_PID)
                USB_Device_Descriptor.idProduct = DEFAULT_PID;
        }

        /// <summary>
        /// FT_Power_Delivery for the FT2232H
        /// </summary>
        public FT_Power_Delivery_1chan Power_Delivery
        {
            get { return (power_delivery); }
            // The setter replaces the whole object that later power-delivery calls act on.
            set { this.power_delivery = value; }
        }

        public override string DefaultPID()
        {
            return DEFAULT_PID;
        }

        private void DefaultFT2233HP()
        {
            // On blank memory only the power-delivery defaults are loaded.
            power_delivery.Default();
        }

        public override bool ApplyTemplate(Object obj)
        {
            base.ApplyTemplate(obj); 
        
            FT2233HP newTemplate = obj as FT2233HP;
            // Power-delivery settings are applied only if the common template step returned true.
            // The cast gives null if obj is not an FT2233HP.
            bool ret = applyTemplate(newTemplate) && power_delivery.ApplyTemplate(newTemplate.Power_Delivery);

            return ret;
        }

        /// <summary>
        /// Load the FT2232H controls
        /// </summary>
        /// <param name="form"></param>
        public override void LoadDevice(FTDIreprogrammer form)
        {
            try
            {
                base.LoadDevice(form);
                // This uses the power-delivery page of the FT2233HP form. Any exception is caught
                // below and shown in a message box.
                power_delivery.LoadCommon(form.f_FT2233HP.pd1);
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
        private void ParseFT2233HP(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            ParseFT2232H(xmlNode, ref tn, f);
            // Power-delivery settings are read from the same XML node after the FT2232H fields,
            // using the FT2233HP page.
            power_delivery.ParseXML(xmlNode, ref tn, f.f_FT2233HP.pd1);
        }
        #endregion

        #region EEPROM UTILITIES
        /// <summary>
        /// The EEPROM has been read - parse the EEPROM to the member variables
        /// </summary>
        /// <param name="dataRead"></param>
        public override bool ParseEEPROM(ushort[] dataRead)
        {
            // A blank memory loads defaults and still reports success.
            if (EEPROMBlank)
            {
                DefaultFT2233HP();
                return true;
            }

            base.ParseEEPROM(dataRead);

            // Power-delivery data is parsed only when the memory is larger than 128 words.
            if (EEPROMSize > 128)
            {
                power_delivery.ParseEEPROM(dataRead);
            }
            
            return true;
        }

        /// <summary>
        /// Convert the data to an array of unsigned shorts (16bit) in preparation of programming the EEPROM storage
        /// </summary>
        /// <returns></returns>
        public override ushort[] DataEEPROM(bool check)
        {
            ushort data_checksum, calc, a, tmp, checksum_cell;
            uint i;

            ushort[] data = base.DataEEPROM(check);

            // Device BCD
            data[0x03] = DEVICE_BCD;

            // Power-delivery words are written before the checksum is computed, so any of them at
            // index 127 or below are covered.
            if (EEPROMSize > 128)
                power_delivery.DataEEPROM(data);
            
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
                // This is a 16-bit rotate left.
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
            // The image is rebuilt here, so the checksum matches the current settings.
            ushort[] data = DataEEPROM(true);

            bool ok = ProgramEEPROM(d2xx, data, EEPROMSize);

            if (ok) return FTDIreprogrammer.PROGRAM_SUCCESS;
            else return FTDIreprogrammer.EE_PROG_FAILED;
        }
        # endregion
    }
}
