/*
 * Holds the settings of an FT260 whose configuration lives in seven 16-bit eFUSE words, and
 * converts them to and from those words. The constructors fill every setting with defaults,
 * ParseEEPROM overwrites them from words read off a chip, and DataEEPROM packs them back into a
 * fresh seven-word array that ProgramDevice burns one location at a time through a separate
 * programming board. LoadDevice copies the settings into the editor form, and ParseFT260eFUSE
 * attaches a help panel to each XML tree node or removes it. The string lists act both as combo
 * box items and as bit-field lookup tables, where a list index is the value stored in the field.
 */
using FenvaNix;
using System;
using System.Collections.Generic;
using FT260_NET;
using FTD2XX_NET;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Threading;

namespace FenvaNix
{
    /// <summary>
    /// This holds all of the properties of an eFUSE EEPROM.
    /// </summary>
    [XmlRoot("FT_EFUSE")]
    public class FT260eFUSE : FTDevice
    {
        /// <summary>
        /// Written into Chip_Details.Type by all three constructors.
        /// </summary>
        public const string DEVICE_TYPE = "FT260 eFUSE";

        /// <summary>
        /// Compared as an exact string against idProduct in DataEEPROM and returned by DefaultPID.
        /// ParseEEPROM checks the same value numerically as 0x6030, so the string form must stay
        /// the four-digit hex text that ToString("X4") produces.
        /// </summary>
        private const string DEFAULT_PID = "6030";
        /// <summary>
        /// Index 3 of DRIVE_STRENGTH, which is also what a 2-bit drive field of all ones decodes
        /// to.
        /// </summary>
        private const string DEFAULT_DRIVE_STRENGTH = "16mA";
        /// <summary>
        /// Index 3 of INTERRUPT_CONDITION, so it encodes as binary 11 in bits 8-9 of word 3.
        /// </summary>
        private const string DEFAULT_INTERRUPT_CONDITION = "Low";
        private const string DEFAULT_ACTIVE_HIGH_POLARITY = "Active High";
        /// <summary>
        /// Index 1 of ACTIVE_POLARITY, so it encodes as bit 5 of word 6 being set.
        /// </summary>
        private const string DEFAULT_ACTIVE_LOW_POLARITY = "Active Low";
        /// <summary>
        /// 0x7f is the largest value that the seven-bit mask in ParseEEPROM can return for the
        /// slave address.
        /// </summary>
        private const byte DEFAULT_I2C_ADDRESS = 0x7f;
        /// <summary>
        /// Fills the whole low byte of word 3, which is all that ParseEEPROM reads back for the
        /// descriptor offset.
        /// </summary>
        private const byte DEFAULT_EEPROM_DESC_ADDRESS = 0xff;
        /// <summary>
        /// DefaultFT260 also uses this constant for Disable_HID_over_I2C and
        /// Disable_Hardware_Control, so a default device has HID over I2C, hardware control and
        /// battery charge detect all disabled.
        /// </summary>
        private const bool DEFAULT_BCD_DISABLE = true;
        /// <summary>
        /// Shared default for the power, protocol and idle support flags of HID over I2C.
        /// </summary>
        private const bool DEFAULT_I2C_SUPPORT = true;

        /// <summary>
        /// The programming board opened through the D2XX library during ProgramDevice. It is
        /// separate from the FT260 handle passed into that method, and only the third constructor
        /// sets it. When it is null, ProgramDevice returns 3 before touching the chip.
        /// </summary>
        private FTD2XX_NET.CALVOLOR.FT_DEVICE_INFO_NODE ProgBoard;

        /// <summary>
        /// The index of each entry is the 2-bit value stored in a drive field: 0 is 4mA, 1 is 8mA,
        /// 2 is 12mA and 3 is 16mA. Reordering this list changes the encoding. XmlIgnore keeps this
        /// list and the ones below out of the serialized XML.
        /// </summary>
        [XmlIgnore]
        public List<string> DRIVE_STRENGTH = new List<string>() { "4mA",
                                                                "8mA",
                                                                "12mA",
                                                                "16mA"
                                                                };
        /// <summary>
        /// Lookup for bits 0-1 of word 0. DataEEPROM stores IndexOf of the chosen name there, and
        /// ParseEEPROM indexes this list with those two bits.
        /// </summary>
        [XmlIgnore]
        public List<string> GPIO2_FUNCTION = new List<string>() { "GPIO2",
                                                                "PWREN_N",
                                                                "TX_LED",
                                                                "SUSPOUT_N"
                                                                };

        /// <summary>
        /// Lookup for bit 13 of word 6. Only two entries exist because the field is a single bit.
        /// </summary>
        [XmlIgnore]
        public List<string> GPIOA_FUNCTION = new List<string>() { "TX_LED",
                                                                "TX_ACTIVE"
                                                                };

        /// <summary>
        /// Lookup for bits 14-15 of word 6.
        /// </summary>
        [XmlIgnore]
        public List<string> GPIOG_FUNCTION = new List<string>() { "GPIOG",
                                                                "PWREN_N",
                                                                "RX_LED",
                                                                "BCD_DET"
                                                                };

        /// <summary>
        /// Lookup for bits 8-9 of word 3. Its order also sets the order of the interrupt combo box
        /// in LoadDevice.
        /// </summary>
        [XmlIgnore]
        public List<string> INTERRUPT_CONDITION = new List<string>() { "Rising Edge",
                                                                "High",
                                                                "Falling Edge",
                                                                "Low"
                                                                };

        /// <summary>
        /// Lookup for bit 5 of word 6: index 0 is Active High and index 1 is Active Low.
        /// </summary>
        [XmlIgnore]
        public List<string> ACTIVE_POLARITY = new List<string>() { "Active High",
                                                                  "Active Low"
                                                                 };


        /// <summary>
        /// Lookup for bits 4-5 of word 0. The order is not ascending, so field value 0 means "500"
        /// and field value 3 means "100". MaxPower is compared against these strings with IndexOf,
        /// so the stored text must match an entry exactly.
        /// </summary>
        [XmlIgnore]
        public List<string> MAX_POWER = new List<string> { "500",
                                                           "30",
                                                           "60",
                                                           "100"
                                                         };

        /// <summary>
        /// Holds the same power figures as MAX_POWER as numbers, in the same order, so index i
        /// means the same setting in both lists.
        /// </summary>
        [XmlIgnore]
        public List<uint> MAX_POWER_VAL = new List<uint> { 500,
                                                        30,
                                                        60,
                                                        100
                                                      };
        /// <summary>
        /// Builds a device with only default settings. No FT260 is opened and ProgBoard stays null,
        /// so ProgramDevice on such an instance returns 3.
        /// </summary>
        public FT260eFUSE()
        {
            Chip_Details.Type = DEVICE_TYPE;
            DeviceConstructor();
            // Stores a reference to ParseFT260eFUSE in the inherited XML_Parse member, which links
            // XML tree nodes to this device's panels.
            XML_Parse = ParseFT260eFUSE;
            // Initialize the checksum location to a known nonchecksum location so that we can verify the device
            // has already been configured by checking this value
            ChecksumLocation = 0xffff;
        }

        /// <summary>
        /// DeviceConstructor runs after Copy, so every field that DefaultFT260 sets ends up at its
        /// default whatever ft held. That covers all Hardware_Specific values and the USB string
        /// descriptors. Only fields outside that set keep the copied values.
        /// </summary>
        public FT260eFUSE(FTDevice ft)
        {
            Chip_Details.Type = DEVICE_TYPE;
            // A null ft skips the copy, which leaves the same state as the parameterless
            // constructor.
            if (ft != null)
            {
                Copy(ft);
            }
            DeviceConstructor();
            XML_Parse = ParseFT260eFUSE;
            // Initialize the checksum location to a known nonchecksum location so that we can verify the device
            // has already been configured by checking this value
            ChecksumLocation = 0xffff;
        }

        /// <summary>
        /// Used for a connected chip. It records where the FT260 sits, keeps the programming board
        /// node for ProgramDevice, opens the device through the inherited OpenDevice, and fixes the
        /// image at seven eFUSE words.
        /// </summary>
        public FT260eFUSE(FT260_NET.CALVOLOR ft260, string path, uint locID, FTD2XX_NET.CALVOLOR.FT_DEVICE_INFO_NODE progDev)
        {
            Chip_Details.Type = DEVICE_TYPE;
            LocationPath = path;
            LocationID = locID;
            ProgBoard = progDev;
            OpenDevice(ft260);
            // DataEEPROM allocates this many words and ProgramDevice writes locations 0 through 6.
            // ParseEEPROM reads indexes 0 through 6 directly, so a read array shorter than seven
            // words throws IndexOutOfRangeException there.
            EEPROMSize = 7;
            EEPROMType = EEPROM.TYPE_FT260EFUSE;
            // This runs after the location, board and size are set, and it only touches settings,
            // so those fields keep their values.
            DeviceConstructor();
            XML_Parse = ParseFT260eFUSE;
            // Initialize the checksum location to a known nonchecksum location so that we can verify the device
            // has already been configured by checking this value
            ChecksumLocation = 0xffff;
        }

        /// <summary>
        /// A fixed length of 48 for string descriptors on this device type, whatever the descriptor
        /// contents are.
        /// </summary>
        [XmlIgnore]
        public override ushort stringDescriptorLength
        {
            get
            {
                return (48);
            }
        }

        /// <summary>
        /// Only applies the defaults from DefaultFT260. Every constructor calls it before assigning
        /// XML_Parse.
        /// </summary>
        private void DeviceConstructor()
        {
            DefaultFT260();
        }

        /// <summary>
        /// Takes the common device fields from ft through the inherited CopyDevice.
        /// </summary>
        private void Copy(FTDevice ft)
        {
            CopyDevice(ft);
            // VID_PID 0 is the code ParseEEPROM and DataEEPROM use for the default vendor ID
            // together with the default product ID. In that case the product ID is replaced with
            // this class's default, because the source device's default PID may differ.
            if (USB_Device_Descriptor.VID_PID == 0)
            {
                USB_Device_Descriptor.idProduct = DEFAULT_PID;
            }
        }
        /// <summary>
        /// eFUSE devices of this type always report that they can be erased.
        /// </summary>
        public override bool isErasable()
        {
            return (true);
        }

        /// <summary>
        /// Groups every FT260-specific setting under one object, which XmlSerializer writes as the
        /// Hardware_Specific element. Its sub-objects are created when it is constructed, so paths
        /// such as Hardware_Specific.HID_over_I2C.I2C_Interrupt need no null checks unless a setter
        /// is given null.
        /// </summary>
        public class FT_Hardware_Specific
        {
            public FT_Hardware_Specific()
            {
            }

            public FT_EFUSE_Config_Descriptor USB_Config_Descriptor
            {
                get { return ftConfigDescriptor; }
                set { ftConfigDescriptor = value; }
            }

