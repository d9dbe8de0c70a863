using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using FTD2XX_NET;

namespace FenvaNix
{
    /// <summary>
    /// The FT X Series device. XmlRoot names the element FT_EEPROM, as for every other chip, and
    /// Hardware_Specific holds the settings the FT232X_Form controls edit through their Tags.
    /// </summary>
    /// <remarks>
    /// Memory layout (MTP memory, 128 words, checksum in the last word):
    ///   0x00      options: 0x0001 BCD enable, 0x0002 BCD force power enable, 0x0004 BCD
    ///             de-activate sleep, 0x0008 RS485 echo suppression, 0x0010 VCP driver (clear
    ///             means D2XX), 0x0100 FT1248 clock polarity high, 0x0200 FT1248 bit order LSB,
    ///             0x0400 FT1248 flow control, 0x0800 I2C Schmitt disabled, 0x8000 USB suspend VBus
    ///   0x01-0x02 VID, PID
    ///   0x03      BCD_DEVICE
    ///   0x04      USB configuration (FTDevice)
    ///   0x05      device control in the low byte (FTDevice); RS232 inverts in the high byte, TXD at
    ///             bit 8 up to RI at bit 15
    ///   0x06      DBUS drive 0x0003, slow slew 0x0004, Schmitt 0x0008; CBUS drive 0x0030, slow
    ///             slew 0x0040, Schmitt 0x0080; VReg in the high byte
    ///   0x07-0x09 string pointers (FTDevice)
    ///   0x0A      device type, the index into DEVICE_TYPES
    ///   0x0B      I2C slave address (10 bits)
    ///   0x0C      C0-C3 function codes, one nibble each, C0 lowest
    ///   0x0D      C4-C6 function codes, one nibble each, C4 lowest
    ///   0x0E-0x0F I2C device ID, low 16 bits then high 8 bits
    ///   0x50-     manufacturer, product and serial strings (FTDevice)
    ///   0x7F      checksum
    /// A function code is the position of its text in CBUS_FUNCTIONS.
    /// </remarks>
    [XmlRoot("FT_EEPROM")]
    public class FT232X : FTDevice
    {
        public const string DEVICE_TYPE = "FT X Series";

        #region EEPROM values

        private const string DEFAULT_PID = "6015";
        private const ushort BCD_DEVICE = 0x1000;

        private const uint X_EEPROM_SIZE = 128;
        private const int STRING_START = 0x50;

        private const ushort BCD_ENABLE = 0x0001;
        private const ushort BCD_POWER_ENABLE = 0x0002;
        private const ushort BCD_DEACTIVATE_SLEEP = 0x0004;
        private const ushort RS485_ECHO_SUPPRESS = 0x0008;
        private const ushort LOAD_VCP_DRIVER = 0x0010;
        private const ushort FT1248_CLOCK_POLARITY = 0x0100;
        private const ushort FT1248_BIT_ORDER = 0x0200;
        private const ushort FT1248_FLOW_CONTROL = 0x0400;
        private const ushort I2C_DISABLE_SCHMITT = 0x0800;
        private const ushort USB_SUSPEND_VBUS = 0x8000;

        private const ushort D_DRIVE_CURRENT = 0x0003;
        private const ushort D_SLOW_SLEW = 0x0004;
        private const ushort D_SCHMITT_INPUT = 0x0008;
        private const ushort C_DRIVE_CURRENT = 0x0030;
        private const ushort C_SLOW_SLEW = 0x0040;
        private const ushort C_SCHMITT_INPUT = 0x0080;

        /// <summary>
        /// Position of FT230X in DEVICE_TYPES, the type of a new or blank device.
        /// </summary>
        private const byte DEFAULT_DEVICE_TYPE = 4;

        #endregion

        #region General GUI text

        private const string CS_TRISTATE = "Tristate";
        private const string CS_GPIO = "GPIO";
        private const string CS_TXDEN = "TXDEN";
        private const string CS_VBUS_SENSE = "VBUS_SENSE";

        #endregion

        #region XMLSerializer

        /// <summary>
        /// The Device combo items. The position of each entry is the DeviceTypeValue stored in word
        /// 0x0A, because the form stores the combo's SelectedIndex.
        /// </summary>
        [XmlIgnore]
        public List<string> DEVICE_TYPES = new List<string> { "FT200XD", "FT201X", "FT220X", "FT221X", "FT230X", "FT231X", "FT234XD", "FT240X" };
        /// <summary>
        /// Number of CBUS pins, C0 upwards, that each entry of DEVICE_TYPES has. HideCBUS hides the
        /// rest.
        /// </summary>
        [XmlIgnore]
        public List<int> CBUS_PINS = new List<int> { 1, 6, 4, 4, 4, 4, 1, 7 };
        /// <summary>
        /// Whether each entry of DEVICE_TYPES has a UART. Only those offer TXDEN and the RS485 echo
        /// suppression.
        /// </summary>
        [XmlIgnore]
        public List<bool> UART = new List<bool> { false, false, false, false, true, true, true, false };
        /// <summary>
        /// ComboBoxDrive indexes 0-3. The position of each entry is the 2-bit drive code stored in
        /// word 0x06.
        /// </summary>
        [XmlIgnore]
        public List<string> DRIVE_STRENGTH = new List<string> { "4mA", "8mA", "12mA", "16mA" };
        /// <summary>
        /// Every pin function. The position of each entry is its 4-bit code in words 0x0C and 0x0D,
        /// so the list must keep at most 16 entries and Tristate at position 0.
        /// </summary>
        [XmlIgnore]
        public List<string> CBUS_FUNCTIONS = new List<string> { CS_TRISTATE, "TXLED#", "RXLED#", "TX&RXLED#", "PWREN#", "SLEEP#", "Drive_0", "Drive_1",
                                                                CS_GPIO, CS_TXDEN, "CLK24MHz", "CLK12MHz", "CLK6MHz", "BCD_Charger", CS_VBUS_SENSE, "Keep_Awake#" };
        /// <summary>
        /// The functions offered for the current device type. UpdateCBUS rebuilds it and
        /// UpdateCBUSCombo copies it into a combo.
        /// </summary>
        [XmlIgnore]
        public List<string> CBUS_OPTIONS = new List<string>();

        FT_Hardware_Specific hardware_specific = new FT_Hardware_Specific();

        public FT_Hardware_Specific Hardware_Specific
        {
            get { return hardware_specific; }
            set { hardware_specific = value; }
        }

