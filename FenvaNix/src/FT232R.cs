/*
 * Models the FT232R EEPROM as a serializable settings object and converts it both ways between
 * those settings and a 128-word EEPROM image. ParseEEPROM decodes a word array read from the chip
 * into Hardware_Specific, the USB descriptors and the strings, and DataEEPROM encodes the same
 * layout back into words. ProgramDevice writes that image through the driver wrapper. LoadDevice
 * copies the settings into the form's FT232R controls, and ParseFT232R attaches help panels to XML
 * tree nodes. CBUS pin functions are stored as title strings and translated to and from 4-bit
 * EEPROM codes through the CBUS_SIGNALS table, so every constructor runs ResetCBUS before any of
 * those lookups can be used.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;

using FTD2XX_NET;
using FenvaNix;
using System.Windows.Forms;

namespace FenvaNix
{
    /// <summary>
    /// XmlSerializer writes this type under the root element name FT_EEPROM; public read/write
    /// members such as Hardware_Specific become its child elements.
    /// </summary>
    [XmlRoot("FT_EEPROM")]
    public class FT232R : FTDevice
    {
        /// <summary>
        /// Written into Chip_Details.Type by every constructor so the rest of the program can tell
        /// which device model this object represents.
        /// </summary>
        public const String DEVICE_TYPE = "FT232R";
        /// <summary>
        /// Hex text form of the default product ID; DefaultPID returns whichever of the two string
        /// forms the reading constructor picked.
        /// </summary>
        private const string DEFAULT_PID_STR = "6001";
        private const string DEFAULT_PID_STR_V2 = "6049";
        /// <summary>
        /// Numeric twin of the product ID string; ParseEEPROM compares the PID word against this to
        /// classify the VID/PID pair as DEFAULT.
        /// </summary>
        private const ushort DEFAULT_PID = 0x6001;
        private const ushort DEFAULT_PID_V2 = 0x6049;
        /// <summary>
        /// Stored unchanged into EEPROM word 3 by DataEEPROM.
        /// </summary>
        private const ushort BCD_DEVICE = 0x0600;
        /// <summary>
        /// Bit masks for EEPROM word 0; ParseEEPROM tests them and DataEEPROM sets them, so both
        /// methods rely on the same bit positions.
        /// </summary>
        private const ushort EXTERNAL_OSCILLATOR = 0x0002;
        private const ushort HIGH_CURRENT_IO = 0x0004;
        private const ushort LOAD_D2XX_DRIVER = 0x0008;
        private const ushort REGULATOR_ON_DURINGSUSPEND = 0x0010;
        /// <summary>
        /// Inversion masks for EEPROM word 5, one bit per RS232 line from bit 8 (TXD) to bit 15
        /// (RI); DataEEPROM sets the same bits by walking a shift counter from 8 upward.
        /// </summary>
        private const ushort INVERT_TXD = 0x0100;
        private const ushort INVERT_RXD = 0x0200;
        private const ushort INVERT_RTS = 0x0400;
        private const ushort INVERT_CTS = 0x0800;
        private const ushort INVERT_DTR = 0x1000;
        private const ushort INVERT_DSR = 0x2000;
        private const ushort INVERT_DCD = 0x4000;
        private const ushort INVERT_RI = 0x8000;

        /// <summary>
        /// Starts at the default string and is switched to the alternate PID string only by the
        /// constructor that reads the device.
        /// </summary>
        [XmlIgnore]
        private string device_pid_str = DEFAULT_PID_STR;
        private ushort device_pid = DEFAULT_PID;

        /// <summary>
        /// Pairs a CBUS pin function title with its 4-bit EEPROM code; CBUS_SIGNALS holds these,
        /// and because it is a struct, list reads return copies.
        /// </summary>
        public struct CBUS
        {
            private int index;
            private string text;

            public int Index
            {
                get { return index; }
                set { index = value; }
            }

            public string Text
            {
                get { return text; }
                set { text = value; }
            }

            public CBUS(int i, string t)
            {
                index = i;
                text = t;
            }
        }

        /// <summary>
        /// Choice list for the C0 combo box; the first 13 entries are in code order 0 to 12, so a
        /// code from SearchTitleCBUS doubles as the item position, and the final entry has no
        /// CBUS_SIGNALS match.
        /// </summary>
        [XmlIgnore]
        public List<string> GPIO_C0 = new List<string>() 
                { 
                    CS_TXDEN,
                    CS_PWREN,
                    CS_RXLED,
                    CS_TXLED,
                    CS_TXRXLED,
                    CS_SLEEP,
                    CS_CLK48,
                    CS_CLK24,
                    CS_CLK12,
                    CS_CLK6,
                    CS_IOMODE,
                    CS_BBWRF,
                    CS_BBRDF,
                    "RXF#"
                };

        [XmlIgnore]
        public List<string> GPIO_C1 = new List<string>() 
                { 
                    CS_TXDEN,
                    CS_PWREN,
                    CS_RXLED,
                    CS_TXLED,
                    CS_TXRXLED,
                    CS_SLEEP,
                    CS_CLK48,
                    CS_CLK24,
                    CS_CLK12,
                    CS_CLK6,
                    CS_IOMODE,
                    CS_BBWRF,
                    CS_BBRDF,
                    "TXE#"
                };

        [XmlIgnore]
        public List<string> GPIO_C2 = new List<string>() 
                { 
                    CS_TXDEN,
                    CS_PWREN,
                    CS_RXLED,
                    CS_TXLED,
                    CS_TXRXLED,
                    CS_SLEEP,
                    CS_CLK48,
                    CS_CLK24,
                    CS_CLK12,
                    CS_CLK6,
                    CS_IOMODE,
                    CS_BBWRF,
                    CS_BBRDF,
                    "RD#"
                };

        [XmlIgnore]
        public List<string> GPIO_C3 = new List<string>() 
                { 
                    CS_TXDEN,
                    CS_PWREN,
                    CS_RXLED,
                    CS_TXLED,
                    CS_TXRXLED,
                    CS_SLEEP,
                    CS_CLK48,
                    CS_CLK24,
                    CS_CLK12,
                    CS_CLK6,
                    CS_IOMODE,
                    CS_BBWRF,
                    CS_BBRDF,
                    "WR#"
                };

        /// <summary>
        /// C4 offers only ten choices, codes 0 to 9, so LoadDevice can select a C4 title only if
        /// its code falls in that range.
        /// </summary>
        [XmlIgnore]
        public List<string> GPIO_C4 = new List<string>() 
                { 
                    CS_TXDEN,
                    CS_PWREN,
                    CS_RXLED,
                    CS_TXLED,
                    CS_TXRXLED,
                    CS_SLEEP,
                    CS_CLK48,
                    CS_CLK24,
                    CS_CLK12,
                    CS_CLK6 };

        /// <summary>
        /// Lookup table shared by SearchTitleCBUS and SearchIndexCBUS; it is empty until ResetCBUS
        /// fills it.
        /// </summary>
        List<CBUS> CBUS_SIGNALS = new List<CBUS>();

        //Hardware specific to the FT232R
        FT_Hardware_Specific hardware_specific = new FT_Hardware_Specific();

        /// <summary>
        /// Holds the FT232R-only settings that ParseEEPROM fills, DataEEPROM encodes, ApplyTemplate
        /// copies and LoadDevice shows on the form.
        /// </summary>
        public class FT_Hardware_Specific
        {
            /// <summary>
            /// One flag per RS232 line; true means the matching inversion bit in EEPROM word 5 is
            /// set.
            /// </summary>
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
            /// Holds the function title chosen for each of the pins C0 to C4; every pin starts as
            /// TXDEN until a read, template or XML load changes it.
            /// </summary>
            public class FT_IO_Controls
            {
                private string c0 = CS_TXDEN;

                public string C0
                {
                    get
                    {
                        return c0;
                    }

                    set
                    {
                        c0 = value;
                    }
                }

                private string c1 = CS_TXDEN;

                public string C1
                {
                    get
                    {
                        return c1;
                    }

                    set
                    {
                        c1 = value;
                    }
                }

                private string c2 = CS_TXDEN;

                public string C2
                {
                    get
                    {
                        return c2;
                    }

                    set
                    {
                        c2 = value;
                    }
                }

                private string c3 = CS_TXDEN;

                public string C3
                {
                    get
                    {
                        return c3;
                    }

                    set
                    {
                        c3 = value;
                    }
                }

                private string c4 = CS_TXDEN;

                public string C4
                {
                    get
                    {
                        return c4;
                    }

                    set
                    {
                        c4 = value;
                    }
                }
            }

            /// <summary>
            /// Created eagerly so the nested property getters never return null unless a caller
            /// assigns null through the setters.
            /// </summary>
            FT_Invert_RS232_Signals invert_RS232_SignalsField = new FT_Invert_RS232_Signals();
            FT_IO_Controls iO_ControlsField = new FT_IO_Controls();

            public bool HighIO { get; set; }

            public bool D2XX { get; set; }

            public bool ExternalOscillator { get; set; }

            public bool RegulatorOnDuringSuspend { get; set; }

            public FT_Invert_RS232_Signals Invert_RS232_Signals
            {
                get { return invert_RS232_SignalsField; }
                set { invert_RS232_SignalsField = value; }
            }

            public FT_IO_Controls IO_Controls
            {
                get { return iO_ControlsField; }
                set { iO_ControlsField = value; }
            }
        }

        /// <summary>
        /// Fills the title-to-code table. Some codes appear twice under alternate spellings (1, 4,
        /// 11 and 12), so either spelling encodes to the same code; decoding returns the first
        /// entry listed for a code. The method appends without clearing, so it is meant to run once
        /// per instance.
        /// </summary>
        private void ResetCBUS()
        {
            CBUS_SIGNALS.Add(new CBUS(0, CS_TXDEN));
            CBUS_SIGNALS.Add(new CBUS(1, CS_PWREN));
            // Alternate title for code 1; SearchIndexCBUS never returns it because the PWREN#
            // entry comes first.
            CBUS_SIGNALS.Add(new CBUS(1, CS_PWRENF));
            CBUS_SIGNALS.Add(new CBUS(2, CS_RXLED));
            CBUS_SIGNALS.Add(new CBUS(3, CS_TXLED));
            CBUS_SIGNALS.Add(new CBUS(4, CS_TXRXLED));
            CBUS_SIGNALS.Add(new CBUS(4, CS_TXRXLEDF));
            CBUS_SIGNALS.Add(new CBUS(5, CS_SLEEP));
            CBUS_SIGNALS.Add(new CBUS(6, CS_CLK48));
            CBUS_SIGNALS.Add(new CBUS(7, CS_CLK24));
            CBUS_SIGNALS.Add(new CBUS(8, CS_CLK12));
            CBUS_SIGNALS.Add(new CBUS(9, CS_CLK6));
            CBUS_SIGNALS.Add(new CBUS(10, CS_IOMODE));
            CBUS_SIGNALS.Add(new CBUS(11, CS_BBWR));
            CBUS_SIGNALS.Add(new CBUS(11, CS_BBWRF));
            CBUS_SIGNALS.Add(new CBUS(12, CS_BBRD));
            CBUS_SIGNALS.Add(new CBUS(12, CS_BBRDF));
        }

        /// <summary>
        /// Linear search of the first nCount table entries for an exact, case-sensitive title
        /// match, returning its code or nDefault when none matches. For example, "CLK12" yields 8,
        /// and "RXF#" (listed for C0 but not in the table) yields nDefault.
        /// </summary>
        private int SearchTitleCBUS(string title, int nCount, int nDefault)
        {
            for (int i = 0; i < nCount; i++)
            {
                CBUS c = CBUS_SIGNALS[i];
                if (c.Text == title)
                {
                    return CBUS_SIGNALS[i].Index;
                }
            }

            return nDefault;
        }

        /// <summary>
        /// Reverse lookup returning the first title whose code matches, so code 11 yields
        /// "BitBang_WR#" rather than "BitBang WRn"; both map back to 11 through SearchTitleCBUS.
        /// </summary>
        private string SearchIndexCBUS(int index)
        {
            for (int i = 0; i < CBUS_SIGNALS.Count; i++)
            {
                CBUS c = CBUS_SIGNALS[i];
                if (c.Index == index)
                {
                    return CBUS_SIGNALS[i].Text;
                }
            }

            // Codes with no table entry (13 and above, or any unmasked word 11 value beyond 12)
            // decode to TXDEN.
            return CS_TXDEN;
        }

        /// <summary>
        /// Title strings shared by the CBUS table, the GPIO choice lists and the default pin
        /// settings; lookups compare them exactly, so a change here changes which stored titles are
        /// recognized.
        /// </summary>
        const string CS_TXDEN = "TXDEN";
        const string CS_PWREN = "PWREN#";
        const string CS_PWRENF = "PWRON#";
        const string CS_RXLED = "RXLED#";
        const string CS_TXLED = "TXLED#";
        const string CS_TXRXLED = "TX&RXLED#";
        const string CS_TXRXLEDF = "TX&RXLED";
        const string CS_SLEEP = "SLEEP#";
        const string CS_CLK48 = "CLK48";
        const string CS_CLK24 = "CLK24";
        const string CS_CLK12 = "CLK12";
        const string CS_CLK6 = "CLK6";
        const string CS_IOMODE = "I/O MODE";
        const string CS_BBWR = "BitBang_WR#";
        const string CS_BBWRF = "BitBang WRn";
        const string CS_BBRD = "BitBang_RD#";
        const string CS_BBRDF = "BitBang RDn";

        /// <summary>
        /// Sets up a blank FT232R: registers ParseFT232R as the XML help handler, fills the CBUS
        /// table and fixes the EEPROM at 128 words with the checksum at word 63.
        /// </summary>
        public FT232R()
        {
            Chip_Details.Type = DEVICE_TYPE;
            ResetCBUS();

            XML_Parse = ParseFT232R;
            EEPROMSize = 128;
            ChecksumLocation = 63;
        }

        /// <summary>
        /// Performs the same setup as the parameterless constructor; the eeSize argument is not
        /// read, so the size is 128 regardless.
        /// </summary>
        public FT232R(Int32 eeSize)
        {
            Chip_Details.Type = DEVICE_TYPE;
            ResetCBUS();

            XML_Parse = ParseFT232R;
            EEPROMSize = 128;
            ChecksumLocation = 63;
        }

        /// <summary>
        /// Builds an FT232R from any FTDevice. The copy runs before the table is filled, and Copy
        /// does not use the table.
        /// </summary>
        public FT232R(FTDevice ft)
        {
            Chip_Details.Type = DEVICE_TYPE;

            // A null source leaves the object in the same state the parameterless constructor
            // gives.
            if (ft != null)
            {
                Copy(ft);
            }

            ResetCBUS();
            XML_Parse = ParseFT232R;
            EEPROMSize = 128;
            ChecksumLocation = 63;
        }

        /// <summary>
        /// Opens the device at locID and reads EEPROM words to decide between the two default
        /// product IDs. The table is filled afterward whether or not the open succeeds.
        /// </summary>
        public FT232R(CALVOLOR d2xx, UInt32 locID)
        {
            Chip_Details.Type = DEVICE_TYPE;
            LocationID = locID;

            EEPROMSize = 128;
            ChecksumLocation = 63;

            // Size, checksum position and EEPROM type are set before OpenDevice so they are in
            // place even when the open fails.
            EEPROMType = EEPROM.TYPE_R_CHIP;
            XML_Parse = ParseFT232R;
            if (OpenDevice(d2xx))
            {
                UInt16 byteOne = 0;
                UInt16 PID = 0;

                // When checkEEPROM returns true, both values come from the same location and are
                // therefore equal; otherwise byteOne comes from word 0 and PID from location 66.
                if (checkEEPROM(d2xx))
                {
                    d2xx.ReadEEPROMLocation(66, ref byteOne);

                    PID = byteOne;
                }
                else
                {
                    d2xx.ReadEEPROMLocation(0, ref byteOne);
                    d2xx.ReadEEPROMLocation(66, ref PID);
                }

                // Reset to the default pair first, so a read with bit 0x0002 clear gives PID
                // 0x6001 and "6001". For example, a read value of 0x0003 selects 0x6049 and
                // "6049".
                device_pid = DEFAULT_PID;
                device_pid_str = DEFAULT_PID_STR;
                if ((PID & 0x0002) == 0x0002)
                {
                    device_pid = DEFAULT_PID_V2;
                    device_pid_str = DEFAULT_PID_STR_V2;
                }

                // The handle opened above is closed here only when bit 0 of byteOne is set;
                // otherwise it stays open.
                if ((byteOne & 0x0001) == 0x0001)
                {
                    CloseDevice(d2xx);
                }
            }

            // Runs last so the table is filled whether or not the device opened.
            ResetCBUS();
        }

        /// <summary>
        /// Copies the shared device fields, then forces the product ID string to this model's
        /// default PID when the source was marked with the default VID/PID pair.
        /// </summary>
        private void Copy(FTDevice ft)
        {
            CopyDevice(ft);

            // device_pid_str still holds its initial value here during the copying constructor, so
            // a DEFAULT source gets "6001".
            if (USB_Device_Descriptor.VID_PID == (int)VIDPID.DEFAULT)
            {
                USB_Device_Descriptor.idProduct = device_pid_str;
            }
        }

        /// <summary>
        /// Fixed length for this model; XmlIgnore keeps it out of the saved XML.
        /// </summary>
        [XmlIgnore]
        public override UInt16 stringDescriptorLength
        {
            get { return 48; }
        }

        /// <summary>
        /// Reports that this model's EEPROM cannot be erased; callers that check this skip any
        /// erase step.
        /// </summary>
        public override bool isErasable()
        {
            return false;
        }

        public FT_Hardware_Specific Hardware_Specific
        {
            get { return hardware_specific; }
            set { hardware_specific = value; }
        }

        /// <summary>
        /// Returns "6001" or "6049", chosen by the reading constructor; the other constructors
        /// leave "6001".
        /// </summary>
        public override string DefaultPID()
        {
            return device_pid_str;
        }

        /// <summary>
        /// Copies shared settings through applyTemplate and then every hardware field from the
        /// template. Values go into the existing nested objects one by one, so this instance does
        /// not end up sharing the template's objects.
        /// </summary>
        public override bool ApplyTemplate(
            Object obj)
        {
            // A non-FT232R argument becomes null here; the hardware fields are copied only when
            // applyTemplate returns true.
            FT232R template = obj as FT232R;
            if (applyTemplate(template))
            {
                // Each field is listed by hand, so a field added to FT_Hardware_Specific must also
                // be added here to be carried over.
                Hardware_Specific.D2XX = template.Hardware_Specific.D2XX;
                Hardware_Specific.ExternalOscillator = template.Hardware_Specific.ExternalOscillator;
                Hardware_Specific.RegulatorOnDuringSuspend = template.Hardware_Specific.RegulatorOnDuringSuspend;
                Hardware_Specific.HighIO = template.Hardware_Specific.HighIO;
                Hardware_Specific.Invert_RS232_Signals.RXD = template.Hardware_Specific.Invert_RS232_Signals.RXD;
                Hardware_Specific.Invert_RS232_Signals.RTS = template.Hardware_Specific.Invert_RS232_Signals.RTS;
                Hardware_Specific.Invert_RS232_Signals.RI = template.Hardware_Specific.Invert_RS232_Signals.RI;
                Hardware_Specific.Invert_RS232_Signals.CTS = template.Hardware_Specific.Invert_RS232_Signals.CTS;
                Hardware_Specific.Invert_RS232_Signals.DTR = template.Hardware_Specific.Invert_RS232_Signals.DTR;
                Hardware_Specific.Invert_RS232_Signals.DSR = template.Hardware_Specific.Invert_RS232_Signals.DSR;
                Hardware_Specific.Invert_RS232_Signals.TXD = template.Hardware_Specific.Invert_RS232_Signals.TXD;
                Hardware_Specific.Invert_RS232_Signals.DCD = template.Hardware_Specific.Invert_RS232_Signals.DCD;
                Hardware_Specific.IO_Controls.C0 = template.Hardware_Specific.IO_Controls.C0;
                Hardware_Specific.IO_Controls.C1 = template.Hardware_Specific.IO_Controls.C1;
                Hardware_Specific.IO_Controls.C2 = template.Hardware_Specific.IO_Controls.C2;
                Hardware_Specific.IO_Controls.C3 = template.Hardware_Specific.IO_Controls.C3;
                Hardware_Specific.IO_Controls.C4 = template.Hardware_Specific.IO_Controls.C4;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Load the specific FT232R info and apply to the form
        /// </summary>
        public override void LoadDevice(
            FTDIreprogrammer form)
        {
            // Fills the common controls first, then the FT232R check boxes and the five CBUS combo
            // boxes. Any exception is shown in a message box rather than thrown, which can leave
            // the form partly filled.
            int nIndex = 0;

            try
            {
                // Runs first so the FT232R-specific steps below can override what the common
                // loader set.
                LoadCommon(form);

                form.chb_Config_IO_Pulldown.Enabled = true;

                // The USB version selector is locked for this model and set to item 1.
                form.cb_USB_Version_No.Enabled = false;
                form.cb_USB_Version_No.SelectedIndex = 1;


                form.f_FT232R.chb_FT232R_HighIO.Checked = Hardware_Specific.HighIO;
                form.f_FT232R.chb_FT232R_D2XX.Checked = Hardware_Specific.D2XX;
                form.f_FT232R.chb_FT232R_ExtOsc.Checked = Hardware_Specific.ExternalOscillator;
                form.f_FT232R.chb_FT232R_RegulatorOnDuringSuspend.Checked = Hardware_Specific.RegulatorOnDuringSuspend;
                form.f_FT232R.chb_FT232R_RS232_TXD.Checked = Hardware_Specific.Invert_RS232_Signals.TXD;
                form.f_FT232R.chb_FT232R_RS232_RXD.Checked = Hardware_Specific.Invert_RS232_Signals.RXD;
                form.f_FT232R.chb_FT232R_RS232_RTS.Checked = Hardware_Specific.Invert_RS232_Signals.RTS;
                form.f_FT232R.chb_FT232R_RS232_CTS.Checked = Hardware_Specific.Invert_RS232_Signals.CTS;
                form.f_FT232R.chb_FT232R_RS232_DTR.Checked = Hardware_Specific.Invert_RS232_Signals.DTR;
                form.f_FT232R.chb_FT232R_RS232_DSR.Checked = Hardware_Specific.Invert_RS232_Signals.DSR;
                form.f_FT232R.chb_FT232R_RS232_DCD.Checked = Hardware_Specific.Invert_RS232_Signals.DCD;
                form.f_FT232R.chb_FT232R_RS232_RI.Checked = Hardware_Specific.Invert_RS232_Signals.RI;

                // Each combo box is cleared before its items are added, so loading a device
                // repeatedly does not pile up duplicate entries.
                form.f_FT232R.cb_FT232R_IO_C0.Items.Clear();
                form.f_FT232R.cb_FT232R_IO_C0.Items.AddRange(new object[]
                {
                    GPIO_C0[0],
                    GPIO_C0[1],
                    GPIO_C0[2],
                    GPIO_C0[3],
                    GPIO_C0[4],
                    GPIO_C0[5],
                    GPIO_C0[6],
                    GPIO_C0[7],
                    GPIO_C0[8],
                    GPIO_C0[9],
                    GPIO_C0[10],
                    GPIO_C0[11],
                    GPIO_C0[12],
                    GPIO_C0[13]
                });
                // The stored title is converted to its code, and because the first 13 list entries
                // are in code order, that code is also the item position. For example, "CLK24"
                // gives 7, which selects the eighth item, "CLK24".
                nIndex = SearchTitleCBUS(Hardware_Specific.IO_Controls.C0, CBUS_SIGNALS.Count, -1);
                // A title that is not in the table returns -1, which passes this test and sets
                // SelectedIndex to -1, clearing the selection. Codes beyond the item count clear
                // it through the else branch.
                if (nIndex < form.f_FT232R.cb_FT232R_IO_C0.Items.Count)
                {
                    form.f_FT232R.cb_FT232R_IO_C0.SelectedIndex = nIndex;
                }
                else
                {
                    // Clears the selection rather than throwing when the code has no matching
                    // item.
                    form.f_FT232R.cb_FT232R_IO_C0.SelectedIndex = -1;
                }

                form.f_FT232R.cb_FT232R_IO_C1.Items.Clear();
                form.f_FT232R.cb_FT232R_IO_C1.Items.AddRange(new object[] 
                {
                    GPIO_C1[0],
                    GPIO_C1[1],
                    GPIO_C1[2],
                    GPIO_C1[3],
                    GPIO_C1[4],
                    GPIO_C1[5],
                    GPIO_C1[6],
                    GPIO_C1[7],
                    GPIO_C1[8],
                    GPIO_C1[9],
                    GPIO_C1[10],
                    GPIO_C1[11],
                    GPIO_C1[12],
                    GPIO_C1[13]
                });
                nIndex = SearchTitleCBUS(Hardware_Specific.IO_Controls.C1, CBUS_SIGNALS.Count, -1);
                if (nIndex < form.f_FT232R.cb_FT232R_IO_C1.Items.Count)
                {
                    form.f_FT232R.cb_FT232R_IO_C1.SelectedIndex = nIndex;
                }
                else
                {
                    form.f_FT232R.cb_FT232R_IO_C1.SelectedIndex = -1;
                }

                form.f_FT232R.cb_FT232R_IO_C2.Items.Clear();
                form.f_FT232R.cb_FT232R_IO_C2.Items.AddRange(new object[] 
                {
                    GPIO_C2[0],
                    GPIO_C2[1],
                    GPIO_C2[2],
                    GPIO_C2[3],
                    GPIO_C2[4],
                    GPIO_C2[5],
                    GPIO_C2[6],
                    GPIO_C2[7],
                    GPIO_C2[8],
                    GPIO_C2[9],
                    GPIO_C2[10],
                    GPIO_C2[11],
                    GPIO_C2[12],
                    GPIO_C2[13]
                });
                nIndex = SearchTitleCBUS(Hardware_Specific.IO_Controls.C2, CBUS_SIGNALS.Count, -1);
                if (nIndex < form.f_FT232R.cb_FT232R_IO_C2.Items.Count)
                {
                    form.f_FT232R.cb_FT232R_IO_C2.SelectedIndex = nIndex;
                }
                else
                {
                    form.f_FT232R.cb_FT232R_IO_C2.SelectedIndex = -1;
                }

                form.f_FT232R.cb_FT232R_IO_C3.Items.Clear();
                form.f_FT232R.cb_FT232R_IO_C3.Items.AddRange(new object[] 
                {
                    GPIO_C3[0],
                    GPIO_C3[1],
                    GPIO_C3[2],
                    GPIO_C3[3],
                    GPIO_C3[4],
                    GPIO_C3[5],
                    GPIO_C3[6],
                    GPIO_C3[7],
                    GPIO_C3[8],
                    GPIO_C3[9],
                    GPIO_C3[10],
                    GPIO_C3[11],
                    GPIO_C3[12],
                    GPIO_C3[13]
                });

                nIndex = SearchTitleCBUS(Hardware_Specific.IO_Controls.C3, CBUS_SIGNALS.Count, -1);
                if (nIndex < form.f_FT232R.cb_FT232R_IO_C3.Items.Count)
                {
                    form.f_FT232R.cb_FT232R_IO_C3.SelectedIndex = nIndex;
                }
                else
                {
                    form.f_FT232R.cb_FT232R_IO_C3.SelectedIndex = -1;
                }

                // C4 gets only the ten items from GPIO_C4, so titles with codes 10 to 12 end up
                // with no selection.
                form.f_FT232R.cb_FT232R_IO_C4.Items.Clear();
                form.f_FT232R.cb_FT232R_IO_C4.Items.AddRange(new object[] 
                {
                    GPIO_C4[0],
                    GPIO_C4[1],
                    GPIO_C4[2],
                    GPIO_C4[3],
                    GPIO_C4[4],
                    GPIO_C4[5],
                    GPIO_C4[6],
                    GPIO_C4[7],
                    GPIO_C4[8],
                    GPIO_C4[9],
                });

                // For example, "CLK6" gives code 9, the last valid position; "I/O MODE" gives 10,
                // which equals the item count, so the selection is cleared.
                nIndex = SearchTitleCBUS(Hardware_Specific.IO_Controls.C4, CBUS_SIGNALS.Count, -1);
                if (nIndex < form.f_FT232R.cb_FT232R_IO_C4.Items.Count)
                {
                    form.f_FT232R.cb_FT232R_IO_C4.SelectedIndex = nIndex;
                }
                else
                {
                    form.f_FT232R.cb_FT232R_IO_C4.SelectedIndex = -1;
                }

            }
            catch (Exception ex)
            {
                // Any failure while filling controls, for example a missing list entry, is shown
                // here, and the rest of the loading is skipped.
                SafeMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Registered as XML_Parse by the constructors; for each XML element name, it attaches a
        /// help panel and HTML text to the tree node's Tag.
        /// </summary>
        private void ParseFT232R(XmlNode xmlNode,
                               ref TreeNode tn,
                               FTDIreprogrammer f)
        {
            // Element names are matched exactly. General hardware names share one panel, the RS232
            // names share a second and the CBUS names a third.
            switch (xmlNode.Name)
            {
                // The parent element and its four flag children carry identical panel and text, so
                // selecting any of them shows the same help.
                case "Hardware_Specific":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R, "<b>Hardware Specific</b><p><b>External Oscillator:</b><br>If you have an external oscillator fitted to your design that you wish to use then check this box.  Warning: Setting this bit without an external oscillator fitted to your design will render the chip unusable.<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics.<br><b>D2XX Driver:</b><br>If checked the device will only load the D2XX driver and not the VCP driver.<br><p>See the Datasheets available from the Contoso website for further details.<p>");
                    break;
                case "HighIO":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R, "<b>Hardware Specific</b><p><b>External Oscillator:</b><br>If you have an external oscillator fitted to your design that you wish to use then check this box.  Warning: Setting this bit without an external oscillator fitted to your design will render the chip unusable.<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics.<br><b>D2XX Driver:</b><br>If checked the device will only load the D2XX driver and not the VCP driver.<br><p>See the Datasheets available from the Contoso website for further details.<p>");
                    break;
                case "D2XX":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R, "<b>Hardware Specific</b><p><b>External Oscillator:</b><br>If you have an external oscillator fitted to your design that you wish to use then check this box.  Warning: Setting this bit without an external oscillator fitted to your design will render the chip unusable.<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics.<br><b>D2XX Driver:</b><br>If checked the device will only load the D2XX driver and not the VCP driver.<br><p>See the Datasheets available from the Contoso website for further details.<p>");
                    break;
                case "ExternalOscillator":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R, "<b>Hardware Specific</b><p><b>External Oscillator:</b><br>If you have an external oscillator fitted to your design that you wish to use then check this box.  Warning: Setting this bit without an external oscillator fitted to your design will render the chip unusable.<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics.<br><b>D2XX Driver:</b><br>If checked the device will only load the D2XX driver and not the VCP driver.<br><p>See the Datasheets available from the Contoso website for further details.<p>");
                    break;
                // The container and each of the eight line names show the RS232 inversion panel.
                case "Invert_RS232_Signals":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R_RS232, "<b>Hardware Specific</b><p><b>Invert RS232 Signals:</b><br>This device allows the user to invert each of the RS232 signals.<br>");
                    break;
                case "TXD":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R_RS232, "<b>Hardware Specific</b><p><b>Invert RS232 Signals:</b><br>This device allows the user to invert each of the RS232 signals.<br>");
                    break;
                case "RXD":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R_RS232, "<b>Hardware Specific</b><p><b>Invert RS232 Signals:</b><br>This device allows the user to invert each of the RS232 signals.<br>");
                    break;
                case "RTS":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R_RS232, "<b>Hardware Specific</b><p><b>Invert RS232 Signals:</b><br>This device allows the user to invert each of the RS232 signals.<br>");
                    break;
                case "CTS":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R_RS232, "<b>Hardware Specific</b><p><b>Invert RS232 Signals:</b><br>This device allows the user to invert each of the RS232 signals.<br>");
                    break;
                case "DTR":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R_RS232, "<b>Hardware Specific</b><p><b>Invert RS232 Signals:</b><br>This device allows the user to invert each of the RS232 signals.<br>");
                    break;
                case "DSR":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R_RS232, "<b>Hardware Specific</b><p><b>Invert RS232 Signals:</b><br>This device allows the user to invert each of the RS232 signals.<br>");
                    break;
                case "DCD":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R_RS232, "<b>Hardware Specific</b><p><b>Invert RS232 Signals:</b><br>This device allows the user to invert each of the RS232 signals.<br>");
                    break;
                case "RI":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R_RS232, "<b>Hardware Specific</b><p><b>Invert RS232 Signals:</b><br>This device allows the user to invert each of the RS232 signals.<br>");
                    break;
                // The container and the pins C0 to C4 show the IO panel.
                case "IO_Controls":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R_IO, "<b>Hardware Specific</b><p><b>IO Controls:</b><br>Each of the CBUS pins can be configured. See the datasheet for details.<br>");
                    break;
                case "C0":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R_IO, "<b>Hardware Specific</b><p><b>IO Controls:</b><br>Each of the CBUS pins can be configured. See the datasheet for details.<br>");
                    break;
                case "C1":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R_IO, "<b>Hardware Specific</b><p><b>IO Controls:</b><br>Each of the CBUS pins can be configured. See the datasheet for details.<br>");
                    break;
                case "C2":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R_IO, "<b>Hardware Specific</b><p><b>IO Controls:</b><br>Each of the CBUS pins can be configured. See the datasheet for details.<br>");
                    break;
                case "C3":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R_IO, "<b>Hardware Specific</b><p><b>IO Controls:</b><br>Each of the CBUS pins can be configured. See the datasheet for details.<br>");
                    break;
                case "C4":
                    tn.Tag = new Panels(f.f_FT232R.p_FT232R_IO, "<b>Hardware Specific</b><p><b>IO Controls:</b><br>Each of the CBUS pins can be configured. See the datasheet for details.<br>");
                    break;
                // Unrecognized element names leave the node's Tag unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// Decodes a word array read from the chip. Word 0 holds the high-current, D2XX, regulator
        /// and oscillator flags; words 1 and 2 hold VID and PID; word 4 holds USB config; word 5
        /// holds device control plus the inversion bits; word 10 holds CBUS codes for C0 to C3;
        /// word 11 holds the code for C4; and the strings start at word 12. The array must have at
        /// least the words indexed here.
        /// </summary>
        public override bool ParseEEPROM(
                            UInt16[] dataRead)
        {
            // wordUsb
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

            if ((dataRead[0] & REGULATOR_ON_DURINGSUSPEND) == REGULATOR_ON_DURINGSUSPEND)
            {
                Hardware_Specific.RegulatorOnDuringSuspend = true;
            }
            else
            {
                Hardware_Specific.RegulatorOnDuringSuspend = false;
            }

            if ((dataRead[0] & EXTERNAL_OSCILLATOR) == EXTERNAL_OSCILLATOR)
            {
                Hardware_Specific.ExternalOscillator = true;
            }
            else
            {
                Hardware_Specific.ExternalOscillator = false;
            }

            // wordVID
            USB_Device_Descriptor.idVendor = dataRead[1].ToString("X4");
            // wordPID
            USB_Device_Descriptor.idProduct = dataRead[2].ToString("X4");
            
            // VID 0x0403 with this model's PID gives DEFAULT, VID 0x0403 with any other PID gives
            // VID, and any other vendor gives OTHER. The same classification is repeated after the
            // CBUS decoding below with the same result.
            USB_Device_Descriptor.VID_PID = (int)VIDPID.OTHER;
            if ((dataRead[1] == 0x0403) && (dataRead[2]) == device_pid)
            {
                USB_Device_Descriptor.VID_PID = (int)VIDPID.DEFAULT;
            }
            else if (dataRead[1] == 0x0403)
            {
                USB_Device_Descriptor.VID_PID = (int)VIDPID.VID;
            }
            // wordUsbConfig
            GetUSBConfig(dataRead[4]);
            // wordDeviceControl
            GetDeviceControl(dataRead[5]);

            // Each inversion flag mirrors one bit of word 5, bit 8 for TXD up to bit 15 for RI;
            // GetDeviceControl above receives the whole word, including these bits.
            if ((dataRead[5] & INVERT_TXD) == INVERT_TXD)
            {
                Hardware_Specific.Invert_RS232_Signals.TXD = true;
            }
            else
            {
                Hardware_Specific.Invert_RS232_Signals.TXD = false;
            }
            if ((dataRead[5] & INVERT_RXD) == INVERT_RXD)
            {
                Hardware_Specific.Invert_RS232_Signals.RXD = true;
            }
            else
            {
                Hardware_Specific.Invert_RS232_Signals.RXD = false;
            }
            if ((dataRead[5] & INVERT_RTS) == INVERT_RTS)
            {
                Hardware_Specific.Invert_RS232_Signals.RTS = true;
            }
            else
            {
                Hardware_Specific.Invert_RS232_Signals.RTS = false;
            }
            if ((dataRead[5] & INVERT_CTS) == INVERT_CTS)
            {
                Hardware_Specific.Invert_RS232_Signals.CTS = true;
            }
            else
            {
                Hardware_Specific.Invert_RS232_Signals.CTS = false;
            }
            if ((dataRead[5] & INVERT_DTR) == INVERT_DTR)
            {
                Hardware_Specific.Invert_RS232_Signals.DTR = true;
            }
            else
            {
                Hardware_Specific.Invert_RS232_Signals.DTR = false;
            }
            if ((dataRead[5] & INVERT_DSR) == INVERT_DSR)
            {
                Hardware_Specific.Invert_RS232_Signals.DSR = true;
            }
            else
            {
                Hardware_Specific.Invert_RS232_Signals.DSR = false;
            }
            if ((dataRead[5] & INVERT_DCD) == INVERT_DCD)
            {
                Hardware_Specific.Invert_RS232_Signals.DCD = true;
            }
            else
            {
                Hardware_Specific.Invert_RS232_Signals.DCD = false;
            }
            if ((dataRead[5] & INVERT_RI) == INVERT_RI)
            {
                Hardware_Specific.Invert_RS232_Signals.RI = true;
            }
            else
            {
                Hardware_Specific.Invert_RS232_Signals.RI = false;
            }

            // Isolates each 4-bit field of word 10 by shifting it to the top of a 16-bit value and
            // back down. The cast to UInt16 discards the bits pushed above bit 15.
            UInt16 valueCBus;
            // For example, word 10 = 0x1234 gives 0x4000 after the cast, then 4 after the right
            // shift, so C0 becomes "TX&RXLED#". The next steps give C1 = 3 ("TXLED#"), C2 = 2
            // ("RXLED#") and C3 = 1 ("PWREN#").
            valueCBus = (UInt16)(dataRead[10] << 12);
            valueCBus >>= 12;
            Hardware_Specific.IO_Controls.C0 = SearchIndexCBUS(valueCBus);

            valueCBus = (UInt16)(dataRead[10] << 8);
            valueCBus >>= 12;
            Hardware_Specific.IO_Controls.C1 = SearchIndexCBUS(valueCBus);

            valueCBus = (UInt16)(dataRead[10] << 4);
            valueCBus >>= 12;
            Hardware_Specific.IO_Controls.C2 = SearchIndexCBUS(valueCBus);

            // The top nibble needs no left shift, because the right shift alone drops the lower 12
            // bits.
            valueCBus = dataRead[10];
            valueCBus >>= 12;
            Hardware_Specific.IO_Controls.C3 = SearchIndexCBUS(valueCBus);
            // Word 11 is looked up whole, not masked, so any value other than a listed code
            // decodes to TXDEN.
            valueCBus = dataRead[11];
            Hardware_Specific.IO_Controls.C4 = SearchIndexCBUS(valueCBus);

            USB_Device_Descriptor.VID_PID = (int)VIDPID.OTHER;
            if ((dataRead[1] == 0x0403) && (dataRead[2]) == device_pid)
            {
                USB_Device_Descriptor.VID_PID = (int)VIDPID.DEFAULT;
            }
            else if (dataRead[1] == 0x0403)
            {
                USB_Device_Descriptor.VID_PID = (int)VIDPID.VID;
            }

            // Each GetStringDescriptor call advances position past the string it read, so the
            // product and serial strings must be read in this order after the manufacturer string
            // starting at word 12.
            int position = 0;
            USB_String_Descriptors.Manufacturer = GetStringDescriptor(12,
                                                                      dataRead,
                                                                      ref position);
            USB_String_Descriptors.Product_Description = GetStringDescriptor(position, dataRead, ref position);
            USB_String_Descriptors.SerialNumber = GetStringDescriptor(position, dataRead, ref position);
            // Derived from the serial number just read, so it must follow that call.
            USB_String_Descriptors.SerialNumberPrefix = GetSerialNumberPrefix();

            return true;
        }

        /// <summary>
        /// Builds the full EEPROM image, the reverse of ParseEEPROM. Unset words stay zero, and the
        /// checksum is computed last over the finished buffer. With check set, enabling the
        /// external oscillator first asks the user to confirm through a modal dialog.
        /// </summary>
        public override UInt16[] DataEEPROM(bool check)
        {
            // Zero the buffer
            UInt16[] dataEEPROM = new UInt16[EEPROMSize];

            // All FT232R devices will have the standard bits set. 
            UInt16 byteOne = 0x4000;

            // Word 0 begins as 0x4000 and each enabled option ORs in its mask. For example, HighIO
            // plus D2XX gives 0x4000 | 0x0004 | 0x0008 = 0x400C.
            if (Hardware_Specific.HighIO)
            {
                byteOne |= HIGH_CURRENT_IO;
            }

            if (Hardware_Specific.D2XX)
            {
                byteOne |= LOAD_D2XX_DRIVER;
            }

            if (Hardware_Specific.RegulatorOnDuringSuspend)
            {
                byteOne |= REGULATOR_ON_DURINGSUSPEND;
            }

            // The oscillator bit is the only word-0 flag behind a confirmation, and only when
            // check is true; with check false the bit is set silently.
            if (Hardware_Specific.ExternalOscillator)
            {
                if (!check)
                {
                    byteOne |= EXTERNAL_OSCILLATOR;
                }
                else
                {
                    DialogResult res = SafeMessageBox.Show(
                        "Are you sure that you wish to use an external oscillator?  \n\nPlease Note: Setting this bit without an external oscillator \nfitted to your design will render the device unusable. ",
                        "Caution",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning);
                    // The result is compared through its text. Cancel clears the bit, so the image
                    // is built without the external oscillator even though Hardware_Specific still
                    // has it enabled.
                    if (res.ToString() == "Cancel")
                    {
                        byteOne &= unchecked((UInt16)~EXTERNAL_OSCILLATOR);
                    }
                    else
                    {
                        byteOne |= EXTERNAL_OSCILLATOR;
                    }
                    // Lets the form handle pending messages after the dialog closes, before the
                    // buffer is built further.
                    Application.DoEvents();
                }
            }
            else
            {
                // The bit is never set in the starting value, so clearing it here leaves byteOne
                // unchanged.
                byteOne &= unchecked((UInt16)~EXTERNAL_OSCILLATOR);
            }

            dataEEPROM[0] = byteOne;
            // VID and PID strings are parsed as hex. Text that is not valid hex throws here,
            // outside the CBUS try block, so the exception reaches the caller.
            dataEEPROM[1] = (UInt16)int.Parse(USB_Device_Descriptor.idVendor, NumberStyles.HexNumber);
            dataEEPROM[2] = (UInt16)int.Parse(USB_Device_Descriptor.idProduct, NumberStyles.HexNumber);
            dataEEPROM[3] = BCD_DEVICE;

            // Word 4 is filled in place through the reference.
            SetUSBConfig(ref dataEEPROM[4]);
            UInt16 valueDeviceControl = 0;
            // The shared device-control bits are placed first; the RS232 inversion bits are then
            // ORed on top in the high byte.
            SetDeviceControl(ref valueDeviceControl);

            // The counter starts at bit 8 and advances once per signal in both branches, so each
            // signal keeps a fixed bit. For example, inverting only RTS and DTR adds 0x0400 |
            // 0x1000 = 0x1400.
            int nDeviceControlPos = 8;
            if (Hardware_Specific.Invert_RS232_Signals.TXD)
            {
                valueDeviceControl = (UInt16)(valueDeviceControl | (1 << nDeviceControlPos++));
            }
            else
            {
                nDeviceControlPos++;
            }
            if (Hardware_Specific.Invert_RS232_Signals.RXD)
            {
                valueDeviceControl = (UInt16)(valueDeviceControl | (1 << nDeviceControlPos++));
            }
            else
            {
                nDeviceControlPos++;
            }
            if (Hardware_Specific.Invert_RS232_Signals.RTS)
            {
                valueDeviceControl = (UInt16)(valueDeviceControl | (1 << nDeviceControlPos++));
            }
            else
            {
                nDeviceControlPos++;
            }
            if (Hardware_Specific.Invert_RS232_Signals.CTS)
            {
                valueDeviceControl = (UInt16)(valueDeviceControl | (1 << nDeviceControlPos++));
            }
            else
            {
                nDeviceControlPos++;
            }
            if (Hardware_Specific.Invert_RS232_Signals.DTR)
            {
                valueDeviceControl = (UInt16)(valueDeviceControl | (1 << nDeviceControlPos++));
            }
            else
            {
                nDeviceControlPos++;
            }
            if (Hardware_Specific.Invert_RS232_Signals.DSR)
            {
                valueDeviceControl = (UInt16)(valueDeviceControl | (1 << nDeviceControlPos++));
            }
            else
            {
                nDeviceControlPos++;
            }
            if (Hardware_Specific.Invert_RS232_Signals.DCD)
            {
                valueDeviceControl = (UInt16)(valueDeviceControl | (1 << nDeviceControlPos++));
            }
            else
            {
                nDeviceControlPos++;
            }
            if (Hardware_Specific.Invert_RS232_Signals.RI)
            {
                valueDeviceControl = (UInt16)(valueDeviceControl | (1 << nDeviceControlPos++));
            }
            else
            {
                nDeviceControlPos++;
            }

            // Word 5 thus carries the same bit layout that ParseEEPROM reads back with the INVERT_
            // masks.
            dataEEPROM[5] = valueDeviceControl;
            dataEEPROM[6] = 512;

            // Pins C0 to C3 are packed as 4-bit codes into word 10, lowest nibble first, and C4
            // fills word 11.
            UInt16 valueCBus0 = 0;
            UInt16 valueCBus1 = 0;

            try
            {
                valueCBus0 = 0;
                // A title missing from the table falls back to a pin-specific default code: 3 for
                // C0, 2 for C1, 0 for C2, 1 for C3 and 5 for C4.
                int CBUS0_Value = SearchTitleCBUS(Hardware_Specific.IO_Controls.C0, CBUS_SIGNALS.Count, 3);
                int CBUS1_Value = SearchTitleCBUS(Hardware_Specific.IO_Controls.C1, CBUS_SIGNALS.Count, 2);
                CBUS1_Value <<= 4;
                int CBUS2_Value = SearchTitleCBUS(Hardware_Specific.IO_Controls.C2, CBUS_SIGNALS.Count, 0);
                CBUS2_Value <<= 8;
                int CBUS3_Value = SearchTitleCBUS(Hardware_Specific.IO_Controls.C3, CBUS_SIGNALS.Count, 1);
                CBUS3_Value <<= 12;
                // For example, C0 = "TXLED#" (3), C1 = "RXLED#" (2), C2 = "TXDEN" (0) and C3 =
                // "PWREN#" (1) give 0x0003 | 0x0020 | 0x0000 | 0x1000 = 0x1023.
                valueCBus0 = (UInt16)(CBUS0_Value | CBUS1_Value | CBUS2_Value | CBUS3_Value);
                dataEEPROM[10] = valueCBus0;
                valueCBus1 = 0;
                // Word 11 holds the C4 code unshifted, matching the unmasked read in ParseEEPROM.
                int CBUS4_Value = SearchTitleCBUS(Hardware_Specific.IO_Controls.C4, CBUS_SIGNALS.Count, 5);
                valueCBus1 = (UInt16)(CBUS4_Value);
                dataEEPROM[11] = valueCBus1;
            }
            catch
            {
                // Failures while packing the CBUS words are reported here, and buffer building
                // continues with the strings.
                SafeMessageBox.Show("The CBUS settings are incorrect, programming default values.", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                valueCBus0 = 0;
                valueCBus1 = 0;
            }

            // Strings are packed from word 12 onward, each call advancing nPosition, in the same
            // order ParseEEPROM reads them back.
            int nPosition = 12;
            // Insert the strings
            SetStringDescriptor(USB_String_Descriptors.Manufacturer, ref dataEEPROM, ref nPosition, 7, true);
            SetStringDescriptor(USB_String_Descriptors.Product_Description, ref dataEEPROM, ref nPosition, 8, true);
            // When serial numbers are disabled, no serial string is written and its words stay
            // zero.
            if (USB_String_Descriptors.SerialNumber_Enabled)
            {
                SetStringDescriptor(USB_String_Descriptors.SerialNumber, ref dataEEPROM, ref nPosition, 9, true);
            }

            // Must run after every other word is written, or the stored checksum would not match
            // the final image.
            CalculateChecksum(dataEEPROM);

            return dataEEPROM;
        }

        /// <summary>
        /// Builds the image with the confirmation enabled, then writes it through the open driver
        /// handle. Returns a byte-cast FTDeviceError: SUCCESS, a write failure, a closed device or
        /// a missing VID/PID.
        /// </summary>
        public override byte ProgramDevice(FTD2XX_NET.CALVOLOR d2xx)
        {
            // The image, and any oscillator confirmation dialog, is built before the open-handle
            // check, so the dialog can appear even when the function then returns early.
            UInt16[] buffer = DataEEPROM(true);

            byte latency = 0;
            // Nothing is written unless the handle is already open; this method does not open it.
            if (!d2xx.IsOpen)
            {
                return (byte)FTDeviceError.CANNOT_LOAD_DEVICE;
            }

            // A VID or PID word of zero skips programming and returns NO_VID_OR_PID_SPECIFIED.
            if ((buffer[1] != 0) && (buffer[2] != 0))
            {
                bool returnValue = false;
                // The current latency is saved, replaced for the duration of the write, and
                // restored afterward whether or not the write succeeded.
                d2xx.GetLatency(ref latency);
                d2xx.SetLatency(119);
                returnValue = ProgramEEPROM(d2xx, buffer, EEPROMSize);
                // Restored before the result is checked, so the device returns to its earlier
                // latency on both outcomes.
                d2xx.SetLatency(latency);

                if (returnValue)
                {
                    return (byte)FTDeviceError.SUCCESS;
                }
                else
                {
                    return (byte)FTDeviceError.FENVANIXRAM_FAILED;
                }
            }

            // Reached only when the VID or PID word in the built image is zero.
            return (byte)FTDeviceError.NO_VID_OR_PID_SPECIFIED;
        }

    }
}