            public FT_HIDOVERI2C HID_over_I2C
            {
                get { return ftHIDOVERI2C; }
                set { ftHIDOVERI2C = value; }
            }
            public FT_HARDWARECONTROL Hardware_Control
            {
                get { return ftHARDWARECONTROL; }
                set { ftHARDWARECONTROL = value; }
            }

            /// <summary>
            /// Stored in bit 2 of word 0. ParseEEPROM treats 1 as enabled.
            /// </summary>
            public bool Enable_Power_Saving { get; set; }
            /// <summary>
            /// These three strings must each match an entry of their lookup list exactly, because
            /// DataEEPROM encodes them with IndexOf.
            /// </summary>
            public string GPIO2_Function { get; set; }
            public string GPIOA_Function { get; set; }
            public string GPIOG_Function { get; set; }

            /// <summary>
            /// Backing objects are created at construction time so that DefaultFT260 can assign
            /// into them straight away.
            /// </summary>
            private FT_EFUSE_Config_Descriptor ftConfigDescriptor = new FT260eFUSE.FT_EFUSE_Config_Descriptor();
            private FT_HIDOVERI2C ftHIDOVERI2C = new FT260eFUSE.FT_HIDOVERI2C();
            private FT_HARDWARECONTROL ftHARDWARECONTROL = new FT260eFUSE.FT_HARDWARECONTROL();
        }

        /// <summary>
        /// Field initializers run before any constructor body, so this object already exists when
        /// DeviceConstructor writes the defaults into it.
        /// </summary>
        private FT_Hardware_Specific hardware_specific = new FT_Hardware_Specific();

        /// <summary>
        /// The setter replaces the whole group. ApplyTemplate instead copies value by value into
        /// the existing object.
        /// </summary>
        public FT_Hardware_Specific Hardware_Specific
        {
            get { return (hardware_specific); }
            set { hardware_specific = value; }
        }

        /// <summary>
        /// Power attributes of the configuration descriptor. Only the self-powered flag and the max
        /// power choice reach the eFUSE words.
        /// </summary>
        public class FT_EFUSE_Config_Descriptor
        {
            public FT_EFUSE_Config_Descriptor()
            {
            }

            public FT_ConfigBmAttributes bmAttributes
            {
                get { return bmAttributesField; }
                set { bmAttributesField = value; }
            }

            /// <summary>
            /// Must be one of the MAX_POWER strings. DataEEPROM stores its index in bits 4-5 of
            /// word 0.
            /// </summary>
            public string MaxPower { get; set; }

            private FT_ConfigBmAttributes bmAttributesField = new FT_ConfigBmAttributes();
            /// <summary>
            /// The two flags are kept separately, but only SelfPowered is encoded, as bit 3 of word
            /// 0 being clear. ParseEEPROM always sets BusPowered to the opposite of SelfPowered.
            /// </summary>
            public class FT_ConfigBmAttributes
            {
                public bool SelfPowered { get; set; }
                public bool BusPowered { get; set; }
            }
        }

        /// <summary>
        /// Settings of HID over I2C. DataEEPROM encodes them only when Disable_HID_over_I2C is
        /// false and otherwise fills their bits with ones.
        /// </summary>
        public class FT_HIDOVERI2C
        {
            public bool Disable_HID_over_I2C { get; set; }
            /// <summary>
            /// Declared as ushort, but ParseEEPROM keeps only bits 8-14 of word 2, so only the low
            /// seven bits survive a write and read back.
            /// </summary>
            public ushort I2C_Slave_Address { get; set; }
            /// <summary>
            /// Written into word 3 without masking. ParseEEPROM reads back only the low eight bits.
            /// </summary>
            public ushort EEPROM_Descriptor_Offset { get; set; }
            /// <summary>
            /// Must match an INTERRUPT_CONDITION entry. Its index goes into bits 8-9 of word 3.
            /// </summary>
            public string I2C_Interrupt { get; set; }
            /// <summary>
            /// The three support flags map to bits 14, 12 and 13 of word 3 for power, idle and
            /// protocol respectively.
            /// </summary>
            public bool Power_Support { get; set; }
            public bool Idle_Support { get; set; }
            public bool Protocol_Support { get; set; }

            public FT_HIDOVERI2C()
            {
            }
        }

        /// <summary>
        /// Drive strength of the six GPIO pins, each one of the DRIVE_STRENGTH strings. GPIO0 to
        /// GPIO4 occupy 2-bit fields in word 4 starting at bit 6, and GPIO5 occupies bits 0-1 of
        /// word 5.
        /// </summary>
        public class FT_GPIO
        {
            public string GPIO0_Drive { get; set; }
            public string GPIO1_Drive { get; set; }
            public string GPIO2_Drive { get; set; }
            public string GPIO3_Drive { get; set; }
            public string GPIO4_Drive { get; set; }
            public string GPIO5_Drive { get; set; }
            public FT_GPIO()
            {

            }
        }

        /// <summary>
        /// Drive strengths of the UART pins. TX active, DSR and DTR sit in bits 0-5 of word 4. RTS,
        /// CTS, RXD and TXD sit in bits 6-13 of word 5.
        /// </summary>
        public class FT_UART
        {

            public string TXD_Drive { get; set; }
            public string RXD_Drive { get; set; }
            public string CTS_Drive { get; set; }
            public string RTS_Drive { get; set; }
            public string DSR_Drive { get; set; }
            public string DTR_Drive { get; set; }
            public string TX_Active_Drive { get; set; }
            public FT_UART()
            {

            }
        }

        /// <summary>
        /// Battery charge detect settings. The drive uses bits 4-5 of word 5, while the disable
        /// flag and polarity use bits 4 and 5 of word 6.
        /// </summary>
        public class FT_Battery_Charge_Detect
        {
            public bool BCD_Disable { get; set; }
            /// <summary>
            /// Holds one of the two ACTIVE_POLARITY strings rather than a flag. Its list index is
            /// the encoded bit.
            /// </summary>
            public string BCD_OutputActiveLow { get; set; }
            public string BCD_Drive { get; set; }

            public FT_Battery_Charge_Detect()
            {

            }
        }

        /// <summary>
        /// When Disable_Hardware_Control is true, DataEEPROM ignores every UART, GPIO drive and
        /// battery charge detect value below and writes all ones instead. Bit 6 of word 6 then
        /// records the disable.
        /// </summary>
        public class FT_HARDWARECONTROL
        {
            public bool Disable_Hardware_Control { get; set; }
            public FT_UART UART
            {
                get { return ftUART; }
                set { ftUART = value; }
            }

            public FT_Battery_Charge_Detect Battery_Charge_Detect
            {
                get { return ftBCD; }
                set { ftBCD = value; }
            }

            public FT_GPIO GPIO
            {
                get { return ftGPIO; }
                set { ftGPIO = value; }
            }

            private FT_GPIO ftGPIO = new FT260eFUSE.FT_GPIO();
            private FT_UART ftUART = new FT260eFUSE.FT_UART();
            private FT_Battery_Charge_Detect ftBCD = new FT260eFUSE.FT_Battery_Charge_Detect();
        }

        /// <summary>
        /// Returns the same PID that Copy and DataEEPROM treat as the default for this device.
        /// </summary>
        public override string DefaultPID()
        {
            return DEFAULT_PID;
        }

        /// <summary>
        /// Fixed description text for this device type, independent of the string descriptor
        /// values.
        /// </summary>
        public override string DefaultDescription()
        {
            return "FT260eFUSE";
        }
        /// <summary>
        /// Resets every setting this class owns and clears the USB string descriptors. The GPIO
        /// function defaults are taken by index from the lookup lists, so they depend on the order
        /// of those lists.
        /// </summary>
        private void DefaultFT260()
        {

            Hardware_Specific.Enable_Power_Saving = true;

            // Index 3 of each four-entry list, and index 1 of the two-entry GPIOA list, which is
            // its last entry. Each field therefore defaults to its highest encoding.
            Hardware_Specific.GPIO2_Function = GPIO2_FUNCTION[3];
            Hardware_Specific.GPIOA_Function = GPIOA_FUNCTION[1];
            Hardware_Specific.GPIOG_Function = GPIOG_FUNCTION[3];


            // Shares the battery charge detect constant, so HID over I2C starts disabled. The
            // address, offset and interrupt below only reach the eFUSE words once a user turns it
            // on.
            Hardware_Specific.HID_over_I2C.Disable_HID_over_I2C = DEFAULT_BCD_DISABLE;
            Hardware_Specific.HID_over_I2C.I2C_Slave_Address = DEFAULT_I2C_ADDRESS;
            Hardware_Specific.HID_over_I2C.EEPROM_Descriptor_Offset = DEFAULT_EEPROM_DESC_ADDRESS;
            Hardware_Specific.HID_over_I2C.I2C_Interrupt = DEFAULT_INTERRUPT_CONDITION;
            Hardware_Specific.HID_over_I2C.Power_Support = DEFAULT_I2C_SUPPORT;
            Hardware_Specific.HID_over_I2C.Protocol_Support = DEFAULT_I2C_SUPPORT;
            Hardware_Specific.HID_over_I2C.Idle_Support = DEFAULT_I2C_SUPPORT;

            // Starts disabled, so a default device encodes words 4 and 5 as 0xFFFF and the low
            // byte of word 6 as 0xFF, whatever the drive values below hold.
            Hardware_Specific.Hardware_Control.Disable_Hardware_Control = DEFAULT_BCD_DISABLE;
            Hardware_Specific.Hardware_Control.GPIO.GPIO0_Drive = DEFAULT_DRIVE_STRENGTH;
            Hardware_Specific.Hardware_Control.GPIO.GPIO1_Drive = DEFAULT_DRIVE_STRENGTH;
            Hardware_Specific.Hardware_Control.GPIO.GPIO2_Drive = DEFAULT_DRIVE_STRENGTH;
            Hardware_Specific.Hardware_Control.GPIO.GPIO3_Drive = DEFAULT_DRIVE_STRENGTH;
            Hardware_Specific.Hardware_Control.GPIO.GPIO4_Drive = DEFAULT_DRIVE_STRENGTH;
            Hardware_Specific.Hardware_Control.GPIO.GPIO5_Drive = DEFAULT_DRIVE_STRENGTH;
            Hardware_Specific.Hardware_Control.UART.TXD_Drive = DEFAULT_DRIVE_STRENGTH;
            Hardware_Specific.Hardware_Control.UART.RXD_Drive = DEFAULT_DRIVE_STRENGTH;
            Hardware_Specific.Hardware_Control.UART.CTS_Drive = DEFAULT_DRIVE_STRENGTH;
            Hardware_Specific.Hardware_Control.UART.RTS_Drive = DEFAULT_DRIVE_STRENGTH;
            Hardware_Specific.Hardware_Control.UART.DSR_Drive = DEFAULT_DRIVE_STRENGTH;
            Hardware_Specific.Hardware_Control.UART.DTR_Drive = DEFAULT_DRIVE_STRENGTH;
            Hardware_Specific.Hardware_Control.UART.TX_Active_Drive = DEFAULT_DRIVE_STRENGTH;
            Hardware_Specific.Hardware_Control.Battery_Charge_Detect.BCD_Drive = DEFAULT_DRIVE_STRENGTH;
            Hardware_Specific.Hardware_Control.Battery_Charge_Detect.BCD_Disable = DEFAULT_BCD_DISABLE;
            Hardware_Specific.Hardware_Control.Battery_Charge_Detect.BCD_OutputActiveLow = DEFAULT_ACTIVE_LOW_POLARITY;

            // Bus powered at "100", which is MAX_POWER index 3, so a default device encodes bits
            // 3, 4 and 5 of word 0 as set.
            Hardware_Specific.USB_Config_Descriptor.bmAttributes.SelfPowered = false;
            Hardware_Specific.USB_Config_Descriptor.bmAttributes.BusPowered = true;
            Hardware_Specific.USB_Config_Descriptor.MaxPower = "100";
            // USB_String_Descriptors
            USB_String_Descriptors.Manufacturer = "";
            // The string descriptors are cleared and serial numbers are turned off. DataEEPROM
            // encodes none of them, and ParseFT260eFUSE removes their nodes from the tree.
            USB_String_Descriptors.Product_Description = "";
            USB_String_Descriptors.SerialNumber_Enabled = false;
            USB_String_Descriptors.SerialNumber = "";
            USB_String_Descriptors.SerialNumberPrefix = "";
            USB_String_Descriptors.SerialNumber_AutoGenerate = false;
        }

