/*
 * Holds the FT232H-specific configuration as a tree of nested settings objects and moves it
 * between three forms: the UInt16 word image of the chip's memory, the WinForms editor, and an XML
 * file whose root element is FT_EEPROM. ParseEEPROM decodes an image word by word into
 * Hardware_Specific. DataEEPROM encodes the same fields back into a fresh array and ends with the
 * checksum, and ProgramDevice sends that array through the base ProgramEEPROM. Pin functions C0-C9
 * are kept as text and turned into 4-bit codes and back through CBUS_LIST, which accepts two
 * spellings per function but reads back only the first. Every constructor sets the type,
 * optionally copies or reads a device, moves the checksum for memories over 64 words, and then
 * calls DeviceConstructor, which rebuilds CBUS_LIST and resets all hardware settings. LoadDevice
 * fills the form's controls from the model, and ParseFT232H, registered as XML_Parse, attaches
 * help panels to tree nodes by element name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using FTD2XX_NET;

namespace FenvaNix
{
    /// <summary>
    /// XmlRoot names the serialized root element FT_EEPROM instead of the class name. The public
    /// read/write properties below, and their nested classes, become the child elements under it.
    /// </summary>
    [XmlRoot("FT_EEPROM")]
    public class FT232H : FTDevice
    {
        /// <summary>
        /// Written to Chip_Details.Type as the first step of each of the three constructors.
        /// </summary>
        public const string DEVICE_TYPE = "FT232H";

        /// <summary>
        /// Word index holding the memory-type code. It is also passed to NewFTDevice.
        /// </summary>
        private const byte EEPROM_SIZE_LOCATION = 0x0F;

        #region EEPROM values

        /// <summary>
        /// Kept as four-digit hex text because idProduct is a string. ParseEEPROM formats the PID
        /// word with X4 and compares the result with this text, so a PID word of 0x6014 matches it.
        /// Copy and DefaultPID use the same value.
        /// </summary>
        private const string DEFAULT_PID = "6014";
        /// <summary>
        /// Written unchanged to word 0x03 by DataEEPROM. ParseEEPROM never reads word 0x03 back, so
        /// this value is not part of the model.
        /// </summary>
        private const ushort BCD_DEVICE = 0x0900;

        /// <summary>
        /// Masks for word 0x06 covering the AD pin group: bits 0-1 hold the drive index, bit 2 the
        /// slew flag and bit 3 the Schmitt flag.
        /// </summary>
        private const ushort A_DRIVE_CURRENT = 0x0003;
        private const ushort A_FAST_SLEW = 0x0004;
        private const ushort A_SCHMITT_INPUT = 0x0008;

        /// <summary>
        /// Each C_ mask is the matching A_ mask shifted left by four, so the AC group occupies bits
        /// 4-7 of the same word and the drive index is shifted by 4 when read or written.
        /// </summary>
        private const ushort C_DRIVE_CURRENT = 0x0030;
        private const ushort C_FAST_SLEW = 0x0040;
        private const ushort C_SCHMITT_INPUT = 0x0080;

        #endregion

        #region General GUI text

        // These are the values displayed in the combo boxes
        private const string CS_TRISTATE = "Tristate";
        private const string CS_RXLED = "RXLED#";
        private const string CS_TXLED = "TXLED#";
        private const string CS_TXRXLED = "TX&RXLED#";
        private const string CS_PWREN = "PWREN#";
        private const string CS_SLEEP = "SLEEP#";
        private const string CS_IOMODE = "I/O Mode";
        /// <summary>
        /// The combo forms of the two drive functions use an underscore, while their file forms
        /// further down use a space. Both spellings map to the same code in CBUS_LIST.
        /// </summary>
        private const string CS_DRIVE0 = "Drive_0";
        private const string CS_DRIVE1 = "Drive_1";
        private const string CS_TXDEN = "TXDEN";
        /// <summary>
        /// The three clock texts, TXDEN, I/O Mode and Tristate have only this one spelling, so the
        /// same text is used in the combo boxes and in the file.
        /// </summary>
        private const string CS_CLK30 = "CLK30MHz";
        private const string CS_CLK15 = "CLK15MHz";
        private const string CS_CLK75 = "CLK7.5MHz";

        // These values are stored in the XML file.
        private const string CS_RXLEDF = "RXLED";
        private const string CS_TXLEDF = "TXLED";
        private const string CS_TXRXLEDF = "TX&RXLED";
        /// <summary>
        /// The file form of PWREN adds a trailing 'n' instead of simply dropping the '#', so the
        /// two spellings differ in more than one character.
        /// </summary>
        private const string CS_PWRENF = "PWRENn";
        private const string CS_SLEEPF = "SLEEP";
        private const string CS_DRIVE0F = "Drive 0";
        private const string CS_DRIVE1F = "Drive 1";

        #endregion

        #region XMLSerializer

        /// <summary>
        /// These lists are runtime tables, excluded from the XML file.
        /// </summary>
        [XmlIgnore]
        public List<CBUS> CBUS_LIST = new List<CBUS>();
        /// <summary>
        /// ComboBoxDrive indexes 0-3. The position of each entry is the 2-bit drive code stored in
        /// word 0x06.
        /// </summary>
        [XmlIgnore]
        public List<string> DRIVE_STRENGTH = new List<string> { "4mA", "8mA", "12mA", "16mA" };
        /// <summary>
        /// These are the combo-box spellings. Their order sets the order of the drop-down items,
        /// and ComboBoxGPIO_C9C8C6C5 indexes 0-12, so the list must keep at least 13 entries.
        /// </summary>
        [XmlIgnore]
        public List<string> GPIO_C9C8C6C5 = new List<string> { CS_TRISTATE, CS_RXLED, CS_TXLED, CS_TXRXLED, CS_PWREN, CS_SLEEP, CS_IOMODE, CS_DRIVE0, CS_DRIVE1, CS_TXDEN, CS_CLK30, CS_CLK15, CS_CLK75 };
        /// <summary>
        /// C7 offers only Tristate. LoadDevice fills its combo box directly from entry 0 instead of
        /// through one of the helper methods.
        /// </summary>
        [XmlIgnore]
        public List<string> GPIO_C7 = new List<string> { CS_TRISTATE };
        /// <summary>
        /// ComboBoxGPIO_C4C3C2C1 indexes 0-7, so this list must keep at least 8 entries.
        /// </summary>
        [XmlIgnore]
        public List<string> GPIO_C4C3C2C1 = new List<string> { CS_TRISTATE, CS_RXLED, CS_TXLED, CS_TXRXLED, CS_PWREN, CS_SLEEP, CS_DRIVE0, CS_TXDEN };
        /// <summary>
        /// ComboBoxGPIO_C0 indexes 0-11, so this list must keep at least 12 entries.
        /// </summary>
        [XmlIgnore]
        public List<string> GPIO_C0 = new List<string> { CS_TRISTATE, CS_RXLED, CS_TXLED, CS_TXRXLED, CS_PWREN, CS_SLEEP, CS_DRIVE0, CS_DRIVE1, CS_TXDEN, CS_CLK30, CS_CLK15, CS_CLK75 };

        /// <summary>
        /// Rebuilds the pin-function table and then resets every hardware setting to its default.
        /// Any caller that copies settings in before calling this loses them.
        /// </summary>
        private void DeviceConstructor()
        {
            // Every code except 0x00 and 0x08-0x0C has two texts: the combo-box form with '#' or
            // '_' and the XML form without. SearchIndexCBUS returns the first match, so for each
            // code the combo-box form must stay earlier in the list, or reads would produce file
            // spellings the combo boxes do not list.
            CBUS_LIST.Clear();
            // Tristate must stay at position 0. The defaults use CBUS_LIST[0].Text, and
            // SearchIndexCBUS falls back to the same text.
            CBUS_LIST.Add(new CBUS(0x00, CS_TRISTATE));
            // TXLED# is code 0x01 and RXLED# is code 0x02, the reverse of their order in the GPIO
            // lists. A text's position in a combo box is therefore not its code; only the Index
            // field of the matching entry reaches the image.
            CBUS_LIST.Add(new CBUS(0x01, CS_TXLED));
            CBUS_LIST.Add(new CBUS(0x02, CS_RXLED));
            // For RXLED and PWREN the file spelling follows its combo spelling directly. For the
            // other paired codes it is appended after 0x0C. Either placement keeps the combo form
            // first, which is what the first-match lookup needs.
            CBUS_LIST.Add(new CBUS(0x02, CS_RXLEDF));
            CBUS_LIST.Add(new CBUS(0x03, CS_TXRXLED));
            CBUS_LIST.Add(new CBUS(0x04, CS_PWREN));
            CBUS_LIST.Add(new CBUS(0x04, CS_PWRENF));
            CBUS_LIST.Add(new CBUS(0x05, CS_SLEEP));
            CBUS_LIST.Add(new CBUS(0x06, CS_DRIVE0));
            CBUS_LIST.Add(new CBUS(0x07, CS_DRIVE1));
            // I/O Mode (0x08) appears only in GPIO_C9C8C6C5, so only the C5, C6, C8 and C9 combo
            // boxes offer it.
            CBUS_LIST.Add(new CBUS(0x08, CS_IOMODE));
            CBUS_LIST.Add(new CBUS(0x09, CS_TXDEN));
            CBUS_LIST.Add(new CBUS(0x0A, CS_CLK30));
            CBUS_LIST.Add(new CBUS(0x0B, CS_CLK15));
            CBUS_LIST.Add(new CBUS(0x0C, CS_CLK75));
            // These five file spellings sit after every combo spelling of their codes, so
            // SearchIndexCBUS never returns them. They matter only when SearchTitleCBUS reads a
            // saved text.
            CBUS_LIST.Add(new CBUS(0x05, CS_SLEEPF));
            CBUS_LIST.Add(new CBUS(0x01, CS_TXLEDF));
            CBUS_LIST.Add(new CBUS(0x03, CS_TXRXLEDF));
            CBUS_LIST.Add(new CBUS(0x06, CS_DRIVE0F));
            CBUS_LIST.Add(new CBUS(0x07, CS_DRIVE1F));

            // Must follow the table fill, because the defaults copy CBUS_LIST[0].Text into every
            // pin.
            DefaultFT232H();
        }

        /// <summary>
        /// Pairs one 4-bit pin-function code with one of its texts, so a code can appear in several
        /// entries. As a struct, the variable d in the search loops is a copy of the list element,
        /// so changing it would leave the list unchanged.
        /// </summary>
        public struct CBUS
        {
            private int index;
            private string text;

            /// <summary>
            /// For every entry DeviceConstructor adds, Index lies in 0x00-0x0C, so each packed pin
            /// nibble in words 0x0C-0x0E stays below 0x0D.
            /// </summary>
            public int Index
            {
                get { return this.index; }
                set { this.index = value; }
            }

            public string Text
            {
                get { return this.text; }
                set { this.text = value; }
            }

            public CBUS(int i, string t)
            {
                this.index = i;
                this.text = t;
            }
        }

        /// <summary>
        /// Created at field initialization, before any constructor body runs, so DeviceConstructor
        /// can write defaults into it straight away.
        /// </summary>
        protected FT_Hardware_Specific ft = new FT_Hardware_Specific();

        /// <summary>
        /// Every method in this class reaches the settings through this property. An object
        /// assigned through the setter is therefore what DataEEPROM, LoadDevice and ApplyTemplate
        /// use from then on.
        /// </summary>
        public FT_Hardware_Specific Hardware_Specific
        {
            get { return this.ft; }
            set { this.ft = value; }
        }

        /// <summary>
        /// The property and nested-class names here become XML element names. ParseFT232H switches
        /// on those same strings, so renaming a property changes both the file layout and which
        /// help panel its tree node gets.
        /// </summary>
        public class FT_Hardware_Specific
        {
            /// <summary>
            /// Stored in bit 0x8000 of word 0.
            /// </summary>
            public bool Suspend_ACBus7 { get; set; }
            /// <summary>
            /// Each nested object is created together with its owner, so paths such as
            /// Port_A.Hardware.UART can be used right after construction without null checks.
            /// </summary>
            private FT_Port portA = new FT_Port();
            public FT_Port Port_A
            {
                get { return this.portA; }
                set { this.portA = value; }
            }
            private FT_FT1248 ft1248 = new FT_FT1248();
            public FT_FT1248 FT1248_Settings
            {
                get { return this.ft1248; }
                set { this.ft1248 = value; }
            }
            private FT_IO_Controls io_controls = new FT_IO_Controls();
            public FT_IO_Controls IO_Controls
            {
                get { return this.io_controls; }
                set { this.io_controls = value; }
            }
            private FT_IO_Pins io_pins = new FT_IO_Pins();
            public FT_IO_Pins IO_Pins
            {
                get { return this.io_pins; }
                set { this.io_pins = value; }
            }

            /// <summary>
            /// Groups the interface-mode flags and the driver choice for the chip's single port.
            /// </summary>
            public class FT_Port
            {
                private FT_Hardware hardware = new FT_Hardware();
                public FT_Hardware Hardware
                {
                    get { return this.hardware; }
                    set { this.hardware = value; }
                }
                private FT_Driver driver = new FT_Driver();
                public FT_Driver Driver
                {
                    get { return this.driver; }
                    set { this.driver = value; }
                }

                public class FT_Hardware
                {
                    /// <summary>
                    /// DataEEPROM writes no bit for UART. It encodes at most one of _245FIFO,
                    /// CPUFIFO and OPTO, checked in that order, plus FT1248 as a separate bit.
                    /// ParseEEPROM sets exactly one flag from the low nibble of word 0.
                    /// </summary>
                    public bool UART { get; set; }
                    /// <summary>
                    /// The leading underscore is needed because a C# identifier cannot start with a
                    /// digit. The XML element and the ParseFT232H case use the same underscored
                    /// name.
                    /// </summary>
                    public bool _245FIFO { get; set; }
                    public bool CPUFIFO { get; set; }
                    public bool OPTO { get; set; }
                    public bool FT1248 { get; set; }
                }

                public class FT_Driver
                {
                    /// <summary>
                    /// ParseEEPROM leaves exactly one of these true. DataEEPROM writes only VCP, as
                    /// bit 0x0010, so D2XX is recovered from that bit being clear.
                    /// </summary>
                    public bool D2XX { get; set; }
                    public bool VCP { get; set; }
                }
            }

            /// <summary>
            /// The three flags map to bits 0x0100, 0x0200 and 0x0400 of word 0, and both directions
            /// use the same bits.
            /// </summary>
            public class FT_FT1248
            {
                public bool Clock_Polarity { get; set; }
                public bool Bit_Order { get; set; }
                public bool Flow_Control { get; set; }
            }

            public class FT_IO_Controls
            {
                /// <summary>
                /// Each pin holds a function text, not a code. SearchTitleCBUS converts it to a
                /// nibble when the image is built, and SearchIndexCBUS converts a nibble back when
                /// an image is read.
                /// </summary>
                public string C0 { get; set; }
                public string C1 { get; set; }
                public string C2 { get; set; }
                public string C3 { get; set; }
                public string C4 { get; set; }
                public string C5 { get; set; }
                public string C6 { get; set; }
                public string C7 { get; set; }
                public string C8 { get; set; }
                public string C9 { get; set; }
            }

            public class FT_IO_Pins
            {
                /// <summary>
                /// Group_AD is encoded with the A_ masks in bits 0-3 of word 0x06, and Group_AC
                /// with the C_ masks in bits 4-7.
                /// </summary>
                private FT_Group group_ad = new FT_Group();
                public FT_Group Group_AD
                {
                    get { return this.group_ad; }
                    set { this.group_ad = value; }
                }
                private FT_Group group_ac = new FT_Group();
                public FT_Group Group_AC
                {
                    get { return this.group_ac; }
                    set { this.group_ac = value; }
                }

                public class FT_Group
                {
                    /// <summary>
                    /// Drive holds one of the DRIVE_STRENGTH texts. A text not in that list is
                    /// encoded as index 0, which is 4mA.
                    /// </summary>
                    public bool SlowSlew { get; set; }
                    public bool Schmitt { get; set; }
                    public string Drive { get; set; }
                }
            }
        }

        #endregion

        /// <summary>
        /// The checksum location is moved to 0x007F only when EEPROMSize exceeds 64 words. The test
        /// must follow anything that sets EEPROMSize.
        /// </summary>
        public FT232H()
        {
            // Nothing is copied or read in this constructor, so the size test below sees whatever
            // EEPROMSize the base constructor left.
            Chip_Details.Type = DEVICE_TYPE;
            if (EEPROMSize > 64)    // Checksum location changes depending on the size of the EEPROM
            {
                // For 64 words or fewer, the ChecksumLocation set by the base class is kept.
                ChecksumLocation = 0x007F;
            }
            // Runs after the checksum choice and does not touch EEPROMSize or ChecksumLocation, so
            // the order of these two steps does not change either value.
            DeviceConstructor();
            // Registers ParseFT232H as this device's XML_Parse callback. Its signature takes an
            // XML node, the tree node to tag by reference, and the form that owns the panels.
            XML_Parse = ParseFT232H;
        }

        /// <summary>
        /// A null source leaves the base defaults. Otherwise Copy runs before the size test so the
        /// copied EEPROMSize decides where the checksum goes.
        /// </summary>
        public FT232H(FTDevice ft)
        {
            Chip_Details.Type = DEVICE_TYPE;
            if (ft != null)
            {
                Copy(ft);
            }
            if (EEPROMSize > 64)    // Checksum location changes depending on the size of the EEPROM
            {
                ChecksumLocation = 0x007F;
            }
            // When ft is not null, this is the second run of DeviceConstructor, since Copy already
            // ran it. The second run rebuilds the table again and reapplies the same defaults.
            DeviceConstructor();
            XML_Parse = ParseFT232H;
        }

        /// <summary>
        /// NewFTDevice reads the device at locID, using word 0x0F for the size, before the checksum
        /// location is chosen.
        /// </summary>
        public FT232H(FTD2XX_NET.CALVOLOR d2xx, UInt32 locID)
        {
            Chip_Details.Type = DEVICE_TYPE;
            // EEPROM_SIZE_LOCATION is passed so the base reader knows which word holds the
            // memory-type code. DataEEPROM writes that code to the same word.
            NewFTDevice(d2xx, locID, EEPROM_SIZE_LOCATION);
            if (EEPROMSize > 64)    // Checksum location changes depending on the size of the EEPROM
            {
                ChecksumLocation = 0x007F;
            }
            // Same order as the other constructors: type, data source, checksum location, then
            // table and defaults.
            DeviceConstructor();
            XML_Parse = ParseFT232H;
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
        /// DeviceConstructor runs after CopyDevice, so the hardware-specific settings end up at
        /// their defaults, not copied. A VID_PID of 0 means the default pair, so the PID is set to
        /// this chip's default.
        /// </summary>
        private void Copy(FTDevice ft)
        {
            // CopyDevice runs first so the base fields, including USB_Device_Descriptor, come from
            // the source before the VID_PID test below reads them.
            CopyDevice(ft);
            DeviceConstructor();

            // ParseEEPROM sets VID_PID to 0 when both the VID and the PID match their defaults, to
            // 1 for the default VID only, and to 2 otherwise.
            if (USB_Device_Descriptor.VID_PID == 0)
            {
                // Only idProduct is replaced. idVendor keeps whatever CopyDevice put there.
                USB_Device_Descriptor.idProduct = DEFAULT_PID;
            }
        }

        /// <summary>
        /// Maps a pin-function text, in either spelling, to its 4-bit code. An unknown, empty or
        /// null text returns 0, the Tristate code, so the image never carries a code outside the
        /// table.
        /// </summary>
        private int SearchTitleCBUS(string title)
        {
            // Linear scan in list order using ordinal, case-sensitive string equality. Every text
            // in the table is unique, so the scan order does not change which code is found. For
            // example, "PWRENn" and "PWREN#" both give 0x04, but "pwren#" gives 0.
            for (int i = 0; i < CBUS_LIST.Count; i++)
            {
                CBUS d = CBUS_LIST[i];
                if (d.Text == title)
                {
                    return CBUS_LIST[i].Index;
                }
            }

            // A null title also ends here: == never matches null against the non-null texts in the
            // table.
            return 0;
        }

        /// <summary>
        /// Maps a 4-bit code to its text. Codes with no entry, such as 0x0D-0x0F, come back as
        /// Tristate.
        /// </summary>
        private string SearchIndexCBUS(int index)
        {
            // Returns the first entry with that code, so code 0x02 gives "RXLED#" and never
            // "RXLED". The file spelling can therefore enter the model only through a loaded XML
            // file.
            for (int i = 0; i < CBUS_LIST.Count; i++)
            {
                CBUS d = CBUS_LIST[i];
                if (d.Index == index)
                {
                    return CBUS_LIST[i].Text;
                }
            }

            // Every caller masks the value with 0x0F first, so only codes 0-15 arrive here.
            // 0x0D-0x0F reach this fallback.
            return (CS_TRISTATE);
        }

        /// <summary>
        /// Override that returns this chip's default PID text to the base class.
        /// </summary>
        public override string DefaultPID()
        {
            return (DEFAULT_PID);
        }

        /// <summary>
        /// The defaults are UART mode, VCP driver, 4mA, fast slew, no Schmitt on both groups, and
        /// every pin Tristate.
        /// </summary>
        private void DefaultFT232H()
        {
            // Assigns every field of Hardware_Specific, so nothing from an earlier state survives
            // this call.
            Hardware_Specific.Suspend_ACBus7 = false;
            Hardware_Specific.Port_A.Hardware.UART = true;
            Hardware_Specific.Port_A.Hardware.OPTO = false;
            Hardware_Specific.Port_A.Hardware.FT1248 = false;
            Hardware_Specific.Port_A.Hardware.CPUFIFO = false;
            Hardware_Specific.Port_A.Hardware._245FIFO = false;
            Hardware_Specific.Port_A.Driver.VCP = true;
            Hardware_Specific.Port_A.Driver.D2XX = false;
            Hardware_Specific.IO_Pins.Group_AC.SlowSlew = false;
            Hardware_Specific.IO_Pins.Group_AC.Schmitt = false;
            // Index 0 of DRIVE_STRENGTH is "4mA", which DataEEPROM encodes as a drive index of 0.
            Hardware_Specific.IO_Pins.Group_AC.Drive = DRIVE_STRENGTH[0];
            Hardware_Specific.IO_Pins.Group_AD.SlowSlew = false;
            Hardware_Specific.IO_Pins.Group_AD.Schmitt = false;
            Hardware_Specific.IO_Pins.Group_AD.Drive = DRIVE_STRENGTH[0];
            // CBUS_LIST[0] is Tristate with code 0, so a default model packs words 0x0C, 0x0D and
            // 0x0E as all zero.
            Hardware_Specific.IO_Controls.C0 = CBUS_LIST[0].Text;
            Hardware_Specific.IO_Controls.C1 = CBUS_LIST[0].Text;
            Hardware_Specific.IO_Controls.C2 = CBUS_LIST[0].Text;
            Hardware_Specific.IO_Controls.C3 = CBUS_LIST[0].Text;
            Hardware_Specific.IO_Controls.C4 = CBUS_LIST[0].Text;
            Hardware_Specific.IO_Controls.C5 = CBUS_LIST[0].Text;
            Hardware_Specific.IO_Controls.C6 = CBUS_LIST[0].Text;
            Hardware_Specific.IO_Controls.C7 = CBUS_LIST[0].Text;
            Hardware_Specific.IO_Controls.C8 = CBUS_LIST[0].Text;
            Hardware_Specific.IO_Controls.C9 = CBUS_LIST[0].Text;
            Hardware_Specific.FT1248_Settings.Bit_Order = false;
            Hardware_Specific.FT1248_Settings.Clock_Polarity = false;
            Hardware_Specific.FT1248_Settings.Flow_Control = false;
        }

        /// <summary>
        /// Copies every hardware-specific field, but only when the base template step accepts the
        /// object. Otherwise this device is left unchanged and false is returned.
        /// </summary>
        public override bool ApplyTemplate(object obj)
        {
            // The as cast gives null for an object of any other type. The result of
            // base.applyTemplate alone decides whether the fields below are read from newDevice.
            FT232H newDevice = obj as FT232H;
            if (base.applyTemplate(newDevice) == true)
            {
                // Each leaf value is assigned one by one, so this device keeps its own nested
                // objects instead of sharing the template's.
                this.Hardware_Specific.Suspend_ACBus7 = newDevice.Hardware_Specific.Suspend_ACBus7;
                this.Hardware_Specific.Port_A.Hardware.UART = newDevice.Hardware_Specific.Port_A.Hardware.UART;
                this.Hardware_Specific.Port_A.Hardware._245FIFO = newDevice.Hardware_Specific.Port_A.Hardware._245FIFO;
                this.Hardware_Specific.Port_A.Hardware.CPUFIFO = newDevice.Hardware_Specific.Port_A.Hardware.CPUFIFO;
                this.Hardware_Specific.Port_A.Hardware.FT1248 = newDevice.Hardware_Specific.Port_A.Hardware.FT1248;
                this.Hardware_Specific.Port_A.Hardware.OPTO = newDevice.Hardware_Specific.Port_A.Hardware.OPTO;
                this.Hardware_Specific.Port_A.Driver.D2XX = newDevice.Hardware_Specific.Port_A.Driver.D2XX;
                this.Hardware_Specific.Port_A.Driver.VCP = newDevice.Hardware_Specific.Port_A.Driver.VCP;
                this.Hardware_Specific.IO_Pins.Group_AC.Schmitt = newDevice.Hardware_Specific.IO_Pins.Group_AC.Schmitt;
                this.Hardware_Specific.IO_Pins.Group_AC.SlowSlew = newDevice.Hardware_Specific.IO_Pins.Group_AC.SlowSlew;
                this.Hardware_Specific.IO_Pins.Group_AC.Drive = newDevice.Hardware_Specific.IO_Pins.Group_AC.Drive;
                this.Hardware_Specific.IO_Pins.Group_AD.Schmitt = newDevice.Hardware_Specific.IO_Pins.Group_AD.Schmitt;
                this.Hardware_Specific.IO_Pins.Group_AD.SlowSlew = newDevice.Hardware_Specific.IO_Pins.Group_AD.SlowSlew;
                this.Hardware_Specific.IO_Pins.Group_AD.Drive = newDevice.Hardware_Specific.IO_Pins.Group_AD.Drive;
                this.Hardware_Specific.IO_Controls.C0 = newDevice.Hardware_Specific.IO_Controls.C0;
                this.Hardware_Specific.IO_Controls.C1 = newDevice.Hardware_Specific.IO_Controls.C1;
                this.Hardware_Specific.IO_Controls.C2 = newDevice.Hardware_Specific.IO_Controls.C2;
                this.Hardware_Specific.IO_Controls.C3 = newDevice.Hardware_Specific.IO_Controls.C3;
                this.Hardware_Specific.IO_Controls.C4 = newDevice.Hardware_Specific.IO_Controls.C4;
                this.Hardware_Specific.IO_Controls.C5 = newDevice.Hardware_Specific.IO_Controls.C5;
                this.Hardware_Specific.IO_Controls.C6 = newDevice.Hardware_Specific.IO_Controls.C6;
                this.Hardware_Specific.IO_Controls.C7 = newDevice.Hardware_Specific.IO_Controls.C7;
                this.Hardware_Specific.IO_Controls.C8 = newDevice.Hardware_Specific.IO_Controls.C8;
                this.Hardware_Specific.IO_Controls.C9 = newDevice.Hardware_Specific.IO_Controls.C9;
                this.Hardware_Specific.FT1248_Settings.Bit_Order = newDevice.Hardware_Specific.FT1248_Settings.Bit_Order;
                this.Hardware_Specific.FT1248_Settings.Clock_Polarity = newDevice.Hardware_Specific.FT1248_Settings.Clock_Polarity;
                this.Hardware_Specific.FT1248_Settings.Flow_Control = newDevice.Hardware_Specific.FT1248_Settings.Flow_Control;

                // true tells the caller the template was applied. The base fields were handled
                // inside applyTemplate.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Clears the combo box first, so repeated calls to LoadDevice do not append duplicates.
        /// The items are copied from DRIVE_STRENGTH at the moment of the call.
        /// </summary>
        private void ComboBoxDrive(ComboBox cb)
        {
            cb.Items.Clear();
            cb.Items.AddRange(new object[] { DRIVE_STRENGTH[0], DRIVE_STRENGTH[1], DRIVE_STRENGTH[2], DRIVE_STRENGTH[3] });
        }

        /// <summary>
        /// Takes the first 12 entries of GPIO_C0, that is, every function except I/O Mode.
        /// </summary>
        private void ComboBoxGPIO_C0(ComboBox cb)
        {
            cb.Items.Clear();
            cb.Items.AddRange(new object[] { GPIO_C0[0], GPIO_C0[1], GPIO_C0[2], GPIO_C0[3], GPIO_C0[4], GPIO_C0[5], GPIO_C0[6], GPIO_C0[7], GPIO_C0[8], GPIO_C0[9], GPIO_C0[10], GPIO_C0[11]});
        }

        /// <summary>
        /// Offers eight functions: none of the clock outputs, Drive_1 or I/O Mode.
        /// </summary>
        private void ComboBoxGPIO_C4C3C2C1(ComboBox cb)
        {
            cb.Items.Clear();
            cb.Items.AddRange(new object[] { GPIO_C4C3C2C1[0], GPIO_C4C3C2C1[1], GPIO_C4C3C2C1[2], GPIO_C4C3C2C1[3], GPIO_C4C3C2C1[4], GPIO_C4C3C2C1[5], GPIO_C4C3C2C1[6], 
                                            GPIO_C4C3C2C1[7]});
        }

        /// <summary>
        /// All 13 entries, including I/O Mode, which no other list contains.
        /// </summary>
        private void ComboBoxGPIO_C9C8C6C5(ComboBox cb)
        {
            cb.Items.Clear();
            cb.Items.AddRange(new object[] { GPIO_C9C8C6C5[0], GPIO_C9C8C6C5[1], GPIO_C9C8C6C5[2], GPIO_C9C8C6C5[3], GPIO_C9C8C6C5[4], GPIO_C9C8C6C5[5], GPIO_C9C8C6C5[6], GPIO_C9C8C6C5[7], GPIO_C9C8C6C5[8], GPIO_C9C8C6C5[9], GPIO_C9C8C6C5[10], GPIO_C9C8C6C5[11], GPIO_C9C8C6C5[12]});
        }

        /// <summary>
        /// Each pin combo is filled with the functions allowed for that pin before its Text is set.
        /// C7 offers only Tristate. Any error is shown in a message box and the remaining controls
        /// are left as they were.
        /// </summary>
        public override void LoadDevice(FTDIreprogrammer form)
        {
            // LoadCommon fills the shared controls first. If it throws, none of the chip controls
            // below are touched, and only the message box appears.
            try
            {
                LoadCommon(form);
                form.chb_Config_IO_Pulldown.Enabled = true;

                // The USB version box is fixed to entry 1 and disabled for this chip.
                form.cb_USB_Version_No.Enabled = false;
                form.cb_USB_Version_No.SelectedIndex = 1;

                form.f_FT232H.chb_FT232H_Suspend.Checked = Hardware_Specific.Suspend_ACBus7;

                form.f_FT232H.rb_FT232H_Hardware_PortA_1248.Checked = Hardware_Specific.Port_A.Hardware.FT1248;
                form.f_FT232H.rb_FT232H_Hardware_PortA_245FIFO.Checked = Hardware_Specific.Port_A.Hardware._245FIFO;
                form.f_FT232H.rb_FT232H_Hardware_PortA_CPUFIFO.Checked = Hardware_Specific.Port_A.Hardware.CPUFIFO;
                form.f_FT232H.rb_FT232H_Hardware_PortA_UART.Checked = Hardware_Specific.Port_A.Hardware.UART;
                form.f_FT232H.rb_FT232H_Hardware_PortA_OPTO.Checked = Hardware_Specific.Port_A.Hardware.OPTO;
                form.f_FT232H.rb_FT232H_D2XX.Checked = Hardware_Specific.Port_A.Driver.D2XX;
                form.f_FT232H.rb_FT232H_VCP.Checked = Hardware_Specific.Port_A.Driver.VCP;
                form.f_FT232H.chb_FT232H_1248_BORD.Checked = Hardware_Specific.FT1248_Settings.Bit_Order;
                form.f_FT232H.chb_FT232H_1248_CPOL.Checked = Hardware_Specific.FT1248_Settings.Clock_Polarity;
                form.f_FT232H.chb_FT232H_1248_FCTRL.Checked = Hardware_Specific.FT1248_Settings.Flow_Control;

                // The Port A controls show Group_AD and the Port C controls show Group_AC,
                // matching the A_ and C_ halves of word 0x06.
                form.f_FT232H.chb_FT232H_IO_PortA_Slew.Checked = Hardware_Specific.IO_Pins.Group_AD.SlowSlew;
                form.f_FT232H.chb_FT232H_IO_PortC_Slew.Checked = Hardware_Specific.IO_Pins.Group_AC.SlowSlew;
                form.f_FT232H.chb_FT232H_IO_PortA_Schmitt.Checked = Hardware_Specific.IO_Pins.Group_AD.Schmitt;
                form.f_FT232H.chb_FT232H_IO_PortC_Schmitt.Checked = Hardware_Specific.IO_Pins.Group_AC.Schmitt;

                // Each combo box is refilled before its Text is set, so a saved value can match
                // one of the freshly added items.
                ComboBoxDrive(form.f_FT232H.cb_FT232H_IO_PortA_Drive);
                form.f_FT232H.cb_FT232H_IO_PortA_Drive.Text = Hardware_Specific.IO_Pins.Group_AD.Drive;
                ComboBoxDrive(form.f_FT232H.cb_FT232H_IO_PortC_Drive);
                form.f_FT232H.cb_FT232H_IO_PortC_Drive.Text = Hardware_Specific.IO_Pins.Group_AC.Drive;

                // C0 uses its own list, C1-C4 the eight-entry list, and C5, C6, C8 and C9 the
                // 13-entry list. C7 is handled separately below.
                ComboBoxGPIO_C0(form.f_FT232H.cb_FT232H_IO_C0);
                form.f_FT232H.cb_FT232H_IO_C0.Text = Hardware_Specific.IO_Controls.C0;
                ComboBoxGPIO_C4C3C2C1(form.f_FT232H.cb_FT232H_IO_C1);
                form.f_FT232H.cb_FT232H_IO_C1.Text = Hardware_Specific.IO_Controls.C1;
                ComboBoxGPIO_C4C3C2C1(form.f_FT232H.cb_FT232H_IO_C2);
                form.f_FT232H.cb_FT232H_IO_C2.Text = Hardware_Specific.IO_Controls.C2;
                ComboBoxGPIO_C4C3C2C1(form.f_FT232H.cb_FT232H_IO_C3);
                form.f_FT232H.cb_FT232H_IO_C3.Text = Hardware_Specific.IO_Controls.C3;
                ComboBoxGPIO_C4C3C2C1(form.f_FT232H.cb_FT232H_IO_C4);
                form.f_FT232H.cb_FT232H_IO_C4.Text = Hardware_Specific.IO_Controls.C4;
                ComboBoxGPIO_C9C8C6C5(form.f_FT232H.cb_FT232H_IO_C5);
                form.f_FT232H.cb_FT232H_IO_C5.Text = Hardware_Specific.IO_Controls.C5;
                ComboBoxGPIO_C9C8C6C5(form.f_FT232H.cb_FT232H_IO_C6);
                form.f_FT232H.cb_FT232H_IO_C6.Text = Hardware_Specific.IO_Controls.C6;
                
                // Filled inline from GPIO_C7 rather than through a helper, with only its single
                // Tristate entry.
                form.f_FT232H.cb_FT232H_IO_C7.Items.Clear();
                form.f_FT232H.cb_FT232H_IO_C7.Items.AddRange(new object[] {GPIO_C7[0]});
                form.f_FT232H.cb_FT232H_IO_C7.Text = Hardware_Specific.IO_Controls.C7;

                ComboBoxGPIO_C9C8C6C5(form.f_FT232H.cb_FT232H_IO_C8);
                form.f_FT232H.cb_FT232H_IO_C8.Text = Hardware_Specific.IO_Controls.C8;
                ComboBoxGPIO_C9C8C6C5(form.f_FT232H.cb_FT232H_IO_C9);
                form.f_FT232H.cb_FT232H_IO_C9.Text = Hardware_Specific.IO_Controls.C9;
            }
            catch (Exception e)
            {
                // Only e.Message is shown. The exception is not rethrown, so the caller continues
                // as if loading had finished.
                SafeMessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Attaches a help panel to a tree node by XML element name. SlowSlew, Schmitt and Drive
        /// appear in both groups, so the parent node name picks the panel. Unknown names leave the
        /// Tag untouched. Any exception is swallowed, so a malformed node leaves no panel.
        /// </summary>
        protected void ParseFT232H(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            try
            {
                // Matches XmlNode.Name exactly and case-sensitively against the property names of
                // FT_Hardware_Specific and its nested classes.
                switch (xmlNode.Name)
                {
                    case ("Hardware_Specific"):
                        {
                            // Each case builds a new Panels object that pairs a form panel with a
                            // help string. This case and Suspend_ACBus7 use the top-level p_FT232H
                            // panel and the same text.
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H, "<b>Hardware Specific</b><p>This device has 1 port available." +
                                "<br><b>Suspend ACBus7:</b><br>This option is used in self powered mode to prevent current flow upstream when the host or hub is powered off." +
                                "<br><b>IO Pins</b><br>The device has 2 independently configurable groups of IO pins." +
                                "<br><p>See the Datasheets available from the CALVOLOR website for further details.<p>");
                            break;
                        }
                    case ("Port_A"):
                        {
                            // Port_A passes null as its panel, so this node carries only the help
                            // text. IO_Pins is handled the same way.
                            tn.Tag = new Panels(null, "<b>Hardware Specific</b><p>This device has 1 port available." +
                                "<br><b>RI as RS485 Enable:</b><br>Enables the RI pin to be used as the TXDEN signal for RS485 busses." +
                                "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each" +
                                " channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                                "<br><p>See the Datasheets available from the CALVOLOR website for further details.<p>");
                            break;
                        }
                    case ("Hardware"):
                        {
                            // The Hardware node and the five mode flags share
                            // p_FT232H_Hardware_PortA. Driver, VCP and D2XX share p_FT232H_PortA,
                            // and all of them use the same text.
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_Hardware_PortA, "<b>Hardware Specific</b><p>This device has 1 port available." +
                                "<br><b>RI as RS485 Enable:</b><br>Enables the RI pin to be used as the TXDEN signal for RS485 busses." +
                                "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each" +
                                " channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                                "<br><p>See the Datasheets available from the CALVOLOR website for further details.<p>");
                            break;
                        }
                    case ("Driver"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_PortA, "<b>Hardware Specific</b><p>This device has 1 port available." +
                                "<br><b>RI as RS485 Enable:</b><br>Enables the RI pin to be used as the TXDEN signal for RS485 busses." +
                                "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each" +
                                " channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                                "<br><p>See the Datasheets available from the CALVOLOR website for further details.<p>");
                            break;
                        }
                    case ("VCP"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_PortA, "<b>Hardware Specific</b><p>This device has 1 port available." +
                                "<br><b>RI as RS485 Enable:</b><br>Enables the RI pin to be used as the TXDEN signal for RS485 busses." +
                                "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each" +
                                " channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                                "<br><p>See the Datasheets available from the CALVOLOR website for further details.<p>");
                            break;
                        }
                    case ("D2XX"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_PortA, "<b>Hardware Specific</b><p>This device has 1 port available." +
                                "<br><b>RI as RS485 Enable:</b><br>Enables the RI pin to be used as the TXDEN signal for RS485 busses." +
                                "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each" +
                                " channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                                "<br><p>See the Datasheets available from the CALVOLOR website for further details.<p>");
                            break;
                        }
                    case ("Suspend_ACBus7"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H, "<b>Hardware Specific</b><p>This device has 1 port available." +
                                "<br><b>Suspend ACBus7:</b><br>This option is used in self powered mode to prevent current flow upstream when the host or hub is powered off." +
                                "<br><b>IO Pins</b><br>The device has 2 independently configurable groups of IO pins." +
                                "<br><p>See the Datasheets available from the CALVOLOR website for further details.<p>");
                            break;
                        }
                    case ("UART"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_Hardware_PortA, "<b>Hardware Specific</b><p>This device has 1 port available." +
                                "<br><b>RI as RS485 Enable:</b><br>Enables the RI pin to be used as the TXDEN signal for RS485 busses." +
                                "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each" +
                                " channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                                "<br><p>See the Datasheets available from the CALVOLOR website for further details.<p>");
                            break;
                        }
                    case ("_245FIFO"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_Hardware_PortA, "<b>Hardware Specific</b><p>This device has 1 port available." +
                                "<br><b>RI as RS485 Enable:</b><br>Enables the RI pin to be used as the TXDEN signal for RS485 busses." +
                                "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each" +
                                " channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                                "<br><p>See the Datasheets available from the CALVOLOR website for further details.<p>");
                            break;
                        }
                    case ("CPUFIFO"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_Hardware_PortA, "<b>Hardware Specific</b><p>This device has 1 port available." +
                                "<br><b>RI as RS485 Enable:</b><br>Enables the RI pin to be used as the TXDEN signal for RS485 busses." +
                                "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each" +
                                " channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                                "<br><p>See the Datasheets available from the CALVOLOR website for further details.<p>");
                            break;
                        }
                    case ("OPTO"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_Hardware_PortA, "<b>Hardware Specific</b><p>This device has 1 port available." +
                                "<br><b>RI as RS485 Enable:</b><br>Enables the RI pin to be used as the TXDEN signal for RS485 busses." +
                                "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each" +
                                " channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                                "<br><p>See the Datasheets available from the CALVOLOR website for further details.<p>");
                            break;
                        }
                    case ("FT1248"):
                        {
                            // The FT1248 mode flag keeps the port hardware panel but uses the
                            // FT1248 help text. The FT1248_Settings subtree uses p_FT232H_1248.
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_Hardware_PortA, "<b>Hardware Specific</b><p>" +
                                "<b>FT1248:</b><p>The FT1248 interface provides a sychronous half duplex interface to external logic. The FT1248 interface is a slave interface requiring an external clock to be supplied to any CALVOLOR chip which has the FT1248 interface. The width of the FT1248 data bus may be configured as 1 bit, 2 bits, 4 bits or 8 bits wide." +
                                "<br><b>FT1248 Flow Control:</b><br>Flow control active when the device is not selected." +
                                "<br><b>FT1248 Bit Order:</b><br>With this option checked the data will be LSB first." +
                                "<br><b>FT1248 Clock Polarity:</b><br>Clock Polariry high.<br>");
                            break;
                        }
                    case ("FT1248_Settings"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_1248, "<b>Hardware Specific</b><p>" +
                                "<b>FT1248:</b><p>The FT1248 interface provides a sychronous half duplex interface to external logic. The FT1248 interface is a slave interface requiring an external clock to be supplied to any CALVOLOR chip which has the FT1248 interface. The width of the FT1248 data bus may be configured as 1 bit, 2 bits, 4 bits or 8 bits wide." +
                                "<br><b>FT1248 Flow Control:</b><br>Flow control active when the device is not selected." +
                                "<br><b>FT1248 Bit Order:</b><br>With this option checked the data will be LSB first." +
                                "<br><b>FT1248 Clock Polarity:</b><br>Clock Polariry high.<br>");
                            break;
                        }
                    case ("Clock_Polarity"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_1248, "<b>Hardware Specific</b><p>" +
                                "<b>FT1248:</b><p>The FT1248 interface provides a sychronous half duplex interface to external logic. The FT1248 interface is a slave interface requiring an external clock to be supplied to any CALVOLOR chip which has the FT1248 interface. The width of the FT1248 data bus may be configured as 1 bit, 2 bits, 4 bits or 8 bits wide." +
                                "<br><b>FT1248 Flow Control:</b><br>Flow control active when the device is not selected." +
                                "<br><b>FT1248 Bit Order:</b><br>With this option checked the data will be LSB first." +
                                "<br><b>FT1248 Clock Polarity:</b><br>Clock Polariry high.<br>");
                            break;
                        }
                    case ("Bit_Order"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_1248, "<b>Hardware Specific</b><p>" +
                                "<b>FT1248:</b><p>The FT1248 interface provides a sychronous half duplex interface to external logic. The FT1248 interface is a slave interface requiring an external clock to be supplied to any CALVOLOR chip which has the FT1248 interface. The width of the FT1248 data bus may be configured as 1 bit, 2 bits, 4 bits or 8 bits wide." +
                                "<br><b>FT1248 Flow Control:</b><br>Flow control active when the device is not selected." +
                                "<br><b>FT1248 Bit Order:</b><br>With this option checked the data will be LSB first." +
                                "<br><b>FT1248 Clock Polarity:</b><br>Clock Polariry high.<br>");
                            break;
                        }
                    case ("Flow_Control"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_1248, "<b>Hardware Specific</b><p>" +
                                "<b>FT1248:</b><p>The FT1248 interface provides a sychronous half duplex interface to external logic. The FT1248 interface is a slave interface requiring an external clock to be supplied to any CALVOLOR chip which has the FT1248 interface. The width of the FT1248 data bus may be configured as 1 bit, 2 bits, 4 bits or 8 bits wide." +
                                "<br><b>FT1248 Flow Control:</b><br>Flow control active when the device is not selected." +
                                "<br><b>FT1248 Bit Order:</b><br>With this option checked the data will be LSB first." +
                                "<br><b>FT1248 Clock Polarity:</b><br>Clock Polariry high.<br>");
                            break;
                        }
                    case ("IO_Controls"):
                        {
                            // IO_Controls and each C0-C9 node get the same panel and text. The pin
                            // nodes are not told apart.
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_CBUS, "<b>Hardware Specific</b><p>" +
                                "<b>IO Controls:</b><p>The CBUS pins can be independently configured.<br>");
                            break;
                        }
                    case ("IO_Pins"):
                        {
                            tn.Tag = new Panels(null, "<b>Hardware Specific</b><p>" +
                                "<b>IO Pins</b>" +
                                "<br><b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver." +
                                "<br><b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA." +
                                "<br><b>Schmitt Input:</b><br>Used to implement Schmitt trigger function to input pins.<br>");
                            break;
                        }
                    case ("C0"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_CBUS, "<b>Hardware Specific</b><p>" +
                                "<b>IO Controls:</b><p>The CBUS pins can be independently configured.<br>");
                            break;
                        }
                    case ("C1"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_CBUS, "<b>Hardware Specific</b><p>" +
                                "<b>IO Controls:</b><p>The CBUS pins can be independently configured.<br>");
                            break;
                        }
                    case ("C2"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_CBUS, "<b>Hardware Specific</b><p>" +
                                "<b>IO Controls:</b><p>The CBUS pins can be independently configured.<br>");
                            break;
                        }
                    case ("C3"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_CBUS, "<b>Hardware Specific</b><p>" +
                                "<b>IO Controls:</b><p>The CBUS pins can be independently configured.<br>");
                            break;
                        }
                    case ("C4"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_CBUS, "<b>Hardware Specific</b><p>" +
                                "<b>IO Controls:</b><p>The CBUS pins can be independently configured.<br>");
                            break;
                        }
                    case ("C5"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_CBUS, "<b>Hardware Specific</b><p>" +
                                "<b>IO Controls:</b><p>The CBUS pins can be independently configured.<br>");
                            break;
                        }
                    case ("C6"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_CBUS, "<b>Hardware Specific</b><p>" +
                                "<b>IO Controls:</b><p>The CBUS pins can be independently configured.<br>");
                            break;
                        }
                    case ("C7"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_CBUS, "<b>Hardware Specific</b><p>" +
                                "<b>IO Controls:</b><p>The CBUS pins can be independently configured.<br>");
                            break;
                        }
                    case ("C8"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_CBUS, "<b>Hardware Specific</b><p>" +
                                "<b>IO Controls:</b><p>The CBUS pins can be independently configured.<br>");
                            break;
                        }
                    case ("C9"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_CBUS, "<b>Hardware Specific</b><p>" +
                                "<b>IO Controls:</b><p>The CBUS pins can be independently configured.<br>");
                            break;
                        }
                    case ("Group_AD"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_IO_PortA, "<b>Hardware Specific</b><p>" +
                                "<b>IO Pins</b>" +
                                "<br><b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver." +
                                "<br><b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA." +
                                "<br><b>Schmitt Input:</b><br>Used to implement Schmitt trigger function to input pins.<br>");
                            break;
                        }
                    case ("Group_AC"):
                        {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_IO_PortC, "<b>Hardware Specific</b><p>" +
                                "<b>IO Pins</b>" +
                                "<br><b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver." +
                                "<br><b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA." +
                                "<br><b>Schmitt Input:</b><br>Used to implement Schmitt trigger function to input pins.<br>");
                            break;
                        }
                    case ("SlowSlew"):
                        {
                            // Any parent other than Group_AD is shown with the AC panel.
                            if (xmlNode.ParentNode.Name == "Group_AD")
                            {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_IO_PortA, "<b>Hardware Specific</b><p>" +
                                "<b>IO Pins</b>" +
                                "<br><b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver." +
                                "<br><b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA." +
                                "<br><b>Schmitt Input:</b><br>Used to implement Schmitt trigger function to input pins.<br>");
                            }
                            else
                            {
                                tn.Tag = new Panels(f.f_FT232H.p_FT232H_IO_PortC, "<b>Hardware Specific</b><p>" +
                                "<b>IO Pins</b>" +
                                "<br><b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver." +
                                "<br><b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA." +
                                "<br><b>Schmitt Input:</b><br>Used to implement Schmitt trigger function to input pins.<br>");
                            
                            }
                            
                            break;
                        }
                    case ("Schmitt"):
                        {
                            // Same parent test as SlowSlew: Group_AD selects the port A panel, and
                            // any other parent selects port C. Drive below repeats the same test.
                            if (xmlNode.ParentNode.Name == "Group_AD")
                            {
                                tn.Tag = new Panels(f.f_FT232H.p_FT232H_IO_PortA, "<b>Hardware Specific</b><p>" +
                                    "<b>IO Pins</b>" +
                                    "<br><b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver." +
                                    "<br><b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA." +
                                    "<br><b>Schmitt Input:</b><br>Used to implement Schmitt trigger function to input pins.<br>");
                            }
                            else
                            {
                                tn.Tag = new Panels(f.f_FT232H.p_FT232H_IO_PortC, "<b>Hardware Specific</b><p>" +
                                    "<b>IO Pins</b>" +
                                    "<br><b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver." +
                                    "<br><b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA." +
                                    "<br><b>Schmitt Input:</b><br>Used to implement Schmitt trigger function to input pins.<br>");
                            }
                           
                            break;
                        }
                    case ("Drive"):
                        {
                            if (xmlNode.ParentNode.Name == "Group_AD")
                            {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_IO_PortA, "<b>Hardware Specific</b><p>" +
                                "<b>IO Pins</b>" +
                                "<br><b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver." +
                                "<br><b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA." +
                                "<br><b>Schmitt Input:</b><br>Used to implement Schmitt trigger function to input pins.<br>");
                            }
                            else
                            {
                            tn.Tag = new Panels(f.f_FT232H.p_FT232H_IO_PortC, "<b>Hardware Specific</b><p>" +
                                "<b>IO Pins</b>" +
                                "<br><b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver." +
                                "<br><b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA." +
                                "<br><b>Schmitt Input:</b><br>Used to implement Schmitt trigger function to input pins.<br>");
                            }

                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Both branches return true. Reads go directly to words 0x00-0x0E and the strings start at
        /// 0x50, so a short array surfaces as an IndexOutOfRangeException rather than a false
        /// result.
        /// </summary>
        public override bool ParseEEPROM(UInt16[] dataRead)
        {
            // A blank memory yields the default settings rather than the all-ones or all-zeros it
            // would decode to.
            if (EEPROMBlank == true)
            {
                // The blank branch also skips the IDs, configuration words and strings below, so
                // those base fields keep whatever they held before.
                DefaultFT232H();
                return true;
            }
            else
            {
                // UART is cleared first so that exactly one case below can set the mode.
                Hardware_Specific.Port_A.Hardware.UART = false;

                // The low nibble is read as a single value. Any combination of bits, or a value
                // not listed, is treated as UART.
                switch (dataRead[0x00] & 0x000F)
                {
                    // Example: word 0 = 0x0011 gives a low nibble of 1, so 245 FIFO, and bit
                    // 0x0010 then selects VCP. A nibble of 0x9 (FT1248 plus 245 FIFO) matches no
                    // case and falls to UART.
                    case (0x0000):
                        {
                            Hardware_Specific.Port_A.Hardware.UART = true;
                            break;
                        }
                    case (0x0001):
                        {
                            Hardware_Specific.Port_A.Hardware._245FIFO = true;
                            break;
                        }
                    case (0x0002):
                        {
                            Hardware_Specific.Port_A.Hardware.CPUFIFO = true;
                            break;
                        }
                    case (0x0004):
                        {
                            Hardware_Specific.Port_A.Hardware.OPTO = true;
                            break;
                        }
                    case (0x0008):
                        {
                            Hardware_Specific.Port_A.Hardware.FT1248 = true;
                            break;
                        }
                    default:
                        {
                            Hardware_Specific.Port_A.Hardware.UART = true;
                            break;
                        }
                }
                // Bit 0x0010 selects the driver. Exactly one of VCP and D2XX is left true.
                if ((dataRead[0] & 0x0010) > 0)
                {
                    Hardware_Specific.Port_A.Driver.VCP = true;
                    Hardware_Specific.Port_A.Driver.D2XX = false;
                }
                else
                {
                    Hardware_Specific.Port_A.Driver.VCP = false;
                    Hardware_Specific.Port_A.Driver.D2XX = true;
                }
                // Bits 0x0100, 0x0200 and 0x0400 hold the FT1248 clock polarity, bit order and
                // flow control. DataEEPROM writes the same bits.
                if ((dataRead[0] & 0x0100) > 0)
                {
                Hardware_Specific.FT1248_Settings.Clock_Polarity = true; 
            }
            else
            {
                Hardware_Specific.FT1248_Settings.Clock_Polarity = false;
                }
                if ((dataRead[0] & 0x0200) > 0)
                {
                    Hardware_Specific.FT1248_Settings.Bit_Order = true;
                }
                else
                {
                    Hardware_Specific.FT1248_Settings.Bit_Order = false;
                }
                if ((dataRead[0] & 0x0400) > 0)
                {
                    Hardware_Specific.FT1248_Settings.Flow_Control = true;
                }
                else
                {
                    Hardware_Specific.FT1248_Settings.Flow_Control = false;
                }
                // Bit 0x8000 holds Suspend ACBus7, matching DataEEPROM.
                if ((dataRead[0] & 0x8000) > 0)
                {
                Hardware_Specific.Suspend_ACBus7 = true;
            }

                // The IDs are kept as four-digit uppercase hex strings. DataEEPROM parses them
                // back with HexNumber.
                USB_Device_Descriptor.idVendor = dataRead[0x01].ToString("X4");
                USB_Device_Descriptor.idProduct = dataRead[0x02].ToString("X4");

                // Check to see if the VID and PID combination match the default FT VID and PID
                USB_Device_Descriptor.VID_PID = 2;
                // This is a string comparison. Both IDs were just formatted with X4, so
                // DEFAULT_PID matches a PID word of 0x6014.
                if ((USB_Device_Descriptor.idVendor == CALVOLOR_Default_VID) && (USB_Device_Descriptor.idProduct == DEFAULT_PID))
                {
                    USB_Device_Descriptor.VID_PID = 0;
                }
                else if (USB_Device_Descriptor.idVendor == CALVOLOR_Default_VID)
                {
                    USB_Device_Descriptor.VID_PID = 1;
                }

                // Base-class helpers decode words 0x04 and 0x05. In DataEEPROM, SetUSBConfig and
                // SetDeviceControl write the same two words.
                GetUSBConfig(dataRead[0x04]);
                GetDeviceControl(dataRead[0x05]);

                // Bits 0-1 of word 0x06 (A_DRIVE_CURRENT) hold the AD-group drive index into
                // DRIVE_STRENGTH. For example, 0x0025 gives 0x25&3 = 1, which is "8mA" for AD, and
                // (0x25>>4)&3 = 2, which is "12mA" for AC. The mask keeps the index within 0-3.
                int drive = dataRead[0x06] & A_DRIVE_CURRENT;
                if ( drive < 4)
                {
                    Hardware_Specific.IO_Pins.Group_AD.Drive = DRIVE_STRENGTH[drive];
                }
                else
                {
                    Hardware_Specific.IO_Pins.Group_AD.Drive = DRIVE_STRENGTH[0];
                }
                // SlowSlew is true exactly when the A_FAST_SLEW bit is set. DataEEPROM writes the
                // same bit for SlowSlew, so the two stay symmetric.
                if((dataRead[0x06] & A_FAST_SLEW) > 0)
                {
                    Hardware_Specific.IO_Pins.Group_AD.SlowSlew = true;
                }
                else
                {
                    Hardware_Specific.IO_Pins.Group_AD.SlowSlew = false;
                }
                if ((dataRead[0x06] & A_SCHMITT_INPUT) > 0)
                {
                    Hardware_Specific.IO_Pins.Group_AD.Schmitt = true;
                }
                else
                {
                    Hardware_Specific.IO_Pins.Group_AD.Schmitt = false;
                }

                // Bits 4-5 of word 0x06 (C_DRIVE_CURRENT) hold the AC-group drive index. Bits 6
                // and 7 hold its slew and Schmitt flags.
                drive = (dataRead[0x06] & C_DRIVE_CURRENT) >> 4;
                if (drive < 4)
                {
                    Hardware_Specific.IO_Pins.Group_AC.Drive = DRIVE_STRENGTH[drive];
                }
                else
                {
                    Hardware_Specific.IO_Pins.Group_AC.Drive = DRIVE_STRENGTH[0];
                }
                if ((dataRead[0x06] & C_FAST_SLEW) > 0)
                {
                    Hardware_Specific.IO_Pins.Group_AC.SlowSlew = true;
                }
                else
                {
                    Hardware_Specific.IO_Pins.Group_AC.SlowSlew = false;
                }
                if ((dataRead[0x06] & C_SCHMITT_INPUT) > 0)
                {
                    Hardware_Specific.IO_Pins.Group_AC.Schmitt = true;
                }
                else
                {
                    Hardware_Specific.IO_Pins.Group_AC.Schmitt = false;
                }

                // Word 0x0C packs C0-C3 as 4-bit codes, C0 in the low nibble. Word 0x0D holds
                // C4-C7 and word 0x0E holds C8-C9 the same way.
                byte c0 = (byte)(dataRead[0x0C] & 0x000F);
                // c0 is 0-15 after the mask. Example: word 0x0C = 0x0021 gives C0 code 1 (TXLED#),
                // C1 code 2 (RXLED#), and Tristate for C2 and C3.
                Hardware_Specific.IO_Controls.C0 = SearchIndexCBUS(c0);

                // >> binds tighter than &, so the word is shifted first and then masked to one
                // nibble.
                ushort c1 = (ushort)(dataRead[0x0C] >> 0x0004 & 0x000F);
                Hardware_Specific.IO_Controls.C1 = SearchIndexCBUS(c1);

                ushort c2 = (ushort)(dataRead[0x0C] >> 0x0008 & 0x000F);
                Hardware_Specific.IO_Controls.C2 = SearchIndexCBUS(c2);

                ushort c3 = (ushort)(dataRead[0x0C] >> 0x000C & 0x000F);
                Hardware_Specific.IO_Controls.C3 = SearchIndexCBUS(c3);

                ushort c4 = (ushort)(dataRead[0x0D] & 0x000F);
                Hardware_Specific.IO_Controls.C4 = SearchIndexCBUS(c4);

                ushort c5 = (ushort)(dataRead[0x0D] >> 0x0004 & 0x000F);
                Hardware_Specific.IO_Controls.C5 = SearchIndexCBUS(c5);

                ushort c6 = (ushort)(dataRead[0x0D] >> 0x0008 & 0x000F);
                Hardware_Specific.IO_Controls.C6 = SearchIndexCBUS(c6);

                ushort c7 = (ushort)(dataRead[0x0D] >> 0x000C & 0x000F);
                Hardware_Specific.IO_Controls.C7 = SearchIndexCBUS(c7);

                ushort c8 = (ushort)(dataRead[0x0E] & 0x000F);
                Hardware_Specific.IO_Controls.C8 = SearchIndexCBUS(c8);

                // Only the low byte of word 0x0E carries pins. The upper byte is ignored here and
                // written as zero by DataEEPROM.
                ushort c9 = (ushort)(dataRead[0x0E] >> 0x0004 & 0x000F);
                Hardware_Specific.IO_Controls.C9 = SearchIndexCBUS(c9);

                // The strings begin at word 0x50. Each GetStringDescriptor call returns through
                // charCount where the next string starts, so the three reads must stay in this
                // order.
                int charCount = 0;
                int stringOffset = 0x50; // 80 decimal

                USB_String_Descriptors.Manufacturer = GetStringDescriptor(stringOffset, dataRead, ref charCount);
                USB_String_Descriptors.Product_Description = GetStringDescriptor(charCount, dataRead, ref charCount);
                USB_String_Descriptors.SerialNumber = GetStringDescriptor(charCount, dataRead, ref charCount);
                USB_String_Descriptors.SerialNumberPrefix = GetSerialNumberPrefix();

                // Fixed for this chip and not read from the image.
                USB_Device_Descriptor.bcdUSB = "USB 2.0";

                // No value in the image is rejected: every field is masked into range or falls
                // back to a default, so the result is always true.
                return true;
            }
        }

        /// <summary>
        /// Builds the full memory image, one UInt16 per word, EEPROMSize words long, starting from
        /// all zeros so that every bit not set below reads back as off. The checksum is computed
        /// last because it must cover every word written before it.
        /// </summary>
        public override UInt16[] DataEEPROM(bool check)
        {
            // A new zeroed array on every call, so bits left unset by the code below read as off.
            // The array is the only output; the model is not changed.
            UInt16[] dataRead = new UInt16[EEPROMSize];

            // Only one of the three FIFO/OPTO modes is encoded, checked in the order 245 FIFO, CPU
            // FIFO, OPTO. UART writes no bit, so the low nibble reads as 0.
            if (Hardware_Specific.Port_A.Hardware._245FIFO == true)
            {
                // Example: CPUFIFO with VCP gives 0x0002 | 0x0010 = 0x0012 in word 0. UART with
                // D2XX leaves the low byte at 0x00.
                dataRead[0x00] |= 0x0001;
            }
            else if (Hardware_Specific.Port_A.Hardware.CPUFIFO == true)
            {
                dataRead[0x00] |= 0x0002;
            }
            else if (Hardware_Specific.Port_A.Hardware.OPTO == true)
            {
                dataRead[0x00] |= 0x0004;
            }

            // FT1248 is ORed in separately from the modes above. ParseEEPROM only recognises it
            // when it is the only bit set in the nibble.
            if (Hardware_Specific.Port_A.Hardware.FT1248 == true)
            {
                dataRead[0x00] |= 0x0008;
            }

            // D2XX writes nothing. ParseEEPROM recovers it from bit 0x0010 being clear.
            if (Hardware_Specific.Port_A.Driver.VCP == true)
            {
                dataRead[0x00] |= 0x0010;
            }

            if (Hardware_Specific.FT1248_Settings.Clock_Polarity == true)
            {
                dataRead[0x00] |= 0x0100;
            }
            if (Hardware_Specific.FT1248_Settings.Bit_Order == true)
            {
                dataRead[0x00] |= 0x0200;
            }
            if (Hardware_Specific.FT1248_Settings.Flow_Control == true)
            {
                dataRead[0x00] |= 0x0400;
            }
            if (Hardware_Specific.Suspend_ACBus7 == true)
            {
                dataRead[0x00] |= 0x8000;
            }

            // Int32.Parse throws FormatException for a non-hex or empty ID and
            // ArgumentNullException for null. A value above 0xFFFF is truncated by the ushort
            // cast.
            dataRead[0x01] = (ushort)Int32.Parse(USB_Device_Descriptor.idVendor, System.Globalization.NumberStyles.HexNumber);
            dataRead[0x02] = (ushort)Int32.Parse(USB_Device_Descriptor.idProduct, System.Globalization.NumberStyles.HexNumber);
            // Word 0x03 is fixed. No setting in the model changes it.
            dataRead[0x03] = BCD_DEVICE;
            // Passed by ref so the base helpers write straight into the array elements.
            SetUSBConfig(ref dataRead[0x04]);
            SetDeviceControl(ref dataRead[0x05]);

            // IndexOf returns -1 for a text that is not in DRIVE_STRENGTH, for example one from a
            // hand-edited file. It is stored as 0 ("4mA") so the shift cannot spill into other
            // fields.
            short drive = (short)DRIVE_STRENGTH.IndexOf(Hardware_Specific.IO_Pins.Group_AD.Drive);
            if (drive == -1)
            {
                drive = 0;
            }
            // Example: AD "8mA" with slow slew, plus AC "12mA", gives 0x01 | 0x04 | 0x20 = 0x0025
            // in word 0x06.
            dataRead[0x06] |= (ushort)drive;
            if (Hardware_Specific.IO_Pins.Group_AD.SlowSlew == true)
            {
                dataRead[0x06] |= A_FAST_SLEW;
            }
            if (Hardware_Specific.IO_Pins.Group_AD.Schmitt == true)
            {
                dataRead[0x06] |= A_SCHMITT_INPUT;
            }

            drive = (short)DRIVE_STRENGTH.IndexOf(Hardware_Specific.IO_Pins.Group_AC.Drive);
            if (drive == -1)
            {
                drive = 0;
            }
            // After the -1 check, drive is 0-3, so the shift sets only bits 4-5 and cannot reach
            // the AC slew or Schmitt bits.
            dataRead[0x06] |= (ushort)(drive << 4);
            if (Hardware_Specific.IO_Pins.Group_AC.SlowSlew == true)
            {
                dataRead[0x06] |= C_FAST_SLEW;
            }
            if (Hardware_Specific.IO_Pins.Group_AC.Schmitt == true)
            {
                dataRead[0x06] |= C_SCHMITT_INPUT;
            }

            // Fixed value written on every build, whatever the settings.
            dataRead[0x2E] = 0x0302;

            // The strings are written from word 0x50 in the order manufacturer, product, serial,
            // each following the last through charCount. Words 0x07-0x09 receive their pointers.
            // When the serial number is disabled, word 0x09 stays 0.
            int charCount = 0x50; // 80 decimal
            SetStringDescriptor(USB_String_Descriptors.Manufacturer, ref dataRead, ref charCount, 0x07, false);
            SetStringDescriptor(USB_String_Descriptors.Product_Description, ref dataRead, ref charCount, 0x08, false);
            if (USB_String_Descriptors.SerialNumber_Enabled == true)
            {
                SetStringDescriptor(USB_String_Descriptors.SerialNumber, ref dataRead, ref charCount, 0x09, false);
            }
            
            // Written as zero explicitly, although the freshly allocated array already holds zero
            // in these words.
            dataRead[0x0A] = 0x0000;
            dataRead[0x0B] = 0x0000;
            
            dataRead[0x0C] = 0x0000;
            // Packing example: C0 TXLED# (1), C1 RXLED# (2), C2 and C3 Tristate give 0x0021 in
            // word 0x0C.
            int pin0 = SearchTitleCBUS(Hardware_Specific.IO_Controls.C0);
            int pin1 = SearchTitleCBUS(Hardware_Specific.IO_Controls.C1);
            pin1 = pin1 << 4;
            int pin2 = SearchTitleCBUS(Hardware_Specific.IO_Controls.C2);
            pin2 = pin2 << 8;
            int pin3 = SearchTitleCBUS(Hardware_Specific.IO_Controls.C3);
            pin3 = pin3 << 12;
            // Every table code is at most 0x0C, so the four shifted nibbles cannot overlap or
            // carry into each other.
            dataRead[0x0C] = (ushort)(pin0 | pin1 | pin2 | pin3);

            dataRead[0x0D] = 0x0000;
            int pin4 = SearchTitleCBUS(Hardware_Specific.IO_Controls.C4);
            int pin5 = SearchTitleCBUS(Hardware_Specific.IO_Controls.C5);
            pin5 = pin5 << 4;
            int pin6 = SearchTitleCBUS(Hardware_Specific.IO_Controls.C6);
            pin6 = pin6 << 8;
            int pin7 = SearchTitleCBUS(Hardware_Specific.IO_Controls.C7);
            pin7 = pin7 << 12;
            // Example: C5 SLEEP# (5) with the other three pins Tristate gives 5 << 4 = 0x0050 in
            // word 0x0D.
            dataRead[0x0D] = (ushort)(pin4 | pin5 | pin6 | pin7);

            dataRead[0x0E] = 0x0000;
            int pin8 = SearchTitleCBUS(Hardware_Specific.IO_Controls.C8);
            int pin9 = SearchTitleCBUS(Hardware_Specific.IO_Controls.C9);
            pin9 = pin9 << 4;
            // Only C8 and C9 are packed, so the upper byte of word 0x0E stays 0.
            dataRead[0x0E] = (ushort)(pin8 | pin9);

            // Word 0x0F holds the memory type. An unconfigured part gets a code chosen by
            // EEPROMSize. For any size other than 64, 128 or 256 the word stays 0.
            if (EEPROMType == EEPROM.TYPE_UNCONFIGURED)
            {
                if (EEPROMSize == 64)
                {
                    dataRead[EEPROM_SIZE_LOCATION] = 0x0046;
                }
                else if (EEPROMSize == 128)
                {
                    dataRead[EEPROM_SIZE_LOCATION] = 0x0056;
                }
                else if (EEPROMSize == 256)
                {
                    dataRead[EEPROM_SIZE_LOCATION] = 0x0066;
                }
            }
            else
            {
                // A configured type is stored as its enum value cast to ushort.
                dataRead[EEPROM_SIZE_LOCATION] = (ushort)EEPROMType;
            }

            // Fixed value written on every build, whatever the settings.
            dataRead[0x45] = 0x0048;

            // Must stay after every write to dataRead, because the checksum covers the words above
            // it.
            CalculateChecksum(dataRead);

            // Returns the array that was built and checksummed above. Each call allocates a new
            // one.
            return dataRead;
        }

        /// <summary>
        /// The image is built before the type check, but nothing is written when the type is 46. A
        /// false result from ProgramEEPROM is reported as FATAL, not FAILED.
        /// </summary>
        public override byte ProgramDevice(CALVOLOR d2xx)
        {
            // An exception from DataEEPROM, such as the FormatException for a non-hex ID,
            // propagates out of this method, because nothing here catches it.
            UInt16[] dataWrite = DataEEPROM(true);       // check = true

            if (EEPROMType == EEPROM.TYPE_46)
            {
                // The warning appears before any write, and FAILED is returned without calling
                // ProgramEEPROM.
                SafeMessageBox.Show("The type 46 EEPROM is not supported on this device.", "Programming Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return ((byte)FTDIreprogrammer.Status.FAILED);
            }

            // EEPROMSize is passed as the word count, which equals the length of the array
            // DataEEPROM allocated.
            bool programResult = ProgramEEPROM(d2xx, dataWrite, EEPROMSize);

            if (programResult == true)
            {
                return ((byte)FTDIreprogrammer.Status.OK);
            }

            return ((byte)FTDIreprogrammer.Status.FATAL);
        }
    }
}