        /// <summary>
        /// Every member is a class or a leaf, because the form's Tags walk these names with
        /// GetProperty and a struct would lose the write.
        /// </summary>
        public class FT_Hardware_Specific
        {
            public bool RS485_Echo_Suppress { get; set; }
            public bool USB_Suspend_VBus { get; set; }
            public byte VReg { get; set; }

            private FT_Port portA = new FT_Port();
            public FT_Port Port_A
            {
                get { return portA; }
                set { portA = value; }
            }
            private FT_Battery_Charge_Detect bcd = new FT_Battery_Charge_Detect();
            public FT_Battery_Charge_Detect Battery_Charge_Detect
            {
                get { return bcd; }
                set { bcd = value; }
            }
            private FT_I2C i2c = new FT_I2C();
            public FT_I2C I2C
            {
                get { return i2c; }
                set { i2c = value; }
            }
            private FT_FT1248 ft1248 = new FT_FT1248();
            public FT_FT1248 FT1248_Settings
            {
                get { return ft1248; }
                set { ft1248 = value; }
            }
            private FT_Invert_RS232_Signals invert = new FT_Invert_RS232_Signals();
            public FT_Invert_RS232_Signals Invert_RS232_Signals
            {
                get { return invert; }
                set { invert = value; }
            }
            private FT_CBUS_Signals cbus = new FT_CBUS_Signals();
            public FT_CBUS_Signals CBUS_Signals
            {
                get { return cbus; }
                set { cbus = value; }
            }
            private FT_IO_Pins io_pins = new FT_IO_Pins();
            public FT_IO_Pins IO_Pins
            {
                get { return io_pins; }
                set { io_pins = value; }
            }

            public class FT_Port
            {
                private FT_Hardware hardware = new FT_Hardware();
                public FT_Hardware Hardware
                {
                    get { return hardware; }
                    set { hardware = value; }
                }
                private FT_Driver driver = new FT_Driver();
                public FT_Driver Driver
                {
                    get { return driver; }
                    set { driver = value; }
                }

                public class FT_Hardware
                {
                    public byte DeviceTypeValue { get; set; }
                }

                public class FT_Driver
                {
                    public bool D2XX { get; set; }
                    public bool VCP { get; set; }
                }
            }

            public class FT_Battery_Charge_Detect
            {
                public bool Enable { get; set; }
                public bool Power_Enable { get; set; }
                public bool Deactivate_Sleep { get; set; }
            }

            public class FT_I2C
            {
                public UInt16 I2C_Slave_Address { get; set; }
                public UInt32 I2C_Dev_ID { get; set; }
                public bool I2C_Disable_Schmitt { get; set; }
            }

            public class FT_FT1248
            {
                public bool Clock_Polarity { get; set; }
                public bool Bit_Order { get; set; }
                public bool Flow_Control { get; set; }
            }

            public class FT_Invert_RS232_Signals
            {
                public bool TXD { get; set; }
                public bool RXD { get; set; }
                public bool RTS { get; set; }
                public bool CTS { get; set; }
                public bool DTR { get; set; }
                public bool DSR { get; set; }
                public bool DCD { get; set; }
                public bool RI { get; set; }
            }

            /// <summary>
            /// Pin functions are stored as their CBUS_FUNCTIONS texts.
            /// </summary>
            public class FT_CBUS_Signals
            {
                public string C0 { get; set; }
                public string C1 { get; set; }
                public string C2 { get; set; }
                public string C3 { get; set; }
                public string C4 { get; set; }
                public string C5 { get; set; }
                public string C6 { get; set; }
            }

            public class FT_IO_Pins
            {
                private FT_Group dbus = new FT_Group();
                public FT_Group DBUS
                {
                    get { return dbus; }
                    set { dbus = value; }
                }
                private FT_Group cbus = new FT_Group();
                public FT_Group CBUS
                {
                    get { return cbus; }
                    set { cbus = value; }
                }

                public class FT_Group
                {
                    public string Drive { get; set; }
                    public bool SlowSlew { get; set; }
                    public bool Schmitt { get; set; }
                }
            }
        }

        #endregion

        /// <summary>
        /// Offline device with default settings.
        /// </summary>
        public FT232X()
        {
            Chip_Details.Type = DEVICE_TYPE;
            EEPROMSize = X_EEPROM_SIZE;
            EEPROMType = EEPROM.TYPE_MTP;
            ChecksumLocation = X_EEPROM_SIZE - 1;
            DefaultFT232X();
            XML_Parse = ParseFT232X;
        }

        /// <summary>
        /// A null source leaves the base defaults. The size and memory type are set after Copy so a
        /// device converted from another chip gets the X layout.
        /// </summary>
        public FT232X(FTDevice ft)
        {
            Chip_Details.Type = DEVICE_TYPE;
            if (ft != null)
            {
                Copy(ft);
            }
            EEPROMSize = X_EEPROM_SIZE;
            EEPROMType = EEPROM.TYPE_MTP;
            ChecksumLocation = X_EEPROM_SIZE - 1;
            DefaultFT232X();
            XML_Parse = ParseFT232X;
        }

        /// <summary>
        /// Device found on the bus. The memory has no size word, so the size is fixed. Word 0x03 is
        /// read on its own; 0xFFFF marks the memory as unprogrammed.
        /// </summary>
        public FT232X(FTD2XX_NET.CALVOLOR d2xx, UInt32 locID)
        {
            Chip_Details.Type = DEVICE_TYPE;

            // The location ID is stored before OpenDevice runs.
            LocationID = locID;
            OpenDevice(d2xx);

            EEPROMSize = X_EEPROM_SIZE;
            EEPROMType = EEPROM.TYPE_MTP;
            ChecksumLocation = X_EEPROM_SIZE - 1;
            DefaultFT232X();
            XML_Parse = ParseFT232X;

            ushort devCheck = 0;
            d2xx.ReadEEPROMLocation(0x03, ref devCheck);
            if (devCheck == 0xFFFF)
            {
                EEPROMBlank = true;
            }
        }

        /// <summary>
        /// Length used by the base class when sizing string descriptors for this chip.
        /// </summary>
        [XmlIgnore]
        public override UInt16 stringDescriptorLength
        {
            get { return 0x2B; }
        }