        /// <summary>
        /// Copies every setting this class owns from another FT260eFUSE, but only after the
        /// inherited applyTemplate accepts the object. When that call returns false, nothing here
        /// changes and the method returns false.
        /// </summary>
        public override bool ApplyTemplate(object obj)
        {
            // as yields null for any object that is not an FT260eFUSE, and that null is what
            // applyTemplate receives.
            FT260eFUSE ft260eFUSE = obj as FT260eFUSE;
            if (applyTemplate(ft260eFUSE))
            {

                // Every Hardware_Specific value is copied one by one into the existing
                // sub-objects, so this device keeps its own object instances rather than sharing
                // the template's.
                Hardware_Specific.Enable_Power_Saving = ft260eFUSE.Hardware_Specific.Enable_Power_Saving;

                Hardware_Specific.GPIO2_Function = ft260eFUSE.Hardware_Specific.GPIO2_Function;
                Hardware_Specific.GPIOA_Function = ft260eFUSE.Hardware_Specific.GPIOA_Function;
                Hardware_Specific.GPIOG_Function = ft260eFUSE.Hardware_Specific.GPIOG_Function;

                Hardware_Specific.HID_over_I2C.Disable_HID_over_I2C = ft260eFUSE.Hardware_Specific.HID_over_I2C.Disable_HID_over_I2C;
                Hardware_Specific.HID_over_I2C.I2C_Slave_Address = ft260eFUSE.Hardware_Specific.HID_over_I2C.I2C_Slave_Address;
                Hardware_Specific.HID_over_I2C.EEPROM_Descriptor_Offset = ft260eFUSE.Hardware_Specific.HID_over_I2C.EEPROM_Descriptor_Offset;
                Hardware_Specific.HID_over_I2C.I2C_Interrupt = ft260eFUSE.Hardware_Specific.HID_over_I2C.I2C_Interrupt;
                Hardware_Specific.HID_over_I2C.Power_Support = ft260eFUSE.Hardware_Specific.HID_over_I2C.Power_Support;
                Hardware_Specific.HID_over_I2C.Protocol_Support = ft260eFUSE.Hardware_Specific.HID_over_I2C.Protocol_Support;
                Hardware_Specific.HID_over_I2C.Idle_Support = ft260eFUSE.Hardware_Specific.HID_over_I2C.Idle_Support;

                Hardware_Specific.Hardware_Control.Disable_Hardware_Control = ft260eFUSE.Hardware_Specific.Hardware_Control.Disable_Hardware_Control;
                Hardware_Specific.Hardware_Control.GPIO.GPIO0_Drive = ft260eFUSE.Hardware_Specific.Hardware_Control.GPIO.GPIO0_Drive;
                Hardware_Specific.Hardware_Control.GPIO.GPIO1_Drive = ft260eFUSE.Hardware_Specific.Hardware_Control.GPIO.GPIO1_Drive;
                Hardware_Specific.Hardware_Control.GPIO.GPIO2_Drive = ft260eFUSE.Hardware_Specific.Hardware_Control.GPIO.GPIO2_Drive;
                Hardware_Specific.Hardware_Control.GPIO.GPIO3_Drive = ft260eFUSE.Hardware_Specific.Hardware_Control.GPIO.GPIO3_Drive;
                Hardware_Specific.Hardware_Control.GPIO.GPIO4_Drive = ft260eFUSE.Hardware_Specific.Hardware_Control.GPIO.GPIO4_Drive;
                Hardware_Specific.Hardware_Control.GPIO.GPIO5_Drive = ft260eFUSE.Hardware_Specific.Hardware_Control.GPIO.GPIO5_Drive;
                Hardware_Specific.Hardware_Control.UART.TXD_Drive = ft260eFUSE.Hardware_Specific.Hardware_Control.UART.TXD_Drive;
                Hardware_Specific.Hardware_Control.UART.RXD_Drive = ft260eFUSE.Hardware_Specific.Hardware_Control.UART.RXD_Drive;
                Hardware_Specific.Hardware_Control.UART.CTS_Drive = ft260eFUSE.Hardware_Specific.Hardware_Control.UART.CTS_Drive;
                Hardware_Specific.Hardware_Control.UART.RTS_Drive = ft260eFUSE.Hardware_Specific.Hardware_Control.UART.RTS_Drive;
                Hardware_Specific.Hardware_Control.UART.DSR_Drive = ft260eFUSE.Hardware_Specific.Hardware_Control.UART.DSR_Drive;
                Hardware_Specific.Hardware_Control.UART.DTR_Drive = ft260eFUSE.Hardware_Specific.Hardware_Control.UART.DTR_Drive;
                Hardware_Specific.Hardware_Control.UART.TX_Active_Drive = ft260eFUSE.Hardware_Specific.Hardware_Control.UART.TX_Active_Drive;
                Hardware_Specific.Hardware_Control.Battery_Charge_Detect.BCD_Drive = ft260eFUSE.Hardware_Specific.Hardware_Control.Battery_Charge_Detect.BCD_Drive;
                Hardware_Specific.Hardware_Control.Battery_Charge_Detect.BCD_Disable = ft260eFUSE.Hardware_Specific.Hardware_Control.Battery_Charge_Detect.BCD_Disable;
                Hardware_Specific.Hardware_Control.Battery_Charge_Detect.BCD_OutputActiveLow = ft260eFUSE.Hardware_Specific.Hardware_Control.Battery_Charge_Detect.BCD_OutputActiveLow;

                Hardware_Specific.USB_Config_Descriptor.bmAttributes.SelfPowered = ft260eFUSE.Hardware_Specific.USB_Config_Descriptor.bmAttributes.SelfPowered;
                Hardware_Specific.USB_Config_Descriptor.bmAttributes.BusPowered = ft260eFUSE.Hardware_Specific.USB_Config_Descriptor.bmAttributes.BusPowered;
                Hardware_Specific.USB_Config_Descriptor.MaxPower = ft260eFUSE.Hardware_Specific.USB_Config_Descriptor.MaxPower;
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Pushes the current settings into the editor form after the common fields are loaded.
        /// Each combo box is refilled from its lookup list and then given the stored string as its
        /// text.
        /// </summary>
        public override void LoadDevice(FTDIreprogrammer form)
        {
            // LoadCommon runs first, so the lines below override whatever it set on the shared
            // pulldown and USB version controls.
            LoadCommon(form);
            form.chb_Config_IO_Pulldown.Enabled = true;
            form.cb_USB_Version_No.Enabled = false;
            // The USB version choice is fixed at item 1 and the control is disabled, so the user
            // cannot change it for this device.
            form.cb_USB_Version_No.SelectedIndex = 1;
            form.f_FT260eFUSE.chb_FT260eFUSE_POWER_Enable.Checked = Hardware_Specific.Enable_Power_Saving;

            // Clearing before AddRange keeps the items from piling up when LoadDevice runs again
            // on the same form.
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO2.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO2.Items.AddRange(new object[]
            {
                GPIO2_FUNCTION[0],
                GPIO2_FUNCTION[1],
                GPIO2_FUNCTION[2],
                GPIO2_FUNCTION[3]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO2.Text = Hardware_Specific.GPIO2_Function;

            form.f_FT260eFUSE.cb_FT260eFUSE_GPIOA.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIOA.Items.AddRange(new object[]
            {
                GPIOA_FUNCTION[0],
                GPIOA_FUNCTION[1]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIOA.Text = Hardware_Specific.GPIOA_Function;

            form.f_FT260eFUSE.cb_FT260eFUSE_GPIOG.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIOG.Items.AddRange(new object[]
            {
                GPIOG_FUNCTION[0],
                GPIOG_FUNCTION[1],
                GPIOG_FUNCTION[2],
                GPIOG_FUNCTION[3]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIOG.Text = Hardware_Specific.GPIOG_Function;


            form.f_FT260eFUSE.chb_FT260eFUSE_HIDOVERI2C_Disable.Checked = Hardware_Specific.HID_over_I2C.Disable_HID_over_I2C;
            // Assigning a NumericUpDown Value outside the control's Minimum to Maximum range
            // throws ArgumentOutOfRangeException, so the stored address and offset must fit the
            // ranges set on the form.
            form.f_FT260eFUSE.nud_FT260eFUSE_HIDOVERI2C_ADDR.Value = Hardware_Specific.HID_over_I2C.I2C_Slave_Address;
            form.f_FT260eFUSE.nud_FT260eFUSE_HIDOVERI2C_DEC_ADDR.Value = Hardware_Specific.HID_over_I2C.EEPROM_Descriptor_Offset;
            form.f_FT260eFUSE.chb_FT260eFUSE_HIDOVERI2C_POWER.Checked = Hardware_Specific.HID_over_I2C.Power_Support;
            form.f_FT260eFUSE.chb_FT260eFUSE_HIDOVERI2C_IDLE.Checked = Hardware_Specific.HID_over_I2C.Idle_Support;
            form.f_FT260eFUSE.chb_FT260eFUSE_HIDOVERI2C_PROTOCOL.Checked = Hardware_Specific.HID_over_I2C.Protocol_Support;
            // The interrupt choices are added in INTERRUPT_CONDITION order, so the item positions
            // line up with the encoded field values.
            form.f_FT260eFUSE.cb_FT260eFUSE_HIDOVERI2C_INTR.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_HIDOVERI2C_INTR.Items.AddRange(new object[]
            {
                INTERRUPT_CONDITION[0],
                INTERRUPT_CONDITION[1],
                INTERRUPT_CONDITION[2],
                INTERRUPT_CONDITION[3]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_HIDOVERI2C_INTR.Text = Hardware_Specific.HID_over_I2C.I2C_Interrupt;


            // Only the disable checkbox is set here. The drive combos below are filled in every
            // case, whether or not the disable is checked.
            form.f_FT260eFUSE.chb_FT260eFUSE_HARDWARECONTROL_Disable.Checked = Hardware_Specific.Hardware_Control.Disable_Hardware_Control;

            // Every drive combo gets the same four DRIVE_STRENGTH entries. This block repeats for
            // each GPIO, UART and battery charge detect pin.
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO0_Drive.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO0_Drive.Items.AddRange(new object[]
            {
                DRIVE_STRENGTH[0],
                DRIVE_STRENGTH[1],
                DRIVE_STRENGTH[2],
                DRIVE_STRENGTH[3]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO0_Drive.Text = Hardware_Specific.Hardware_Control.GPIO.GPIO0_Drive;

            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO1_Drive.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO1_Drive.Items.AddRange(new object[]
            {
                DRIVE_STRENGTH[0],
                DRIVE_STRENGTH[1],
                DRIVE_STRENGTH[2],
                DRIVE_STRENGTH[3]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO1_Drive.Text = Hardware_Specific.Hardware_Control.GPIO.GPIO1_Drive;

            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO2_Drive.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO2_Drive.Items.AddRange(new object[]
            {
                DRIVE_STRENGTH[0],
                DRIVE_STRENGTH[1],
                DRIVE_STRENGTH[2],
                DRIVE_STRENGTH[3]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO2_Drive.Text = Hardware_Specific.Hardware_Control.GPIO.GPIO2_Drive;

            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO3_Drive.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO3_Drive.Items.AddRange(new object[]
            {
                DRIVE_STRENGTH[0],
                DRIVE_STRENGTH[1],
                DRIVE_STRENGTH[2],
                DRIVE_STRENGTH[3]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO3_Drive.Text = Hardware_Specific.Hardware_Control.GPIO.GPIO3_Drive;

            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO4_Drive.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO4_Drive.Items.AddRange(new object[]
            {
                DRIVE_STRENGTH[0],
                DRIVE_STRENGTH[1],
                DRIVE_STRENGTH[2],
                DRIVE_STRENGTH[3]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO4_Drive.Text = Hardware_Specific.Hardware_Control.GPIO.GPIO4_Drive;

            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO5_Drive.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO5_Drive.Items.AddRange(new object[]
            {
                DRIVE_STRENGTH[0],
                DRIVE_STRENGTH[1],
                DRIVE_STRENGTH[2],
                DRIVE_STRENGTH[3]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_GPIO5_Drive.Text = Hardware_Specific.Hardware_Control.GPIO.GPIO5_Drive;

            form.f_FT260eFUSE.cb_FT260eFUSE_UARTTXDDrive.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_UARTTXDDrive.Items.AddRange(new object[]
            {
                DRIVE_STRENGTH[0],
                DRIVE_STRENGTH[1],
                DRIVE_STRENGTH[2],
                DRIVE_STRENGTH[3]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_UARTTXDDrive.Text = Hardware_Specific.Hardware_Control.UART.TXD_Drive;

            form.f_FT260eFUSE.cb_FT260eFUSE_UARTRXDDrive.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_UARTRXDDrive.Items.AddRange(new object[]
            {
                DRIVE_STRENGTH[0],
                DRIVE_STRENGTH[1],
                DRIVE_STRENGTH[2],
                DRIVE_STRENGTH[3]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_UARTRXDDrive.Text = Hardware_Specific.Hardware_Control.UART.RXD_Drive;

            form.f_FT260eFUSE.cb_FT260eFUSE_UARTCTSDrive.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_UARTCTSDrive.Items.AddRange(new object[]
            {
                DRIVE_STRENGTH[0],
                DRIVE_STRENGTH[1],
                DRIVE_STRENGTH[2],
                DRIVE_STRENGTH[3]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_UARTCTSDrive.Text = Hardware_Specific.Hardware_Control.UART.CTS_Drive;

            form.f_FT260eFUSE.cb_FT260eFUSE_UARTRTSDrive.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_UARTRTSDrive.Items.AddRange(new object[]
            {
                DRIVE_STRENGTH[0],
                DRIVE_STRENGTH[1],
                DRIVE_STRENGTH[2],
                DRIVE_STRENGTH[3]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_UARTRTSDrive.Text = Hardware_Specific.Hardware_Control.UART.RTS_Drive;

            form.f_FT260eFUSE.cb_FT260eFUSE_UARTDTRDrive.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_UARTDTRDrive.Items.AddRange(new object[]
            {
                DRIVE_STRENGTH[0],
                DRIVE_STRENGTH[1],
                DRIVE_STRENGTH[2],
                DRIVE_STRENGTH[3]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_UARTDTRDrive.Text = Hardware_Specific.Hardware_Control.UART.DTR_Drive;

            form.f_FT260eFUSE.cb_FT260eFUSE_UARTDSRDrive.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_UARTDSRDrive.Items.AddRange(new object[]
            {
                DRIVE_STRENGTH[0],
                DRIVE_STRENGTH[1],
                DRIVE_STRENGTH[2],
                DRIVE_STRENGTH[3]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_UARTDSRDrive.Text = Hardware_Specific.Hardware_Control.UART.DSR_Drive;

            form.f_FT260eFUSE.cb_FT260eFUSE_UARTTXADrive.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_UARTTXADrive.Items.AddRange(new object[]
            {
                DRIVE_STRENGTH[0],
                DRIVE_STRENGTH[1],
                DRIVE_STRENGTH[2],
                DRIVE_STRENGTH[3]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_UARTTXADrive.Text = Hardware_Specific.Hardware_Control.UART.TX_Active_Drive;

            form.f_FT260eFUSE.cb_FT260eFUSE_BCDDrive.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_BCDDrive.Items.AddRange(new object[]
            {
                DRIVE_STRENGTH[0],
                DRIVE_STRENGTH[1],
                DRIVE_STRENGTH[2],
                DRIVE_STRENGTH[3]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_BCDDrive.Text = Hardware_Specific.Hardware_Control.Battery_Charge_Detect.BCD_Drive;

            // The polarity combo offers both ACTIVE_POLARITY strings. Its text becomes the stored
            // BCD_OutputActiveLow value.
            form.f_FT260eFUSE.cb_FT260eFUSE_BCDActiveLow.Items.Clear();
            form.f_FT260eFUSE.cb_FT260eFUSE_BCDActiveLow.Items.AddRange(new object[]
            {
                ACTIVE_POLARITY[0],
                ACTIVE_POLARITY[1]}
            );
            form.f_FT260eFUSE.cb_FT260eFUSE_BCDActiveLow.Text = Hardware_Specific.Hardware_Control.Battery_Charge_Detect.BCD_OutputActiveLow;
            form.f_FT260eFUSE.chb_FT260eFUSE_BCDDisable.Checked = Hardware_Specific.Hardware_Control.Battery_Charge_Detect.BCD_Disable;

            // Items follow MAX_POWER order, which is 500, 30, 60, 100, not ascending.
            form.f_FT260eFUSE.cb_Config_Max_Power.Items.Clear();
            form.f_FT260eFUSE.cb_Config_Max_Power.Items.AddRange(new object[]
            {
                MAX_POWER[0],
                MAX_POWER[1],
                MAX_POWER[2],
                MAX_POWER[3]}
            );
            form.f_FT260eFUSE.cb_Config_Max_Power.Text = Hardware_Specific.USB_Config_Descriptor.MaxPower;

            // Both radio buttons are set from their own flags. Values decoded by ParseEEPROM
            // always make exactly one of them true.
            form.f_FT260eFUSE.rb_Config_BusPower.Checked = Hardware_Specific.USB_Config_Descriptor.bmAttributes.BusPowered;
            form.f_FT260eFUSE.rb_Config_SelfPower.Checked = Hardware_Specific.USB_Config_Descriptor.bmAttributes.SelfPowered;

        }
        /// <summary>
        /// Called for each XML node while the settings tree is built. tn.Tag gets a Panels object
        /// pairing a form panel with HTML help for that setting. Nodes for settings this device
        /// does not expose are removed from the tree. Names with no case leave the node untouched.
        /// </summary>
        private void ParseFT260eFUSE(System.Xml.XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            switch (xmlNode.Name)
            {
                // The group node and its four direct settings share the main FT260 panel and the
                // same help text.
                case "Hardware_Specific":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE, "<b>Hardware Specific</b>" +
                         "<p><b>Power Settings:</b><br>" +
                        "Power settings for the FT260.<br>" +
                        "<b>GPIO Function:</b><br>" +
                        "Sets the GPIO pin's function.</br>" +
                        "<b>HID_over_I2C:</b><br>" +
                        "HID over I2C settings.<br>");
                    break;
                case "Enable_Power_Saving":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE, "<b>Hardware Specific</b>" +
                         "<p><b>Power Settings:</b><br>" +
                        "Power settings for the FT260.<br>" +
                        "<b>GPIO Function:</b><br>" +
                        "Sets the GPIO pin's function.</br>" +
                        "<b>HID_over_I2C:</b><br>" +
                        "HID over I2C settings.<br>");
                    break;
                case "GPIO2_Function":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE, "<b>Hardware Specific</b>" +
                         "<p><b>Power Settings:</b><br>" +
                        "Power settings for the FT260.<br>" +
                        "<b>GPIO Function:</b><br>" +
                        "Sets the GPIO pin's function.</br>" +
                        "<b>HID_over_I2C:</b><br>" +
                        "HID over I2C settings.<br>");
                    break;
                case "GPIOA_Function":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE, "<b>Hardware Specific</b>" +
                         "<p><b>Power Settings:</b><br>" +
                        "Power settings for the FT260.<br>" +
                        "<b>GPIO Function:</b><br>" +
                        "Sets the GPIO pin's function.</br>" +
                        "<b>HID_over_I2C:</b><br>" +
                        "HID over I2C settings.<br>");
                    break;
                case "GPIOG_Function":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE, "<b>Hardware Specific</b>" +
                         "<p><b>Power Settings:</b><br>" +
                        "Power settings for the FT260.<br>" +
                        "<b>GPIO Function:</b><br>" +
                        "Sets the GPIO pin's function.</br>" +
                        "<b>HID_over_I2C:</b><br>" +
                        "HID over I2C settings.<br>");
                    break;
                // The HID_over_I2C group and each of its fields all open the HID over I2C panel
                // with identical help text.
                case "HID_over_I2C":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_HIDOVERI2C, "<b>Hardware Specific</b>" +
                         "<p><b>HID_over_I2C:</b><br>" +
                        "HID over I2C settings.<br>" +
                        "<b>I2C_Slave_Address:</b><br>" +
                        "HID over I2C Address<br>" +
                        "<b>EEPROM_Descriptor_Offset:</b><br>" +
                        "HID over I2C Descriptor Address<br>" +
                        "<b>I2C_Interrupt:</b><br>" +
                        "HID over I2C External Interrupt<br>" +
                        "<b>Power_Support:</b><br>" +
                        "HID over I2C Power Support<br>" +
                        "<b>Idle_Support:</b><br>" +
                        "HID over I2C Idle Support<br>" +
                        "<b>Protocol_Support:</b><br>" +
                        "HID over I2C Protocol Support<br>" +
                        "<b>Interface_Subclass:</b><br>" +
                        "HID over I2C Interface Subclass<br>" +
                        "<b>Interface_Protocol:</b><br>" +
                        "HID over I2C Interface Protocol<br>");
                    break;
                case "Disable_HID_over_I2C":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_HIDOVERI2C, "<b>Hardware Specific</b>" +
                         "<p><b>HID_over_I2C:</b><br>" +
                        "HID over I2C settings.<br>" +
                        "<b>I2C_Slave_Address:</b><br>" +
                        "HID over I2C Address<br>" +
                        "<b>EEPROM_Descriptor_Offset:</b><br>" +
                        "HID over I2C Descriptor Address<br>" +
                        "<b>I2C_Interrupt:</b><br>" +
                        "HID over I2C External Interrupt<br>" +
                        "<b>Power_Support:</b><br>" +
                        "HID over I2C Power Support<br>" +
                        "<b>Idle_Support:</b><br>" +
                        "HID over I2C Idle Support<br>" +
                        "<b>Protocol_Support:</b><br>" +
                        "HID over I2C Protocol Support<br>" +
                        "<b>Interface_Subclass:</b><br>" +
                        "HID over I2C Interface Subclass<br>" +
                        "<b>Interface_Protocol:</b><br>" +
                        "HID over I2C Interface Protocol<br>");
                    break;
                case "I2C_Slave_Address":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_HIDOVERI2C, "<b>Hardware Specific</b>" +
                         "<p><b>HID_over_I2C:</b><br>" +
                        "HID over I2C settings.<br>" +
                        "<b>I2C_Slave_Address:</b><br>" +
                        "HID over I2C Address<br>" +
                        "<b>EEPROM_Descriptor_Offset:</b><br>" +
                        "HID over I2C Descriptor Address<br>" +
                        "<b>I2C_Interrupt:</b><br>" +
                        "HID over I2C External Interrupt<br>" +
                        "<b>Power_Support:</b><br>" +
                        "HID over I2C Power Support<br>" +
                        "<b>Idle_Support:</b><br>" +
                        "HID over I2C Idle Support<br>" +
                        "<b>Protocol_Support:</b><br>" +
                        "HID over I2C Protocol Support<br>" +
                        "<b>Interface_Subclass:</b><br>" +
                        "HID over I2C Interface Subclass<br>" +
                        "<b>Interface_Protocol:</b><br>" +
                        "HID over I2C Interface Protocol<br>");
                    break;
                case "EEPROM_Descriptor_Offset":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_HIDOVERI2C, "<b>Hardware Specific</b>" +
                         "<p><b>HID_over_I2C:</b><br>" +
                        "HID over I2C settings.<br>" +
                        "<b>I2C_Slave_Address:</b><br>" +
                        "HID over I2C Address<br>" +
                        "<b>EEPROM_Descriptor_Offset:</b><br>" +
                        "HID over I2C Descriptor Address<br>" +
                        "<b>I2C_Interrupt:</b><br>" +
                        "HID over I2C External Interrupt<br>" +
                        "<b>Power_Support:</b><br>" +
                        "HID over I2C Power Support<br>" +
                        "<b>Idle_Support:</b><br>" +
                        "HID over I2C Idle Support<br>" +
                        "<b>Protocol_Support:</b><br>" +
                        "HID over I2C Protocol Support<br>" +
                        "<b>Interface_Subclass:</b><br>" +
                        "HID over I2C Interface Subclass<br>" +
                        "<b>Interface_Protocol:</b><br>" +
                        "HID over I2C Interface Protocol<br>");
                    break;
                case "I2C_Interrupt":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_HIDOVERI2C, "<b>Hardware Specific</b>" +
                         "<p><b>HID_over_I2C:</b><br>" +
                        "HID over I2C settings.<br>" +
                        "<b>I2C_Slave_Address:</b><br>" +
                        "HID over I2C Address<br>" +
                        "<b>EEPROM_Descriptor_Offset:</b><br>" +
                        "HID over I2C Descriptor Address<br>" +
                        "<b>I2C_Interrupt:</b><br>" +
                        "HID over I2C External Interrupt<br>" +
                        "<b>Power_Support:</b><br>" +
                        "HID over I2C Power Support<br>" +
                        "<b>Idle_Support:</b><br>" +
                        "HID over I2C Idle Support<br>" +
                        "<b>Protocol_Support:</b><br>" +
                        "HID over I2C Protocol Support<br>" +
                        "<b>Interface_Subclass:</b><br>" +
                        "HID over I2C Interface Subclass<br>" +
                        "<b>Interface_Protocol:</b><br>" +
                        "HID over I2C Interface Protocol<br>");
                    break;
                case "Power_Support":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_HIDOVERI2C, "<b>Hardware Specific</b>" +
                     "<p><b>HID_over_I2C:</b><br>" +
                    "HID over I2C settings.<br>" +
                    "<b>I2C_Slave_Address:</b><br>" +
                    "HID over I2C Address<br>" +
                    "<b>EEPROM_Descriptor_Offset:</b><br>" +
                    "HID over I2C Descriptor Address<br>" +
                    "<b>I2C_Interrupt:</b><br>" +
                    "HID over I2C External Interrupt<br>" +
                    "<b>Power_Support:</b><br>" +
                    "HID over I2C Power Support<br>" +
                    "<b>Idle_Support:</b><br>" +
                    "HID over I2C Idle Support<br>" +
                    "<b>Protocol_Support:</b><br>" +
                    "HID over I2C Protocol Support<br>" +
                    "<b>Interface_Subclass:</b><br>" +
                    "HID over I2C Interface Subclass<br>" +
                    "<b>Interface_Protocol:</b><br>" +
                    "HID over I2C Interface Protocol<br>");
                    break;
                case "Idle_Support":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_HIDOVERI2C, "<b>Hardware Specific</b>" +
                         "<p><b>HID_over_I2C:</b><br>" +
                        "HID over I2C settings.<br>" +
                        "<b>I2C_Slave_Address:</b><br>" +
                        "HID over I2C Address<br>" +
                        "<b>EEPROM_Descriptor_Offset:</b><br>" +
                        "HID over I2C Descriptor Address<br>" +
                        "<b>I2C_Interrupt:</b><br>" +
                        "HID over I2C External Interrupt<br>" +
                        "<b>Power_Support:</b><br>" +
                        "HID over I2C Power Support<br>" +
                        "<b>Idle_Support:</b><br>" +
                        "HID over I2C Idle Support<br>" +
                        "<b>Protocol_Support:</b><br>" +
                        "HID over I2C Protocol Support<br>" +
                        "<b>Interface_Subclass:</b><br>" +
                        "HID over I2C Interface Subclass<br>" +
                        "<b>Interface_Protocol:</b><br>" +
                        "HID over I2C Interface Protocol<br>");
                    break;
                case "Protocol_Support":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_HIDOVERI2C, "<b>Hardware Specific</b>" +
                         "<p><b>HID_over_I2C:</b><br>" +
                        "HID over I2C settings.<br>" +
                        "<b>I2C_Slave_Address:</b><br>" +
                        "HID over I2C Address<br>" +
                        "<b>EEPROM_Descriptor_Offset:</b><br>" +
                        "HID over I2C Descriptor Address<br>" +
                        "<b>I2C_Interrupt:</b><br>" +
                        "HID over I2C External Interrupt<br>" +
                        "<b>Power_Support:</b><br>" +
                        "HID over I2C Power Support<br>" +
                        "<b>Idle_Support:</b><br>" +
                        "HID over I2C Idle Support<br>" +
                        "<b>Protocol_Support:</b><br>" +
                        "HID over I2C Protocol Support<br>" +
                        "<b>Interface_Subclass:</b><br>" +
                        "HID over I2C Interface Subclass<br>" +
                        "<b>Interface_Protocol:</b><br>" +
                        "HID over I2C Interface Protocol<br>");
                    break;
                // The hardware control group and its disable flag open the hardware control panel.
                // The UART, GPIO and battery charge detect nodes below have their own panels.
                case "Hardware_Control":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_HARDWARECONTROL, "<b>Hardware Specific</b>" +
                         "<p><b>Hardware Control:</b><br>" +
                        "Disable hardware control settings.</br>" +
                        "<b>UART:</b><br>" +
                        "Settings and options for the UART.<br>" +
                        "<b>Battery Charge Detect:</b><br>" +
                        "The USB Spec allows for additional charging profiles to be used for charging batteries in portable devices.  These charging profiles do not enumerate the USB port of the peripheral.  The device will detect that a USB compliant dedicated charging port is connected.  Once detected while in suspend mode a battery charge detection signal is provided to allow external logic to switch to charging mode as opposed to operation mode.<br>");
                    break;
                case "Disable_Hardware_Control":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_HARDWARECONTROL, "<b>Hardware Specific</b>" +
                         "<p><b>Hardware Control:</b><br>" +
                        "Disable hardware control settings.</br>" +
                        "<b>UART:</b><br>" +
                        "Settings and options for the UART.<br>" +
                        "<b>Battery Charge Detect:</b><br>" +
                        "The USB Spec allows for additional charging profiles to be used for charging batteries in portable devices.  These charging profiles do not enumerate the USB port of the peripheral.  The device will detect that a USB compliant dedicated charging port is connected.  Once detected while in suspend mode a battery charge detection signal is provided to allow external logic to switch to charging mode as opposed to operation mode.<br>");
                    break;
                // The GPIO group and each GPIO drive node open the GPIO panel with help listing
                // the four drive strengths.
                case "GPIO":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_GPIO, "<b>Hardware Specific</b>" +
                         "<p><b>Drive Current:</b><br>" +
                        "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>");
                    break;
                case "GPIO0_Drive":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_GPIO, "<b>Hardware Specific</b>" +
                         "<p><b>Drive Current:</b><br>" +
                        "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>");
                    break;
                case "GPIO1_Drive":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_GPIO, "<b>Hardware Specific</b>" +
                         "<p><b>Drive Current:</b><br>" +
                        "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>");
                    break;
                case "GPIO2_Drive":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_GPIO, "<b>Hardware Specific</b>" +
                         "<p><b>Drive Current:</b><br>" +
                        "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>");
                    break;
                case "GPIO3_Drive":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_GPIO, "<b>Hardware Specific</b>" +
                         "<p><b>Drive Current:</b><br>" +
                        "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>");
                    break;
                case "GPIO4_Drive":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_GPIO, "<b>Hardware Specific</b>" +
                         "<p><b>Drive Current:</b><br>" +
                        "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>");
                    break;
                case "GPIO5_Drive":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_GPIO, "<b>Hardware Specific</b>" +
                         "<p><b>Drive Current:</b><br>" +
                        "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>");
                    break;
                // The UART group and each UART drive node open the UART panel with the same drive
                // strength help.
                case "UART":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_UART, "<b>Hardware Specific</b>" +
                         "<p><b>Drive Current:</b><br>" +
                            "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>");
                    break;
                case "TXD_Drive":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_UART, "<b>Hardware Specific</b>" +
                         "<p><b>Drive Current:</b><br>" +
                            "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>");
                    break;
                case "RXD_Drive":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_UART, "<b>Hardware Specific</b>" +
                         "<p><b>Drive Current:</b><br>" +
                            "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>");
                    break;
                case "CTS_Drive":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_UART, "<b>Hardware Specific</b>" +
                         "<p><b>Drive Current:</b><br>" +
                            "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>");
                    break;
                case "RTS_Drive":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_UART, "<b>Hardware Specific</b>" +
                         "<p><b>Drive Current:</b><br>" +
                            "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>");
                    break;
                case "DSR_Drive":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_UART, "<b>Hardware Specific</b>" +
                         "<p><b>Drive Current:</b><br>" +
                            "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>");
                    break;
                case "DTR_Drive":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_UART, "<b>Hardware Specific</b>" +
                         "<p><b>Drive Current:</b><br>" +
                            "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>");
                    break;
                case "TX_Active_Drive":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_UART, "<b>Hardware Specific</b>" +
                         "<p><b>Drive Current:</b><br>" +
                            "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>");
                    break;
                // The battery charge detect group and its three fields open the BCD panel.
                case "Battery_Charge_Detect":
                     tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_BCD, "<b>Hardware Specific</b>" +
                         "<p><b>BCD Disable:</b><br>" +
                        "Battery Charge Detect Disable, with this set the battery charge detect feature will be disabled.<br>" +
                        "<b>Output Active Low</b><br>" +
                        "With this set the battery charge detect pin with be set as active low, otherwise it will be active high.<br>" +
                        "<b>Drive</b><br>" +
                        "The drive strength for the battery charge detect pin.<br>");
                    break;
                case "BCD_Disable":
                     tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_BCD, "<b>Hardware Specific</b>" +
                         "<p><b>BCD Disable:</b><br>" +
                        "Battery Charge Detect Disable, with this set the battery charge detect feature will be disabled.<br>" +
                        "<b>Output Active Low</b><br>" +
                        "With this set the battery charge detect pin with be set as active low, otherwise it will be active high.<br>" +
                        "<b>Drive</b><br>" +
                        "The drive strength for the battery charge detect pin.<br>");
                    break;
                case "BCD_OutputActiveLow":
                     tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_BCD, "<b>Hardware Specific</b>" +
                         "<p><b>BCD Disable:</b><br>" +
                        "Battery Charge Detect Disable, with this set the battery charge detect feature will be disabled.<br>" +
                        "<b>Output Active Low</b><br>" +
                        "With this set the battery charge detect pin with be set as active low, otherwise it will be active high.<br>" +
                        "<b>Drive</b><br>" +
                        "The drive strength for the battery charge detect pin.<br>");
                    break;
                case "BCD_Drive":
                     tn.Tag = new Panels(f.f_FT260eFUSE.p_FT260eFUSE_BCD, "<b>Hardware Specific</b>" +
                         "<p><b>BCD Disable:</b><br>" +
                        "Battery Charge Detect Disable, with this set the battery charge detect feature will be disabled.<br>" +
                        "<b>Output Active Low</b><br>" +
                        "With this set the battery charge detect pin with be set as active low, otherwise it will be active high.<br>" +
                        "<b>Drive</b><br>" +
                        "The drive strength for the battery charge detect pin.<br>");
                    break;
                // An element of this name nested in Hardware_Specific is removed from the tree.
                // One under any other parent opens the config descriptor panel.
                case "USB_Config_Descriptor":
                    if (xmlNode.ParentNode.Name == "Hardware_Specific")
                    {
                        // Remove detaches the node from its tree but leaves the ref variable
                        // pointing at it.
                        tn.Remove();
                        break;
                    }
                    else
                    {
                        tn.Tag = new Panels(f.f_FT260eFUSE.p_Config_Descriptors, "<b>USB Config Descriptors:</b><p>" +
                            "<b>bmAttributes:</b><br>" +
                            "These fields specify whether the device is self powered or bus powered. If the device is bus powered then it must indicate a Max Power for the amount of current drawn from the bus. <p>" +
                            "<b>Bus Powered USB Device:</b><br>Low Power USB Device:  Can consume upto a maximum of 100mAmps from the USB port.<br>High Power USB Device:  Consumes anything from 101mAmps upto 500mAmps.<p>" +
                            "<b>Self Powered:</b><br>If the device requires no current from the USB port then enter 0 in the Max Power field.  If this is a hybrid device that requires power drawn from the port then enter the value within the Max Power field.<p>" +
                            "<b>Max Power:</b><br>The max current drawn through the USB port when the device is connected.  This is called bMaxPower in the USB specification. If this is a true self powered device then leave the field blank.  Maximum value 500mAmps." +
                            "<p><b>Pull Down IO Pins In USB Suspend:</b><br>Select this option to minimize the USB suspend current.<p>");
                        break;
                    }
                // The bmAttributes group, SelfPowered, BusPowered and MaxPower all open the config
                // descriptor panel with the same help text.
                case "bmAttributes":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_Config_Descriptors, "<b>USB Config Descriptors:</b><p>" +
                            "<b>bmAttributes:</b><br>" +
                            "These fields specify whether the device is self powered or bus powered. If the device is bus powered then it must indicate a Max Power for the amount of current drawn from the bus. <p>" +
                            "<b>Bus Powered USB Device:</b><br>Low Power USB Device:  Can consume upto a maximum of 100mAmps from the USB port.<br>High Power USB Device:  Consumes anything from 101mAmps upto 500mAmps.<p>" +
                            "<b>Self Powered:</b><br>If the device requires no current from the USB port then enter 0 in the Max Power field.  If this is a hybrid device that requires power drawn from the port then enter the value within the Max Power field.<p>" +
                            "<b>Max Power:</b><br>The max current drawn through the USB port when the device is connected.  This is called bMaxPower in the USB specification. If this is a true self powered device then leave the field blank.  Maximum value 500mAmps." +
                            "<p><b>Pull Down IO Pins In USB Suspend:</b><br>Select this option to minimize the USB suspend current.<p>");
                    break;
                // This class has no remote wakeup setting, so the node is removed from the tree.
                case "RemoteWakeupEnabled":
                    tn.Remove();
                    break;
                case "SelfPowered":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_Config_Descriptors, "<b>USB Config Descriptors:</b><p>" +
                            "<b>bmAttributes:</b><br>" +
                            "These fields specify whether the device is self powered or bus powered. If the device is bus powered then it must indicate a Max Power for the amount of current drawn from the bus. <p>" +
                            "<b>Bus Powered USB Device:</b><br>Low Power USB Device:  Can consume upto a maximum of 100mAmps from the USB port.<br>High Power USB Device:  Consumes anything from 101mAmps upto 500mAmps.<p>" +
                            "<b>Self Powered:</b><br>If the device requires no current from the USB port then enter 0 in the Max Power field.  If this is a hybrid device that requires power drawn from the port then enter the value within the Max Power field.<p>" +
                            "<b>Max Power:</b><br>The max current drawn through the USB port when the device is connected.  This is called bMaxPower in the USB specification. If this is a true self powered device then leave the field blank.  Maximum value 500mAmps." +
                            "<p><b>Pull Down IO Pins In USB Suspend:</b><br>Select this option to minimize the USB suspend current.<p>");
                    break;
                case "BusPowered":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_Config_Descriptors, "<b>USB Config Descriptors:</b><p>" +
                            "<b>bmAttributes:</b><br>" +
                            "These fields specify whether the device is self powered or bus powered. If the device is bus powered then it must indicate a Max Power for the amount of current drawn from the bus. <p>" +
                            "<b>Bus Powered USB Device:</b><br>Low Power USB Device:  Can consume upto a maximum of 100mAmps from the USB port.<br>High Power USB Device:  Consumes anything from 101mAmps upto 500mAmps.<p>" +
                            "<b>Self Powered:</b><br>If the device requires no current from the USB port then enter 0 in the Max Power field.  If this is a hybrid device that requires power drawn from the port then enter the value within the Max Power field.<p>" +
                            "<b>Max Power:</b><br>The max current drawn through the USB port when the device is connected.  This is called bMaxPower in the USB specification. If this is a true self powered device then leave the field blank.  Maximum value 500mAmps." +
                            "<p><b>Pull Down IO Pins In USB Suspend:</b><br>Select this option to minimize the USB suspend current.<p>");
                    break;
                // This node is removed as well, even though LoadDevice enables the pulldown
                // checkbox on the shared form.
                case "IOpullDown":
                    tn.Remove();
                    break;
                case "MaxPower":
                    tn.Tag = new Panels(f.f_FT260eFUSE.p_Config_Descriptors, "<b>USB Config Descriptors:</b><p>" +
                            "<b>bmAttributes:</b><br>" +
                            "These fields specify whether the device is self powered or bus powered. If the device is bus powered then it must indicate a Max Power for the amount of current drawn from the bus. <p>" +
                            "<b>Bus Powered USB Device:</b><br>Low Power USB Device:  Can consume upto a maximum of 100mAmps from the USB port.<br>High Power USB Device:  Consumes anything from 101mAmps upto 500mAmps.<p>" +
                            "<b>Self Powered:</b><br>If the device requires no current from the USB port then enter 0 in the Max Power field.  If this is a hybrid device that requires power drawn from the port then enter the value within the Max Power field.<p>" +
                            "<b>Max Power:</b><br>The max current drawn through the USB port when the device is connected.  This is called bMaxPower in the USB specification. If this is a true self powered device then leave the field blank.  Maximum value 500mAmps." +
                            "<p><b>Pull Down IO Pins In USB Suspend:</b><br>Select this option to minimize the USB suspend current.<p>");
                    break;
                // All USB string descriptor nodes are removed, matching DefaultFT260 clearing them
                // and DataEEPROM not encoding them.
                case "USB_String_Descriptors":
                    tn.Remove();
                    break;
                case "Manufacturer":
                    tn.Remove();
                    break;
                case "Product_Description":
                    tn.Remove();
                    break;
                case "SerialNumber_Enabled":
                    tn.Remove();
                    break;
                case "SerialNumber":
                    tn.Remove();
                    break;
                case "SerialNumberPrefix":
                    tn.Remove();
                    break;
                case "SerialNumber_AutoGenerate":
                    tn.Remove();
                    break;
                // Unlisted node names are left as the caller built them.
                default:
                    break;
            }
        }


        /// <summary>
        /// Decodes the seven words into the settings and always returns true. Every multi-bit field
        /// is masked to the size of its lookup list, so any word values decode without a range
        /// error. Words 4 and 5 are read even when bit 6 of word 6 marks hardware control as
        /// disabled.
        /// </summary>
        public override bool ParseEEPROM(ushort[] dataRead)
        {
            // Word 0 layout: bits 0-1 hold the GPIO2 function, bit 2 power saving, bit 3 is clear
            // when self powered, bits 4-5 max power, bit 6 set when there is no VID/PID, bit 7 HID
            // over I2C disable, bits 8-15 the VID low byte. Example: 0x0034 decodes to "GPIO2",
            // power saving on, self powered and "100".
            Hardware_Specific.GPIO2_Function = GPIO2_FUNCTION[dataRead[0x00] & 0x03];
            Hardware_Specific.Enable_Power_Saving = ((dataRead[0x00] >> 2) & 0x01) == 1 ? true : false;
            // The bit is inverted: 0 means self powered. This matches DataEEPROM setting 0x08 only
            // for bus powered devices.
            Hardware_Specific.USB_Config_Descriptor.bmAttributes.SelfPowered = ((dataRead[0x00] >> 3) & 0x01) == 0 ? true : false;
            Hardware_Specific.USB_Config_Descriptor.bmAttributes.BusPowered = !Hardware_Specific.USB_Config_Descriptor.bmAttributes.SelfPowered;
            Hardware_Specific.USB_Config_Descriptor.MaxPower = MAX_POWER[(dataRead[0x00] >> 4) & 0x03];
            // Allow reprogramming as a non CALVOLOR device
            if (((dataRead[0x00] >> 6) & 0x01) == 0)
            {
                // The VID spans words 0 and 1. Example: word 0 = 0x0334 and word 1 = 0x3004 give
                // 0x03 | (0x04 << 8) = 0x0403, which is stored as "0403".
                int VID = dataRead[0x00] >> 8;
                VID |= ((dataRead[0x01] & 0xff) << 8);
                USB_Device_Descriptor.idVendor = VID.ToString("X4");
                // The PID spans words 1 and 2 in the same way. Example: word 1 = 0x3004 and word 2
                // = 0x7F60 give 0x30 | (0x60 << 8) = 0x6030.
                int PID = dataRead[0x01] >> 8;
                PID |= ((dataRead[0x02] & 0xff) << 8);
                USB_Device_Descriptor.idProduct = PID.ToString("X4");

                // Check for default CALVOLOR VID/PID
                USB_Device_Descriptor.VID_PID = 2;
                // VID_PID starts at 2 for a custom pair, becomes 0 when both IDs are the defaults,
                // and becomes 1 when only the vendor ID is the default. DataEEPROM applies the
                // same three-way rule to the strings.
                if ((VID == 0x0403) && (PID == 0x6030))
                {
                    USB_Device_Descriptor.VID_PID = 0;
                }
                else if (VID == 0x0403)
                {
                    USB_Device_Descriptor.VID_PID = 1;
                }
            }
            else
            {
                // When bit 6 is set, idVendor and idProduct are not touched and keep whatever
                // values the object already held.
                USB_Device_Descriptor.VID_PID = 0;// Not defined, can't reprogram
            }

            // Bit 6 of word 6. When DataEEPROM disables hardware control, it fills words 4 and 5
            // with ones, so every drive field below decodes as "16mA", BCD_Disable as true and the
            // polarity as Active Low.
            Hardware_Specific.Hardware_Control.Disable_Hardware_Control = (((dataRead[0x06] >> 6) & 0x01) == 1 ? true : false);


            // Word 4 holds eight 2-bit fields from bit 0 upward: TX active, DSR, DTR, then GPIO0
            // through GPIO4.
            Hardware_Specific.Hardware_Control.UART.TX_Active_Drive = DRIVE_STRENGTH[dataRead[0x04] & 0x03];
            Hardware_Specific.Hardware_Control.UART.DSR_Drive = DRIVE_STRENGTH[(dataRead[0x04] >> 2) & 0x03];
            Hardware_Specific.Hardware_Control.UART.DTR_Drive = DRIVE_STRENGTH[(dataRead[0x04] >> 4) & 0x03];
            Hardware_Specific.Hardware_Control.GPIO.GPIO0_Drive = DRIVE_STRENGTH[(dataRead[0x04] >> 6) & 0x03];
            Hardware_Specific.Hardware_Control.GPIO.GPIO1_Drive = DRIVE_STRENGTH[(dataRead[0x04] >> 8) & 0x03];
            Hardware_Specific.Hardware_Control.GPIO.GPIO2_Drive = DRIVE_STRENGTH[(dataRead[0x04] >> 10) & 0x03];
            Hardware_Specific.Hardware_Control.GPIO.GPIO3_Drive = DRIVE_STRENGTH[(dataRead[0x04] >> 12) & 0x03];
            Hardware_Specific.Hardware_Control.GPIO.GPIO4_Drive = DRIVE_STRENGTH[(dataRead[0x04] >> 14) & 0x03];
            // Word 5 holds GPIO5 in bits 0-1 and the battery charge detect drive in bits 4-5,
            // followed by RTS, CTS, RXD and TXD. Bits 2-3 and 14-15 are not read.
            Hardware_Specific.Hardware_Control.GPIO.GPIO5_Drive = DRIVE_STRENGTH[dataRead[0x05] & 0x03];
            Hardware_Specific.Hardware_Control.Battery_Charge_Detect.BCD_Drive = DRIVE_STRENGTH[(dataRead[0x05] >> 4) & 0x03];
            Hardware_Specific.Hardware_Control.UART.RTS_Drive = DRIVE_STRENGTH[(dataRead[0x05] >> 6) & 0x03];
            Hardware_Specific.Hardware_Control.UART.CTS_Drive = DRIVE_STRENGTH[(dataRead[0x05] >> 8) & 0x03];
            Hardware_Specific.Hardware_Control.UART.RXD_Drive = DRIVE_STRENGTH[(dataRead[0x05] >> 10) & 0x03];
            Hardware_Specific.Hardware_Control.UART.TXD_Drive = DRIVE_STRENGTH[(dataRead[0x05] >> 12) & 0x03];
            // Word 6 bit 4 is the BCD disable and bit 5 is the polarity index into
            // ACTIVE_POLARITY.
            Hardware_Specific.Hardware_Control.Battery_Charge_Detect.BCD_Disable = (((dataRead[0x06] >> 4) & 0x01) == 1 ? true : false);
            Hardware_Specific.Hardware_Control.Battery_Charge_Detect.BCD_OutputActiveLow = ACTIVE_POLARITY[(dataRead[0x06] >> 5) & 0x01];

            // Bit 7 of word 0. DataEEPROM sets it when HID over I2C is disabled.
            Hardware_Specific.HID_over_I2C.Disable_HID_over_I2C = (((dataRead[0x00] >> 7) & 0x01) == 1 ? true : false);
            // Bits 8-14 of word 2. Bit 15 is dropped by the 0x7f mask.
            Hardware_Specific.HID_over_I2C.I2C_Slave_Address = (ushort)((dataRead[0x02] >> 8) & 0x7f);
            Hardware_Specific.HID_over_I2C.EEPROM_Descriptor_Offset = (ushort)(dataRead[0x03] & 0xff);
            // Word 3 holds the descriptor offset in bits 0-7, the interrupt in bits 8-9, and the
            // idle, protocol and power flags in bits 12, 13 and 14. Bits 10-11 and 15 are not
            // read.
            Hardware_Specific.HID_over_I2C.I2C_Interrupt = INTERRUPT_CONDITION[(dataRead[0x03] >> 8) & 0x03];
            Hardware_Specific.HID_over_I2C.Idle_Support = (((dataRead[0x03] >> 12) & 0x01) == 1 ? true : false);
            Hardware_Specific.HID_over_I2C.Protocol_Support = (((dataRead[0x03] >> 13) & 0x01) == 1 ? true : false);
            Hardware_Specific.HID_over_I2C.Power_Support = (((dataRead[0x03] >> 14) & 0x01) == 1 ? true : false);



            // Word 6 bit 13 selects the GPIOA function and bits 14-15 select the GPIOG function.
            // Bits 8-12 are not read.
            Hardware_Specific.GPIOA_Function = GPIOA_FUNCTION[(dataRead[0x06] >> 13) & 0x01];
            Hardware_Specific.GPIOG_Function = GPIOG_FUNCTION[(dataRead[0x06] >> 14) & 0x03];

            return (true);
        }

        /// <summary>
        /// Builds the words by OR-ing fields into a zeroed array, so each field relies on its bits
        /// starting clear. As a side effect it rewrites USB_Device_Descriptor.VID_PID from the
        /// current ID strings. A setting whose string is not in its list makes IndexOf return -1,
        /// and the cast then sets every bit of the word from that field's position upward.
        /// </summary>
        public override ushort[] DataEEPROM(bool check)
        {
            ushort[] dataEEPROM = new ushort[EEPROMSize];

            // The comparison is an exact, case-sensitive string match, so an ID such as "6030"
            // only counts as the default when it matches DEFAULT_PID character for character.
            USB_Device_Descriptor.VID_PID = 2;
            if (USB_Device_Descriptor.idVendor == CALVOLOR_Default_VID && USB_Device_Descriptor.idProduct == DEFAULT_PID)
            {
                USB_Device_Descriptor.VID_PID = 0;
            }
            else if (USB_Device_Descriptor.idVendor == CALVOLOR_Default_VID)
            {
                USB_Device_Descriptor.VID_PID = 1;
            }
            // Only update the VID/PID for Default and Custom VID/PID
            if (USB_Device_Descriptor.VID_PID != 0)
            {
                // A string that is not hex throws FormatException here. The UInt16 cast keeps only
                // the low 16 bits of a longer value.
                int VID = (UInt16)int.Parse(USB_Device_Descriptor.idVendor, System.Globalization.NumberStyles.HexNumber);
                // Example: VID 0x0403 puts 0x03 into the high byte of word 0 and 0x04 into the low
                // byte of word 1, which is the reverse of the ParseEEPROM decode.
                dataEEPROM[0x00] |= (ushort)((VID << 8) & 0xff00);
                dataEEPROM[0x01] |= (ushort)((VID >> 8) & 0xff);
                int PID = (UInt16)int.Parse(USB_Device_Descriptor.idProduct, System.Globalization.NumberStyles.HexNumber);
                dataEEPROM[0x01] |= (ushort)((PID << 8) & 0xff00);
                dataEEPROM[0x02] |= (ushort)((PID >> 8) & 0xff);
                // Bit 6 of word 0 stays clear, which ParseEEPROM reads as a VID/PID being present.
                dataEEPROM[0x00] &= 0xffbf;
            }
            else
            {
                // For the default pair, all three ID bytes are filled with ones and bit 6 is set,
                // so ParseEEPROM sets VID_PID to 0 without reading any ID.
                dataEEPROM[0x00] |= 0xff00;
                dataEEPROM[0x01] |= 0xffff;
                dataEEPROM[0x02] |= 0xff;
                dataEEPROM[0x00] |= 0x40;// Not defined, can't reprogram
            }
            // The low fields of word 0 are OR-ed after the VID/PID block. Bits 0-5 are still clear
            // at this point, so they do not collide with it.
            dataEEPROM[0x00] |= (ushort)(GPIO2_FUNCTION.IndexOf(Hardware_Specific.GPIO2_Function));
            dataEEPROM[0x00] |= (ushort)(Hardware_Specific.Enable_Power_Saving ? 0x04 : 0x00);
            dataEEPROM[0x00] |= (ushort)(Hardware_Specific.USB_Config_Descriptor.bmAttributes.SelfPowered ? 0x00 : 0x08);
            // Example: "100" is MAX_POWER index 3, which sets 0x30. "500" is index 0 and adds
            // nothing.
            dataEEPROM[0x00] |= (ushort)(MAX_POWER.IndexOf(Hardware_Specific.USB_Config_Descriptor.MaxPower) << 4);

            // Only an enabled hardware control encodes the individual drives. Bit 6 of word 6
            // stays clear on this path.
            if (!Hardware_Specific.Hardware_Control.Disable_Hardware_Control)
            {
                // Example: with every drive at "16mA", each field is 3, so word 4 becomes 0xFFFF.
                dataEEPROM[0x04] |= (ushort)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.Hardware_Control.UART.TX_Active_Drive));
                dataEEPROM[0x04] |= (ushort)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.Hardware_Control.UART.DSR_Drive) << 2);
                dataEEPROM[0x04] |= (ushort)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.Hardware_Control.UART.DTR_Drive) << 4);
                dataEEPROM[0x04] |= (ushort)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.Hardware_Control.GPIO.GPIO0_Drive) << 6);
                dataEEPROM[0x04] |= (ushort)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.Hardware_Control.GPIO.GPIO1_Drive) << 8);
                dataEEPROM[0x04] |= (ushort)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.Hardware_Control.GPIO.GPIO2_Drive) << 10);
                dataEEPROM[0x04] |= (ushort)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.Hardware_Control.GPIO.GPIO3_Drive) << 12);
                dataEEPROM[0x04] |= (ushort)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.Hardware_Control.GPIO.GPIO4_Drive) << 14);
                dataEEPROM[0x05] |= (ushort)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.Hardware_Control.GPIO.GPIO5_Drive));
                // Reserved bits
                dataEEPROM[0x05] |= 0x0c;
                // Bits 2-3 were set just above as reserved ones, so the BCD drive starts at bit 4.
                dataEEPROM[0x05] |= (ushort)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.Hardware_Control.Battery_Charge_Detect.BCD_Drive) << 4);
                dataEEPROM[0x05] |= (ushort)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.Hardware_Control.UART.RTS_Drive) << 6);
                dataEEPROM[0x05] |= (ushort)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.Hardware_Control.UART.CTS_Drive) << 8);
                dataEEPROM[0x05] |= (ushort)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.Hardware_Control.UART.RXD_Drive) << 10);
                dataEEPROM[0x05] |= (ushort)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.Hardware_Control.UART.TXD_Drive) << 12);
                // Bits 14-15 of word 5 are filled with ones. ParseEEPROM does not read them.
                dataEEPROM[0x05] |= 0xc000;


                // Bits 0-3 of word 6 are filled with ones, below the BCD disable and polarity
                // bits.
                dataEEPROM[0x06] |= 0x0f;
                dataEEPROM[0x06] |= (ushort)(Hardware_Specific.Hardware_Control.Battery_Charge_Detect.BCD_Disable ? 0x10 : 0x00);
                dataEEPROM[0x06] |= (ushort)(ACTIVE_POLARITY.IndexOf(Hardware_Specific.Hardware_Control.Battery_Charge_Detect.BCD_OutputActiveLow) << 5);

                // Bit 7 is set on both branches. Only bit 6 differs between enabled and disabled
                // hardware control.
                dataEEPROM[0x06] |= 0x80;
            }
            else
            {
                // Every drive bit becomes one. Together with 0x3f, 0x40 and 0x80, the low byte of
                // word 6 becomes 0xFF, including the disable flag in bit 6.
                dataEEPROM[0x04] |= 0xffff;
                dataEEPROM[0x05] |= 0xffff;
                dataEEPROM[0x06] |= 0x3f;
                dataEEPROM[0x06] |= 0x40;
                dataEEPROM[0x06] |= 0x80;
            }

            // Enabled HID over I2C places the address in the high byte of word 2 and all remaining
            // HID fields in word 3. Bit 7 of word 0 stays clear.
            if (!Hardware_Specific.HID_over_I2C.Disable_HID_over_I2C)
            {
                // Bits 0x09 - 0x0f are Reserved
                dataEEPROM[0x02] |= (ushort)(Hardware_Specific.HID_over_I2C.I2C_Slave_Address << 8);
                // The address shifted into word 2 above is not masked, so bits above its seventh
                // would spill into bit 15. Here the offset is OR-ed whole, so a value above 0xff
                // would overlap the interrupt bits, while ParseEEPROM reads back only the low
                // byte.
                dataEEPROM[0x03] |= Hardware_Specific.HID_over_I2C.EEPROM_Descriptor_Offset;
                // The interrupt uses bits 8-9. For example "Low" is index 3 and adds 0x0300.
                dataEEPROM[0x03] |= (ushort)(INTERRUPT_CONDITION.IndexOf(Hardware_Specific.HID_over_I2C.I2C_Interrupt) << 8);
                dataEEPROM[0x03] |= (ushort)(Hardware_Specific.HID_over_I2C.Idle_Support ? 0x1000 : 0x0000);
                dataEEPROM[0x03] |= (ushort)(Hardware_Specific.HID_over_I2C.Protocol_Support ? 0x2000 : 0x0000);
                dataEEPROM[0x03] |= (ushort)(Hardware_Specific.HID_over_I2C.Power_Support ? 0x4000 : 0x0000);
                // Bit 15 of word 3 is always set on this branch. ParseEEPROM does not read it.
                dataEEPROM[0x03] |= 0x8000;

                dataEEPROM[0x00] |= 0x0000; // Sets the device as having I2C IDs
            }
            else
            {
                // A disabled HID over I2C fills its address byte and all of word 3 with ones.
                dataEEPROM[0x02] |= 0xff00;
                dataEEPROM[0x03] |= 0xffff;
                dataEEPROM[0x00] |= 0x0080;// Not defined, can't reprogram
            }
            // Bits 8-12 of word 6 are always ones, whichever branch ran above.
            dataEEPROM[0x06] |= 0x1f << 8;
            // Word 6 bit 13 takes the GPIOA index and bits 14-15 take the GPIOG index. Their bits
            // start clear because both branches above write only into the low byte of word 6.
            dataEEPROM[0x06] |= (ushort)(GPIOA_FUNCTION.IndexOf(Hardware_Specific.GPIOA_Function) << 13);
            dataEEPROM[0x06] |= (ushort)(GPIOG_FUNCTION.IndexOf(Hardware_Specific.GPIOG_Function) << 14);

            // Returns a new array each call. It does not alter the settings, apart from the
            // VID_PID side effect.
            return (dataEEPROM);
        }

        /// <summary>
        /// Burns the seven words into the chip's fuses through the separate programming board. It
        /// returns 3 when no board is known, 4 when the board cannot be opened, and the failing
        /// status when a fuse write or a board request fails.
        /// </summary>
        public override byte ProgramDevice(FT260_NET.CALVOLOR ft260)
        {
            // Both statuses start at OK so that a loop that writes every word leaves progStatus at
            // OK.
            FTD2XX_NET.CALVOLOR.FT_STATUS ftStatus = FTD2XX_NET.CALVOLOR.FT_STATUS.FT_OK;
            FT260_NET.CALVOLOR.FT260PROG_STATUS progStatus = FT260_NET.CALVOLOR.FT260PROG_STATUS.FT260PROG_OK;
            FTD2XX_NET.CALVOLOR calvolorConnection = new FTD2XX_NET.CALVOLOR();
            byte[] vendorCommandData = new byte[1];
            // The image is built before the board check, so VID_PID is updated even when
            // programming stops early.
            ushort[] dataEEPROM = DataEEPROM(true);

            if (ProgBoard == null)
            {
                MessageBox.Show("The FT260 requires a UMFTPD3A board to program the eFUSES of this device.\r\nPlease connect the programming board, scan and parse, and try again.",
                    "Failed to open programmer board!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return (3);
            }
            // A non-zero location ID opens the board by location. Otherwise it is opened by its
            // description string.
            if (ProgBoard.LocId != 0)
                ftStatus = calvolorConnection.OpenByLocation(ProgBoard.LocId);
            else
                ftStatus = calvolorConnection.OpenByDescription(ProgBoard.Description);

            if (ftStatus != FTD2XX_NET.CALVOLOR.FT_STATUS.FT_OK)
            {
                MessageBox.Show("The FT260 requires a UMFTPD3A board to program the eFUSES of this device.\r\nPlease connect the programming board, scan and parse, and try again.",
                   "Failed to open programmer board!",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
                return (4);
            }
            // Sends request 0x3 with data 0x7f to the board before writing. Its result is saved as
            // enableStatus because ftStatus is reused for the closing request.
            vendorCommandData[0] = 0x7f;
            ftStatus = calvolorConnection.VendorCmdSet(0x3, vendorCommandData, 1);
            FTD2XX_NET.CALVOLOR.FT_STATUS enableStatus = ftStatus;
            // Waits 10 ms between the board request and the first fuse write, and again after the
            // last write.
            Thread.Sleep(10);

            // Writes the words in order from location 0 and stops at the first failure, so later
            // locations are left unwritten.
            for (uint i = 0; i < EEPROMSize; i++)
            {
                progStatus = ft260.WriteEFUSELocation(i, dataEEPROM[i]);
                if (progStatus != FT260_NET.CALVOLOR.FT260PROG_STATUS.FT260PROG_OK)
                    break;
            }
            Thread.Sleep(10);
            // The closing request with data 0x00 is sent and the board is closed whether or not
            // the writes succeeded.
            vendorCommandData[0] = 0x00;
            ftStatus = calvolorConnection.VendorCmdSet(0x3, vendorCommandData, 1);
            calvolorConnection.Close();

            // Errors are reported in this order: a fuse write failure first, then the opening
            // board request, then the closing request. Each status enum is cast to byte.
            if (progStatus != FT260_NET.CALVOLOR.FT260PROG_STATUS.FT260PROG_OK)
                return ((byte)progStatus);
            if (enableStatus != FTD2XX_NET.CALVOLOR.FT_STATUS.FT_OK)
                return ((byte)enableStatus);
            if (ftStatus != FTD2XX_NET.CALVOLOR.FT_STATUS.FT_OK)
                return ((byte)ftStatus);
            // Reached only when the writes and both board requests all reported OK.
            return FTDIreprogrammer.PROGRAM_SUCCESS;
        }
    };

}
