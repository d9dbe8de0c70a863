/*
 * Holds the configuration of an FT4222H chip for a Windows Forms EEPROM tool, and converts it
 * between three forms: an XML-serialisable settings tree, a 64-word memory image, and the editing
 * panel. A chip found on the bus is built with the scan constructor, which opens its handle, warns
 * if it was already written and reads its revision. ParseEEPROM then decodes the words read from
 * the chip, LoadDevice shows them, and DataEEPROM packs them again for ProgramDevice, which
 * switches the programming supply on a separate board around the write. Revision is shared state
 * that every step reads: "A" selects other suspend lists and drops the suspend polarity and SPI
 * suspend fields, so it must be set before defaults, parsing, packing or display run. String
 * settings hold list entries, and an entry's index in its list is the two-bit code written to the
 * image.
 */
using FTD2XX_NET;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace FenvaNix
{
    /// <remarks/>
    [XmlRootAttribute("FT_EEPROM", IsNullable = false)]
    public class FT4222H : FTDevice
    {
        /// <summary>
        /// Device-only settings serialised under the Hardware_Specific element. String-valued
        /// fields hold entries of the lists declared below, and the text itself is what is saved,
        /// so renaming a list entry breaks files saved before the rename.
        /// </summary>
        public class FT_Hardware_Specific
        {
            /// <summary>
            /// Set to "D" by the two offline constructors and to GetRev's result by the scan
            /// constructor, so it can also hold "" or "?". Every branch in this class compares it
            /// only with "A", so any other text, including "", "?" and lower-case "a", takes the
            /// later-revision paths. It is saved in XML files and copied by ApplyTemplate, and
            /// LoadDevice enables the revision combo box only for templates.
            /// </summary>
            public string Revision { get; set; }
            /// <summary>
            /// Suspend-output settings. All three are packed into the low byte of word 0, while the
            /// I2C address takes the high byte of the same word.
            /// </summary>
            public class FT_Suspend
            {
                /// <summary>
                /// Bit 0 of word 0. It is read and written for every revision, including A.
                /// </summary>
                public bool EnableSuspendOut { get; set; }
                /// <summary>
                /// Bit 1 of word 0. On revision A, ParseEEPROM forces it to false and DataEEPROM
                /// leaves the bit clear, so a value set here on an A object never reaches the
                /// image.
                /// </summary>
                public bool SuspendOutPol { get; set; }
                /// <summary>
                /// Holds an entry of SPI_SUSPEND_TYPE, and its index is the code in bits 2-3 of
                /// word 0. On revision A it is parsed as entry 0 and nothing is packed for it.
                /// </summary>
                public string SPISuspend { get; set; }
            }

            /// <summary>
            /// Created with the object, so Suspend is not null on a new instance. The setter still
            /// lets the XML serializer or a caller swap in a whole new group.
            /// </summary>
            private FT_Suspend ftSuspend = new FT_Suspend();

            /// <summary>
            /// Serialised as the Suspend element. ParseFT4222H matches that element name and the
            /// names of its three fields to attach the suspend help panel.
            /// </summary>
            public FT_Suspend Suspend
            {
                get { return ftSuspend; }
                set { ftSuspend = value; }
            }

            /// <summary>
            /// Seven-bit address kept in the high byte of word 0. ParseEEPROM masks with 0x7F, so
            /// 0x2A round-trips unchanged. A value with bit 7 set, such as 0xAA, is packed as
            /// 0xAA00 but reads back as 0x2A.
            /// </summary>
            public class FT_I2C
            {
                /// <remarks/>
                public UInt16 I2C_Slave_Address { get; set; }
            }

            /// <summary>
            /// Built with the object, so the I2C element exists before any settings are loaded.
            /// </summary>
            private FT_I2C ftI2C = new FT_I2C();

            /// <summary>
            /// Serialised as the I2C element. LoadDevice copies the address into a NumericUpDown,
            /// whose range limits which values the panel can show.
            /// </summary>
            public FT_I2C I2C
            {
                get { return ftI2C; }
                set { ftI2C = value; }
            }

            /// <summary>
            /// SPI pin settings spread over four words: slew bits in the low byte of word 10, drive
            /// codes in the high byte of word 5, slave-select pulls in the high byte of word 6, and
            /// suspend codes in the low byte of word 12. Drive fields hold DRIVE_STRENGTH entries
            /// and suspend fields hold SUSPEND_SPI_SIGNAL entries. The exception is
            /// SlaveSelect_Suspend, which uses SUSPEND_SPI_SS on every revision but A.
            /// </summary>
            public class FT_QSPI
            {
                /// <remarks/>
                public bool Clock_SlowSlew { get; set; }

                /// <remarks/>
                public string Clock_Drive { get; set; }

                /// <remarks/>
                public bool IO0_SlowSlew { get; set; }

                /// <remarks/>
                public bool IO1_SlowSlew { get; set; }

                /// <remarks/>
                public bool IO2_SlowSlew { get; set; }

                /// <remarks/>
                public bool IO3_SlowSlew { get; set; }

                /// <remarks/>
                public string IO_Drive { get; set; }

                /// <remarks/>
                public bool SlaveSelect_PullUp { get; set; }

                /// <remarks/>
                public bool SlaveSelect_PullDown { get; set; }

                /// <remarks/>
                public string SlaveSelect_Drive { get; set; }

                /// <remarks/>
                public bool SlaveSelect_SlowSlew { get; set; }

                /// <remarks/>
                public string MISO_Suspend { get; set; }

                /// <remarks/>
                public string SIMO_Suspend { get; set; }

                /// <remarks/>
                public string IO2_IO3_Suspend { get; set; }

                /// <remarks/>
                public string SlaveSelect_Suspend { get; set; }
            }

            /// <summary>
            /// Created with the object, so QSPI is not null on a new instance. ApplyTemplate copies
            /// into this instance field by field and does not replace it.
            /// </summary>
            private FT_QSPI ftQSPI = new FT_QSPI();

            /// <summary>
            /// Serialised as the QSPI element. LoadDevice, ApplyTemplate, ParseEEPROM and
            /// DataEEPROM all reach its fields through this getter.
            /// </summary>
            public FT_QSPI QSPI
            {
                get { return ftQSPI; }
                set { ftQSPI = value; }
            }

            /// <summary>
            /// Settings for pins GPIO0 to GPIO3, spread over several words. Drives are in the low
            /// byte of word 6 and slow-slew bits in the high byte of word 10. Pull-ups and the edge
            /// flag are in the low byte of word 11, open-drain and pull-downs in its high byte, and
            /// suspend codes in the high byte of word 12. The suspend fields hold
            /// SUSPEND_GPIO_REV_A entries on revision A and SUSPEND_GPIO entries otherwise.
            /// </summary>
            public class FT_GPIO
            {
                /// <remarks/>
                public string GPIO0_Drive { get; set; }

                 /// <remarks/>
                public string GPIO1_Drive { get; set; }

                /// <remarks/>
                public string GPIO2_Drive { get; set; }

                /// <remarks/>
                public string GPIO3_Drive { get; set; }

                /// <remarks/>
                public bool GPIO0_SlowSlew { get; set; }

                /// <remarks/>
                public bool GPIO1_SlowSlew { get; set; }

                /// <remarks/>
                public bool GPIO2_SlowSlew { get; set; }

                /// <remarks/>
                public bool GPIO3_SlowSlew { get; set; }

                /// <remarks/>
                public bool FallingEdge { get; set; }

                /// <remarks/>
                public bool GPIO0_PullDown { get; set; }

                 /// <remarks/>
                public bool GPIO1_PullDown { get; set; }

                /// <remarks/>
                public bool GPIO2_PullDown { get; set; }

                /// <remarks/>
                public bool GPIO3_PullDown { get; set; }

                /// <remarks/>
                public bool GPIO0_PullUp { get; set; }

                /// <remarks/>
                public bool GPIO1_PullUp { get; set; }

                /// <remarks/>
                public bool GPIO2_PullUp { get; set; }

                /// <remarks/>
                public bool GPIO3_PullUp { get; set; }

                /// <remarks/>
                public bool GPIO0_OpenDrain { get; set; }

                /// <remarks/>
                public bool GPIO1_OpenDrain { get; set; }

                 /// <remarks/>
                public bool GPIO2_OpenDrain { get; set; }

                /// <remarks/>
                public bool GPIO3_OpenDrain { get; set; }

                /// <remarks/>
                public string GPIO0_Suspend { get; set; }

                /// <remarks/>
                public string GPIO1_Suspend { get; set; }

                /// <remarks/>
                public string GPIO2_Suspend { get; set; }

                /// <remarks/>
                public string GPIO3_Suspend { get; set; }
            }

            /// <summary>
            /// Created with the object, so GPIO is not null on a new instance.
            /// </summary>
            private FT_GPIO ftGPIO = new FT_GPIO();

            /// <summary>
            /// Serialised as the GPIO element. Its field names are among the cases ParseFT4222H
            /// matches to attach the GPIO panel.
            /// </summary>
            public FT_GPIO GPIO
            {
                get { return ftGPIO; }
                set { ftGPIO = value; }
            }

            /// <summary>
            /// Battery charge detect settings. The disable and active-low flags are bits 0 and 1 of
            /// word 11. The drive is a DRIVE_STRENGTH code in bits 2-3 of the high byte of word 6.
            /// </summary>
            public class FT_Battery_Charge_Detect
            {
                /// <remarks/>
                public bool BCD_Disable { get; set; }

                /// <remarks/>
                public bool BCD_OutputActiveLow { get; set; }

                /// <remarks/>
                public string BCD_Drive { get; set; }
            }

            /// <summary>
            /// Created with the object, so Battery_Charge_Detect is not null on a new instance.
            /// </summary>
            private FT_Battery_Charge_Detect ftBCD = new FT_Battery_Charge_Detect();

            /// <summary>
            /// Serialised as the Battery_Charge_Detect element, which ParseFT4222H maps to the BCD
            /// panel.
            /// </summary>
            public FT_Battery_Charge_Detect Battery_Charge_Detect
            {
                get { return ftBCD; }
                set { ftBCD = value; }
            }
        }

        /// <summary>
        /// Stored into Chip_Details.Type by all three constructors.
        /// </summary>
        public const string DEVICE_TYPE = "FT4222H";  // Device name
        
        const byte EEPROM_SIZE_LOCATION = 12; //Word

        /// <summary>
        /// A drive setting's index in this list is its two-bit code, so "4mA" is 0 and "16mA" is 3.
        /// XmlIgnore keeps the list out of saved files, and only the chosen text is saved.
        /// DataEEPROM looks that text up again with IndexOf, so reordering these entries changes
        /// the code written for every saved setting.
        /// </summary>
        [XmlIgnore]
        public List<string> DRIVE_STRENGTH = new List<string> { "4mA", "8mA", "12mA", "16mA" };

        /// <summary>
        /// Decodes the MISO, SIMO and IO2/IO3 suspend codes on every revision, and the slave-select
        /// code on revision A. Entry 2 is the default for the three data pins.
        /// </summary>
        [XmlIgnore]
        public List<string> SUSPEND_SPI_SIGNAL = new List<string> 
        { "Reserved 0", "Reserved 1", "Push Low", "Push High" };

        /// <summary>
        /// Slave-select suspend codes for every revision but A. Code 0 reads as "No Change" here
        /// but as "Reserved 0" on revision A, so the same stored bits show different text depending
        /// on Revision.
        /// </summary>
        [XmlIgnore]
        public List<string> SUSPEND_SPI_SS = new List<string> 
        { "No Change", "Reserved 1", "Push Low", "Push High" };

        /// <summary>
        /// GPIO suspend codes on revision A. It differs from SUSPEND_GPIO only at code 1.
        /// </summary>
        [XmlIgnore]
        public List<string> SUSPEND_GPIO_REV_A = new List<string> 
        { "No Change", "Reserved 1", "Push Low", "Push High" };

        /// <summary>
        /// GPIO suspend codes for every revision other than A. Code 1 is "Input" here and "Reserved
        /// 1" in the revision A list.
        /// </summary>
        [XmlIgnore]
        public List<string> SUSPEND_GPIO = new List<string> 
        { "No Change", "Input", "Push Low", "Push High" };

        /// <summary>
        /// Code list for bits 2-3 of word 0. It is decoded and packed only when Revision is not
        /// "A".
        /// </summary>
        [XmlIgnore]
        public List<string> SPI_SUSPEND_TYPE = new List<string> 
        {"Disable SPI, tristate pins", "Reserved", "Keep SPI pin status", "Enable SPI pin control" };
        
        // 4222H specific defines
        const ushort GET_REVISION = 0;
        /// <summary>
        /// Vendor command used with VendorCmdSet on the programmer board: 1 turns the OTP
        /// programming supply on, 0 turns it off.
        /// </summary>
        const ushort VPP_SUPPORT = 1;
        /// <summary>
        /// Sent with value 0 to the programming board after every write attempt in ProgramDevice,
        /// right after the supply is switched off.
        /// </summary>
        const ushort DP_EN = 2;
        /// <summary>
        /// Shares the value 2 with DP_EN. This one is only sent as a get to the target chip, while
        /// DP_EN is only sent as a set to the programmer board.
        /// </summary>
        const ushort IS_PROGRAMMED = 2;

        /// <summary>
        /// Bits of the low byte of word 0. The I2C address fills the high byte, so these masks and
        /// the address never overlap.
        /// </summary>
        const byte BIT_MASK_ENABLE_SUSPEND_OUT = 0x01;
        const byte BIT_MASK_SUSPEND_OUT_POL = 0x02;

        /// <summary>
        /// The code is masked, then shifted right by BIT_SPI_SUSPEND. Example: low byte 0x0D gives
        /// (0x0D &amp; 0x0C) &gt;&gt; 2 = 3.
        /// </summary>
        const byte BIT_MASK_SPI_SUSPEND = 0x0C;
        const byte BIT_SPI_SUSPEND = 2;

        /// <summary>
        /// Bit 3 of word 5, low byte. The code reads and writes it as the serial-number-enable flag
        /// despite the name.
        /// </summary>
        const byte BIT_SPI_SLAVE = 8;

        /// <summary>
        /// Drive codes in the high byte of word 5, two bits each: clock in bits 0-1, IO in bits 2-3
        /// and slave select in bits 4-5. The masks apply to that byte after it has been shifted
        /// down by 8.
        /// </summary>
        const byte BIT_MASK_CLOCK_DRIVE = 0x03;
        const byte BIT_CLOCK_DRIVE = 0;

        const byte BIT_MASK_IO_DRIVE = 0x0C;
        const byte BIT_IO_DRIVE = 2;

        const byte BIT_MASK_SS_DRIVE = 0x30;
        const byte BIT_SS_DRIVE = 4;

        /// <summary>
        /// GPIO drive codes in the low byte of word 6, two bits per pin, from GPIO0 in bits 0-1 up
        /// to GPIO3 in bits 6-7. Each pair has a mask and a matching shift.
        /// </summary>
        const byte BIT_MASK_GPIO_0_DRIVE = 0x03;
        const byte BIT_GPIO_0_DRIVE = 0;

        const byte BIT_MASK_GPIO_1_DRIVE = 0x0C;
        const byte BIT_GPIO_1_DRIVE = 2;

        const byte BIT_MASK_GPIO_2_DRIVE = 0x30;
        const byte BIT_GPIO_2_DRIVE = 4;

        const byte BIT_MASK_GPIO_3_DRIVE = 0xC0;
        const byte BIT_GPIO_3_DRIVE = 6;

        const byte BIT_MASK_DBG_DRIVE = 0x03;
        const byte BIT_DBG_DRIVE = 0;

        /// <summary>
        /// BCD drive code in bits 2-3 of the high byte of word 6.
        /// </summary>
        const byte BIT_MASK_BCD_DRIVE = 0x0C;
        const byte BIT_BCD_DRIVE = 2;

        /// <summary>
        /// Slave-select pull-up and pull-down are bits 4 and 5 of the high byte of word 6. The
        /// flags are tested and set whole through these masks.
        /// </summary>
        const byte BIT_MASK_SS_PULL_UP = 0x10;
        const byte BIT_SS_PULL_UP = 4;

        const byte BIT_MASK_SS_PULL_DOWN = 0x20;
        const byte BIT_SS_PULL_DOWN = 5;

        const byte BIT_MASK_DBG_PULL_UP = 0x40;
        const byte BIT_DBG_PULL_UP = 6;

        const byte BIT_MASK_DBG_PULL_DOWN = 0x80;
        const byte BIT_DBG_PULL_DOWN = 7;

        /// <summary>
        /// Slow-slew bits in the low byte of word 10. IO1 is bit 1 and IO0 is bit 2, so the bits do
        /// not follow pin order. Example: 0x05 means clock and IO0 slow, with IO1 fast.
        /// </summary>
        const byte BIT_MASK_CLOCK_SLEW = 0x01;
        const byte BIT_MASK_IO0_SLEW = 0x04;
        const byte BIT_MASK_IO1_SLEW = 0x02;
        const byte BIT_MASK_SS_SLEW = 0x08;
        const byte BIT_MASK_IO2_SLEW = 0x10;
        const byte BIT_MASK_IO3_SLEW = 0x20;

        /// <summary>
        /// GPIO slow-slew bits 0-3, applied to the high byte of word 10.
        /// </summary>
        const byte BIT_MASK_GPIO_0_SLOW_SLEW = 0x01;
        const byte BIT_MASK_GPIO_1_SLOW_SLEW = 0x02;
        const byte BIT_MASK_GPIO_2_SLOW_SLEW = 0x04;
        const byte BIT_MASK_GPIO_3_SLOW_SLEW = 0x08;

        /// <summary>
        /// Bits 0 and 1 of the low byte of word 11.
        /// </summary>
        const byte BIT_MASK_BCD_DISABLE = 0x01;
        const byte BIT_MASK_BCD_ACTIVE_LOW = 0x02;

        /// <summary>
        /// Two-bit window over bits 2-3 of word 11. Only the pattern 0x08 (bit 3 set, bit 2 clear)
        /// reads back as falling edge, so 0x0C reads as rising.
        /// </summary>
        const byte BIT_MASK_GPIO_EDGE_TRAN = 0x0C;

        /// <summary>
        /// GPIO pull-ups in bits 4-7 of the low byte of word 11.
        /// </summary>
        const byte BIT_MASK_GPIO_0_PULL_UP = 0x10;
        const byte BIT_MASK_GPIO_1_PULL_UP = 0x20;
        const byte BIT_MASK_GPIO_2_PULL_UP = 0x40;
        const byte BIT_MASK_GPIO_3_PULL_UP = 0x80;

        /// <summary>
        /// GPIO open-drain flags in bits 0-3 of the high byte of word 11.
        /// </summary>
        const byte BIT_MASK_GPIO_0_OPEN_DRAIN = 0x01;
        const byte BIT_MASK_GPIO_1_OPEN_DRAIN = 0x02;
        const byte BIT_MASK_GPIO_2_OPEN_DRAIN = 0x04;
        const byte BIT_MASK_GPIO_3_OPEN_DRAIN = 0x08;

        /// <summary>
        /// Same values as the pull-up masks, but applied to the high byte of word 11. So GPIO0
        /// pull-down is bit 12 of the word, while GPIO0 pull-up is bit 4.
        /// </summary>
        const byte BIT_MASK_GPIO_0_PULL_DOWN = 0x10;
        const byte BIT_MASK_GPIO_1_PULL_DOWN = 0x20;
        const byte BIT_MASK_GPIO_2_PULL_DOWN = 0x40;
        const byte BIT_MASK_GPIO_3_PULL_DOWN = 0x80;

        //Falling Edge Transition: 
        // 0 = Rising Edge
        // 1 = Falling Edge
        const byte BIT_MASK_GPIO_EDGE_RISING = 0x00;
        /// <summary>
        /// Only this bit is written for falling edge, so bit 2 is always written as 0.
        /// </summary>
        const byte BIT_MASK_GPIO_EDGE_FALLING = 0x08;
        
        /// <summary>
        /// SPI suspend codes in the low byte of word 12, two bits each, with MISO lowest and slave
        /// select highest.
        /// </summary>
        const byte BIT_MASK_MISO_SUSPEND = 0x03;
        const byte BIT_MISO_SUSPEND = 0;

        const byte BIT_MASK_SIMO_SUSPEND = 0x0C;
        const byte BIT_SIMO_SUSPEND = 2;

        const byte BIT_MASK_IO2_3_SUSPEND = 0x30;
        const byte BIT_IO2_3_SUSPEND = 4;

        const byte BIT_MASK_SS_SUSPEND = 0xC0;
        const byte BIT_SS_SUSPEND = 6;

        /// <summary>
        /// GPIO suspend codes in the high byte of word 12, with GPIO0 lowest and GPIO3 highest.
        /// </summary>
        const byte BIT_MASK_GPIO0_SUSPEND = 0x03;
        const byte BIT_GPIO0_SUSPEND = 0;

        const byte BIT_MASK_GPIO1_SUSPEND = 0x0C;
        const byte BIT_GPIO1_SUSPEND = 2;

        const byte BIT_MASK_GPIO2_SUSPEND = 0x30;
        const byte BIT_GPIO2_SUSPEND = 4;

        const byte BIT_MASK_GPIO3_SUSPEND = 0xC0;
        const byte BIT_GPIO3_SUSPEND = 6;

        /// <summary>
        /// Product ID that counts as the default. It is paired with the default vendor ID when
        /// VID_PID is decided.
        /// </summary>
        const string DEFAULT_PID = "601C";

        /// <summary>
        /// Backing field of Hardware_Specific. Field initialisers run before any constructor body,
        /// so a constructor can set Revision on this object before DeviceConstructor fills the
        /// defaults.
        /// </summary>
        FT_Hardware_Specific hardware_specific = new FT_Hardware_Specific();
        /// <summary>
        /// Programmer-board node passed in at scan time. It is null unless the scanning constructor
        /// supplied one, and ProgramDevice refuses to write while it is null.
        /// </summary>
        FTD2XX_NET.CALVOLOR.FT_DEVICE_INFO_NODE FT4222Prog;
                
        /// <summary>
        /// Offline device with default settings, assumed to be revision D.
        /// </summary>
        public FT4222H()
            : base()
        {
            // Word count of the image. DataEEPROM sizes its buffer from it, and ProgramDevice
            // passes it to ProgramEEPROM as the write length. With 64 words the last index is 63,
            // the checksum word.
            EEPROMSize = 64;
            // Type tag kept by FTDevice. All three constructors set it the same way.
            EEPROMType = EEPROM.TYPE_FT4222H;
            // Last word of the 64-word image. It is filled when DataEEPROM calls CalculateChecksum
            // after packing everything else.
            ChecksumLocation = 63;
            Chip_Details.Type = DEVICE_TYPE;
            // Revision must be set before DeviceConstructor runs, because the defaults choose
            // their suspend lists by revision.
            Hardware_Specific.Revision = "D";
            
            // Construct the device
            this.DeviceConstructor();

            // Registers the element-name lookup that attaches FT4222H panels and help text to the
            // nodes of the XML tree view.
            XML_Parse = ParseFT4222H;
        }

        /// <summary>
        /// Converts another device object to an FT4222H, keeping the common data it holds.
        /// </summary>
        public FT4222H(FTDevice ft)
            : base()
        {
            // Same size, type and checksum settings as the default constructor. They are set
            // before Copy, so the object already has the FT4222H layout when the common data
            // arrives.
            EEPROMSize = 64;
            EEPROMType = EEPROM.TYPE_FT4222H;
            ChecksumLocation = 63;
            Chip_Details.Type = DEVICE_TYPE;
            // Set before Copy, because Copy runs DeviceConstructor and the defaults choose lists
            // by revision. An FT4222H source then overwrites it at the end of Copy.
            Hardware_Specific.Revision = "D";

            // Without a source, only the defaults below apply. With a source, the defaults run
            // twice: first inside Copy with revision "D", then below with whatever revision Copy
            // left. So every hardware field ends at its default, and only the common data and
            // Revision come from the source.
            if (ft != null)
            {
                // Copy over the common data
                this.Copy(ft);
            }

            // Construct the device
            this.DeviceConstructor();

            // Same XML hook as the default constructor.
            XML_Parse = ParseFT4222H;
        }

        /// <summary>
        /// Device found on the bus. The handle is opened first because IsProgrammed and GetRev both
        /// need it, and each returns early without reading while the handle is closed.
        /// </summary>
        public FT4222H(FTD2XX_NET.CALVOLOR d2xx, uint locID, CALVOLOR.FT_DEVICE_INFO_NODE ft4222Prog)
            : base()
        {
            // Set before the handle is opened, as in the other constructors.
            Chip_Details.Type = DEVICE_TYPE;

            // Stored for ProgramDevice, which opens this board by location or by description.
            FT4222Prog = ft4222Prog;
            // Location ID of the target chip itself, separate from the board node's LocId.
            LocationID = locID;
            
            // Opens the target on the d2xx object. The two vendor reads below depend on it being
            // open.
            OpenDevice(d2xx);

            // This constructor never calls DeviceConstructor, so the string settings stay null
            // until ParseEEPROM or ApplyTemplate fills them.
            EEPROMSize = 64;
            EEPROMType = EEPROM.TYPE_FT4222H;
            XML_Parse = ParseFT4222H;
            ChecksumLocation = 63;
            // The result is discarded here. The call matters for its side effect: for a chip that
            // was already written, the user is warned at scan time.
            IsProgrammed(d2xx);

            // Gives "" if the open failed and "?" for an unknown reply. Neither value equals "A",
            // so such chips follow the revision B-D paths everywhere.
            Hardware_Specific.Revision = GetRev(d2xx);
        }

        /// <summary>
        /// The strings start at word 14, as DataEEPROM places them, so 44 words reach up to word
        /// 57. That stays below the checksum at word 63.
        /// </summary>
        [XmlIgnore]
        override public ushort stringDescriptorLength
        {
            // Space in words given over to the string descriptors.
            get { return 44; }
        }

        [XmlIgnore]
        override public bool isMulti
        {
            get { return true; }
        }
               
        /// <summary>
        /// The only entry point for the defaults. Callers must set Revision first, because
        /// DefaultFT4222H picks the slave-select and GPIO suspend lists from it.
        /// </summary>
        private void DeviceConstructor()
        {
            // Set default configuration for device
            this.DefaultFT4222H();
        }

        // Copy constructor for casting between device types
        private void Copy(FTDevice ft)
        {
            // Runs first, so the VID_PID test below sees the source's value and not a default.
            CopyDevice(ft);
            
            // Runs with the "D" revision set by the constructor, because Revision is only taken
            // from the source afterwards.
            this.DeviceConstructor();
            
            // VID_PID 0 means the default vendor/product pair, so the product ID is forced to this
            // chip's default.
            if (USB_Device_Descriptor.VID_PID == 0)
            {
                // Example: a source with VID_PID 0 gets idProduct "601C", which DataEEPROM later
                // parses to 0x601C for word 2.
                USB_Device_Descriptor.idProduct = DEFAULT_PID;
            }
                        
            // Revision is the only hardware setting taken from an FT4222H source. Any other device
            // type leaves it at "D".
            if (ft is FT4222H)
            {
                FT4222H ft4222 = ft as FT4222H;

                Hardware_Specific.Revision = ft4222.Hardware_Specific.Revision;
            }
        }

        /// <summary>
        /// Serialised as the Hardware_Specific element. The setter swaps the whole settings object,
        /// so a replacement brings its own Revision with it.
        /// </summary>
        public FT_Hardware_Specific Hardware_Specific
        {
            get { return hardware_specific; }
            set { this.hardware_specific = value; }
        }

        #region Data members
        /// <summary>
        /// These words are kept so that bits this class does not decode survive a read-modify-write
        /// round trip.
        /// </summary>
        [XmlIgnore]
        ushort Word0x03 { get; set; }

        /// <summary>
        /// Raw word 6 from the last ParseEEPROM. DataEEPROM packs the drive and pull fields from
        /// the settings and takes only the remaining bits from here. The word stays 0 on an object
        /// that never parsed a chip, so those bits are then written as 0.
        /// </summary>
        [XmlIgnore]
        ushort Word0x06 { get; set; }

        [XmlIgnore]
        ushort Word0x0B { get; set; }

        [XmlIgnore]
        ushort Word0x0C { get; set; }
        #endregion Data members

        #region Methods
        /// <summary>
        /// Returns true when byte 3 of the chip's reply is nonzero, and shows a warning box each
        /// time that happens. Returns false without asking the chip when the handle is closed.
        /// </summary>
        public bool IsProgrammed(FTD2XX_NET.CALVOLOR d2xx)
        {
            // Four bytes are requested, and only data[3] decides the result.
            byte[] data = new byte[4];

            // With no open handle, no vendor command is sent. This is why a scan that fails to
            // open the chip gives no warning.
            if(d2xx.IsOpen == false)
                return false;

            // The status of the read is not checked, so the method goes by the buffer contents
            // alone.
            d2xx.VendorCmdGet(IS_PROGRAMMED, data, (ushort)data.Length);

            // The box is shown on every call that finds the byte set. A scan and a later
            // ProgramDevice on the same chip therefore each show it.
            if (data[3] != 0)
            {
                MessageBox.Show("This FT4222H device has already been programmed, it is not possible to program this device again.", "Programming Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }

            return false;                
        }

        /// <summary>
        /// Revision is taken from the first four reply bytes. Bytes 0, 1 and 3 must match a fixed
        /// pattern, and byte 2 selects A to D. Any other reply gives "?".
        /// </summary>
        public string GetRev(FTD2XX_NET.CALVOLOR d2xx)
        {
            // Twelve bytes are requested, but only the first four are compared.
            byte[] data = new byte[12];

            if (d2xx.IsOpen == false)
                return "";

            // Same vendor-read path as IsProgrammed, with command 0, and again the status is not
            // checked.
            d2xx.VendorCmdGet(GET_REVISION, data, (ushort)data.Length);

            // Only byte 2 varies between the four accepted replies. Example: a reply starting 42
            // 22 03 00 gives "C", and 42 22 05 00 gives "?".
            if (data[0] == 0x42 && data[1] == 0x22 && data[2] == 0x01 && data[3] == 0x00)
                return "A";
            else if (data[0] == 0x42 && data[1] == 0x22 && data[2] == 0x02 && data[3] == 0x00)
                return "B";
            else if (data[0] == 0x42 && data[1] == 0x22 && data[2] == 0x03 && data[3] == 0x00)
                return "C";
            else if (data[0] == 0x42 && data[1] == 0x22 && data[2] == 0x04 && data[3] == 0x00)
                return "D";
            else
                return "?";
        }

        /// <summary>
        /// Returns the constant that Copy and ParseEEPROM compare against, for callers that hold
        /// only an FTDevice.
        /// </summary>
        public override string DefaultPID()
        {
            return DEFAULT_PID;
        }

        /// <summary>
        /// Every string field must be set to a list entry here. DataEEPROM looks each text up with
        /// IndexOf and packs the index into the EEPROM words.
        /// </summary>
        private void DefaultFT4222H()
        {
            // Suspend output off with polarity clear, and SPI suspend at code 0.
            Hardware_Specific.Suspend.EnableSuspendOut = false;
            Hardware_Specific.Suspend.SuspendOutPol = false;
            Hardware_Specific.Suspend.SPISuspend = SPI_SUSPEND_TYPE[0];

            // Address 0, so the high byte of word 0 packs as 0x00.
            Hardware_Specific.I2C.I2C_Slave_Address = 0;

            // Every QSPI drive defaults to entry 0 ("4mA", code 0), and every slew and pull flag
            // defaults to false.
            Hardware_Specific.QSPI.Clock_SlowSlew = false;
            Hardware_Specific.QSPI.Clock_Drive = DRIVE_STRENGTH[0];
            Hardware_Specific.QSPI.IO0_SlowSlew = false;
            Hardware_Specific.QSPI.IO1_SlowSlew = false;
            Hardware_Specific.QSPI.IO2_SlowSlew = false;
            Hardware_Specific.QSPI.IO3_SlowSlew = false;
            Hardware_Specific.QSPI.IO_Drive = DRIVE_STRENGTH[0];
            Hardware_Specific.QSPI.SlaveSelect_PullUp = false;
            Hardware_Specific.QSPI.SlaveSelect_PullDown = false;
            Hardware_Specific.QSPI.SlaveSelect_SlowSlew = false;
            Hardware_Specific.QSPI.SlaveSelect_Drive = DRIVE_STRENGTH[0];
            // The three data-pin suspend settings default to code 2, which packs to 0x2A in the
            // low byte of word 12 together with a slave-select code of 0.
            Hardware_Specific.QSPI.MISO_Suspend = SUSPEND_SPI_SIGNAL[2];
            Hardware_Specific.QSPI.SIMO_Suspend = SUSPEND_SPI_SIGNAL[2];
            Hardware_Specific.QSPI.IO2_IO3_Suspend = SUSPEND_SPI_SIGNAL[2];

            // Revision A uses a different list for slave select, so its default is code 2 ("Push
            // Low") instead of code 0 ("No Change").
            if (Hardware_Specific.Revision == "A")
                Hardware_Specific.QSPI.SlaveSelect_Suspend = SUSPEND_SPI_SIGNAL[2];
            else
                Hardware_Specific.QSPI.SlaveSelect_Suspend = SUSPEND_SPI_SS[0];

            // GPIO drives default to code 0, so the low byte of word 6 packs as 0x00.
            Hardware_Specific.GPIO.GPIO0_Drive = DRIVE_STRENGTH[0];
            Hardware_Specific.GPIO.GPIO1_Drive = DRIVE_STRENGTH[0];
            Hardware_Specific.GPIO.GPIO2_Drive = DRIVE_STRENGTH[0];
            Hardware_Specific.GPIO.GPIO3_Drive = DRIVE_STRENGTH[0];
            Hardware_Specific.GPIO.GPIO0_SlowSlew = false;
            Hardware_Specific.GPIO.GPIO1_SlowSlew = false;
            Hardware_Specific.GPIO.GPIO2_SlowSlew = false;
            Hardware_Specific.GPIO.GPIO3_SlowSlew = false;
            // False packs nothing into bits 2-3 of word 11, which ParseEEPROM reads back as rising
            // edge.
            Hardware_Specific.GPIO.FallingEdge = false;
            Hardware_Specific.GPIO.GPIO0_PullDown = false;
            Hardware_Specific.GPIO.GPIO1_PullDown = false;
            Hardware_Specific.GPIO.GPIO2_PullDown = false;
            Hardware_Specific.GPIO.GPIO3_PullDown = false;
            Hardware_Specific.GPIO.GPIO0_PullUp = false;
            Hardware_Specific.GPIO.GPIO1_PullUp = false;
            Hardware_Specific.GPIO.GPIO2_PullUp = false;
            Hardware_Specific.GPIO.GPIO3_PullUp = false;
            Hardware_Specific.GPIO.GPIO0_OpenDrain = false;
            Hardware_Specific.GPIO.GPIO1_OpenDrain = false;
            Hardware_Specific.GPIO.GPIO2_OpenDrain = false;
            Hardware_Specific.GPIO.GPIO3_OpenDrain = false;

            // Both GPIO suspend lists start with "No Change", so code 0 is written either way. The
            // branch only picks the list whose text DataEEPROM will look up.
            if (Hardware_Specific.Revision == "A")
            {
                Hardware_Specific.GPIO.GPIO0_Suspend = SUSPEND_GPIO_REV_A[0];
                Hardware_Specific.GPIO.GPIO1_Suspend = SUSPEND_GPIO_REV_A[0];
                Hardware_Specific.GPIO.GPIO2_Suspend = SUSPEND_GPIO_REV_A[0];
                Hardware_Specific.GPIO.GPIO3_Suspend = SUSPEND_GPIO_REV_A[0];
            }
            else
            {
                Hardware_Specific.GPIO.GPIO0_Suspend = SUSPEND_GPIO[0];
                Hardware_Specific.GPIO.GPIO1_Suspend = SUSPEND_GPIO[0];
                Hardware_Specific.GPIO.GPIO2_Suspend = SUSPEND_GPIO[0];
                Hardware_Specific.GPIO.GPIO3_Suspend = SUSPEND_GPIO[0];
            }

            // BCD drive at code 0 with both flags clear, so the low two bits of word 11 pack as 0.
            Hardware_Specific.Battery_Charge_Detect.BCD_Drive = DRIVE_STRENGTH[0];
            Hardware_Specific.Battery_Charge_Detect.BCD_Disable = false;
            Hardware_Specific.Battery_Charge_Detect.BCD_OutputActiveLow = false;
        }

        /// <summary>
        /// Copies every hardware field from a template of the same type, but only when the common
        /// part of the template was applied first.
        /// </summary>
        public override bool ApplyTemplate(object obj)
        {
            // t is null when obj is not an FT4222H. It is passed to applyTemplate as it is, and
            // only a true result lets the copy below touch it.
            FT4222H t = obj as FT4222H;

            if (applyTemplate(t))
            {
                // Copied first, so the revision test below, and every later pack or display, uses
                // the template's revision.
                Hardware_Specific.Revision = t.Hardware_Specific.Revision;
                Hardware_Specific.Suspend.EnableSuspendOut = t.Hardware_Specific.Suspend.EnableSuspendOut;
                // Revision A has no polarity or SPI suspend field, so on an A target these keep
                // their current values.
                if (Hardware_Specific.Revision != "A")
                {
                    Hardware_Specific.Suspend.SuspendOutPol = t.Hardware_Specific.Suspend.SuspendOutPol;
                    Hardware_Specific.Suspend.SPISuspend = t.Hardware_Specific.Suspend.SPISuspend;
                }

                // The remaining hardware fields are copied as text or flags, without checking them
                // against the lists.
                Hardware_Specific.I2C.I2C_Slave_Address = t.Hardware_Specific.I2C.I2C_Slave_Address;

                Hardware_Specific.QSPI.Clock_SlowSlew = t.Hardware_Specific.QSPI.Clock_SlowSlew;
                Hardware_Specific.QSPI.Clock_Drive = t.Hardware_Specific.QSPI.Clock_Drive;
                Hardware_Specific.QSPI.IO0_SlowSlew = t.Hardware_Specific.QSPI.IO0_SlowSlew;
                Hardware_Specific.QSPI.IO1_SlowSlew = t.Hardware_Specific.QSPI.IO1_SlowSlew;
                Hardware_Specific.QSPI.IO2_SlowSlew = t.Hardware_Specific.QSPI.IO2_SlowSlew;
                Hardware_Specific.QSPI.IO3_SlowSlew = t.Hardware_Specific.QSPI.IO3_SlowSlew;
                Hardware_Specific.QSPI.IO_Drive = t.Hardware_Specific.QSPI.IO_Drive;
                Hardware_Specific.QSPI.SlaveSelect_PullUp = t.Hardware_Specific.QSPI.SlaveSelect_PullUp;
                Hardware_Specific.QSPI.SlaveSelect_PullDown = t.Hardware_Specific.QSPI.SlaveSelect_PullDown;
                Hardware_Specific.QSPI.SlaveSelect_SlowSlew = t.Hardware_Specific.QSPI.SlaveSelect_SlowSlew;
                Hardware_Specific.QSPI.SlaveSelect_Drive = t.Hardware_Specific.QSPI.SlaveSelect_Drive;
                Hardware_Specific.QSPI.MISO_Suspend = t.Hardware_Specific.QSPI.MISO_Suspend;
                Hardware_Specific.QSPI.SIMO_Suspend = t.Hardware_Specific.QSPI.SIMO_Suspend;
                Hardware_Specific.QSPI.IO2_IO3_Suspend = t.Hardware_Specific.QSPI.IO2_IO3_Suspend;
                // The template's slave-select text fits the list for the template's revision,
                // which was copied with it above.
                Hardware_Specific.QSPI.SlaveSelect_Suspend = t.Hardware_Specific.QSPI.SlaveSelect_Suspend;

                Hardware_Specific.GPIO.GPIO0_Drive = t.Hardware_Specific.GPIO.GPIO0_Drive;
                Hardware_Specific.GPIO.GPIO1_Drive = t.Hardware_Specific.GPIO.GPIO1_Drive;
                Hardware_Specific.GPIO.GPIO2_Drive = t.Hardware_Specific.GPIO.GPIO2_Drive;
                Hardware_Specific.GPIO.GPIO3_Drive = t.Hardware_Specific.GPIO.GPIO3_Drive;
                Hardware_Specific.GPIO.GPIO0_SlowSlew = t.Hardware_Specific.GPIO.GPIO0_SlowSlew;
                Hardware_Specific.GPIO.GPIO1_SlowSlew = t.Hardware_Specific.GPIO.GPIO1_SlowSlew;
                Hardware_Specific.GPIO.GPIO2_SlowSlew = t.Hardware_Specific.GPIO.GPIO2_SlowSlew;
                Hardware_Specific.GPIO.GPIO3_SlowSlew = t.Hardware_Specific.GPIO.GPIO3_SlowSlew;
                Hardware_Specific.GPIO.FallingEdge = t.Hardware_Specific.GPIO.FallingEdge;
                Hardware_Specific.GPIO.GPIO0_PullDown = t.Hardware_Specific.GPIO.GPIO0_PullDown;
                Hardware_Specific.GPIO.GPIO1_PullDown = t.Hardware_Specific.GPIO.GPIO1_PullDown;
                Hardware_Specific.GPIO.GPIO2_PullDown = t.Hardware_Specific.GPIO.GPIO2_PullDown;
                Hardware_Specific.GPIO.GPIO3_PullDown = t.Hardware_Specific.GPIO.GPIO3_PullDown;
                Hardware_Specific.GPIO.GPIO0_PullUp = t.Hardware_Specific.GPIO.GPIO0_PullUp;
                Hardware_Specific.GPIO.GPIO1_PullUp = t.Hardware_Specific.GPIO.GPIO1_PullUp;
                Hardware_Specific.GPIO.GPIO2_PullUp = t.Hardware_Specific.GPIO.GPIO2_PullUp;
                Hardware_Specific.GPIO.GPIO3_PullUp = t.Hardware_Specific.GPIO.GPIO3_PullUp;
                Hardware_Specific.GPIO.GPIO0_OpenDrain = t.Hardware_Specific.GPIO.GPIO0_OpenDrain;
                Hardware_Specific.GPIO.GPIO1_OpenDrain = t.Hardware_Specific.GPIO.GPIO1_OpenDrain;
                Hardware_Specific.GPIO.GPIO2_OpenDrain = t.Hardware_Specific.GPIO.GPIO2_OpenDrain;
                Hardware_Specific.GPIO.GPIO3_OpenDrain = t.Hardware_Specific.GPIO.GPIO3_OpenDrain;
                // Same for the GPIO suspend texts: the copied revision selects the list they
                // belong to.
                Hardware_Specific.GPIO.GPIO0_Suspend = t.Hardware_Specific.GPIO.GPIO0_Suspend;
                Hardware_Specific.GPIO.GPIO1_Suspend = t.Hardware_Specific.GPIO.GPIO1_Suspend;
                Hardware_Specific.GPIO.GPIO2_Suspend = t.Hardware_Specific.GPIO.GPIO2_Suspend;
                Hardware_Specific.GPIO.GPIO3_Suspend = t.Hardware_Specific.GPIO.GPIO3_Suspend;

                Hardware_Specific.Battery_Charge_Detect.BCD_Drive = t.Hardware_Specific.Battery_Charge_Detect.BCD_Drive;
                Hardware_Specific.Battery_Charge_Detect.BCD_Disable = t.Hardware_Specific.Battery_Charge_Detect.BCD_Disable;
                Hardware_Specific.Battery_Charge_Detect.BCD_OutputActiveLow = t.Hardware_Specific.Battery_Charge_Detect.BCD_OutputActiveLow;
                
                // True once the common part and the hardware fields have been copied.
                return true;
            }

            // False leaves every hardware setting untouched.
            return false;
        }
        #endregion Methods

        #region UI_Handling
        /// <summary>
        /// Fills the FT4222H panel from this object. Any exception is shown in a message box
        /// instead of being thrown.
        /// </summary>
        public override void LoadDevice(FTDIreprogrammer form)
        {
            // Any exception from here on stops filling the panel. Controls set before it keep
            // their new values.
            try
            {
                // Common controls are filled first, so the settings below override whatever it set
                // on the shared USB version and pull-down controls.
                LoadCommon(form);

                // Only really make the rev selectable with a loaded template
                if (isTemplate)
                {
                    // Revision can be picked only for a template. For a scanned chip it comes from
                    // GetRev.
                    form.f_FT4222H.cb_FT4222H_Chip_Type_Revision.Enabled = true;
                }
                else
                {
                    form.f_FT4222H.cb_FT4222H_Chip_Type_Revision.Enabled = false;
                }

                // The shared IO pull-down and USB version controls are locked for this chip.
                form.chb_Config_IO_Pulldown.Enabled = false;
                form.cb_USB_Version_No.Enabled = false;
                // USB version is fixed to the second entry and cannot be changed for this chip.
                form.cb_USB_Version_No.SelectedIndex = 1;

                // Items are cleared before each refill, so repeated loads do not stack duplicate
                // entries.
                form.f_FT4222H.cb_FT4222H_Chip_Type_Revision.Items.Clear();

                // The four fixed revisions. A stored "?" or "" is not among them.
                form.f_FT4222H.cb_FT4222H_Chip_Type_Revision.Items.AddRange(new object[] { "A", "B", "C", "D" });
                // The combo text is set after its items are refilled. The same order is used for
                // every list below.
                form.f_FT4222H.cb_FT4222H_Chip_Type_Revision.Text = Hardware_Specific.Revision;
                
                // Checkboxes take the flags directly, with no translation.
                form.f_FT4222H.chb_FT4222H_EnSuspend.Checked = Hardware_Specific.Suspend.EnableSuspendOut;
                form.f_FT4222H.chb_FT4222H_SuspendOutPol.Checked = Hardware_Specific.Suspend.SuspendOutPol;

                // Items are rebuilt from SPI_SUSPEND_TYPE in code order 0-3, so an item's index
                // matches the code DataEEPROM writes for it.
                form.f_FT4222H.cb_FT4222H_EnSpiSuspend.Items.Clear();
                form.f_FT4222H.cb_FT4222H_EnSpiSuspend.Items.AddRange(new object[] { SPI_SUSPEND_TYPE[0], SPI_SUSPEND_TYPE[1], SPI_SUSPEND_TYPE[2], SPI_SUSPEND_TYPE[3] });
                form.f_FT4222H.cb_FT4222H_EnSpiSuspend.Text = Hardware_Specific.Suspend.SPISuspend;

                // Re-enabled first, so that loading a revision A object earlier does not leave
                // these controls locked for a later revision.
                form.f_FT4222H.chb_FT4222H_SuspendOutPol.Enabled = true;
                form.f_FT4222H.cb_FT4222H_EnSpiSuspend.Enabled = true;
                // Revision A does not store these two settings, so their controls are locked.
                if (Hardware_Specific.Revision == "A")
                {
                    form.f_FT4222H.chb_FT4222H_SuspendOutPol.Enabled = false;
                    form.f_FT4222H.cb_FT4222H_EnSpiSuspend.Enabled = false;
                }

                #region QSPI
                // NumericUpDown.Value throws when the address is outside the control's Minimum and
                // Maximum. The catch below then reports it and stops filling the panel.
                form.f_FT4222H.nud_FT4222H_I2C_Slave_Addr.Value = Hardware_Specific.I2C.I2C_Slave_Address;

                form.f_FT4222H.chb_FT4222H_ClockSlew.Checked = Hardware_Specific.QSPI.Clock_SlowSlew;
                // Each drive combo is filled with DRIVE_STRENGTH in code order, so the item index
                // equals the code that DataEEPROM packs.
                form.f_FT4222H.cb_FT4222H_ClockDrive.Items.Clear();
                form.f_FT4222H.cb_FT4222H_ClockDrive.Items.AddRange(new object[] { DRIVE_STRENGTH[0], DRIVE_STRENGTH[1], DRIVE_STRENGTH[2], DRIVE_STRENGTH[3] });
                form.f_FT4222H.cb_FT4222H_ClockDrive.Text = Hardware_Specific.QSPI.Clock_Drive;

                form.f_FT4222H.chb_FT4222H_IO0Slew.Checked = Hardware_Specific.QSPI.IO0_SlowSlew;
                form.f_FT4222H.chb_FT4222H_IO1Slew.Checked = Hardware_Specific.QSPI.IO1_SlowSlew;
                form.f_FT4222H.chb_FT4222H_IO2Slew.Checked = Hardware_Specific.QSPI.IO2_SlowSlew;
                form.f_FT4222H.chb_FT4222H_IO3Slew.Checked = Hardware_Specific.QSPI.IO3_SlowSlew;
                form.f_FT4222H.cb_FT4222H_IODrive.Items.Clear();
                form.f_FT4222H.cb_FT4222H_IODrive.Items.AddRange(new object[] { DRIVE_STRENGTH[0], DRIVE_STRENGTH[1], DRIVE_STRENGTH[2], DRIVE_STRENGTH[3] });
                form.f_FT4222H.cb_FT4222H_IODrive.Text = Hardware_Specific.QSPI.IO_Drive;

                form.f_FT4222H.chb_FT4222H_SSPullUp.Checked = Hardware_Specific.QSPI.SlaveSelect_PullUp;
                form.f_FT4222H.chb_FT4222H_SSPullDown.Checked = Hardware_Specific.QSPI.SlaveSelect_PullDown;
                form.f_FT4222H.chb_FT4222H_SSSlew.Checked = Hardware_Specific.QSPI.SlaveSelect_SlowSlew;
                form.f_FT4222H.cb_FT4222H_SSDrive.Items.Clear();
                form.f_FT4222H.cb_FT4222H_SSDrive.Items.AddRange(new object[] { DRIVE_STRENGTH[0], DRIVE_STRENGTH[1], DRIVE_STRENGTH[2], DRIVE_STRENGTH[3] });
                form.f_FT4222H.cb_FT4222H_SSDrive.Text = Hardware_Specific.QSPI.SlaveSelect_Drive;

                // The three data-pin suspend combos always list SUSPEND_SPI_SIGNAL, whatever the
                // revision.
                form.f_FT4222H.cb_FT4222H_MISOSuspend.Items.Clear();
                form.f_FT4222H.cb_FT4222H_MISOSuspend.Items.AddRange(new object[] { SUSPEND_SPI_SIGNAL[0], SUSPEND_SPI_SIGNAL[1], SUSPEND_SPI_SIGNAL[2], SUSPEND_SPI_SIGNAL[3] });
                form.f_FT4222H.cb_FT4222H_MISOSuspend.Text = Hardware_Specific.QSPI.MISO_Suspend;

                form.f_FT4222H.cb_FT4222H_SIMOSuspend.Items.Clear();
                form.f_FT4222H.cb_FT4222H_SIMOSuspend.Items.AddRange(new object[] { SUSPEND_SPI_SIGNAL[0], SUSPEND_SPI_SIGNAL[1], SUSPEND_SPI_SIGNAL[2], SUSPEND_SPI_SIGNAL[3] });
                form.f_FT4222H.cb_FT4222H_SIMOSuspend.Text = Hardware_Specific.QSPI.SIMO_Suspend;

                form.f_FT4222H.cb_FT4222H_IO2IO3Suspend.Items.Clear();
                form.f_FT4222H.cb_FT4222H_IO2IO3Suspend.Items.AddRange(new object[] { SUSPEND_SPI_SIGNAL[0], SUSPEND_SPI_SIGNAL[1], SUSPEND_SPI_SIGNAL[2], SUSPEND_SPI_SIGNAL[3] });
                form.f_FT4222H.cb_FT4222H_IO2IO3Suspend.Text = Hardware_Specific.QSPI.IO2_IO3_Suspend;

                // Cleared first, like the other combos, before the revision-specific items go in.
                form.f_FT4222H.cb_FT4222H_SlaveSelectSuspend.Items.Clear();
                // Each chip revision has its own label set for slave select, so the items must be
                // chosen before the stored text is shown.
                if (Hardware_Specific.Revision == "A")
                    form.f_FT4222H.cb_FT4222H_SlaveSelectSuspend.Items.AddRange(new object[] { SUSPEND_SPI_SIGNAL[0], SUSPEND_SPI_SIGNAL[1], SUSPEND_SPI_SIGNAL[2], SUSPEND_SPI_SIGNAL[3] });
                else
                    form.f_FT4222H.cb_FT4222H_SlaveSelectSuspend.Items.AddRange(new object[] { SUSPEND_SPI_SS[0], SUSPEND_SPI_SS[1], SUSPEND_SPI_SS[2], SUSPEND_SPI_SS[3] });

                // Set last, after the revision-specific items are in place.
                form.f_FT4222H.cb_FT4222H_SlaveSelectSuspend.Text = Hardware_Specific.QSPI.SlaveSelect_Suspend;
                #endregion QSPI

                #region GPIOs
                // GPIO drive combos follow the same clear, fill and set-text order as the QSPI
                // ones.
                form.f_FT4222H.cb_FT4222H_Pin0Drive.Items.Clear();
                form.f_FT4222H.cb_FT4222H_Pin0Drive.Items.AddRange(new object[] { DRIVE_STRENGTH[0], DRIVE_STRENGTH[1], DRIVE_STRENGTH[2], DRIVE_STRENGTH[3] });
                form.f_FT4222H.cb_FT4222H_Pin0Drive.Text = Hardware_Specific.GPIO.GPIO0_Drive;

                form.f_FT4222H.cb_FT4222H_Pin1Drive.Items.Clear();
                form.f_FT4222H.cb_FT4222H_Pin1Drive.Items.AddRange(new object[] { DRIVE_STRENGTH[0], DRIVE_STRENGTH[1], DRIVE_STRENGTH[2], DRIVE_STRENGTH[3] });
                form.f_FT4222H.cb_FT4222H_Pin1Drive.Text = Hardware_Specific.GPIO.GPIO1_Drive;

                form.f_FT4222H.cb_FT4222H_Pin2Drive.Items.Clear();
                form.f_FT4222H.cb_FT4222H_Pin2Drive.Items.AddRange(new object[] { DRIVE_STRENGTH[0], DRIVE_STRENGTH[1], DRIVE_STRENGTH[2], DRIVE_STRENGTH[3] });
                form.f_FT4222H.cb_FT4222H_Pin2Drive.Text = Hardware_Specific.GPIO.GPIO2_Drive;

                form.f_FT4222H.cb_FT4222H_Pin3Drive.Items.Clear();
                form.f_FT4222H.cb_FT4222H_Pin3Drive.Items.AddRange(new object[] { DRIVE_STRENGTH[0], DRIVE_STRENGTH[1], DRIVE_STRENGTH[2], DRIVE_STRENGTH[3] });
                form.f_FT4222H.cb_FT4222H_Pin3Drive.Text = Hardware_Specific.GPIO.GPIO3_Drive;

                // Plain flag copies for slew, edge, pulls and open drain.
                form.f_FT4222H.chb_FT4222H_Pin0Slew.Checked = Hardware_Specific.GPIO.GPIO0_SlowSlew;
                form.f_FT4222H.chb_FT4222H_Pin1Slew.Checked = Hardware_Specific.GPIO.GPIO1_SlowSlew;
                form.f_FT4222H.chb_FT4222H_Pin2Slew.Checked = Hardware_Specific.GPIO.GPIO2_SlowSlew;
                form.f_FT4222H.chb_FT4222H_Pin3Slew.Checked = Hardware_Specific.GPIO.GPIO3_SlowSlew;
                form.f_FT4222H.chb_FT4222H_FallingEdge.Checked = Hardware_Specific.GPIO.FallingEdge;
                form.f_FT4222H.chb_FT4222H_Pin0PD.Checked = Hardware_Specific.GPIO.GPIO0_PullDown;
                form.f_FT4222H.chb_FT4222H_Pin1PD.Checked = Hardware_Specific.GPIO.GPIO1_PullDown;
                form.f_FT4222H.chb_FT4222H_Pin2PD.Checked = Hardware_Specific.GPIO.GPIO2_PullDown;
                form.f_FT4222H.chb_FT4222H_Pin3PD.Checked = Hardware_Specific.GPIO.GPIO3_PullDown;
                form.f_FT4222H.chb_FT4222H_Pin0PU.Checked = Hardware_Specific.GPIO.GPIO0_PullUp;
                form.f_FT4222H.chb_FT4222H_Pin1PU.Checked = Hardware_Specific.GPIO.GPIO1_PullUp;
                form.f_FT4222H.chb_FT4222H_Pin2PU.Checked = Hardware_Specific.GPIO.GPIO2_PullUp;
                form.f_FT4222H.chb_FT4222H_Pin3PU.Checked = Hardware_Specific.GPIO.GPIO3_PullUp;
                form.f_FT4222H.chb_FT4222H_Pin0OD.Checked = Hardware_Specific.GPIO.GPIO0_OpenDrain;
                form.f_FT4222H.chb_FT4222H_Pin1OD.Checked = Hardware_Specific.GPIO.GPIO1_OpenDrain;
                form.f_FT4222H.chb_FT4222H_Pin2OD.Checked = Hardware_Specific.GPIO.GPIO2_OpenDrain;
                form.f_FT4222H.chb_FT4222H_Pin3OD.Checked = Hardware_Specific.GPIO.GPIO3_OpenDrain;

                // Each GPIO suspend combo chooses its list by revision, matching the list
                // ParseEEPROM used to decode the text.
                form.f_FT4222H.cb_FT4222H_Pin0Suspend.Items.Clear();
                if (Hardware_Specific.Revision == "A")
                    form.f_FT4222H.cb_FT4222H_Pin0Suspend.Items.AddRange(new object[] { SUSPEND_GPIO_REV_A[0], SUSPEND_GPIO_REV_A[1], SUSPEND_GPIO_REV_A[2], SUSPEND_GPIO_REV_A[3] });
                else
                    form.f_FT4222H.cb_FT4222H_Pin0Suspend.Items.AddRange(new object[] { SUSPEND_GPIO[0], SUSPEND_GPIO[1], SUSPEND_GPIO[2], SUSPEND_GPIO[3] });
                form.f_FT4222H.cb_FT4222H_Pin0Suspend.Text = Hardware_Specific.GPIO.GPIO0_Suspend;

                form.f_FT4222H.cb_FT4222H_Pin1Suspend.Items.Clear();
                if (Hardware_Specific.Revision == "A")
                    form.f_FT4222H.cb_FT4222H_Pin1Suspend.Items.AddRange(new object[] { SUSPEND_GPIO_REV_A[0], SUSPEND_GPIO_REV_A[1], SUSPEND_GPIO_REV_A[2], SUSPEND_GPIO_REV_A[3] });
                else
                    form.f_FT4222H.cb_FT4222H_Pin1Suspend.Items.AddRange(new object[] { SUSPEND_GPIO[0], SUSPEND_GPIO[1], SUSPEND_GPIO[2], SUSPEND_GPIO[3] });
                form.f_FT4222H.cb_FT4222H_Pin1Suspend.Text = Hardware_Specific.GPIO.GPIO1_Suspend;

                form.f_FT4222H.cb_FT4222H_Pin2Suspend.Items.Clear();
                if (Hardware_Specific.Revision == "A")
                    form.f_FT4222H.cb_FT4222H_Pin2Suspend.Items.AddRange(new object[] { SUSPEND_GPIO_REV_A[0], SUSPEND_GPIO_REV_A[1], SUSPEND_GPIO_REV_A[2], SUSPEND_GPIO_REV_A[3] });
                else
                    form.f_FT4222H.cb_FT4222H_Pin2Suspend.Items.AddRange(new object[] { SUSPEND_GPIO[0], SUSPEND_GPIO[1], SUSPEND_GPIO[2], SUSPEND_GPIO[3] });
                form.f_FT4222H.cb_FT4222H_Pin2Suspend.Text = Hardware_Specific.GPIO.GPIO2_Suspend;

                form.f_FT4222H.cb_FT4222H_Pin3Suspend.Items.Clear();
                if (Hardware_Specific.Revision == "A")
                    form.f_FT4222H.cb_FT4222H_Pin3Suspend.Items.AddRange(new object[] { SUSPEND_GPIO_REV_A[0], SUSPEND_GPIO_REV_A[1], SUSPEND_GPIO_REV_A[2], SUSPEND_GPIO_REV_A[3] });
                else
                    form.f_FT4222H.cb_FT4222H_Pin3Suspend.Items.AddRange(new object[] { SUSPEND_GPIO[0], SUSPEND_GPIO[1], SUSPEND_GPIO[2], SUSPEND_GPIO[3] });
                form.f_FT4222H.cb_FT4222H_Pin3Suspend.Text = Hardware_Specific.GPIO.GPIO3_Suspend;
                #endregion GPIOs

                #region BCD
                // BCD drive combo uses DRIVE_STRENGTH like the other drive combos.
                form.f_FT4222H.cb_FT4222H_BCDDrive.Items.Clear();
                form.f_FT4222H.cb_FT4222H_BCDDrive.Items.AddRange(new object[] { DRIVE_STRENGTH[0], DRIVE_STRENGTH[1], DRIVE_STRENGTH[2], DRIVE_STRENGTH[3] });
                form.f_FT4222H.cb_FT4222H_BCDDrive.Text = Hardware_Specific.Battery_Charge_Detect.BCD_Drive;

                form.f_FT4222H.chb_FT4222H_BCDDisable.Checked = Hardware_Specific.Battery_Charge_Detect.BCD_Disable;
                form.f_FT4222H.chb_FT4222H_BCDActiveLow.Checked = Hardware_Specific.Battery_Charge_Detect.BCD_OutputActiveLow;
                #endregion BCD
            }
            catch (Exception ex)
            {
                // Shows only the message text, and the method then returns normally.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Attaches the panel and help text for each FT4222H XML element name. Names not listed
        /// here leave tn.Tag unchanged.
        /// </summary>
        private void ParseFT4222H(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            // Matches on xmlNode.Name alone, so the panel chosen depends only on the element name,
            // not on where it sits in the tree.
            switch (xmlNode.Name)
            {
            // The group element and its Revision field share the general hardware panel and its
            // summary text.
            case "Hardware_Specific":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_HardwareSpecific,
                    "<b>Hardware Specific</b><p>" +
                    "<b>Revision:</b><br>Device hardware revision.<br>" +
                    "<b>I2C:</b><br>I2C settings.<br>" +
                    "<b>QSPI:</b><br>Quad/Dual/Single-SPI Settings.<br>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Battery Charge Detect:</b><br>The USB Spec allows for additional charging profiles to be used for charging batteries in portable devices.  These charging profiles do not enumerate the USB port of the peripheral.  The device will detect that a USB compliant dedicated charging port is connected.  Once detected while in suspend mode a battery charge detection signal is provided to allow external logic to switch to charging mode as opposed to operation mode.<br>" +
                    "<b>Suspend Options:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.<br>" +
                    "<p>See the Datasheets available from the CALVOLOR website for further details.<p>");
                break;
            // Revision has no panel of its own, so it reuses the group panel.
            case "Revision":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_HardwareSpecific,
                    "<b>Hardware Specific</b><p>" +
                    "<b>Revision:</b><br>Device hardware revision.<br>" +
                    "<b>I2C:</b><br>I2C settings.<br>" +
                    "<b>QSPI:</b><br>Quad/Dual/Single-SPI Settings.<br>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Battery Charge Detect:</b><br>The USB Spec allows for additional charging profiles to be used for charging batteries in portable devices.  These charging profiles do not enumerate the USB port of the peripheral.  The device will detect that a USB compliant dedicated charging port is connected.  Once detected while in suspend mode a battery charge detection signal is provided to allow external logic to switch to charging mode as opposed to operation mode.<br>" +
                    "<b>Suspend Options:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.<br>" +
                    "<p>See the Datasheets available from the CALVOLOR website for further details.<p>");
                break;
            // The Suspend group and its three fields all open the suspend panel with one shared
            // text.
            case "Suspend":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_Suspend,
                    "<b>Hardware Specific</b><p>" +
                    "<b>Suspend Options:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.<br>" +
                    "<b>Enable Suspend Out Signal:</b><br>The suspend out pin will be asserted when the chip enters suspend.  Select to enable this feature.<br>" +
                    "<b>Suspend Out Polarity:</b><br>When set the suspend out pin will be asserted low when the chip enters suspend. When clear it will be asserted high. This is not applicabale for Rev A devices.<br>" +
                    "<b>SPI Suspend Action:</b><br>Set the SPI pin action during suspend. This is not applicabale for Rev A devices.<br>");
                break;
            // Same panel and text as the Suspend group.
            case "EnableSuspendOut":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_Suspend,
                    "<b>Hardware Specific</b><p>" +
                    "<b>Suspend Options:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.<br>" +
                    "<b>Enable Suspend Out Signal:</b><br>The suspend out pin will be asserted when the chip enters suspend.  Select to enable this feature.<br>" +
                    "<b>Suspend Out Polarity:</b><br>When set the suspend out pin will be asserted low when the chip enters suspend. When clear it will be asserted high. This is not applicabale for Rev A devices.<br>" +
                    "<b>SPI Suspend Action:</b><br>Set the SPI pin action during suspend. This is not applicabale for Rev A devices.<br>");
                break;
            case "SuspendOutPol":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_Suspend,
                    "<b>Hardware Specific</b><p>" +
                    "<b>Suspend Options:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.<br>" +
                    "<b>Enable Suspend Out Signal:</b><br>The suspend out pin will be asserted when the chip enters suspend.  Select to enable this feature.<br>" +
                    "<b>Suspend Out Polarity:</b><br>When set the suspend out pin will be asserted low when the chip enters suspend. When clear it will be asserted high. This is not applicabale for Rev A devices.<br>" +
                    "<b>SPI Suspend Action:</b><br>Set the SPI pin action during suspend. This is not applicabale for Rev A devices.<br>");
                break;
            // Same panel and text as the Suspend group. The text notes that revision A does not
            // use this setting.
            case "SPISuspend":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_Suspend,
                    "<b>Hardware Specific</b><p>" +
                    "<b>Suspend Options:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.<br>" +
                    "<b>Enable Suspend Out Signal:</b><br>The suspend out pin will be asserted when the chip enters suspend.  Select to enable this feature.<br>" +
                    "<b>Suspend Out Polarity:</b><br>When set the suspend out pin will be asserted low when the chip enters suspend. When clear it will be asserted high. This is not applicabale for Rev A devices.<br>" +
                    "<b>SPI Suspend Action:</b><br>Set the SPI pin action during suspend. This is not applicabale for Rev A devices.<br>");
                break;
            // The I2C group and its address field share one panel.
            case "I2C":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_I2C,
                    "<b>Hardware Specific</b><p>" +
                    "<b>I2C:</b><br>I2C settings.<br>" +
                    "<b>I2C Slave Address:</b><br>The address of the device on the I2C bus.<br>");
                break;
            case "I2C_Slave_Address":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_I2C,
                    "<b>Hardware Specific</b><p>" +
                    "<b>I2C:</b><br>I2C settings.<br>" +
                    "<b>I2C Slave Address:</b><br>The address of the device on the I2C bus.<br>");
                break;
            // The QSPI group and each of its fields share the QSPI panel and one help text.
            case "QSPI":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_QSPI,
                    "<b>Hardware Specific</b><p>" +
                    "<b>QSPI:</b><br>Quad/Dual/Single-SPI Settings.<br>" +
                    "<b>Serial Clock Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                break;
            case "Clock_SlowSlew":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_QSPI,
                    "<b>Hardware Specific</b><p>" +
                    "<b>QSPI:</b><br>Quad/Dual/Single-SPI Settings.<br>" +
                    "<b>Serial Clock Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                break;
            case "Clock_Drive":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_QSPI,
                    "<b>Hardware Specific</b><p>" +
                    "<b>QSPI:</b><br>Quad/Dual/Single-SPI Settings.<br>" +
                    "<b>Serial Clock Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                break;
            case "IO0_SlowSlew":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_QSPI,
                    "<b>Hardware Specific</b><p>" +
                    "<b>QSPI:</b><br>Quad/Dual/Single-SPI Settings.<br>" +
                    "<b>Serial Clock Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                break;
            case "IO1_SlowSlew":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_QSPI,
                    "<b>Hardware Specific</b><p>" +
                    "<b>QSPI:</b><br>Quad/Dual/Single-SPI Settings.<br>" +
                    "<b>Serial Clock Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                break;
            case "IO2_SlowSlew":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_QSPI,
                    "<b>Hardware Specific</b><p>" +
                    "<b>QSPI:</b><br>Quad/Dual/Single-SPI Settings.<br>" +
                    "<b>Serial Clock Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                break;
            case "IO3_SlowSlew":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_QSPI,
                    "<b>Hardware Specific</b><p>" +
                    "<b>QSPI:</b><br>Quad/Dual/Single-SPI Settings.<br>" +
                    "<b>Serial Clock Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                break;
            case "IO_Drive":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_QSPI,
                    "<b>Hardware Specific</b><p>" +
                    "<b>QSPI:</b><br>Quad/Dual/Single-SPI Settings.<br>" +
                    "<b>Serial Clock Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                break;
            case "SlaveSelect_PullUp":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_QSPI,
                    "<b>Hardware Specific</b><p>" +
                    "<b>QSPI:</b><br>Quad/Dual/Single-SPI Settings.<br>" +
                    "<b>Serial Clock Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                break;
            case "SlaveSelect_PullDown":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_QSPI,
                    "<b>Hardware Specific</b><p>" +
                    "<b>QSPI:</b><br>Quad/Dual/Single-SPI Settings.<br>" +
                    "<b>Serial Clock Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                break;
            case "SlaveSelect_SlowSlew":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_QSPI,
                    "<b>Hardware Specific</b><p>" +
                    "<b>QSPI:</b><br>Quad/Dual/Single-SPI Settings.<br>" +
                    "<b>Serial Clock Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                break;
            case "SlaveSelect_Drive":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_QSPI,
                    "<b>Hardware Specific</b><p>" +
                    "<b>QSPI:</b><br>Quad/Dual/Single-SPI Settings.<br>" +
                    "<b>Serial Clock Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                break;
            case "MISO_Suspend":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_QSPI,
                    "<b>Hardware Specific</b><p>" +
                    "<b>QSPI:</b><br>Quad/Dual/Single-SPI Settings.<br>" +
                    "<b>Serial Clock Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                break;
            case "SIMO_Suspend":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_QSPI,
                    "<b>Hardware Specific</b><p>" +
                    "<b>QSPI:</b><br>Quad/Dual/Single-SPI Settings.<br>" +
                    "<b>Serial Clock Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                break;
            case "IO2_IO3_Suspend":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_QSPI,
                    "<b>Hardware Specific</b><p>" +
                    "<b>QSPI:</b><br>Quad/Dual/Single-SPI Settings.<br>" +
                    "<b>Serial Clock Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                break;
            // The slave-select suspend field gets the same panel on every revision. The revision
            // only changes the combo items in LoadDevice.
            case "SlaveSelect_Suspend":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_QSPI,
                    "<b>Hardware Specific</b><p>" +
                    "<b>QSPI:</b><br>Quad/Dual/Single-SPI Settings.<br>" +
                    "<b>Serial Clock Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                break;
            // The GPIO group and each of its fields share the GPIO panel and one help text.
            case "GPIO":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO0_Drive":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO1_Drive":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO2_Drive":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO3_Drive":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO0_SlowSlew":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO1_SlowSlew":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO2_SlowSlew":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO3_SlowSlew":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            // FallingEdge sits under GPIO in the XML, so it uses the GPIO panel.
            case "FallingEdge":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO0_PullDown":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO1_PullDown":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO2_PullDown":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO3_PullDown":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO0_PullUp":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO1_PullUp":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO2_PullUp":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO3_PullUp":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO0_OpenDrain":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO1_OpenDrain":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO2_OpenDrain":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO3_OpenDrain":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            // Suspend fields use the GPIO panel whatever the revision.
            case "GPIO0_Suspend":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO1_Suspend":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO2_Suspend":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            case "GPIO3_Suspend":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_GPIO,
                    "<b>Hardware Specific</b><p>" +
                    "<b>GPIO:</b><br>Settings and options for the GPIO pins.<br>" +
                    "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                    "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                    "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                    "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                    "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                    "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>" +
                    "<b>Falling Edge Transition:</b><br>Setting this field will clock the GPIO Interrupt and Remote Wakeup lines on the falling edge.<br>");
                break;
            // Battery_Charge_Detect and its three fields share the BCD panel.
            case "Battery_Charge_Detect":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_BCD,
                    "<b>Hardware Specific</b><p>" +
                    "<b>Battery Charge Detect:</b><br>The USB Spec allows for additional charging profiles to be used for charging batteries in portable devices.  These charging profiles do not enumerate the USB port of the peripheral.  The device will detect that a USB compliant dedicated charging port is connected.  Once detected while in suspend mode a battery charge detection signal is provided to allow external logic to switch to charging mode as opposed to operation mode.<br>" +
                    "<b>BCD Disable:</b><br>Battery Charge Detect Disable, with this set the battery charge detect feature will be disabled.<br>" +
                    "<b>Output Active Low</b><br>With this set the battery charge detect pin with be set as active low, otherwise it will be active high.<br>" +
                    "<b>Drive</b><br>The drive strength for the battery charge detect pin.<br>");
                break;
            case "BCD_Disable":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_BCD,
                    "<b>Hardware Specific</b><p>" +
                    "<b>Battery Charge Detect:</b><br>The USB Spec allows for additional charging profiles to be used for charging batteries in portable devices.  These charging profiles do not enumerate the USB port of the peripheral.  The device will detect that a USB compliant dedicated charging port is connected.  Once detected while in suspend mode a battery charge detection signal is provided to allow external logic to switch to charging mode as opposed to operation mode.<br>" +
                    "<b>BCD Disable:</b><br>Battery Charge Detect Disable, with this set the battery charge detect feature will be disabled.<br>" +
                    "<b>Output Active Low</b><br>With this set the battery charge detect pin with be set as active low, otherwise it will be active high.<br>" +
                    "<b>Drive</b><br>The drive strength for the battery charge detect pin.<br>");
                break;
            case "BCD_OutputActiveLow":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_BCD,
                    "<b>Hardware Specific</b><p>" +
                    "<b>Battery Charge Detect:</b><br>The USB Spec allows for additional charging profiles to be used for charging batteries in portable devices.  These charging profiles do not enumerate the USB port of the peripheral.  The device will detect that a USB compliant dedicated charging port is connected.  Once detected while in suspend mode a battery charge detection signal is provided to allow external logic to switch to charging mode as opposed to operation mode.<br>" +
                    "<b>BCD Disable:</b><br>Battery Charge Detect Disable, with this set the battery charge detect feature will be disabled.<br>" +
                    "<b>Output Active Low</b><br>With this set the battery charge detect pin with be set as active low, otherwise it will be active high.<br>" +
                    "<b>Drive</b><br>The drive strength for the battery charge detect pin.<br>");
                break;
            case "BCD_Drive":
                tn.Tag = new Panels(f.f_FT4222H.p_FT4222H_BCD,
                    "<b>Hardware Specific</b><p>" +
                    "<b>Battery Charge Detect:</b><br>The USB Spec allows for additional charging profiles to be used for charging batteries in portable devices.  These charging profiles do not enumerate the USB port of the peripheral.  The device will detect that a USB compliant dedicated charging port is connected.  Once detected while in suspend mode a battery charge detection signal is provided to allow external logic to switch to charging mode as opposed to operation mode.<br>" +
                    "<b>BCD Disable:</b><br>Battery Charge Detect Disable, with this set the battery charge detect feature will be disabled.<br>" +
                    "<b>Output Active Low</b><br>With this set the battery charge detect pin with be set as active low, otherwise it will be active high.<br>" +
                    "<b>Drive</b><br>The drive strength for the battery charge detect pin.<br>");
                break;
            }
        }
        #endregion UI_Handling
        
        #region EEPROM
        /// <summary>
        /// Decodes the word image read from the chip into the settings. Every two-bit field indexes
        /// a four-entry list, so all codes 0-3 are valid.
        /// </summary>
        public override bool ParseEEPROM(ushort[] dataRead)
        {
            // Scratch value for the upper bytes of words 6 and 10.
            ushort data = 0;

            // The high byte of word 0 holds the seven-bit I2C address. Example: word 0 = 0x2A0D
            // gives address 0x2A, suspend out on, polarity off, and SPI suspend code 3 ("Enable
            // SPI pin control").
            Hardware_Specific.I2C.I2C_Slave_Address = (byte)((dataRead[0] >> 8) & 0x7F);

            // Tested on the whole word. The address in the high byte cannot set bit 0.
            Hardware_Specific.Suspend.EnableSuspendOut = (dataRead[0] & BIT_MASK_ENABLE_SUSPEND_OUT) == BIT_MASK_ENABLE_SUSPEND_OUT;
            // Revision A has no polarity or SPI suspend bits, so fixed values are used instead of
            // reading the word.
            if (Hardware_Specific.Revision == "A")
            {
                // These fixed values match what DataEEPROM writes for a revision A object: bit 1
                // clear and no SPI suspend code.
                Hardware_Specific.Suspend.SuspendOutPol = false;
                Hardware_Specific.Suspend.SPISuspend = SPI_SUSPEND_TYPE[0];
            }
            else
            {
                Hardware_Specific.Suspend.SuspendOutPol = (dataRead[0] & BIT_MASK_SUSPEND_OUT_POL) == BIT_MASK_SUSPEND_OUT_POL;
                // The mask and shift give 0-3, so the index always stays inside the four-entry
                // list.
                Hardware_Specific.Suspend.SPISuspend = SPI_SUSPEND_TYPE[(dataRead[0] & BIT_MASK_SPI_SUSPEND) >> BIT_SPI_SUSPEND];
            }

            // "X4" gives four upper-case hex digits, so 0x601C becomes "601C", the form
            // DEFAULT_PID is compared in.
            USB_Device_Descriptor.idVendor = dataRead[1].ToString("X4");

            // Same format for the product ID.
            USB_Device_Descriptor.idProduct = dataRead[2].ToString("X4");
            // VID_PID is 0 for the default vendor and default product, 1 for the default vendor
            // with another product, and 2 for any other vendor.
            USB_Device_Descriptor.VID_PID = 2;
            // Ordinal string comparison, so the case of the hex digits matters. Example: the
            // default vendor with product "601C" gives 0, the same vendor with "6010" gives 1, and
            // any other vendor gives 2 whatever the product.
            if (USB_Device_Descriptor.idVendor == CALVOLOR_Default_VID && USB_Device_Descriptor.idProduct == DEFAULT_PID)
            {
                USB_Device_Descriptor.VID_PID = 0;
            }
            else if (USB_Device_Descriptor.idVendor == CALVOLOR_Default_VID)
            {
                USB_Device_Descriptor.VID_PID = 1;
            }

            // Kept whole and written back unchanged by DataEEPROM.
            Word0x03 = dataRead[3];

            // Word 4 is handed to GetUSBConfig whole. DataEEPROM rebuilds it with SetUSBConfig.
            GetUSBConfig(dataRead[4]);

            byte data2;
            // The drive codes sit in the high byte of word 5. Example: 0x1B00 gives clock 3
            // (16mA), IO (0x1B & 0x0C) >> 2 = 2 (12mA), and slave select (0x1B & 0x30) >> 4 = 1
            // (8mA).
            byte data3 = (byte)(dataRead[5] >> 8);
            // The clock drive needs no shift, because its field starts at bit 0 of the byte.
            data2 = (byte)((data3) & BIT_MASK_CLOCK_DRIVE);
            Hardware_Specific.QSPI.Clock_Drive = DRIVE_STRENGTH[data2];
            // IO drive sits in bits 2-3 and slave-select drive in bits 4-5. Bits 6-7 of this byte
            // are not decoded.
            data2 = (byte)((data3 & BIT_MASK_IO_DRIVE) >> BIT_IO_DRIVE);
            Hardware_Specific.QSPI.IO_Drive = DRIVE_STRENGTH[data2];
            data2 = (byte)((data3 & BIT_MASK_SS_DRIVE) >> BIT_SS_DRIVE);
            Hardware_Specific.QSPI.SlaveSelect_Drive = DRIVE_STRENGTH[data2];
            // Bit 3 sits in the low byte of word 5, so the drive codes in the high byte cannot
            // affect this test.
            if ((dataRead[5] & BIT_SPI_SLAVE) > 0)
                USB_String_Descriptors.SerialNumber_Enabled = true;
            else
                USB_String_Descriptors.SerialNumber_Enabled = false;
                    
            // The low byte of word 6 packs the four GPIO drive codes, two bits each, with GPIO0 in
            // the lowest bits.
            byte data4 = (byte)dataRead[6];
            // Example: low byte 0x55 decodes to code 1, "8mA", for all four pins.
            data2 = (byte)(data4 & BIT_MASK_GPIO_0_DRIVE);
            Hardware_Specific.GPIO.GPIO0_Drive = DRIVE_STRENGTH[data2];
            data2 = (byte)((data4 & BIT_MASK_GPIO_1_DRIVE) >> BIT_GPIO_1_DRIVE);
            Hardware_Specific.GPIO.GPIO1_Drive = DRIVE_STRENGTH[data2];
            data2 = (byte)((data4 & BIT_MASK_GPIO_2_DRIVE) >> BIT_GPIO_2_DRIVE);
            Hardware_Specific.GPIO.GPIO2_Drive = DRIVE_STRENGTH[data2];
            data2 = (byte)((data4 & BIT_MASK_GPIO_3_DRIVE) >> BIT_GPIO_3_DRIVE);
            Hardware_Specific.GPIO.GPIO3_Drive = DRIVE_STRENGTH[data2];
            // Saved after the drives are decoded, so that DataEEPROM can keep the bits no setting
            // covers. The high byte below is read from this copy.
            Word0x06 = dataRead[6];
            // The high byte of word 6 holds the BCD drive in bits 2-3 and the slave-select pull-up
            // and pull-down in bits 4 and 5.
            data = (ushort)(Word0x06 >> 8);
            // Example: high byte 0x18 gives BCD drive (0x18 & 0x0C) >> 2 = 2 ("12mA"), with
            // slave-select pull-up set and pull-down clear.
            data2 = (byte)((data & BIT_MASK_BCD_DRIVE) >> BIT_BCD_DRIVE);
            Hardware_Specific.Battery_Charge_Detect.BCD_Drive = DRIVE_STRENGTH[data2];
            Hardware_Specific.QSPI.SlaveSelect_PullUp = (data & BIT_MASK_SS_PULL_UP) == BIT_MASK_SS_PULL_UP;
            Hardware_Specific.QSPI.SlaveSelect_PullDown = (data & BIT_MASK_SS_PULL_DOWN) == BIT_MASK_SS_PULL_DOWN;

            // Passed by ref to each GetStringDescriptor call. It starts at 0 here, while
            // DataEEPROM starts its offset at 14; GetStringDescriptor decides what the value
            // means.
            int offset = 0;
            int len = 0, len1 = 0, len2 = 0;
            // The low bytes of words 7-9 are byte lengths of the manufacturer, product and serial
            // strings. Halving them gives word counts, for example 0x12 gives 9 words.
            len = (dataRead[7] & 0xff) / 2;
            // The & 0xff drops the high byte of each length word, which this method does not
            // decode.
            len1 = (dataRead[8] & 0xff) / 2;
            len2 = (dataRead[9] & 0xff) / 2;

            // Must stay in this order, because offset is carried from one string to the next.
            USB_String_Descriptors.Manufacturer = GetStringDescriptor(len, dataRead, ref offset);
            USB_String_Descriptors.Product_Description = GetStringDescriptor(len1, dataRead, ref offset);
            USB_String_Descriptors.SerialNumber = GetStringDescriptor(len2, dataRead, ref offset);
            // Set after the three strings are assigned. GetSerialNumberPrefix takes no arguments,
            // so it works from the object's own state.
            USB_String_Descriptors.SerialNumberPrefix = GetSerialNumberPrefix();

            // Example: low byte 0x05 sets clock and IO0 to slow, and leaves IO1, slave select, IO2
            // and IO3 fast.
            Hardware_Specific.QSPI.Clock_SlowSlew = (dataRead[10] & BIT_MASK_CLOCK_SLEW) == BIT_MASK_CLOCK_SLEW;
            Hardware_Specific.QSPI.IO0_SlowSlew = (dataRead[10] & BIT_MASK_IO0_SLEW) == BIT_MASK_IO0_SLEW;
            Hardware_Specific.QSPI.IO1_SlowSlew = (dataRead[10] & BIT_MASK_IO1_SLEW) == BIT_MASK_IO1_SLEW;
            Hardware_Specific.QSPI.SlaveSelect_SlowSlew = (dataRead[10] & BIT_MASK_SS_SLEW) == BIT_MASK_SS_SLEW;
            Hardware_Specific.QSPI.IO2_SlowSlew = (dataRead[10] & BIT_MASK_IO2_SLEW) == BIT_MASK_IO2_SLEW;
            Hardware_Specific.QSPI.IO3_SlowSlew = (dataRead[10] & BIT_MASK_IO3_SLEW) == BIT_MASK_IO3_SLEW;

            // The high byte of word 10 holds the GPIO slow-slew bits. The low byte holds the SPI
            // pin slow-slew bits read above.
            data = (byte)(dataRead[10] >> 8);
            // Example: high byte 0x09 sets GPIO0 and GPIO3 slow.
            Hardware_Specific.GPIO.GPIO0_SlowSlew = (data & BIT_MASK_GPIO_0_SLOW_SLEW) == BIT_MASK_GPIO_0_SLOW_SLEW;
            Hardware_Specific.GPIO.GPIO1_SlowSlew = (data & BIT_MASK_GPIO_1_SLOW_SLEW) == BIT_MASK_GPIO_1_SLOW_SLEW;
            Hardware_Specific.GPIO.GPIO2_SlowSlew = (data & BIT_MASK_GPIO_2_SLOW_SLEW) == BIT_MASK_GPIO_2_SLOW_SLEW;
            Hardware_Specific.GPIO.GPIO3_SlowSlew = (data & BIT_MASK_GPIO_3_SLOW_SLEW) == BIT_MASK_GPIO_3_SLOW_SLEW;

            // Word 11, low byte: BCD flags in bits 0-1, edge select in bits 2-3, GPIO pull-ups in
            // bits 4-7.
            data4 = (byte)(dataRead[11] & 0xFF);
            // Bit 0 disables the feature and bit 1 makes the output active low.
            Hardware_Specific.Battery_Charge_Detect.BCD_Disable = (data4 & BIT_MASK_BCD_DISABLE) == BIT_MASK_BCD_DISABLE;
            Hardware_Specific.Battery_Charge_Detect.BCD_OutputActiveLow = (data4 & BIT_MASK_BCD_ACTIVE_LOW) == BIT_MASK_BCD_ACTIVE_LOW;
            // DataEEPROM writes only bit 3 for true, so an image built by this class reads back
            // the flag it was given.
            Hardware_Specific.GPIO.FallingEdge = (data4 & BIT_MASK_GPIO_EDGE_TRAN) == BIT_MASK_GPIO_EDGE_FALLING;
            // Example: 0xF0 sets all four pull-ups and leaves the BCD and edge bits clear.
            Hardware_Specific.GPIO.GPIO0_PullUp = (data4 & BIT_MASK_GPIO_0_PULL_UP) == BIT_MASK_GPIO_0_PULL_UP;
            Hardware_Specific.GPIO.GPIO1_PullUp = (data4 & BIT_MASK_GPIO_1_PULL_UP) == BIT_MASK_GPIO_1_PULL_UP;
            Hardware_Specific.GPIO.GPIO2_PullUp = (data4 & BIT_MASK_GPIO_2_PULL_UP) == BIT_MASK_GPIO_2_PULL_UP;
            Hardware_Specific.GPIO.GPIO3_PullUp = (data4 & BIT_MASK_GPIO_3_PULL_UP) == BIT_MASK_GPIO_3_PULL_UP;

            // Word 11, high byte: GPIO open-drain in bits 0-3, GPIO pull-downs in bits 4-7.
            data4 = (byte)(dataRead[11] >> 8);
            // Example: high byte 0x21 gives GPIO0 open drain and GPIO1 pull-down.
            Hardware_Specific.GPIO.GPIO0_OpenDrain = (data4 & BIT_MASK_GPIO_0_OPEN_DRAIN) == BIT_MASK_GPIO_0_OPEN_DRAIN;
            Hardware_Specific.GPIO.GPIO1_OpenDrain = (data4 & BIT_MASK_GPIO_1_OPEN_DRAIN) == BIT_MASK_GPIO_1_OPEN_DRAIN;
            Hardware_Specific.GPIO.GPIO2_OpenDrain = (data4 & BIT_MASK_GPIO_2_OPEN_DRAIN) == BIT_MASK_GPIO_2_OPEN_DRAIN;
            Hardware_Specific.GPIO.GPIO3_OpenDrain = (data4 & BIT_MASK_GPIO_3_OPEN_DRAIN) == BIT_MASK_GPIO_3_OPEN_DRAIN;
            Hardware_Specific.GPIO.GPIO0_PullDown = (data4 & BIT_MASK_GPIO_0_PULL_DOWN) == BIT_MASK_GPIO_0_PULL_DOWN;
            Hardware_Specific.GPIO.GPIO1_PullDown = (data4 & BIT_MASK_GPIO_1_PULL_DOWN) == BIT_MASK_GPIO_1_PULL_DOWN;
            Hardware_Specific.GPIO.GPIO2_PullDown = (data4 & BIT_MASK_GPIO_2_PULL_DOWN) == BIT_MASK_GPIO_2_PULL_DOWN;
            Hardware_Specific.GPIO.GPIO3_PullDown = (data4 & BIT_MASK_GPIO_3_PULL_DOWN) == BIT_MASK_GPIO_3_PULL_DOWN;

            // Word 12, low byte: SPI suspend codes two bits each, in the order MISO, SIMO,
            // IO2/IO3, slave select.
            data4 = (byte)(dataRead[12] & 0xFF);
            // Example: low byte 0x9A gives MISO code 2, SIMO (0x9A & 0x0C) >> 2 = 2, IO2/IO3 (0x9A
            // & 0x30) >> 4 = 1, and slave select (0x9A & 0xC0) >> 6 = 2.
            Hardware_Specific.QSPI.MISO_Suspend = SUSPEND_SPI_SIGNAL[data4 & BIT_MASK_MISO_SUSPEND];
            Hardware_Specific.QSPI.SIMO_Suspend = SUSPEND_SPI_SIGNAL[(data4 & BIT_MASK_SIMO_SUSPEND) >> BIT_SIMO_SUSPEND];
            Hardware_Specific.QSPI.IO2_IO3_Suspend = SUSPEND_SPI_SIGNAL[(data4 & BIT_MASK_IO2_3_SUSPEND) >> BIT_IO2_3_SUSPEND];

            // The same code reads differently by revision: code 0 is "Reserved 0" on A but "No
            // Change" otherwise. Revision must therefore be set before this method runs.
            if (Hardware_Specific.Revision == "A")
                Hardware_Specific.QSPI.SlaveSelect_Suspend = SUSPEND_SPI_SIGNAL[(data4 & BIT_MASK_SS_SUSPEND) >> BIT_SS_SUSPEND];
            else
                Hardware_Specific.QSPI.SlaveSelect_Suspend = SUSPEND_SPI_SS[(data4 & BIT_MASK_SS_SUSPEND) >> BIT_SS_SUSPEND];

            // Word 12, high byte: GPIO0-3 suspend codes two bits each, decoded with the list for
            // this revision.
            data4 = (byte)(dataRead[12] >> 8);
            // Only code 1 decodes differently: "Reserved 1" on A and "Input" otherwise.
            if (Hardware_Specific.Revision == "A")
            {
                Hardware_Specific.GPIO.GPIO0_Suspend = SUSPEND_GPIO_REV_A[data4 & BIT_MASK_GPIO0_SUSPEND];
                Hardware_Specific.GPIO.GPIO1_Suspend = SUSPEND_GPIO_REV_A[(data4 & BIT_MASK_GPIO1_SUSPEND) >> BIT_GPIO1_SUSPEND];
                Hardware_Specific.GPIO.GPIO2_Suspend = SUSPEND_GPIO_REV_A[(data4 & BIT_MASK_GPIO2_SUSPEND) >> BIT_GPIO2_SUSPEND];
                Hardware_Specific.GPIO.GPIO3_Suspend = SUSPEND_GPIO_REV_A[(data4 & BIT_MASK_GPIO3_SUSPEND) >> BIT_GPIO3_SUSPEND];
            }
            else
            {
                Hardware_Specific.GPIO.GPIO0_Suspend = SUSPEND_GPIO[data4 & BIT_MASK_GPIO0_SUSPEND];
                Hardware_Specific.GPIO.GPIO1_Suspend = SUSPEND_GPIO[(data4 & BIT_MASK_GPIO1_SUSPEND) >> BIT_GPIO1_SUSPEND];
                Hardware_Specific.GPIO.GPIO2_Suspend = SUSPEND_GPIO[(data4 & BIT_MASK_GPIO2_SUSPEND) >> BIT_GPIO2_SUSPEND];
                Hardware_Specific.GPIO.GPIO3_Suspend = SUSPEND_GPIO[(data4 & BIT_MASK_GPIO3_SUSPEND) >> BIT_GPIO3_SUSPEND];
            }
            
            // Returns true when it reaches the end. An array shorter than the words indexed above
            // stops it earlier with an IndexOutOfRangeException.
            return true;
        }

        /// <summary>
        /// Builds the full EEPROMSize-word image, laid out the same way ParseEEPROM reads it.
        /// </summary>
        public override UInt16[] DataEEPROM(bool check)         
        {
            // Scratch byte that assembles one byte before it is shifted into its word.
            byte data2 = 0;
            // Words not set below stay 0 from the array's creation.
            UInt16[] buf = new UInt16[EEPROMSize];

            // The address moves into the high byte, so 0x2A becomes 0x2A00. The ushort cast drops
            // anything shifted above bit 15.
            buf[0] = (ushort)(Hardware_Specific.I2C.I2C_Slave_Address << 8);
            // Bit 0 for the suspend output, on every revision.
            buf[0] |= (ushort)(Hardware_Specific.Suspend.EnableSuspendOut ? BIT_MASK_ENABLE_SUSPEND_OUT : 0);

            // Revision A leaves bits 1-3 of word 0 at zero.
            if (Hardware_Specific.Revision != "A")
            {
                buf[0] |= (ushort)(Hardware_Specific.Suspend.SuspendOutPol ? BIT_MASK_SUSPEND_OUT_POL : 0);
                // Example: "Keep SPI pin status" is index 2, giving (2 << 2) & 0x0C = 0x08. The
                // mask keeps the code inside bits 2-3.
                buf[0] |= (ushort)((SPI_SUSPEND_TYPE.IndexOf(Hardware_Specific.Suspend.SPISuspend) << BIT_SPI_SUSPEND) & BIT_MASK_SPI_SUSPEND);
            }

            // The IDs are stored as hex text. For example "601C" becomes 0x601C.
            buf[1] = (ushort)int.Parse(USB_Device_Descriptor.idVendor, NumberStyles.HexNumber);
            // int.Parse throws on text that is not hex, such as an empty ID, and nothing in this
            // method catches it.
            buf[2] = (ushort)int.Parse(USB_Device_Descriptor.idProduct, NumberStyles.HexNumber);
            // Word 3 goes back exactly as ParseEEPROM saved it, or as 0 on an object that never
            // parsed a chip.
            buf[3] = Word0x03;
            // SetUSBConfig fills word 4 in place through ref.
            SetUSBConfig(ref buf[4]);
                        
            // Example: clock "16mA" (3), IO "12mA" (2) and slave select "8mA" (1) give 3 | 2 << 2
            // | 1 << 4 = 0x1B. Word 5 becomes 0x1B00, the value ParseEEPROM decodes back.
            data2 = (byte)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.QSPI.Clock_Drive));
            data2 |= (byte)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.QSPI.IO_Drive) << BIT_IO_DRIVE);
            data2 |= (byte)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.QSPI.SlaveSelect_Drive) << BIT_SS_DRIVE);
            buf[5] = (ushort)(data2 << 8);
            // Bit 3 of the low byte, which ParseEEPROM tests on the whole word.
            if (USB_String_Descriptors.SerialNumber_Enabled)
                buf[5] |= BIT_SPI_SLAVE;
                        
            // Example: all four pins at "8mA" (1) give 0x01 | 0x04 | 0x10 | 0x40 = 0x55 in the low
            // byte.
            buf[6] = (ushort)DRIVE_STRENGTH.IndexOf(Hardware_Specific.GPIO.GPIO0_Drive);
            buf[6] |= (ushort)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.GPIO.GPIO1_Drive) << BIT_GPIO_1_DRIVE);
            buf[6] |= (ushort)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.GPIO.GPIO2_Drive) << BIT_GPIO_2_DRIVE);
            buf[6] |= (ushort)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.GPIO.GPIO3_Drive) << BIT_GPIO_3_DRIVE);
            // Example: BCD drive "12mA" (2) with slave-select pull-up gives (2 << 2) | 0x10 =
            // 0x18, which lands in the high byte as 0x1800.
            data2 = (byte)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.Battery_Charge_Detect.BCD_Drive) << BIT_BCD_DRIVE);
            data2 |= (byte)(Hardware_Specific.QSPI.SlaveSelect_PullUp ? BIT_MASK_SS_PULL_UP : 0);
            data2 |= (byte)(Hardware_Specific.QSPI.SlaveSelect_PullDown ? BIT_MASK_SS_PULL_DOWN : 0);
            // With the next statement, word 6 keeps only bits 8-9 and 14-15 from the saved word,
            // which is the mask 0xC300. A saved 0xFFFF adds 0xC300 on top of the fields packed
            // here.
            buf[6] |= (ushort)(data2 << 8);
            // Only the saved bits that no field above decodes are ORed in, so those fields decide
            // their own bits.
            buf[6] |= (ushort)(Word0x06 & ~(((BIT_MASK_BCD_DRIVE | BIT_MASK_SS_PULL_UP | BIT_MASK_SS_PULL_DOWN) << 8)
                | BIT_MASK_GPIO_0_DRIVE | BIT_MASK_GPIO_1_DRIVE | BIT_MASK_GPIO_2_DRIVE | BIT_MASK_GPIO_3_DRIVE));

            // String data starts at word 14. Words 7-9 receive the length entries for the three
            // strings.
            int offset = 14; //14 word offset is fixed for manufacturer, product name and serialnumber
            
            // Order matters: each call starts its string at the offset the previous call left,
            // beginning at word 14.
            SetStringDescriptor(USB_String_Descriptors.Manufacturer, ref buf, ref offset, 7, false);
            SetStringDescriptor(USB_String_Descriptors.Product_Description, ref buf, ref offset, 8, false);
            SetStringDescriptor(USB_String_Descriptors.SerialNumber, ref buf, ref offset, 9, false);

            // Slew flags go in the low byte of word 10. Example: clock and IO0 slow give 0x01 |
            // 0x04 = 0x05.
            buf[10] = (ushort)(Hardware_Specific.QSPI.Clock_SlowSlew ? BIT_MASK_CLOCK_SLEW : 0);
            buf[10] |= (ushort)(Hardware_Specific.QSPI.IO0_SlowSlew ? BIT_MASK_IO0_SLEW : 0);
            buf[10] |= (ushort)(Hardware_Specific.QSPI.IO1_SlowSlew ? BIT_MASK_IO1_SLEW : 0);
            buf[10] |= (ushort)(Hardware_Specific.QSPI.IO2_SlowSlew ? BIT_MASK_IO2_SLEW : 0);
            buf[10] |= (ushort)(Hardware_Specific.QSPI.IO3_SlowSlew ? BIT_MASK_IO3_SLEW : 0);
            buf[10] |= (ushort)(Hardware_Specific.QSPI.SlaveSelect_SlowSlew ? BIT_MASK_SS_SLEW : 0);
            // GPIO slew flags are built in a byte, then shifted into the high byte of word 10.
            data2 = (byte)(Hardware_Specific.GPIO.GPIO0_SlowSlew ? BIT_MASK_GPIO_0_SLOW_SLEW : 0);
            data2 |= (byte)(Hardware_Specific.GPIO.GPIO1_SlowSlew ? BIT_MASK_GPIO_1_SLOW_SLEW : 0);
            data2 |= (byte)(Hardware_Specific.GPIO.GPIO2_SlowSlew ? BIT_MASK_GPIO_2_SLOW_SLEW : 0);
            data2 |= (byte)(Hardware_Specific.GPIO.GPIO3_SlowSlew ? BIT_MASK_GPIO_3_SLOW_SLEW : 0);
            buf[10] |= (ushort)(data2 << 8);

            // Low byte of word 11: BCD flags, edge bit and pull-ups.
            buf[11] = (ushort)(Hardware_Specific.Battery_Charge_Detect.BCD_Disable ? BIT_MASK_BCD_DISABLE : 0);
            buf[11] |= (ushort)(Hardware_Specific.Battery_Charge_Detect.BCD_OutputActiveLow ? BIT_MASK_BCD_ACTIVE_LOW : 0);
            // True writes 0x08 and false writes nothing, so bit 2 stays 0 in every image built
            // here.
            buf[11] |= (ushort)(Hardware_Specific.GPIO.FallingEdge ? BIT_MASK_GPIO_EDGE_FALLING : 0);
            buf[11] |= (ushort)(Hardware_Specific.GPIO.GPIO0_PullUp ? BIT_MASK_GPIO_0_PULL_UP : 0);
            buf[11] |= (ushort)(Hardware_Specific.GPIO.GPIO1_PullUp ? BIT_MASK_GPIO_1_PULL_UP : 0);
            buf[11] |= (ushort)(Hardware_Specific.GPIO.GPIO2_PullUp ? BIT_MASK_GPIO_2_PULL_UP : 0);
            buf[11] |= (ushort)(Hardware_Specific.GPIO.GPIO3_PullUp ? BIT_MASK_GPIO_3_PULL_UP : 0);
            // High byte of word 11: open-drain flags in bits 0-3 and pull-downs in bits 4-7,
            // assembled in data2 before the shift.
            data2 = (byte)(Hardware_Specific.GPIO.GPIO0_OpenDrain ? BIT_MASK_GPIO_0_OPEN_DRAIN : 0);
            data2 |= (byte)(Hardware_Specific.GPIO.GPIO1_OpenDrain ? BIT_MASK_GPIO_1_OPEN_DRAIN : 0);
            data2 |= (byte)(Hardware_Specific.GPIO.GPIO2_OpenDrain ? BIT_MASK_GPIO_2_OPEN_DRAIN : 0);
            data2 |= (byte)(Hardware_Specific.GPIO.GPIO3_OpenDrain ? BIT_MASK_GPIO_3_OPEN_DRAIN : 0);
            data2 |= (byte)(Hardware_Specific.GPIO.GPIO0_PullDown ? BIT_MASK_GPIO_0_PULL_DOWN : 0);
            data2 |= (byte)(Hardware_Specific.GPIO.GPIO1_PullDown ? BIT_MASK_GPIO_1_PULL_DOWN : 0);
            data2 |= (byte)(Hardware_Specific.GPIO.GPIO2_PullDown ? BIT_MASK_GPIO_2_PULL_DOWN : 0);
            data2 |= (byte)(Hardware_Specific.GPIO.GPIO3_PullDown ? BIT_MASK_GPIO_3_PULL_DOWN : 0);
            buf[11] |= (ushort)(data2 << 8);

            // Example with the revision D defaults: three data pins at "Push Low" (2) and slave
            // select at "No Change" (0) give 2 | 2 << 2 | 2 << 4 | 0 << 6 = 0x2A.
            buf[12] = (ushort)(SUSPEND_SPI_SIGNAL.IndexOf(Hardware_Specific.QSPI.MISO_Suspend));
            buf[12] |= (ushort)(SUSPEND_SPI_SIGNAL.IndexOf(Hardware_Specific.QSPI.SIMO_Suspend) << BIT_SIMO_SUSPEND);
            buf[12] |= (ushort)(SUSPEND_SPI_SIGNAL.IndexOf(Hardware_Specific.QSPI.IO2_IO3_Suspend) << BIT_IO2_3_SUSPEND);
            // The slave-select text is looked up in the list for the current revision.
            // DefaultFT4222H and ParseEEPROM used the same list to set it.
            if (Hardware_Specific.Revision == "A")
                buf[12] |= (ushort)(SUSPEND_SPI_SIGNAL.IndexOf(Hardware_Specific.QSPI.SlaveSelect_Suspend) << BIT_SS_SUSPEND);
            else
                buf[12] |= (ushort)(SUSPEND_SPI_SS.IndexOf(Hardware_Specific.QSPI.SlaveSelect_Suspend) << BIT_SS_SUSPEND);

            // GPIO suspend codes follow the same revision rule. They are built in data2, then
            // moved to the high byte.
            if (Hardware_Specific.Revision == "A")
            {
                data2 = (byte)(SUSPEND_GPIO_REV_A.IndexOf(Hardware_Specific.GPIO.GPIO0_Suspend));
                data2 |= (byte)(SUSPEND_GPIO_REV_A.IndexOf(Hardware_Specific.GPIO.GPIO1_Suspend) << BIT_GPIO1_SUSPEND);
                data2 |= (byte)(SUSPEND_GPIO_REV_A.IndexOf(Hardware_Specific.GPIO.GPIO2_Suspend) << BIT_GPIO2_SUSPEND);
                data2 |= (byte)(SUSPEND_GPIO_REV_A.IndexOf(Hardware_Specific.GPIO.GPIO3_Suspend) << BIT_GPIO3_SUSPEND);
            }
            else
            {
                // With the defaults, every pin is "No Change" (code 0), so the high byte is 0x00.
                data2 = (byte)(SUSPEND_GPIO.IndexOf(Hardware_Specific.GPIO.GPIO0_Suspend));
                data2 |= (byte)(SUSPEND_GPIO.IndexOf(Hardware_Specific.GPIO.GPIO1_Suspend) << BIT_GPIO1_SUSPEND);
                data2 |= (byte)(SUSPEND_GPIO.IndexOf(Hardware_Specific.GPIO.GPIO2_Suspend) << BIT_GPIO2_SUSPEND);
                data2 |= (byte)(SUSPEND_GPIO.IndexOf(Hardware_Specific.GPIO.GPIO3_Suspend) << BIT_GPIO3_SUSPEND);
            }
            
            // Final OR into the high byte of word 12, after either revision branch has set data2.
            buf[12] |= (ushort)(data2 << 8);

            // Fixed constant for word 13, written the same way on every build.
            buf[13] = 0x3431;

            // Must come after every other write to buf, because the checksum covers the words
            // written above and is stored at ChecksumLocation (word 63).
            CalculateChecksum(buf);

            // A new array is built on every call, so a caller can change it without affecting this
            // object.
            return buf;
        }
                        
        /// <summary>
        /// Writes the image to the one-time-programmable memory of the target through the
        /// programming board. Returns 0 on success, 3 when there is no board, 4 when the board
        /// cannot be opened, and 5 when the chip was already programmed or the write failed.
        /// </summary>
        public override byte ProgramDevice(FTD2XX_NET.CALVOLOR d2xx)
        {
            // Holds the status of the board operations. Only the result of opening the board is
            // acted on.
            CALVOLOR.FT_STATUS status = CALVOLOR.FT_STATUS.FT_OK;
            // Separate driver object for the programming board. The target chip stays on d2xx.
            CALVOLOR d2 = new CALVOLOR();
            // One-byte payload for the board's vendor commands.
            byte[] OTPSelect = new byte[1];

            // Checked first so a chip that was already written is never given a second write.
            if (IsProgrammed(d2xx))
            {
                // Returns the failure code without touching the board, after IsProgrammed has
                // shown its warning.
                return FTDIreprogrammer.EE_PROG_FAILED;
            }
            else if (FT4222Prog == null)
            {
                // Without a board node from the scan, there is nothing to open.
                MessageBox.Show("The FT4222H requires a UMFT4222PROG or UMFTPD3A board to program the OTP of this device.\r\nPlease connect the programming board, scan and parse, and try again.", "Failed to open programmer board!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 3;
            }

            // A location ID of 0 means none was recorded, so the board is opened by its
            // description instead.
            if (FT4222Prog.LocId != 0)
            {
                // The target was opened in the scan constructor, so this opens only the board.
                status = d2.OpenByLocation(FT4222Prog.LocId);
            }
            else
            {
                // Falls back to the description text stored in the node.
                status = d2.OpenByDescription(FT4222Prog.Description);
            }

            // A failure from either open path ends here, before the image is built or the supply
            // is touched.
            if (status != CALVOLOR.FT_STATUS.FT_OK)
            {
                MessageBox.Show("The FT4222H requires a UMFT4222PROG or UMFTPD3A board to program the OTP of this device.\r\nPlease connect the programming board, scan and parse, and try again.", "Failed to open programmer board!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 4;
            }
                        
            // Built only after the board has opened, so a failed open never builds an image. The
            // check argument is passed as true.
            ushort[] buf = DataEEPROM(true);

            // The programming supply must be on before the write begins. The 100ms pause lets it
            // settle first.
            OTPSelect[0] = 1;

            // Sent through the board handle d2, not through the target's d2xx.
            status = d2.VendorCmdSet(VPP_SUPPORT, OTPSelect, (ushort)(OTPSelect.Length));

            Thread.Sleep(100);

            // The image is written through the target's own handle. The board handle only switches
            // the supply.
            bool status2 = ProgramEEPROM(d2xx, buf, EEPROMSize);

            // The supply is turned off and DP_EN is cleared whatever the write result was. The
            // statuses of these vendor commands are not checked; only status2 decides the return
            // value.
            OTPSelect[0] = 0;

            // Supply off as soon as the write returns, before its result is examined.
            status = d2.VendorCmdSet(VPP_SUPPORT, OTPSelect, (ushort)(OTPSelect.Length));

            OTPSelect[0] = 0;
            // Second command to the board, sent after the supply is off.
            status = d2.VendorCmdSet(DP_EN, OTPSelect, (ushort)(OTPSelect.Length));

            // Closes only the board. d2xx is left open for the caller.
            d2.Close();

            // The write result alone picks the return code, so a board command that fails after a
            // good write still reports success.
            if (status2 == true)
            {
                return FTDIreprogrammer.PROGRAM_SUCCESS;
            }
            else
            {
                return FTDIreprogrammer.EE_PROG_FAILED;
            }
        }
        #endregion EEPROM
    }
}