        /// <summary>
        /// A VID_PID of 0 means the default pair, so the PID is set to this chip's default.
        /// </summary>
        private void Copy(FTDevice ft)
        {
            CopyDevice(ft);

            if (USB_Device_Descriptor.VID_PID == 0)
            {
                USB_Device_Descriptor.idProduct = DEFAULT_PID;
            }
        }

        public override string DefaultPID()
        {
            return DEFAULT_PID;
        }

        /// <summary>
        /// The defaults are an FT230X on the VCP driver, 4mA, fast slew and no Schmitt on both
        /// groups, and every pin Tristate.
        /// </summary>
        private void DefaultFT232X()
        {
            Hardware_Specific.RS485_Echo_Suppress = false;
            Hardware_Specific.USB_Suspend_VBus = false;
            Hardware_Specific.VReg = 0;
            Hardware_Specific.Port_A.Hardware.DeviceTypeValue = DEFAULT_DEVICE_TYPE;
            Hardware_Specific.Port_A.Driver.VCP = true;
            Hardware_Specific.Port_A.Driver.D2XX = false;
            Hardware_Specific.Battery_Charge_Detect.Enable = false;
            Hardware_Specific.Battery_Charge_Detect.Power_Enable = false;
            Hardware_Specific.Battery_Charge_Detect.Deactivate_Sleep = false;
            Hardware_Specific.I2C.I2C_Slave_Address = 0;
            Hardware_Specific.I2C.I2C_Dev_ID = 0;
            Hardware_Specific.I2C.I2C_Disable_Schmitt = false;
            Hardware_Specific.FT1248_Settings.Clock_Polarity = false;
            Hardware_Specific.FT1248_Settings.Bit_Order = false;
            Hardware_Specific.FT1248_Settings.Flow_Control = false;
            Hardware_Specific.Invert_RS232_Signals.TXD = false;
            Hardware_Specific.Invert_RS232_Signals.RXD = false;
            Hardware_Specific.Invert_RS232_Signals.RTS = false;
            Hardware_Specific.Invert_RS232_Signals.CTS = false;
            Hardware_Specific.Invert_RS232_Signals.DTR = false;
            Hardware_Specific.Invert_RS232_Signals.DSR = false;
            Hardware_Specific.Invert_RS232_Signals.DCD = false;
            Hardware_Specific.Invert_RS232_Signals.RI = false;
            Hardware_Specific.CBUS_Signals.C0 = CS_TRISTATE;
            Hardware_Specific.CBUS_Signals.C1 = CS_TRISTATE;
            Hardware_Specific.CBUS_Signals.C2 = CS_TRISTATE;
            Hardware_Specific.CBUS_Signals.C3 = CS_TRISTATE;
            Hardware_Specific.CBUS_Signals.C4 = CS_TRISTATE;
            Hardware_Specific.CBUS_Signals.C5 = CS_TRISTATE;
            Hardware_Specific.CBUS_Signals.C6 = CS_TRISTATE;
            Hardware_Specific.IO_Pins.DBUS.Drive = DRIVE_STRENGTH[0];
            Hardware_Specific.IO_Pins.DBUS.SlowSlew = false;
            Hardware_Specific.IO_Pins.DBUS.Schmitt = false;
            Hardware_Specific.IO_Pins.CBUS.Drive = DRIVE_STRENGTH[0];
            Hardware_Specific.IO_Pins.CBUS.SlowSlew = false;
            Hardware_Specific.IO_Pins.CBUS.Schmitt = false;
        }

        /// <summary>
        /// Copies every hardware-specific field, but only when the base template step accepts the
        /// object. Otherwise this device is left unchanged and false is returned.
        /// </summary>
        public override bool ApplyTemplate(object obj)
        {
            FT232X t = obj as FT232X;
            if (applyTemplate(t))
            {
                Hardware_Specific.RS485_Echo_Suppress = t.Hardware_Specific.RS485_Echo_Suppress;
                Hardware_Specific.USB_Suspend_VBus = t.Hardware_Specific.USB_Suspend_VBus;
                Hardware_Specific.VReg = t.Hardware_Specific.VReg;
                Hardware_Specific.Port_A.Hardware.DeviceTypeValue = t.Hardware_Specific.Port_A.Hardware.DeviceTypeValue;
                Hardware_Specific.Port_A.Driver.D2XX = t.Hardware_Specific.Port_A.Driver.D2XX;
                Hardware_Specific.Port_A.Driver.VCP = t.Hardware_Specific.Port_A.Driver.VCP;
                Hardware_Specific.Battery_Charge_Detect.Enable = t.Hardware_Specific.Battery_Charge_Detect.Enable;
                Hardware_Specific.Battery_Charge_Detect.Power_Enable = t.Hardware_Specific.Battery_Charge_Detect.Power_Enable;
                Hardware_Specific.Battery_Charge_Detect.Deactivate_Sleep = t.Hardware_Specific.Battery_Charge_Detect.Deactivate_Sleep;
                Hardware_Specific.I2C.I2C_Slave_Address = t.Hardware_Specific.I2C.I2C_Slave_Address;
                Hardware_Specific.I2C.I2C_Dev_ID = t.Hardware_Specific.I2C.I2C_Dev_ID;
                Hardware_Specific.I2C.I2C_Disable_Schmitt = t.Hardware_Specific.I2C.I2C_Disable_Schmitt;
                Hardware_Specific.FT1248_Settings.Clock_Polarity = t.Hardware_Specific.FT1248_Settings.Clock_Polarity;
                Hardware_Specific.FT1248_Settings.Bit_Order = t.Hardware_Specific.FT1248_Settings.Bit_Order;
                Hardware_Specific.FT1248_Settings.Flow_Control = t.Hardware_Specific.FT1248_Settings.Flow_Control;
                Hardware_Specific.Invert_RS232_Signals.TXD = t.Hardware_Specific.Invert_RS232_Signals.TXD;
                Hardware_Specific.Invert_RS232_Signals.RXD = t.Hardware_Specific.Invert_RS232_Signals.RXD;
                Hardware_Specific.Invert_RS232_Signals.RTS = t.Hardware_Specific.Invert_RS232_Signals.RTS;
                Hardware_Specific.Invert_RS232_Signals.CTS = t.Hardware_Specific.Invert_RS232_Signals.CTS;
                Hardware_Specific.Invert_RS232_Signals.DTR = t.Hardware_Specific.Invert_RS232_Signals.DTR;
                Hardware_Specific.Invert_RS232_Signals.DSR = t.Hardware_Specific.Invert_RS232_Signals.DSR;
                Hardware_Specific.Invert_RS232_Signals.DCD = t.Hardware_Specific.Invert_RS232_Signals.DCD;
                Hardware_Specific.Invert_RS232_Signals.RI = t.Hardware_Specific.Invert_RS232_Signals.RI;
                Hardware_Specific.CBUS_Signals.C0 = t.Hardware_Specific.CBUS_Signals.C0;
                Hardware_Specific.CBUS_Signals.C1 = t.Hardware_Specific.CBUS_Signals.C1;
                Hardware_Specific.CBUS_Signals.C2 = t.Hardware_Specific.CBUS_Signals.C2;
                Hardware_Specific.CBUS_Signals.C3 = t.Hardware_Specific.CBUS_Signals.C3;
                Hardware_Specific.CBUS_Signals.C4 = t.Hardware_Specific.CBUS_Signals.C4;
                Hardware_Specific.CBUS_Signals.C5 = t.Hardware_Specific.CBUS_Signals.C5;
                Hardware_Specific.CBUS_Signals.C6 = t.Hardware_Specific.CBUS_Signals.C6;
                Hardware_Specific.IO_Pins.DBUS.Drive = t.Hardware_Specific.IO_Pins.DBUS.Drive;
                Hardware_Specific.IO_Pins.DBUS.SlowSlew = t.Hardware_Specific.IO_Pins.DBUS.SlowSlew;
                Hardware_Specific.IO_Pins.DBUS.Schmitt = t.Hardware_Specific.IO_Pins.DBUS.Schmitt;
                Hardware_Specific.IO_Pins.CBUS.Drive = t.Hardware_Specific.IO_Pins.CBUS.Drive;
                Hardware_Specific.IO_Pins.CBUS.SlowSlew = t.Hardware_Specific.IO_Pins.CBUS.SlowSlew;
                Hardware_Specific.IO_Pins.CBUS.Schmitt = t.Hardware_Specific.IO_Pins.CBUS.Schmitt;

                return true;
            }

            return false;
        }

