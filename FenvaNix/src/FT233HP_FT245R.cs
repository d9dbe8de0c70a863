/*
 * Defines the EEPROM model and settings panel for two devices, FT233HP and FT245R. Each has a form
 * class that builds WinForms controls and a device class that converts between a 16-bit word image
 * and typed properties. A device object is built empty, copied from another FTDevice, or read from
 * hardware through a CALVOLOR handle. ParseEEPROM fills properties from the words read, LoadDevice
 * pushes them into the controls, and DataEEPROM rebuilds the word image that ProgramDevice writes
 * back. FT233HP adds a one-channel power delivery block on top of FT232H, while FT245R encodes its
 * own flags in word 0.
 */
namespace FenvaNix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO.Ports;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Linq;

    using FTD2XX_NET;

    //--- Device 'FT233HP' -------------------------------------------------------------------------

    [DesignerCategory("")]
    [System.Xml.Serialization.XmlRootAttribute("FT_EEPROM")]
    public class FT233HP_Form : FT232H_Form
    {
        FTDIreprogrammer parent;

        public System.Windows.Forms.Panel p_FT233HP;
        FT_Common_Form.AutoScrollTableLayoutPanel tl_FT233HP;
        /// <summary>
        /// Power delivery sub-form for the single channel. FT233HP.LoadDevice and ParseFT233HP
        /// reach it as f_FT233HP.pd1, so it is created in the constructor, before any of the three
        /// setup methods run.
        /// </summary>
        public FT_PD_Form pd1;

        public FT233HP_Form(FTDIreprogrammer p) : base(p)
        {
            this.parent = p;
            pd1 = new FT_PD_Form(p, SPDP_PROPERTIES: false);
        }

        /// <summary>
        /// Builds the inherited FT232H controls first, then this model's panel and table, then the
        /// power delivery controls.
        /// </summary>
        public void InitializeComponent()
        {
            base.InitializeComponent();
            p_FT233HP = new System.Windows.Forms.Panel();
            tl_FT233HP = new FT_Common_Form.AutoScrollTableLayoutPanel();

            pd1.InitializeComponent();

            // p_FT233HP
            // 
            p_FT233HP.ResumeLayout(false);
            p_FT233HP.PerformLayout();
        }

        /// <summary>
        /// Adds the inherited controls and then the power delivery controls to the host panel p, in
        /// that order.
        /// </summary>
        public void InitializeComponent2(System.Windows.Forms.Panel p)
        {
            base.InitializeComponent2(p);
            pd1.InitializeComponent2(p);
        }

        /// <summary>
        /// Assigns tags to the inherited controls first, then to the power delivery controls.
        /// </summary>
        public void SetControlStrings()
        {
            base.SetControlStrings();
            pd1.SetControlStrings();
        }
    }

    [XmlRootAttribute("FT_EEPROM")]
    public class FT233HP : FT232H
    {
        public const string DEVICE_TYPE = "FT233HP";

        private const byte EEPROM_SIZE_LOCATION = 0x0F;
        private const string DEFAULT_PID = "6044";
        /// <summary>
        /// Written into word 0x03 by DataEEPROM, replacing whatever the FT232H image put there.
        /// </summary>
        private const ushort DEVICE_BCD = 0x3200;

        protected FT232H.FT_Hardware_Specific hardware_specific = new FT232H.FT_Hardware_Specific();
        /// <summary>
        /// One-channel power delivery settings. ParseEEPROM and DataEEPROM touch its words only
        /// when EEPROMSize is above 0x80.
        /// </summary>
        protected FT_Power_Delivery_1chan power_delivery = new FT_Power_Delivery_1chan(false);

        /// <summary>
        /// Builds an unread device with EEPROMSize 0x100, prepares the power delivery block and
        /// routes XML parsing to ParseFT233HP.
        /// </summary>
        public FT233HP()
        {
            Chip_Details.Type = FT233HP.DEVICE_TYPE;
            EEPROMSize = 0x100;

            DeviceConstructor();
            XML_Parse = new VerifyXML(ParseFT233HP);
        }

        /// <summary>
        /// EEPROMSize is set after the copy, so it ends at 0x100 whatever Copy left there.
        /// </summary>
        public FT233HP(FTDevice ft)
        {
            Chip_Details.Type = FT233HP.DEVICE_TYPE;
            if (ft != null)
            {
                Copy(ft);
            }
            EEPROMSize = 0x100;

            DeviceConstructor();
            XML_Parse = new VerifyXML(ParseFT233HP);
        }

        /// <summary>
        /// This constructor does not set EEPROMSize itself, so whether the power delivery words are
        /// handled depends on the size left after NewFTDevice.
        /// </summary>
        public FT233HP(CALVOLOR d2xx, uint locID)
        {
            Chip_Details.Type = FT233HP.DEVICE_TYPE;

            // Pass control to sub class to set default locations of eeprom data, for this device the eeprom size can be 128 or 256
            NewFTDevice(d2xx, locID, FT233HP.EEPROM_SIZE_LOCATION);

            DeviceConstructor();
            XML_Parse = new VerifyXML(ParseFT233HP);
        }

        /// <summary>
        /// Prepares the power delivery block. It is called by every constructor and also by Copy,
        /// so the copy constructor runs it twice.
        /// </summary>
        void DeviceConstructor()
        {
            power_delivery.DeviceConstructor();
        }

        [XmlIgnore]
        public override ushort stringDescriptorLength
        {
            get { return 46; }
        }

        [XmlIgnore]
        public override bool isMulti
        {
            get { return true; }
        }

        /// <summary>
        /// Copies the shared device fields, then fills idProduct with DEFAULT_PID only when VID_PID
        /// is 0.
        /// </summary>
        void Copy(FTDevice ft)
        {
            CopyDevice(ft);
            DeviceConstructor();

            if (USB_Device_Descriptor.VID_PID == 0) // Default Vendor CALVOLOR
            {
                USB_Device_Descriptor.idProduct = FT233HP.DEFAULT_PID; // FT233HP PID
            }
        }

        public FT_Power_Delivery_1chan Power_Delivery
        {
            get
            {
                return power_delivery;
            }
            set
            {
                power_delivery = value;
            }
        }

        public override string DefaultPID()
        {
            return DEFAULT_PID;
        }

        /// <summary>
        /// Used for a blank EEPROM: only the power delivery block is defaulted, and the FT232H
        /// parser is not called.
        /// </summary>
        void DefaultFT233HP()
        {
            power_delivery.Default();
        }

        /// <summary>
        /// The base result is discarded, and the return value comes from applyTemplate(d) and the
        /// power delivery copy. Because of &amp;&amp;, the power delivery template is applied only
        /// after applyTemplate(d) returns true.
        /// </summary>
        public override bool ApplyTemplate(object obj)
        {
            base.ApplyTemplate(obj);

            FT233HP d = obj as FT233HP;
            return(applyTemplate(d)
                && power_delivery.ApplyTemplate(d.Power_Delivery));
        }
        /// <summary>
        /// Loads the FT232H controls, then the power delivery values into f_FT233HP.pd1. Any
        /// exception ends the load, and its message is shown in a box instead of propagating.
        /// </summary>
        public override void LoadDevice(FTDIreprogrammer form)
        {
            try
            {
                base.LoadDevice(form);
                power_delivery.LoadCommon(form.f_FT233HP.pd1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The FT232H parser sees the node first, then the power delivery parser gets the same node
        /// with pd1 as its panel.
        /// </summary>
        void ParseFT233HP(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            ParseFT232H(xmlNode, ref tn, f);
            power_delivery.ParseXML(xmlNode, ref tn, f.f_FT233HP.pd1);
        }

        /// <summary>
        /// A blank EEPROM skips parsing and defaults only the power delivery block. Otherwise the
        /// FT232H layout is parsed, and the power delivery words are read only above size 0x80.
        /// True is returned in every case.
        /// </summary>
        public override bool ParseEEPROM(ushort[] dataRead)
        {
            if (EEPROMBlank)
            {
                DefaultFT233HP();
                return true;
            }
            base.ParseEEPROM(dataRead);

            if (EEPROMSize > 0x80)
            {
                power_delivery.ParseEEPROM(dataRead);
            }

            return true;
        }

        /// <summary>
        /// Starts from the FT232H image, stamps DEVICE_BCD and adds the power delivery words, then
        /// recomputes the checksum so it covers those changes.
        /// </summary>
        public override ushort[] DataEEPROM(bool check)
        {
            ushort[] data = base.DataEEPROM(check);

            data[0x03] = DEVICE_BCD;

            if (EEPROMSize > 0x80)
            {
                power_delivery.DataEEPROM(data);
            }

            // Calculate Checksum
            uint i;
            ushort checksum, toxor, temp;

            // Any size above 0x40 checksums words 0 to 126 into word 127. A size of 0x40 or less
            // uses words 0 to 62 and stores the result in word 63.
            if (EEPROMSize > 0x40)
            {
                toxor = 127;
            }
            else
            {
                toxor = 63;
            }
            checksum = 0xAAAA;
            temp = 0;

            // Each word is XORed into the running value, which is then rotated left by one bit
            // across 16 bits. Example: starting at 0xAAAA with word 0 equal to 0x0000, temp is
            // 0xAAAA. Shifting left gives 0x15554, OR 1 from temp>>15 gives 0x15555, and the
            // ushort cast keeps 0x5555.
            for (i = 0; i < toxor; i++)
            {
                temp = (ushort)(data[i] ^ checksum);
                checksum = (ushort)((temp << 1) | (temp >> 15));
            }
            data[toxor] = checksum;

            return data;
        }

        public override byte ProgramDevice(CALVOLOR d2xx)
        {
            // Return 5 means the write failed and 0 means it succeeded.
            ushort[] eepromBuf = DataEEPROM(true);
            bool eeprom;

            eeprom = ProgramEEPROM(d2xx, eepromBuf, EEPROMSize);
            if (!eeprom)
            {
                return FTDIreprogrammer.EE_PROG_FAILED;
            }
            return FTDIreprogrammer.PROGRAM_SUCCESS;
        }
    }

    //--- Device 'FT245R'--------------------------------------------------------------------------

    [DesignerCategory("")]
    [XmlRootAttribute("FT_EEPROM")]
    public class FT245R_Form : FT_Common_Form
    {
        /// <summary>
        /// Owner whose control_Common_Handler is attached to every checkbox.
        /// </summary>
        FTDIreprogrammer parent;

        public System.Windows.Forms.Panel p_FT245R;
        AutoScrollTableLayoutPanel tl_FT245R;

        System.Windows.Forms.Label lbl_FT245R_ExtOsc;
        public System.Windows.Forms.CheckBox chb_FT245R_ExtOsc;
        System.Windows.Forms.Label lbl_FT245R_D2XX;
        System.Windows.Forms.Label lbl_FT245R_HighIO;
        public System.Windows.Forms.CheckBox chb_FT245R_D2XX;
        public System.Windows.Forms.CheckBox chb_FT245R_HighIO;

        System.Windows.Forms.Label lbl_FT245R_RegulatorOnDuringSuspend;
        public System.Windows.Forms.CheckBox chb_FT245R_RegulatorOnDuringSuspend;

        public FT245R_Form(FTDIreprogrammer p) : base(p)
        {
            this.parent = p;
        }

        /// <summary>
        /// Sets the tab index base before any control is created, then builds one label and
        /// checkbox per hardware flag and adds the four pairs to the table in display order. The
        /// regulator-during-suspend pair is added but hidden.
        /// </summary>
        public void InitializeComponent()
        {
            setTabIndex(1000);

            p_FT245R = new System.Windows.Forms.Panel();
            tl_FT245R = new AutoScrollTableLayoutPanel();

            lbl_FT245R_ExtOsc = new System.Windows.Forms.Label();
            chb_FT245R_ExtOsc = new System.Windows.Forms.CheckBox();

            lbl_FT245R_D2XX = new System.Windows.Forms.Label();
            lbl_FT245R_HighIO = new System.Windows.Forms.Label();
            chb_FT245R_D2XX = new System.Windows.Forms.CheckBox();
            chb_FT245R_HighIO = new System.Windows.Forms.CheckBox();

            lbl_FT245R_RegulatorOnDuringSuspend = new System.Windows.Forms.Label();
            chb_FT245R_RegulatorOnDuringSuspend = new System.Windows.Forms.CheckBox();
            // 
            // p_FT245R
            // 
            PanelStart(p_FT245R, tl_FT245R, 2);
            //
            // lbl_FT245R_ExtOsc
            //
            Label(lbl_FT245R_ExtOsc, "Use External Oscillator:");
            //
            // lbl_FT245R_HighIO
            //
            Label(lbl_FT245R_HighIO, "High Current I/O:");
            //
            // lbl_FT245R_D2XX
            //
            Label(lbl_FT245R_D2XX, "Load D2XX Driver:");
            //
            // chb_FT245R_ExtOsc
            //
            CheckBox(chb_FT245R_ExtOsc, parent.control_Common_Handler);
            // 
            // chb_FT245R_HighIO
            // 
            CheckBox(chb_FT245R_HighIO, parent.control_Common_Handler);
            // 
            // chb_FT245R_D2XX
            // 
            CheckBox(chb_FT245R_D2XX, parent.control_Common_Handler);
            // 
            // lbl_FT245R_RegulatorOnDuringSuspend
            // 
            Label(lbl_FT245R_RegulatorOnDuringSuspend, "3V3OUT power supply to external circuit at USB suspend");
            // 
            // chb_FT245R_RegulatorOnDuringSuspend
            // 
            CheckBox(chb_FT245R_RegulatorOnDuringSuspend, parent.control_Common_Handler);
            lbl_FT245R_RegulatorOnDuringSuspend.Visible = false;
            chb_FT245R_RegulatorOnDuringSuspend.Visible = false;

            // 
            // tl_FT245R
            // 
            TableAdd(tl_FT245R, lbl_FT245R_ExtOsc, chb_FT245R_ExtOsc);
            TableAdd(tl_FT245R, lbl_FT245R_HighIO, chb_FT245R_HighIO);
            TableAdd(tl_FT245R, lbl_FT245R_D2XX, chb_FT245R_D2XX);
            TableAdd(tl_FT245R, lbl_FT245R_RegulatorOnDuringSuspend, chb_FT245R_RegulatorOnDuringSuspend);
            PanelEnd(p_FT245R, tl_FT245R);
        }

        /// <summary>
        /// Attaches the panel built by InitializeComponent to the host panel p.
        /// </summary>
        public void InitializeComponent2(System.Windows.Forms.Panel p)
        {
            p.Controls.Add(p_FT245R);
        }

        /// <summary>
        /// Each tag is a two-part path: the group name, then a property name matching a member of
        /// FT245R.FT_Hardware_Specific.
        /// </summary>
        public void SetControlStrings()
        {
            chb_FT245R_HighIO.Tag = new List<string> { "Hardware_Specific", "HighIO" };
            chb_FT245R_D2XX.Tag = new List<string> { "Hardware_Specific", "D2XX" };
            chb_FT245R_ExtOsc.Tag = new List<string> { "Hardware_Specific", "ExternalOscillator" };
            chb_FT245R_RegulatorOnDuringSuspend.Tag = new List<string> { "Hardware_Specific", "RegulatorOnDuringSuspend" };
        }
    }

    [XmlRootAttribute("FT_EEPROM")]
    public class FT245R : FTDevice
    {
        public const string DEVICE_TYPE = "FT245R";

        /// <summary>
        /// Each string and numeric PID pair must agree. ParseEEPROM compares against device_pid,
        /// while DefaultPID and Copy use device_pid_str.
        /// </summary>
        private const string DEFAULT_PID_STR = "6001";
        private const string DEFAULT_PID_STR_V2 = "6049";
        private const ushort DEFAULT_PID = 0x6001;
        private const ushort DEFAULT_PID_V2 = 0x6049;
        private const ushort BCD_DEVICE = 0x0600;
        /// <summary>
        /// Bit masks for word 0 of the image, shared by ParseEEPROM and DataEEPROM.
        /// </summary>
        private const ushort EXTERNAL_OSCILLATOR = 0x0002;
        private const ushort HIGH_CURRENT_IO = 0x0004;
        private const ushort LOAD_D2XX_DRIVER = 0x0008;
        private const ushort REGULATOR_ON_DURINGSUSPEND = 0x0010;

        private const byte EEPROM_SIZE_LOCATION = 0x0A;

        [XmlIgnore]
        string device_pid_str = DEFAULT_PID_STR;
        /// <summary>
        /// Starts as the first PID pair; only the hardware-reading constructor can switch it to the
        /// V2 pair.
        /// </summary>
        ushort device_pid = DEFAULT_PID;
        private FT_Hardware_Specific hardware_specific = new FT_Hardware_Specific();

        /// <summary>
        /// EEPROMSize 0x80 gives ChecksumLocation 0x80 / 2 - 1 = 63.
        /// </summary>
        public FT245R()
        {
            Chip_Details.Type = FT245R.DEVICE_TYPE;
            XML_Parse = new VerifyXML(ParseFT245R);
            EEPROMSize = 0x80;
            ChecksumLocation = (EEPROMSize / 2) - 1;
        }

        /// <summary>
        /// Copy runs while device_pid_str still holds its initial "6001", so a copied device with
        /// VID_PID 0 gets that PID.
        /// </summary>
        public FT245R(FTDevice ft)
        {
            Chip_Details.Type = FT245R.DEVICE_TYPE;
            if (ft != null)
            {
                Copy(ft);
            }

            XML_Parse = new VerifyXML(ParseFT245R);
            EEPROMSize = 0x80;
            ChecksumLocation = (EEPROMSize / 2) - 1;
        }

        public FT245R(CALVOLOR d2xx, uint locID)
        {
            Chip_Details.Type = FT245R.DEVICE_TYPE;

            LocationID = locID;
            XML_Parse = new VerifyXML(ParseFT245R);
            EEPROMSize = 0x80;
            ChecksumLocation = (EEPROMSize / 2) - 1;
            EEPROMType = EEPROM.TYPE_R_CHIP;

            if (OpenDevice(d2xx))
            {
                ushort tstch = 0;
                ushort devCont = 0;
                // Check EEPROM data
                if (checkEEPROM(d2xx))
                {
                    d2xx.ReadEEPROMLocation(0x42, ref tstch);
                    devCont = tstch;
                }
                else
                {
                    d2xx.ReadEEPROMLocation(0x00, ref tstch);
                    d2xx.ReadEEPROMLocation(0x42, ref devCont);
                }

                // Calculate PID from bit period disc control bit.
                device_pid = DEFAULT_PID;
                device_pid_str = DEFAULT_PID_STR;
                // Bit 0x02 of devCont selects the V2 pair. Example: devCont 0x0002 gives 0x6049
                // and "6049", while devCont 0x0000 keeps 0x6001 and "6001".
                if ((devCont & 0x02) == 0x02)
                {
                    device_pid = DEFAULT_PID_V2;
                    device_pid_str = DEFAULT_PID_STR_V2;
                }
                // The device is closed here only when bit 0 of tstch is clear; when that bit is
                // set, it stays open.
                if ((tstch & 0x0001) == 0)
                {
                    CloseDevice(d2xx);
                }
            }
        }

        [XmlIgnore]
        public override ushort stringDescriptorLength
        {
            get { return 48; }
        }

        void Copy(FTDevice ft)
        {
            CopyDevice(ft);
            if (USB_Device_Descriptor.VID_PID == 0) // Default Vendor CALVOLOR
            {
                USB_Device_Descriptor.idProduct = device_pid_str; // FT245R PID
            }
        }

        public override bool isErasable()
        {
            return false;
        }

        public FT_Hardware_Specific Hardware_Specific
        {
            get
            {
                return hardware_specific;
            }
            set
            {
                hardware_specific = value;
            }
        }

        public override string DefaultPID()
        {
            return device_pid_str;
        }

        /// <summary>
        /// Copies the four hardware flags only after applyTemplate(d) succeeds. Otherwise none of
        /// them change and false is returned.
        /// </summary>
        public override bool ApplyTemplate(object obj)
        {
            FT245R d = obj as FT245R;
            if (applyTemplate(d))
            {
                Hardware_Specific.D2XX = d.Hardware_Specific.D2XX;
                Hardware_Specific.ExternalOscillator = d.Hardware_Specific.ExternalOscillator;
                Hardware_Specific.RegulatorOnDuringSuspend = d.Hardware_Specific.RegulatorOnDuringSuspend;
                Hardware_Specific.HighIO = d.Hardware_Specific.HighIO;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads shared fields, enables the pull-down option, locks the USB version selector at
        /// index 1, then mirrors the four flags into checkboxes. Any exception is caught with no
        /// message, so controls after the failing step keep their previous state.
        /// </summary>
        public override void LoadDevice(FTDIreprogrammer form)
        {
            try
            {
                LoadCommon(form);


                // Enable 'Requires Pull Down' option
                form.chb_Config_IO_Pulldown.Enabled = true;

                // Un enable 'USB Version'
                form.cb_USB_Version_No.Enabled = false;
                // Set to be version 1.10
                form.cb_USB_Version_No.SelectedIndex = 1;

                // Load data
                form.f_FT245R.chb_FT245R_HighIO.Checked = Hardware_Specific.HighIO;
                form.f_FT245R.chb_FT245R_D2XX.Checked = Hardware_Specific.D2XX;
                form.f_FT245R.chb_FT245R_ExtOsc.Checked = Hardware_Specific.ExternalOscillator;
                form.f_FT245R.chb_FT245R_RegulatorOnDuringSuspend.Checked = Hardware_Specific.RegulatorOnDuringSuspend;
            }
            catch { }
        }

        /// <summary>
        /// Only the Hardware_Specific group node and its HighIO, D2XX and ExternalOscillator
        /// children get a Panels tag, each with the FT245R panel and the same help text. Any other
        /// node name leaves tn unchanged.
        /// </summary>
        void ParseFT245R(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            switch (xmlNode.Name)
            {
                case "Hardware_Specific":
                    tn.Tag = new Panels(f.f_FT245R.p_FT245R, "<b>Hardware Specific</b><p><b>External Oscillator:</b><br>If you have an external oscillator fitted to your design that you wish to use then check this box.  Warning: Setting this bit without an external oscillator fitted to your design will render the chip unusable.<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics.<br><b>D2XX Driver:</b><br>If checked the device will only load the D2XX driver and not the VCP driver.<br><p>See the Datasheets available from the CALVOLOR website for further details.<p>");
                    break;
                case "HighIO":
                case "D2XX":
                case "ExternalOscillator":
                    tn.Tag = new Panels(f.f_FT245R.p_FT245R, "<b>Hardware Specific</b><p><b>External Oscillator:</b><br>If you have an external oscillator fitted to your design that you wish to use then check this box.  Warning: Setting this bit without an external oscillator fitted to your design will render the chip unusable.<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics.<br><b>D2XX Driver:</b><br>If checked the device will only load the D2XX driver and not the VCP driver.<br><p>See the Datasheets available from the CALVOLOR website for further details.<p>");
                    break;
            }
        }

        /// <summary>
        /// Each word 0 flag is set or cleared from its own bit, so nothing survives from an earlier
        /// read. Example: word 0 = 0x400D has bits 0x0004 and 0x0008, giving HighIO and D2XX true
        /// and the other two flags false.
        /// </summary>
        public override bool ParseEEPROM(ushort[] dataRead)
        {
            if ((dataRead[0] & HIGH_CURRENT_IO) == HIGH_CURRENT_IO)
            {
                Hardware_Specific.HighIO = true;
            }
            else
            {
                Hardware_Specific.HighIO = false;
            }

            if ((dataRead[0] & LOAD_D2XX_DRIVER) == LOAD_D2XX_DRIVER)
            {
                Hardware_Specific.D2XX = true;
            }
            else
            {
                Hardware_Specific.D2XX = false;
            }

            if ((dataRead[0] & EXTERNAL_OSCILLATOR) == EXTERNAL_OSCILLATOR)
            {
                Hardware_Specific.ExternalOscillator = true;
            }
            else
            {
                Hardware_Specific.ExternalOscillator = false;
            }

            if ((dataRead[0] & REGULATOR_ON_DURINGSUSPEND) == REGULATOR_ON_DURINGSUSPEND)
            {
                Hardware_Specific.RegulatorOnDuringSuspend = true;
            }
            else
            {
                Hardware_Specific.RegulatorOnDuringSuspend = false;
            }

            // IDs are kept as four-digit upper-case hex strings. VID_PID stays CUSTOM unless word
            // 1 is 0x403; then it is DEFAULT if word 2 equals device_pid, otherwise
            // DEFAULT_VENDOR. Example: 0x0403 and 0x6049 with device_pid 0x6001 gives
            // DEFAULT_VENDOR.
            USB_Device_Descriptor.idVendor = dataRead[0x01].ToString("X4");
            USB_Device_Descriptor.idProduct = dataRead[0x02].ToString("X4");
            USB_Device_Descriptor.VID_PID = VID_PID.CUSTOM;
            if ((dataRead[0x01] == 0x403) && (dataRead[0x02] == device_pid))
            {
                USB_Device_Descriptor.VID_PID = VID_PID.DEFAULT;
            }
            else if (dataRead[0x01] == 0x403)
            {
                USB_Device_Descriptor.VID_PID = VID_PID.DEFAULT_VENDOR;
            }

            GetUSBConfig(dataRead[0x04]);

            GetDeviceControl(dataRead[0x05]);

            // Strings begin at word 0x0C, and each call advances offset to where the next string
            // starts. The order Manufacturer, Product_Description, SerialNumber must therefore
            // match DataEEPROM.
            int offset = 0;
            USB_String_Descriptors.Manufacturer = GetStringDescriptor(0x0C, dataRead, ref offset);
            USB_String_Descriptors.Product_Description = GetStringDescriptor(offset, dataRead, ref offset);
            USB_String_Descriptors.SerialNumber = GetStringDescriptor(offset, dataRead, ref offset);
            USB_String_Descriptors.SerialNumberPrefix = GetSerialNumberPrefix();

            return true;
        }

        /// <summary>
        /// Builds EEPROMSize words: flags in word 0, IDs in words 1 and 2, BCD in word 3,
        /// configuration in words 4 and 5, strings from 0x0C, and the checksum last.
        /// </summary>
        public override ushort[] DataEEPROM(bool check)
        {
            ushort[] ret = new ushort[EEPROMSize];

            ushort buf;
            DialogResult res;

            buf = 0x4000; // eeprom available + not isochronous
            buf |= 0x0001; // remote wakeup, only used on version 2
            // Example: HighIO and D2XX on top of the 0x4001 base give 0x400D.
            if (Hardware_Specific.HighIO)
            {
                buf |= HIGH_CURRENT_IO;
            }
            if (Hardware_Specific.D2XX)
            {
                buf |= LOAD_D2XX_DRIVER;
            }
            if (Hardware_Specific.RegulatorOnDuringSuspend)
            {
                buf |= REGULATOR_ON_DURINGSUSPEND;
            }
            // With check true, the user must confirm the oscillator bit. Cancel leaves the bit
            // clear in the image, although the Hardware_Specific flag stays true. With check
            // false, the bit is set without asking.
            if (Hardware_Specific.ExternalOscillator)
            {
                if (check)
                {
                    res = SafeMessageBox.Show("Are you sure that you wish to use an external oscillator?  \n\nPlease Note: Setting this bit without an external oscillator \nfitted to your design will render the device unusable. ", "Caution", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (res.ToString() == "Cancel")
                    {
                        buf &= (unchecked((ushort)~EXTERNAL_OSCILLATOR));
                    }
                    else
                    {
                        buf |= EXTERNAL_OSCILLATOR;
                    }
                    System.Windows.Forms.Application.DoEvents();
                }
                else
                {
                    buf |= EXTERNAL_OSCILLATOR;
                }
            }
            else
            {
                buf &= (unchecked((ushort)~EXTERNAL_OSCILLATOR));
            }
            ret[0x00] = buf;

            // Both IDs must be hex strings, since int.Parse throws FormatException otherwise. The
            // cast keeps only the low 16 bits.
            ret[0x01] = (ushort)int.Parse(USB_Device_Descriptor.idVendor, System.Globalization.NumberStyles.HexNumber);
            ret[0x02] = (ushort)int.Parse(USB_Device_Descriptor.idProduct, System.Globalization.NumberStyles.HexNumber);

            ret[0x03] = FT245R.BCD_DEVICE;

            SetUSBConfig(ref ret[0x04]);
            SetDeviceControl(ref ret[0x05]);

            int offset = 0x0C;
            SetStringDescriptor(USB_String_Descriptors.Manufacturer, ref ret, ref offset, 0x07, true);
            SetStringDescriptor(USB_String_Descriptors.Product_Description, ref ret, ref offset, 0x08, true);

            // With the serial number disabled, no serial string is written.
            if (USB_String_Descriptors.SerialNumber_Enabled)
            {
                SetStringDescriptor(USB_String_Descriptors.SerialNumber, ref ret, ref offset, 0x09, true);
            }

            // Runs last so the checksum covers every word written above.
            CalculateChecksum(ret);

            return ret;
        }

        /// <summary>
        /// Writes only when both the vendor and product words are non-zero; otherwise returns 7
        /// without touching the EEPROM.
        /// </summary>
        public override byte ProgramDevice(CALVOLOR d2xx)
        {
            ushort[] eepromBuf = DataEEPROM(true);
            byte latency = 0;
            bool eeprom = false;

            if ((eepromBuf[0x01] != 0) && (eepromBuf[0x02] != 0))
            {
                // Latency is saved, set to 119 for the write, and restored whether ProgramEEPROM
                // returns true or false.
                d2xx.GetLatency(ref latency);
                d2xx.SetLatency(119);
                eeprom = ProgramEEPROM(d2xx, eepromBuf, EEPROMSize);
                d2xx.SetLatency(latency);
                if (!eeprom)
                {
                    return FTDIreprogrammer.EE_PROG_FAILED;
                }
                return FTDIreprogrammer.PROGRAM_SUCCESS;
            }
            return 7;
        }

        /// <summary>
        /// One flag per word 0 bit, exposed through the Hardware_Specific property and named by the
        /// form's control tags.
        /// </summary>
        public class FT_Hardware_Specific
        {
            public bool HighIO { get; set; }
            public bool D2XX { get; set; }
            public bool ExternalOscillator { get; set; }
            public bool RegulatorOnDuringSuspend { get; set; }
        }
    }
}