        #region CBUS

        /// <summary>
        /// Rebuilds CBUS_OPTIONS for a device type: every function, less TXDEN on a type without a
        /// UART. A value outside DEVICE_TYPES, such as 255 from an empty Device combo, gets every
        /// function.
        /// </summary>
        public void UpdateCBUS(byte deviceType)
        {
            CBUS_OPTIONS.Clear();
            CBUS_OPTIONS.AddRange(CBUS_FUNCTIONS);

            if ((deviceType < UART.Count) && (UART[deviceType] == false))
            {
                CBUS_OPTIONS.Remove(CS_TXDEN);
            }
        }

        /// <summary>
        /// Fills a pin combo with CBUS_OPTIONS. Every pin gets the same list, "GPIO" included; the
        /// callers take "GPIO" out of C4, C5 and C6 afterwards.
        /// </summary>
        public void UpdateCBUSCombo(ComboBox cb)
        {
            cb.Items.Clear();
            cb.Items.AddRange(CBUS_OPTIONS.ToArray());
        }

        /// <summary>
        /// Shows the C-pin rows the current device type has and hides the rest, and shows the
        /// RS485 row only for a type with a UART. An unknown type shows every row.
        /// </summary>
        public void HideCBUS(FTDIreprogrammer form)
        {
            byte deviceType = Hardware_Specific.Port_A.Hardware.DeviceTypeValue;
            int pins = 7;
            bool uart = true;

            if (deviceType < CBUS_PINS.Count)
            {
                pins = CBUS_PINS[deviceType];
                uart = UART[deviceType];
            }

            form.f_FT232X.lbl_FT232X_C0.Visible = (pins > 0);
            form.f_FT232X.cb_FT232X_C0.Visible = (pins > 0);
            form.f_FT232X.lbl_FT232X_C1.Visible = (pins > 1);
            form.f_FT232X.cb_FT232X_C1.Visible = (pins > 1);
            form.f_FT232X.lbl_FT232X_C2.Visible = (pins > 2);
            form.f_FT232X.cb_FT232X_C2.Visible = (pins > 2);
            form.f_FT232X.lbl_FT232X_C3.Visible = (pins > 3);
            form.f_FT232X.cb_FT232X_C3.Visible = (pins > 3);
            form.f_FT232X.lbl_FT232X_C4.Visible = (pins > 4);
            form.f_FT232X.cb_FT232X_C4.Visible = (pins > 4);
            form.f_FT232X.lbl_FT232X_C5.Visible = (pins > 5);
            form.f_FT232X.cb_FT232X_C5.Visible = (pins > 5);
            form.f_FT232X.lbl_FT232X_C6.Visible = (pins > 6);
            form.f_FT232X.cb_FT232X_C6.Visible = (pins > 6);

            form.f_FT232X.lbl_FT232X_RS485.Visible = uart;
            form.f_FT232X.chb_FT232X_RS485_Echo.Visible = uart;
        }

        /// <summary>
        /// Maps a pin-function text to its 4-bit code. An unknown, empty or null text gives 0, the
        /// Tristate code.
        /// </summary>
        private int SearchTitleCBUS(string title)
        {
            int code = CBUS_FUNCTIONS.IndexOf(title);
            if (code == -1)
            {
                code = 0;
            }
            return code;
        }

        /// <summary>
        /// Maps a 4-bit code to its text. Every code 0-15 has an entry.
        /// </summary>
        private string SearchIndexCBUS(int index)
        {
            return CBUS_FUNCTIONS[index & 0x000F];
        }

        /// <summary>
        /// True when one of C0-C6 is the VBUS sense function.
        /// </summary>
        private bool VBusSenseSet()
        {
            FT_Hardware_Specific.FT_CBUS_Signals c = Hardware_Specific.CBUS_Signals;
            return (c.C0 == CS_VBUS_SENSE) || (c.C1 == CS_VBUS_SENSE) || (c.C2 == CS_VBUS_SENSE) || (c.C3 == CS_VBUS_SENSE) ||
                   (c.C4 == CS_VBUS_SENSE) || (c.C5 == CS_VBUS_SENSE) || (c.C6 == CS_VBUS_SENSE);
        }

        #endregion

        private void ComboBoxDrive(ComboBox cb)
        {
            cb.Items.Clear();
            cb.Items.AddRange(new object[] { DRIVE_STRENGTH[0], DRIVE_STRENGTH[1], DRIVE_STRENGTH[2], DRIVE_STRENGTH[3] });
        }

        /// <summary>
        /// Fills the FT232X panels from this object. The pin lists are built by the same sequence
        /// as the Device combo handler of FT232X_Form. Any error is shown in a message box and the
        /// remaining controls are left as they were.
        /// </summary>
        public override void LoadDevice(FTDIreprogrammer form)
        {
            try
            {
                LoadCommon(form);
                form.chb_Config_IO_Pulldown.Enabled = true;

                // The USB version box is fixed to entry 1 and disabled for this chip.
                form.cb_USB_Version_No.Enabled = false;
                form.cb_USB_Version_No.SelectedIndex = 1;

                FT232X_Form f = form.f_FT232X;

                // The combo position is the stored type. A value outside the list leaves no item
                // selected.
                f.cb_FT232X_Device.Items.Clear();
                f.cb_FT232X_Device.Items.AddRange(DEVICE_TYPES.ToArray());
                if (Hardware_Specific.Port_A.Hardware.DeviceTypeValue < DEVICE_TYPES.Count)
                {
                    f.cb_FT232X_Device.SelectedIndex = Hardware_Specific.Port_A.Hardware.DeviceTypeValue;
                }
                else
                {
                    f.cb_FT232X_Device.SelectedIndex = -1;
                }

                f.rb_FT232X_D2XX.Checked = Hardware_Specific.Port_A.Driver.D2XX;
                f.rb_FT232X_VCP.Checked = Hardware_Specific.Port_A.Driver.VCP;
                f.chb_FT232X_RS485_Echo.Checked = Hardware_Specific.RS485_Echo_Suppress;
                f.chb_FT232X_USB_Suspend_VBus.Checked = Hardware_Specific.USB_Suspend_VBus;
                f.nud_FT232X_VReg.Value = Hardware_Specific.VReg;

                f.chb_FT232X_BCD_Ena.Checked = Hardware_Specific.Battery_Charge_Detect.Enable;
                f.chb_FT232X_BCD_PwrEn.Checked = Hardware_Specific.Battery_Charge_Detect.Power_Enable;
                f.chb_FT232X_BCD_Sleep.Checked = Hardware_Specific.Battery_Charge_Detect.Deactivate_Sleep;

                f.nud_FT232X_I2C_Slave_Addrs.Value = Hardware_Specific.I2C.I2C_Slave_Address;
                f.nud_FT232X_I2C_ID_1.Value = Hardware_Specific.I2C.I2C_Dev_ID;
                f.chb_FT232X_I2C_Schmitt.Checked = Hardware_Specific.I2C.I2C_Disable_Schmitt;

                f.chb_FT232X_FT1248_Clk_Pol.Checked = Hardware_Specific.FT1248_Settings.Clock_Polarity;
                f.chb_FT232X_FT1248_Bit_Order.Checked = Hardware_Specific.FT1248_Settings.Bit_Order;
                f.chb_FT232X_FT1248_Flow_Ctrl.Checked = Hardware_Specific.FT1248_Settings.Flow_Control;

                f.chb_FT232X_TXD.Checked = Hardware_Specific.Invert_RS232_Signals.TXD;
                f.chb_FT232X_RXD.Checked = Hardware_Specific.Invert_RS232_Signals.RXD;
                f.chb_FT232X_RTS.Checked = Hardware_Specific.Invert_RS232_Signals.RTS;
                f.chb_FT232X_CTS.Checked = Hardware_Specific.Invert_RS232_Signals.CTS;
                f.chb_FT232X_DTR.Checked = Hardware_Specific.Invert_RS232_Signals.DTR;
                f.chb_FT232X_DSR.Checked = Hardware_Specific.Invert_RS232_Signals.DSR;
                f.chb_FT232X_DCD.Checked = Hardware_Specific.Invert_RS232_Signals.DCD;
                f.chb_FT232X_RI.Checked = Hardware_Specific.Invert_RS232_Signals.RI;

                f.chb_FT232X_DBUS_Slew.Checked = Hardware_Specific.IO_Pins.DBUS.SlowSlew;
                f.chb_FT232X_DBUS_Schmitt.Checked = Hardware_Specific.IO_Pins.DBUS.Schmitt;
                ComboBoxDrive(f.cb_FT232X_DBUS_Drive);
                f.cb_FT232X_DBUS_Drive.Text = Hardware_Specific.IO_Pins.DBUS.Drive;
                f.chb_FT232X_CBUS_Slew.Checked = Hardware_Specific.IO_Pins.CBUS.SlowSlew;
                f.chb_FT232X_CBUS_Schmitt.Checked = Hardware_Specific.IO_Pins.CBUS.Schmitt;
                ComboBoxDrive(f.cb_FT232X_CBUS_Drive);
                f.cb_FT232X_CBUS_Drive.Text = Hardware_Specific.IO_Pins.CBUS.Drive;

                UpdateCBUS(Hardware_Specific.Port_A.Hardware.DeviceTypeValue);
                UpdateCBUSCombo(f.cb_FT232X_C0);
                UpdateCBUSCombo(f.cb_FT232X_C1);
                UpdateCBUSCombo(f.cb_FT232X_C2);
                UpdateCBUSCombo(f.cb_FT232X_C3);
                UpdateCBUSCombo(f.cb_FT232X_C4);
                UpdateCBUSCombo(f.cb_FT232X_C5);
                UpdateCBUSCombo(f.cb_FT232X_C6);
                f.cb_FT232X_C4.Items.Remove(CS_GPIO);
                f.cb_FT232X_C5.Items.Remove(CS_GPIO);
                f.cb_FT232X_C6.Items.Remove(CS_GPIO);
                f.cb_FT232X_C0.Text = Hardware_Specific.CBUS_Signals.C0;
                f.cb_FT232X_C1.Text = Hardware_Specific.CBUS_Signals.C1;
                f.cb_FT232X_C2.Text = Hardware_Specific.CBUS_Signals.C2;
                f.cb_FT232X_C3.Text = Hardware_Specific.CBUS_Signals.C3;
                f.cb_FT232X_C4.Text = Hardware_Specific.CBUS_Signals.C4;
                f.cb_FT232X_C5.Text = Hardware_Specific.CBUS_Signals.C5;
                f.cb_FT232X_C6.Text = Hardware_Specific.CBUS_Signals.C6;
                HideCBUS(form);
            }
            catch (Exception ex)
            {
                SafeMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Attaches the panel and help text for a container element by its name. Port_A and
        /// IO_Pins have no panel of their own. Names not listed leave tn.Tag unchanged.
        /// </summary>
        private void ParseFT232X(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            switch (xmlNode.Name)
            {
                case "Hardware_Specific":
                    tn.Tag = new Panels(f.f_FT232X.p_FT232X_HardwareSpecific, "<b>Hardware Specific</b><p><b>USB Suspend VBus:</b><br>Keeps the device in suspend while VBus is low. It needs a CBUS pin set to VBUS_SENSE and the device in self powered mode.<br><b>RS485 Echo Suppression:</b><br>Ignores the data the device receives while it transmits.<br><p>See the Datasheets available from the CALVOLOR website for further details.<p>");
                    break;
                case "Port_A":
                    tn.Tag = new Panels(null, "<b>Hardware Specific</b><p>This device has 1 port available.<br><b>Hardware:</b><br>The X Series device this memory is for.<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by the port can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                    break;
                case "Hardware":
                    tn.Tag = new Panels(f.f_FT232X.p_FT232X_Hardware, "<b>Hardware</b><p>Select the X Series device. The CBUS pins and options offered follow the device chosen.<br>");
                    break;
                case "Driver":
                    tn.Tag = new Panels(f.f_FT232X.p_FT232X_Driver, "<b>Driver</b><p>The driver that is installed and used by the port can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                    break;
                case "Battery_Charge_Detect":
                    tn.Tag = new Panels(f.f_FT232X.p_FT232X_BCD, "<b>Battery Charge Detect</b><p><b>Battery Charge Enable:</b><br>Detects a dedicated charging port.<br><b>Force Power Enable:</b><br>Keeps power enabled when a charger is detected.<br><b>De-activate Sleep:</b><br>Stops the device sleeping when a charger is detected.<br>");
                    break;
                case "I2C":
                    tn.Tag = new Panels(f.f_FT232X.p_FT232X_I2C, "<b>I2C</b><p>The I2C slave address and device ID of the I2C slave interface, and the option to disable the Schmitt inputs of the I2C pins.<br>");
                    break;
                case "FT1248_Settings":
                    tn.Tag = new Panels(f.f_FT232X.p_FT232X_FT1248, "<b>FT1248</b><p>The FT1248 interface provides a synchronous half duplex interface to external logic.<br><b>FT1248 Flow Control:</b><br>Flow control active when the device is not selected.<br><b>FT1248 Bit Order:</b><br>With this option checked the data will be LSB first.<br><b>FT1248 Clock Polarity:</b><br>Clock polarity high.<br>");
                    break;
                case "Invert_RS232_Signals":
                    tn.Tag = new Panels(f.f_FT232X.p_FT232X_RS232, "<b>Hardware Specific</b><p><b>Invert RS232 Signals:</b><br>This device allows the user to invert each of the RS232 signals.<br>");
                    break;
                case "CBUS_Signals":
                    tn.Tag = new Panels(f.f_FT232X.p_FT232X_IO_0_4, "<b>CBUS Signals</b><p>Each of the CBUS pins of the device can be configured. GPIO is available on C0 to C3 only.<br>");
                    break;
                case "IO_Pins":
                    tn.Tag = new Panels(null, "<b>IO Pins</b><br><b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br><b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br><b>Schmitt Input:</b><br>Used to implement Schmitt trigger function to input pins.<br>");
                    break;
                case "DBUS":
                    tn.Tag = new Panels(f.f_FT232X.p_FT232X_IO_DBus, "<b>IO Pins - DBUS</b><br><b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br><b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br><b>Schmitt Input:</b><br>Used to implement Schmitt trigger function to input pins.<br>");
                    break;
                case "CBUS":
                    tn.Tag = new Panels(f.f_FT232X.p_FT232X_IO_CBus, "<b>IO Pins - CBUS</b><br><b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br><b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br><b>Schmitt Input:</b><br>Used to implement Schmitt trigger function to input pins.<br>");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Decodes a word image laid out as the class remark describes. Only words below
        /// X_EEPROM_SIZE are read, so a longer buffer, such as the 1024 words of Load Binary, is
        /// decoded the same way. The method always returns true.
        /// </summary>
        public override bool ParseEEPROM(UInt16[] dataRead)
        {
            // A blank memory yields the default settings rather than the all-ones it would decode
            // to.
            if (EEPROMBlank == true)
            {
                DefaultFT232X();
                return true;
            }

            Hardware_Specific.Battery_Charge_Detect.Enable = (dataRead[0x00] & BCD_ENABLE) != 0;
            Hardware_Specific.Battery_Charge_Detect.Power_Enable = (dataRead[0x00] & BCD_POWER_ENABLE) != 0;
            Hardware_Specific.Battery_Charge_Detect.Deactivate_Sleep = (dataRead[0x00] & BCD_DEACTIVATE_SLEEP) != 0;
            Hardware_Specific.RS485_Echo_Suppress = (dataRead[0x00] & RS485_ECHO_SUPPRESS) != 0;
            // Exactly one of VCP and D2XX is left true.
            Hardware_Specific.Port_A.Driver.VCP = (dataRead[0x00] & LOAD_VCP_DRIVER) != 0;
            Hardware_Specific.Port_A.Driver.D2XX = !Hardware_Specific.Port_A.Driver.VCP;
            Hardware_Specific.FT1248_Settings.Clock_Polarity = (dataRead[0x00] & FT1248_CLOCK_POLARITY) != 0;
            Hardware_Specific.FT1248_Settings.Bit_Order = (dataRead[0x00] & FT1248_BIT_ORDER) != 0;
            Hardware_Specific.FT1248_Settings.Flow_Control = (dataRead[0x00] & FT1248_FLOW_CONTROL) != 0;
            Hardware_Specific.I2C.I2C_Disable_Schmitt = (dataRead[0x00] & I2C_DISABLE_SCHMITT) != 0;
            Hardware_Specific.USB_Suspend_VBus = (dataRead[0x00] & USB_SUSPEND_VBUS) != 0;

            // The IDs are kept as four-digit uppercase hex strings. DataEEPROM parses them back
            // with HexNumber.
            USB_Device_Descriptor.idVendor = dataRead[0x01].ToString("X4");
            USB_Device_Descriptor.idProduct = dataRead[0x02].ToString("X4");

            // Check to see if the VID and PID combination match the default FT VID and PID
            USB_Device_Descriptor.VID_PID = 2;
            if ((USB_Device_Descriptor.idVendor == CALVOLOR_Default_VID) && (USB_Device_Descriptor.idProduct == DEFAULT_PID))
            {
                USB_Device_Descriptor.VID_PID = 0;
            }
            else if (USB_Device_Descriptor.idVendor == CALVOLOR_Default_VID)
            {
                USB_Device_Descriptor.VID_PID = 1;
            }

            GetUSBConfig(dataRead[0x04]);
            GetDeviceControl(dataRead[0x05]);

            // The high byte of word 0x05 holds the inverts, TXD at bit 8 up to RI at bit 15.
            Hardware_Specific.Invert_RS232_Signals.TXD = (dataRead[0x05] & 0x0100) != 0;
            Hardware_Specific.Invert_RS232_Signals.RXD = (dataRead[0x05] & 0x0200) != 0;
            Hardware_Specific.Invert_RS232_Signals.RTS = (dataRead[0x05] & 0x0400) != 0;
            Hardware_Specific.Invert_RS232_Signals.CTS = (dataRead[0x05] & 0x0800) != 0;
            Hardware_Specific.Invert_RS232_Signals.DTR = (dataRead[0x05] & 0x1000) != 0;
            Hardware_Specific.Invert_RS232_Signals.DSR = (dataRead[0x05] & 0x2000) != 0;
            Hardware_Specific.Invert_RS232_Signals.DCD = (dataRead[0x05] & 0x4000) != 0;
            Hardware_Specific.Invert_RS232_Signals.RI = (dataRead[0x05] & 0x8000) != 0;

            // Each 2-bit drive code indexes DRIVE_STRENGTH, so every code 0-3 is valid.
            Hardware_Specific.IO_Pins.DBUS.Drive = DRIVE_STRENGTH[dataRead[0x06] & D_DRIVE_CURRENT];
            Hardware_Specific.IO_Pins.DBUS.SlowSlew = (dataRead[0x06] & D_SLOW_SLEW) != 0;
            Hardware_Specific.IO_Pins.DBUS.Schmitt = (dataRead[0x06] & D_SCHMITT_INPUT) != 0;
            Hardware_Specific.IO_Pins.CBUS.Drive = DRIVE_STRENGTH[(dataRead[0x06] & C_DRIVE_CURRENT) >> 4];
            Hardware_Specific.IO_Pins.CBUS.SlowSlew = (dataRead[0x06] & C_SLOW_SLEW) != 0;
            Hardware_Specific.IO_Pins.CBUS.Schmitt = (dataRead[0x06] & C_SCHMITT_INPUT) != 0;
            Hardware_Specific.VReg = (byte)(dataRead[0x06] >> 8);

            Hardware_Specific.Port_A.Hardware.DeviceTypeValue = (byte)dataRead[0x0A];

            // The masks keep both values inside the ranges of the form's spin boxes.
            Hardware_Specific.I2C.I2C_Slave_Address = (UInt16)(dataRead[0x0B] & 0x03FF);
            Hardware_Specific.I2C.I2C_Dev_ID = (UInt32)(dataRead[0x0E] | ((dataRead[0x0F] & 0x00FF) << 16));

            // Word 0x0C packs C0-C3 as 4-bit codes, C0 in the low nibble. Word 0x0D holds C4-C6 the
            // same way.
            Hardware_Specific.CBUS_Signals.C0 = SearchIndexCBUS(dataRead[0x0C]);
            Hardware_Specific.CBUS_Signals.C1 = SearchIndexCBUS(dataRead[0x0C] >> 4);
            Hardware_Specific.CBUS_Signals.C2 = SearchIndexCBUS(dataRead[0x0C] >> 8);
            Hardware_Specific.CBUS_Signals.C3 = SearchIndexCBUS(dataRead[0x0C] >> 12);
            Hardware_Specific.CBUS_Signals.C4 = SearchIndexCBUS(dataRead[0x0D]);
            Hardware_Specific.CBUS_Signals.C5 = SearchIndexCBUS(dataRead[0x0D] >> 4);
            Hardware_Specific.CBUS_Signals.C6 = SearchIndexCBUS(dataRead[0x0D] >> 8);

            // The strings begin at word 0x50. Each GetStringDescriptor call returns through
            // charCount where the next string starts, so the three reads must stay in this order.
            int charCount = 0;
            USB_String_Descriptors.Manufacturer = GetStringDescriptor(STRING_START, dataRead, ref charCount);
            USB_String_Descriptors.Product_Description = GetStringDescriptor(charCount, dataRead, ref charCount);
            USB_String_Descriptors.SerialNumber = GetStringDescriptor(charCount, dataRead, ref charCount);
            USB_String_Descriptors.SerialNumberPrefix = GetSerialNumberPrefix();

            // Fixed for this chip and not read from the image.
            USB_Device_Descriptor.bcdUSB = "USB 2.0";

            return true;
        }

        /// <summary>
        /// Builds the full memory image, EEPROMSize words, starting from all zeros, laid out the
        /// same way ParseEEPROM reads it. The checksum is computed last because it must cover every
        /// word written before it.
        /// </summary>
        public override UInt16[] DataEEPROM(bool check)
        {
            UInt16[] dataWrite = new UInt16[EEPROMSize];

            if (Hardware_Specific.Battery_Charge_Detect.Enable)
                dataWrite[0x00] |= BCD_ENABLE;
            if (Hardware_Specific.Battery_Charge_Detect.Power_Enable)
                dataWrite[0x00] |= BCD_POWER_ENABLE;
            if (Hardware_Specific.Battery_Charge_Detect.Deactivate_Sleep)
                dataWrite[0x00] |= BCD_DEACTIVATE_SLEEP;
            if (Hardware_Specific.RS485_Echo_Suppress)
                dataWrite[0x00] |= RS485_ECHO_SUPPRESS;
            if (Hardware_Specific.Port_A.Driver.VCP)
                dataWrite[0x00] |= LOAD_VCP_DRIVER;
            if (Hardware_Specific.FT1248_Settings.Clock_Polarity)
                dataWrite[0x00] |= FT1248_CLOCK_POLARITY;
            if (Hardware_Specific.FT1248_Settings.Bit_Order)
                dataWrite[0x00] |= FT1248_BIT_ORDER;
            if (Hardware_Specific.FT1248_Settings.Flow_Control)
                dataWrite[0x00] |= FT1248_FLOW_CONTROL;
            if (Hardware_Specific.I2C.I2C_Disable_Schmitt)
                dataWrite[0x00] |= I2C_DISABLE_SCHMITT;
            if (Hardware_Specific.USB_Suspend_VBus)
                dataWrite[0x00] |= USB_SUSPEND_VBUS;

            // An empty or non-hex ID throws FormatException, which is not caught here.
            dataWrite[0x01] = (UInt16)Int32.Parse(USB_Device_Descriptor.idVendor, NumberStyles.HexNumber);
            dataWrite[0x02] = (UInt16)Int32.Parse(USB_Device_Descriptor.idProduct, NumberStyles.HexNumber);
            dataWrite[0x03] = BCD_DEVICE;
            SetUSBConfig(ref dataWrite[0x04]);

            UInt16 deviceControl = 0;
            SetDeviceControl(ref deviceControl);
            if (Hardware_Specific.Invert_RS232_Signals.TXD)
                deviceControl |= 0x0100;
            if (Hardware_Specific.Invert_RS232_Signals.RXD)
                deviceControl |= 0x0200;
            if (Hardware_Specific.Invert_RS232_Signals.RTS)
                deviceControl |= 0x0400;
            if (Hardware_Specific.Invert_RS232_Signals.CTS)
                deviceControl |= 0x0800;
            if (Hardware_Specific.Invert_RS232_Signals.DTR)
                deviceControl |= 0x1000;
            if (Hardware_Specific.Invert_RS232_Signals.DSR)
                deviceControl |= 0x2000;
            if (Hardware_Specific.Invert_RS232_Signals.DCD)
                deviceControl |= 0x4000;
            if (Hardware_Specific.Invert_RS232_Signals.RI)
                deviceControl |= 0x8000;
            dataWrite[0x05] = deviceControl;

            // A drive text not in DRIVE_STRENGTH, for example from a hand-edited file, is stored as
            // 0 ("4mA") so the shift cannot spill into other fields.
            int drive = DRIVE_STRENGTH.IndexOf(Hardware_Specific.IO_Pins.DBUS.Drive);
            if (drive == -1)
                drive = 0;
            dataWrite[0x06] |= (UInt16)drive;
            if (Hardware_Specific.IO_Pins.DBUS.SlowSlew)
                dataWrite[0x06] |= D_SLOW_SLEW;
            if (Hardware_Specific.IO_Pins.DBUS.Schmitt)
                dataWrite[0x06] |= D_SCHMITT_INPUT;
            drive = DRIVE_STRENGTH.IndexOf(Hardware_Specific.IO_Pins.CBUS.Drive);
            if (drive == -1)
                drive = 0;
            dataWrite[0x06] |= (UInt16)(drive << 4);
            if (Hardware_Specific.IO_Pins.CBUS.SlowSlew)
                dataWrite[0x06] |= C_SLOW_SLEW;
            if (Hardware_Specific.IO_Pins.CBUS.Schmitt)
                dataWrite[0x06] |= C_SCHMITT_INPUT;
            dataWrite[0x06] |= (UInt16)(Hardware_Specific.VReg << 8);

            // The strings are written from word 0x50 in the order manufacturer, product, serial.
            // Words 0x07-0x09 receive their pointers. When the serial number is disabled, word 0x09
            // stays 0.
            int charCount = STRING_START;
            SetStringDescriptor(USB_String_Descriptors.Manufacturer, ref dataWrite, ref charCount, 0x07, false);
            SetStringDescriptor(USB_String_Descriptors.Product_Description, ref dataWrite, ref charCount, 0x08, false);
            if (USB_String_Descriptors.SerialNumber_Enabled)
            {
                SetStringDescriptor(USB_String_Descriptors.SerialNumber, ref dataWrite, ref charCount, 0x09, false);
            }

            dataWrite[0x0A] = Hardware_Specific.Port_A.Hardware.DeviceTypeValue;
            dataWrite[0x0B] = (UInt16)(Hardware_Specific.I2C.I2C_Slave_Address & 0x03FF);

            dataWrite[0x0C] = (UInt16)(SearchTitleCBUS(Hardware_Specific.CBUS_Signals.C0) |
                                       (SearchTitleCBUS(Hardware_Specific.CBUS_Signals.C1) << 4) |
                                       (SearchTitleCBUS(Hardware_Specific.CBUS_Signals.C2) << 8) |
                                       (SearchTitleCBUS(Hardware_Specific.CBUS_Signals.C3) << 12));
            dataWrite[0x0D] = (UInt16)(SearchTitleCBUS(Hardware_Specific.CBUS_Signals.C4) |
                                       (SearchTitleCBUS(Hardware_Specific.CBUS_Signals.C5) << 4) |
                                       (SearchTitleCBUS(Hardware_Specific.CBUS_Signals.C6) << 8));

            dataWrite[0x0E] = (UInt16)(Hardware_Specific.I2C.I2C_Dev_ID & 0xFFFF);
            dataWrite[0x0F] = (UInt16)((Hardware_Specific.I2C.I2C_Dev_ID >> 16) & 0x00FF);

            // Must stay after every write to dataWrite, because the checksum covers the words
            // above it.
            CalculateChecksum(dataWrite);

            return dataWrite;
        }

        /// <summary>
        /// Returns 3 without writing when USB Suspend VBus is on while no CBUS pin is VBUS_SENSE or
        /// the device is not self powered; the main window then shows its warning. Otherwise 1 for
        /// a handle that is not open, 0 when the write succeeds and 5 when it fails.
        /// </summary>
        public override byte ProgramDevice(FTD2XX_NET.CALVOLOR d2xx)
        {
            if (Hardware_Specific.USB_Suspend_VBus &&
                (!VBusSenseSet() || !USB_Config_Descriptor.bmAttributes.SelfPowered))
            {
                return 3;
            }

            if (!d2xx.IsOpen)
            {
                return (byte)FTDeviceError.CANNOT_LOAD_DEVICE;
            }

            UInt16[] dataWrite = DataEEPROM(true);

            if (ProgramEEPROM(d2xx, dataWrite, EEPROMSize))
            {
                return FTDIreprogrammer.PROGRAM_SUCCESS;
            }

            return FTDIreprogrammer.EE_PROG_FAILED;
        }
    }
}
