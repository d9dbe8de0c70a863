/*
 * Models one device's configuration as an object tree that can be saved to XML, shown in a Windows
 * Forms editor, and converted to and from a 0x80-word EEPROM image. Each of the three constructors
 * sets the device type, the EEPROM address and the address width, then resets every hardware field
 * through DefaultFT260. After that, ApplyTemplate, ParseEEPROM or the XML loader fill in real
 * values. DataEEPROM packs the Hardware_Specific tree and the shared descriptor fields into words
 * 0-21, places strings from word 22 and leaves the checksum to CalculateChecksum. ParseEEPROM
 * unpacks the same layout, so the bit positions in the two methods must stay identical. Settings
 * backed by a list are held as display text and encoded as their index in that list; ProgramDevice
 * builds the image, initialises the EEPROM and writes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FT260_NET;
using System.Xml;
using System.Xml.Serialization;

namespace FenvaNix
{
    /// <summary>
    /// The XML root name is fixed, so saved files load back into this class only while it stays
    /// "FT_EEPROM".
    /// </summary>
    [XmlRoot("FT_EEPROM")]
    /// <summary>
    /// FT260 Class - All common elements are within this class
    /// </summary>
    public class FT260 : FTDevice
    {
        /// <summary>
        /// Written into Chip_Details.Type by every constructor, so all three construction paths
        /// report the same device type.
        /// </summary>
        public const string DEVICE_TYPE = "FT260 EEPROM";
        /// <summary>
        /// Hex text, in the same form as idProduct strings. Copy and DefaultPID both hand it out as
        /// the fallback product ID.
        /// </summary>
        private const string DEFAULT_PID = "6030";
        /// <summary>
        /// Only the parameterless and template constructors use it. The read constructor takes the
        /// address the caller probed instead.
        /// </summary>
        private const byte DEFAULT_EEPROM_ADDRESS = 0x50;
        /// <summary>
        /// Not referenced in the class. The constructors set the width through EEPROM_WIDTH[1]
        /// instead.
        /// </summary>
        private const CALVOLOR.FT260PROG_EEPROM_TYPE DEFAULT_EEPROM_ADDRESS_BITS = CALVOLOR.FT260PROG_EEPROM_TYPE.ONE_BYTE_ADDR_EEPROM;
        /// <summary>
        /// Zero goes into both HID-over-I2C address fields by default. DataEEPROM masks the slave
        /// address to 7 bits, so zero is written unchanged.
        /// </summary>
        private const byte DEFAULT_I2C_ADDRESS = 0x00;
        /// <summary>
        /// Default for EEPROM_Descriptor_Offset. Because it is zero, the high byte of word 14 stays
        /// clear in a default image, and ParseEEPROM reads the offset back as 0 from that byte.
        /// </summary>
        private const byte DEFAULT_EEPROM_DESC_ADDRESS = 0x00;
        
        /// <summary>
        /// Drive Strength List for FT260
        /// </summary>
        [XmlIgnore]
        public List<string> DRIVE_STRENGTH = new List<string>() { "4mA", "8mA", "12mA", "16mA" };

        /// <summary>
        /// Suspend GPIO List for FT260 
        /// </summary>
        [XmlIgnore]
        public List<string> SUSPEND_GPIO = new List<string>() { "No Change", "Tri-state", "Push Low", "Push High" };

        /// <summary>
        /// GPIO2 List Functions
        /// </summary>
        [XmlIgnore]
        public List<string> GPIO2_FUNCTION = new List<string>() { "GPIO2", "PWREN_N", "TX_LED", "SUSPOUT_N" };

        /// <summary>
        /// GPIOA List Functions
        /// </summary>
        [XmlIgnore]
        public List<string> GPIOA_FUNCTION = new List<string>() { "GPIOA", "Reserved", "TX_LED", "TX_ACTIVE" };

        /// <summary>
        /// GPIOG List Functions
        /// </summary>
        [XmlIgnore]
        public List<string> GPIOG_FUNCTION = new List<string>() { "GPIOG", "PWREN_N", "RX_LED", "BCD_DET" };

        /// <summary>
        /// HID Subclass list
        /// </summary>
        [XmlIgnore]
        public List<string> HID_SUBCLASS = new List<string>() { "No Subclass", "Boot Interface" };

        /// <summary>
        /// HID Protocol list
        /// </summary>
        [XmlIgnore]
        public List<string> HID_PROTOCOL = new List<string>() { "No Protocol", "Keyboard", "Mouse" };

        /// <summary>
        /// Interrupt Condition list
        /// </summary>
        [XmlIgnore]
        public List<string> INTERRUPT_CONDITION = new List<string>() { "Rising Edge", "High", "Falling Edge", "Low" };

        /// <summary>
        /// Interrupt Width list
        /// </summary>
        [XmlIgnore]
        public List<string> INTERRUPT_WIDTH = new List<string>() { "Reserved", "1 ms", "5 ms", "30 ms" };

        /// <summary>
        /// Wakeup RI transitions list
        /// </summary>
        [XmlIgnore]
        public List<string> RI_WAKEUP_TYPE = new List<string>() { "Rising Edge", "Falling Edge" };

        /// <summary>
        /// Active high/low polarity list
        /// </summary>
        [XmlIgnore]
        public List<string> ACTIVE_POLARITY = new List<string>() { "Active High", "Active Low" };

        /// <summary>
        /// EEPROM Widths list
        /// </summary>
        [XmlIgnore]
        public List<string> EEPROM_WIDTH = new List<string>() { "N/A", "8", "16" };

        /// <summary>
        /// Hardware Specific Parameters for the FT260 EEPROM
        /// </summary>
        FT_Hardware_Specific hardware_specific = new FT_Hardware_Specific();
        /// <summary>
        /// FT260 Constructor - used by the open file method
        /// </summary>
        public FT260()
        {
            // The type is set before anything else so a copied template cannot leave a different
            // type string behind.
            Chip_Details.Type = DEVICE_TYPE;
            //FT260 will always have a EEProm Type and Address.
            Hardware_Specific.EEPROM_Address = DEFAULT_EEPROM_ADDRESS;
            // A fresh image always starts with 8-bit EEPROM addressing. Only ParseEEPROM, the read
            // constructor or a template can switch it to 16.
            Hardware_Specific.EEPROM_Address_bits = EEPROM_WIDTH[1];
            // Runs after the address fields are set. DefaultFT260 never touches EEPROM_Address or
            // EEPROM_Address_bits, so the two survive.
            DeviceConstructor();
            // The tree builder calls this delegate for each XML node so FT260 fields map to their
            // own help panels.
            XML_Parse = ParseFT260;
            // 0x7f is word 127 of a 0x80-word image, the last word. CalculateChecksum is expected
            // to store its result there.
            ChecksumLocation = 0x7f; // checksum is last word in EEPROM
        }

        /// <summary>
        /// FT260 Constructor - used by createTemplate method
        /// </summary>
        /// <param name="ft"></param>
        public FT260(FTDevice ft)
        {
            // The type is set before Copy so it is in place while the source device's common
            // fields are copied over.
            Chip_Details.Type = DEVICE_TYPE;
            // A null template just gives a default device. Copy is skipped and only the defaults
            // below apply.
            if (ft != null)
            {
                // Copy runs before the defaults below, so every Hardware_Specific setting it
                // brings in is overwritten by DefaultFT260. Only the common descriptor data taken
                // from ft is kept.
                Copy(ft);
            }
            //FT260 will always have a EEProm Type and Address.
            Hardware_Specific.EEPROM_Address = DEFAULT_EEPROM_ADDRESS;
            // Applied after Copy, so a template with 16-bit addressing still ends up with 8-bit
            // here until ApplyTemplate copies the width.
            Hardware_Specific.EEPROM_Address_bits = EEPROM_WIDTH[1];

            // Must stay after Copy. Moving it earlier would let Copy's values stand instead of the
            // FT260 defaults.
            DeviceConstructor();
            // Assigned after Copy, so the tree handler is always ParseFT260, whatever CopyDevice
            // assigns. A template-built device therefore maps its XML nodes to FT260 help panels
            // like the other two construction paths.
            XML_Parse = ParseFT260;
            // Also assigned after Copy, so the checksum position is word 0x7f whatever CopyDevice
            // brings across from the source device. DataEEPROM's CalculateChecksum call depends on
            // this value being in range of the image array.
            ChecksumLocation = 0x7f; // checksum is last word in EEPROM
        }

        /// <summary>
        /// FT260 Constructor - used by Read EEPROM
        /// </summary>
        /// <param name="ft260"></param>
        /// <param name="path"></param>
        /// <param name="locID"></param>
        /// <param name="address"></param>
        /// <param name="eetype"></param>
        public FT260(CALVOLOR ft260, string path, uint locID, byte address, CALVOLOR.FT260PROG_EEPROM_TYPE eetype)
        {
            // Reading starts from a device of the FT260 type so ParseEEPROM fills a consistent
            // object.
            Chip_Details.Type = DEVICE_TYPE;
            // The location path and ID identify which attached device this image belongs to when
            // it is written back.
            LocationPath = path;
            // DefaultFT260 never touches LocationPath or LocationID. Both therefore survive the
            // DeviceConstructor call at the end of this constructor and still identify the device
            // when the image is written back.
            LocationID = locID;
            // Runs before EEPROMSize, EEPROMType and the address fields are assigned below. Those
            // assignments take effect whatever OpenDevice itself sets, so the image size and type
            // word are always the FT260 values for a read device.
            OpenDevice(ft260);
            // 0x80 words equals 256 bytes. DataEEPROM sizes its output array from this and
            // ChecksumLocation 0x7f assumes it.
            EEPROMSize = 0x80;
            // This value is written into word 10 by DataEEPROM. ParseEEPROM rejects any image
            // whose word 10 is not 0x2060, so the two must agree for a written image to read back.
            EEPROMType = EEPROM.TYPE_FT260;
            // The caller's probed I2C address is kept so ProgramDevice later initialises the same
            // EEPROM.
            Hardware_Specific.EEPROM_Address = address;
            // Writing the 8-bit text unconditionally first guarantees the field holds an
            // EEPROM_WIDTH entry. DataEEPROM and ProgramDevice compare it against EEPROM_WIDTH[2]
            // and fall back to 8-bit for anything else.
            Hardware_Specific.EEPROM_Address_bits = EEPROM_WIDTH[1];
            // Only TWO_BYTE_ADDR_EEPROM selects 16-bit addressing. Every other eetype value keeps
            // the 8-bit setting from the line above.
            if (eetype == CALVOLOR.FT260PROG_EEPROM_TYPE.TWO_BYTE_ADDR_EEPROM)
            {
                // Index 2 is the "16" text. With it, DataEEPROM writes 0x3245 into word 0 and
                // ProgramDevice passes TWO_BYTE_ADDR_EEPROM to EEPROM_Init, so reading and writing
                // use the same addressing.
                Hardware_Specific.EEPROM_Address_bits = EEPROM_WIDTH[2];
            }
            // DeviceConstructor resets all pin, power, HID and UART settings to defaults.
            // ParseEEPROM is expected to replace them once the image is read.
            DeviceConstructor();
            // No constructor chains to another, so each one repeats this registration. A new
            // constructor that left it out would give its tree nodes no FT260 help panels.
            XML_Parse = ParseFT260;
            // With EEPROMSize set to 0x80 above, 0x7f is the highest valid index of the array
            // DataEEPROM allocates. The checksum therefore lies after all the string space that
            // starts at word 22.
            ChecksumLocation = 0x7f; // checksum is last word in EEPROM
        }

        /// <summary>
        /// Not serialised. The limit is fixed per device type, so it does not belong in the saved
        /// file.
        /// </summary>
        [XmlIgnore]
        /// <summary>
        /// String Size is 48
        /// </summary>
        public override ushort stringDescriptorLength { get { return 48; } }
    
        /// <summary>
        /// Sets default values for the FT260
        /// </summary>
        void DeviceConstructor()
        {
            // Kept as a separate step so all constructors share one default path.
            DefaultFT260();
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="ft"></param>
        void Copy(FTDevice ft)
        {
            // Copies the common device data first; the PID check below depends on what it copied.
            CopyDevice(ft);
            // VID_PID 0 marks the default vendor/product pair (ParseEEPROM sets 0 for
            // 0x403/0x6030). The product ID is therefore forced to the FT260 default, whatever the
            // source device used.
            if (USB_Device_Descriptor.VID_PID == 0)
            {
                // ParseEEPROM stores product IDs as ToString("X4") text, and DataEEPROM parses
                // idProduct with NumberStyles.HexNumber. The text "6030" therefore becomes 0x6030
                // in word 2, and ParseEEPROM maps that back to VID_PID 0 when the vendor word is
                // 0x403.
                USB_Device_Descriptor.idProduct = DEFAULT_PID;
            }
        }

        /// <summary>
        /// Is the device Erasable? FT260 is erasable
        /// </summary>
        /// <returns></returns>
        public override Boolean isErasable()
        {

            // Always true for this type, so callers may offer an erase before programming.
            return true;
        }

        /// <summary>
        /// The XML serializer reads and writes this tree. Replacing it swaps the whole settings
        /// object at once.
        /// </summary>
        public FT_Hardware_Specific Hardware_Specific
        {
            // Returns the live object rather than a copy. Editors, DefaultFT260 and ApplyTemplate
            // all change this device's settings in place through it.
            get { return hardware_specific; }
            // XmlSerializer assigns the deserialised tree through this setter. Storing null here
            // would make every later Hardware_Specific access, including those in DataEEPROM and
            // LoadDevice, throw NullReferenceException.
            set { hardware_specific = value; }
        }

        /// <summary>
        /// Returns the same hex string Copy uses as the fallback product ID.
        /// </summary>
        public override string DefaultPID()
        {
            // Copy and this override share DEFAULT_PID. Changing the constant changes both the
            // fallback product ID and the value callers of DefaultPID see.
            return DEFAULT_PID;
        }

        /// <summary>
        /// The default product description string for a new FT260 image.
        /// </summary>
        public override string DefaultDescription()
        {
            // Five characters, well within the 48 that stringDescriptorLength reports for this
            // device.
            return "FT260";
        }

        /// <summary>
        /// Called in the FT260 constructors.
        /// Sets defaults for all the FT260 entries in hardware_specific.
        /// </summary>
        private void DefaultFT260()
        {
            // Power saving and wakeup interrupt start disabled. Condition index 0 (rising edge)
            // and width index 0 are stored but only matter once enabled.
            Hardware_Specific.Power_Settings.Enable_Power_Saving = false;
            // False leaves bit 3 of word 11 clear in the encoded image, and ParseEEPROM reads that
            // bit back as false.
            Hardware_Specific.Power_Settings.Enable_Wakeup_Interrupt = false;
            // INTERRUPT_CONDITION[0] has index 0, so bits 5-4 of word 11 encode as 00.
            Hardware_Specific.Power_Settings.Wakeup_Interrupt_Condition = INTERRUPT_CONDITION[0];
            // INTERRUPT_WIDTH[0] is the "Reserved" text. Its index 0 fills bits 7-6 of word 11
            // with 00, and ParseEEPROM maps 00 back to the same entry.
            Hardware_Specific.Power_Settings.Wakeup_Interrupt_Width = INTERRUPT_WIDTH[0];
            // ACTIVE_POLARITY[0] leaves bit 2 of word 11 clear. This is the active-high choice
            // offered in the suspend polarity box.
            Hardware_Specific.Power_Settings.Suspend_Output_Polarity = ACTIVE_POLARITY[0];
            // Index 3 of each function list is the default: SUSPOUT_N for GPIO2, TX_ACTIVE for
            // GPIOA, BCD_DET for GPIOG.
            Hardware_Specific.GPIO.GPIO2_Function = GPIO2_FUNCTION[3];
            // Index 3 sets both bits 11-10 of word 11 when DataEEPROM encodes it, contributing
            // 0x0C00 to the default word.
            Hardware_Specific.GPIO.GPIOA_Function = GPIOA_FUNCTION[3];
            // Index 3 sets both bits 13-12 of word 11, contributing 0x3000 to the default 0x3E03
            // that DataEEPROM documents.
            Hardware_Specific.GPIO.GPIOG_Function = GPIOG_FUNCTION[3];
            // All six GPIO pins default to index 0 (4mA), which encodes as zero bits in word 18.
            Hardware_Specific.GPIO.GPIO0.GPIO_Drive = DRIVE_STRENGTH[0];
            // GPIO1's drive field is bits 3-2 of word 18. Index 0 leaves them clear.
            Hardware_Specific.GPIO.GPIO1.GPIO_Drive = DRIVE_STRENGTH[0];
            // GPIO2's drive uses bits 5-4 of word 18.
            Hardware_Specific.GPIO.GPIO2.GPIO_Drive = DRIVE_STRENGTH[0];
            // GPIO3's drive uses bits 7-6 of word 18.
            Hardware_Specific.GPIO.GPIO3.GPIO_Drive = DRIVE_STRENGTH[0];
            // GPIO4's drive uses bits 9-8 of word 18.
            Hardware_Specific.GPIO.GPIO4.GPIO_Drive = DRIVE_STRENGTH[0];
            // GPIO5's drive uses bits 11-10 of word 18, the highest drive field. Bits 15-12 of
            // that word are never set by DataEEPROM.
            Hardware_Specific.GPIO.GPIO5.GPIO_Drive = DRIVE_STRENGTH[0];
            // All the boolean pin options default to false, so words 16 and 17 encode as zero.
            Hardware_Specific.GPIO.GPIO0.GPIO_SlowSlew = false;
            // The slow slew flags occupy bits 8-13 of word 17, from GPIO0 at bit 8 up to GPIO5 at
            // bit 13. All of them start cleared.
            Hardware_Specific.GPIO.GPIO1.GPIO_SlowSlew = false;
            Hardware_Specific.GPIO.GPIO2.GPIO_SlowSlew = false;
            Hardware_Specific.GPIO.GPIO3.GPIO_SlowSlew = false;
            Hardware_Specific.GPIO.GPIO4.GPIO_SlowSlew = false;
            Hardware_Specific.GPIO.GPIO5.GPIO_SlowSlew = false;
            // The pull-down flags are bits 8-13 of word 16, eight bits above the matching pull-up
            // flags in bits 0-5.
            Hardware_Specific.GPIO.GPIO0.GPIO_PullDown = false;
            Hardware_Specific.GPIO.GPIO1.GPIO_PullDown = false;
            Hardware_Specific.GPIO.GPIO2.GPIO_PullDown = false;
            Hardware_Specific.GPIO.GPIO3.GPIO_PullDown = false;
            Hardware_Specific.GPIO.GPIO4.GPIO_PullDown = false;
            Hardware_Specific.GPIO.GPIO5.GPIO_PullDown = false;
            // The pull-up flags for GPIO0-5 are bits 0-5 of word 16. Bit 6 of that word belongs to
            // UART.RXD_PullUp, set further down.
            Hardware_Specific.GPIO.GPIO0.GPIO_PullUp = false;
            Hardware_Specific.GPIO.GPIO1.GPIO_PullUp = false;
            Hardware_Specific.GPIO.GPIO2.GPIO_PullUp = false;
            Hardware_Specific.GPIO.GPIO3.GPIO_PullUp = false;
            Hardware_Specific.GPIO.GPIO4.GPIO_PullUp = false;
            Hardware_Specific.GPIO.GPIO5.GPIO_PullUp = false;
            // The open-drain flags are bits 0-5 of word 17, below the slow slew flags in the same
            // word.
            Hardware_Specific.GPIO.GPIO0.GPIO_OpenDrain = false;
            Hardware_Specific.GPIO.GPIO1.GPIO_OpenDrain = false;
            Hardware_Specific.GPIO.GPIO2.GPIO_OpenDrain = false;
            Hardware_Specific.GPIO.GPIO3.GPIO_OpenDrain = false;
            Hardware_Specific.GPIO.GPIO4.GPIO_OpenDrain = false;
            Hardware_Specific.GPIO.GPIO5.GPIO_OpenDrain = false;
            // Index 0 ("No Change") for every pin encodes words 19 and 20 as zero.
            Hardware_Specific.GPIO.GPIO0.GPIO_Suspend = SUSPEND_GPIO[0];
            // The suspend states of the numbered pins go into word 19, two bits each, starting
            // with GPIO0 at bits 1-0.
            Hardware_Specific.GPIO.GPIO1.GPIO_Suspend = SUSPEND_GPIO[0];
            Hardware_Specific.GPIO.GPIO2.GPIO_Suspend = SUSPEND_GPIO[0];
            Hardware_Specific.GPIO.GPIO3.GPIO_Suspend = SUSPEND_GPIO[0];
            Hardware_Specific.GPIO.GPIO4.GPIO_Suspend = SUSPEND_GPIO[0];
            Hardware_Specific.GPIO.GPIO5.GPIO_Suspend = SUSPEND_GPIO[0];
            // The suspend states of the lettered pins go into word 20 instead, starting with GPIOA
            // at bits 1-0 and ending with GPIOH at bits 15-14.
            Hardware_Specific.GPIO.GPIOA_Suspend = SUSPEND_GPIO[0];
            Hardware_Specific.GPIO.GPIOB_Suspend = SUSPEND_GPIO[0];
            Hardware_Specific.GPIO.GPIOC_Suspend = SUSPEND_GPIO[0];
            Hardware_Specific.GPIO.GPIOD_Suspend = SUSPEND_GPIO[0];
            Hardware_Specific.GPIO.GPIOE_Suspend = SUSPEND_GPIO[0];
            Hardware_Specific.GPIO.GPIOF_Suspend = SUSPEND_GPIO[0];
            Hardware_Specific.GPIO.GPIOG_Suspend = SUSPEND_GPIO[0];
            // GPIOH takes the top two bits of word 20, so index 0 keeps bits 15-14 clear.
            Hardware_Specific.GPIO.GPIOH_Suspend = SUSPEND_GPIO[0];
            // A zero slave address and zero descriptor offset make word 14 all zero by default.
            Hardware_Specific.HID_over_I2C.I2C_Slave_Address = DEFAULT_I2C_ADDRESS;
            Hardware_Specific.HID_over_I2C.EEPROM_Descriptor_Offset = DEFAULT_EEPROM_DESC_ADDRESS;
            // HID_PROTOCOL[0] gives index 0 in bits 15-12 of word 15.
            Hardware_Specific.HID_over_I2C.Interface_Protocol = HID_PROTOCOL[0];
            // Index 0 leaves bit 8 of word 15 clear, and ParseEEPROM reads it back as "No
            // Subclass".
            Hardware_Specific.HID_over_I2C.Interface_Subclass = HID_SUBCLASS[0];
            // The HID interrupt uses the same condition list as the wakeup source. Index 0 fills
            // bits 1-0 of word 15 with 00.
            Hardware_Specific.HID_over_I2C.I2C_Interrupt = INTERRUPT_CONDITION[0];
            // Power, protocol and idle support map to bits 6, 5 and 4 of word 15. All three are
            // clear by default.
            Hardware_Specific.HID_over_I2C.Power_Support = false;
            Hardware_Specific.HID_over_I2C.Protocol_Support = false;
            Hardware_Specific.HID_over_I2C.Idle_Support = false;
            // UART pins default to index 0 drive strength, matching the GPIO defaults.
            Hardware_Specific.UART.TXD_Drive = DRIVE_STRENGTH[0];
            // RXD drive is bits 5-4 of word 13. The UART drive fields are split between word 13
            // (TXD, RXD, CTS, RTS) and word 12 (DTR, DSR, TX_Active).
            Hardware_Specific.UART.RXD_Drive = DRIVE_STRENGTH[0];
            // CTS drive is bits 3-2 of word 13.
            Hardware_Specific.UART.CTS_Drive = DRIVE_STRENGTH[0];
            // RTS drive is bits 1-0 of word 13.
            Hardware_Specific.UART.RTS_Drive = DRIVE_STRENGTH[0];
            // DSR drive is stored in bits 3-2 of word 12, not with TXD, RXD, CTS and RTS in word
            // 13.
            Hardware_Specific.UART.DSR_Drive = DRIVE_STRENGTH[0];
            // DTR drive is bits 5-4 of word 12.
            Hardware_Specific.UART.DTR_Drive = DRIVE_STRENGTH[0];
            // TX_Active drive is bits 1-0 of word 12.
            Hardware_Specific.UART.TX_Active_Drive = DRIVE_STRENGTH[0];
            // TXD slow slew is bit 13 of word 13. The six UART slew flags step down one bit each,
            // ending with TX_Active at bit 8.
            Hardware_Specific.UART.TXD_SlowSlew = false;
            Hardware_Specific.UART.RXD_SlowSlew = false;
            Hardware_Specific.UART.CTS_SlowSlew = false;
            Hardware_Specific.UART.RTS_SlowSlew = false;
            Hardware_Specific.UART.DTR_SlowSlew = false;
            Hardware_Specific.UART.TX_Active_SlowSlew = false;
            // DSR weak pull-up is bit 12 of word 12, and the weak pull-down is bit 13. Both start
            // cleared.
            Hardware_Specific.UART.DSR_WeakPullup = false;
            Hardware_Specific.UART.DSR_WeakPulldown = false;
            // RXD pull-up is encoded at bit 6 of word 16, beside the GPIO pull-ups rather than in
            // the UART words.
            Hardware_Specific.UART.RXD_PullUp = false;
            // RI wakeup enable is bit 8 of word 11. False leaves it clear, giving the 0x3E03
            // default rather than 0x3F03.
            Hardware_Specific.UART.RI_Wakeup_Enable = false;
            // Defaults to index 1 (falling edge), which sets bit 9 of word 11 even with RI wakeup
            // disabled.
            Hardware_Specific.UART.RI_Wakeup_Type = RI_WAKEUP_TYPE[1];
            // BCD drive index 0 and polarity index 0 (active high) both encode as zero bits.
            Hardware_Specific.Battery_Charge_Detect.BCD_Drive = DRIVE_STRENGTH[0];
            Hardware_Specific.Battery_Charge_Detect.BCD_OutputActiveLow = ACTIVE_POLARITY[0];
        }

        /// <summary>
        /// Copy all properties from the passed template
        /// </summary>
        /// <returns></returns>
        public override bool ApplyTemplate(object obj)
        {
            // The "as" cast gives null for any object that is not an FT260. applyTemplate then
            // decides whether that counts as a failure.
            FT260 f260 = obj as FT260;
            // The hardware fields below are read from f260, so this branch may only run when
            // applyTemplate accepted it.
            if (applyTemplate(f260))
            {
                // The EEPROM address and width come from the template too, unlike the template
                // constructor, which resets them.
                Hardware_Specific.EEPROM_Address = f260.Hardware_Specific.EEPROM_Address;
                // The width text is taken exactly as stored, so a template holding "16" makes
                // later DataEEPROM and ProgramDevice calls use two-byte addressing.
                Hardware_Specific.EEPROM_Address_bits = f260.Hardware_Specific.EEPROM_Address_bits;
                // Values are copied one property at a time into this device's own sub-objects. No
                // Power_Settings, GPIO, UART or other sub-object is shared with the template
                // afterwards, so editing one device leaves the other unchanged.
                Hardware_Specific.Power_Settings.Enable_Power_Saving = f260.Hardware_Specific.Power_Settings.Enable_Power_Saving;
                Hardware_Specific.Power_Settings.Enable_Wakeup_Interrupt = f260.Hardware_Specific.Power_Settings.Enable_Wakeup_Interrupt;
                Hardware_Specific.Power_Settings.Wakeup_Interrupt_Condition = f260.Hardware_Specific.Power_Settings.Wakeup_Interrupt_Condition;
                Hardware_Specific.Power_Settings.Wakeup_Interrupt_Width = f260.Hardware_Specific.Power_Settings.Wakeup_Interrupt_Width;
                Hardware_Specific.Power_Settings.Suspend_Output_Polarity = f260.Hardware_Specific.Power_Settings.Suspend_Output_Polarity;
                // Function names are copied as text with no check. DataEEPROM later encodes them
                // by their position in the GPIO2, GPIOA and GPIOG lists.
                Hardware_Specific.GPIO.GPIO2_Function = f260.Hardware_Specific.GPIO.GPIO2_Function;
                Hardware_Specific.GPIO.GPIOA_Function = f260.Hardware_Specific.GPIO.GPIOA_Function;
                Hardware_Specific.GPIO.GPIOG_Function = f260.Hardware_Specific.GPIO.GPIOG_Function;
                // Per-pin drive text is copied into this device's own FT_GPIOx objects, one pin at
                // a time.
                Hardware_Specific.GPIO.GPIO0.GPIO_Drive = f260.Hardware_Specific.GPIO.GPIO0.GPIO_Drive;
                Hardware_Specific.GPIO.GPIO1.GPIO_Drive = f260.Hardware_Specific.GPIO.GPIO1.GPIO_Drive;
                Hardware_Specific.GPIO.GPIO2.GPIO_Drive = f260.Hardware_Specific.GPIO.GPIO2.GPIO_Drive;
                Hardware_Specific.GPIO.GPIO3.GPIO_Drive = f260.Hardware_Specific.GPIO.GPIO3.GPIO_Drive;
                Hardware_Specific.GPIO.GPIO4.GPIO_Drive = f260.Hardware_Specific.GPIO.GPIO4.GPIO_Drive;
                Hardware_Specific.GPIO.GPIO5.GPIO_Drive = f260.Hardware_Specific.GPIO.GPIO5.GPIO_Drive;
                // The slow slew, pull-down, pull-up and open-drain flags follow for all six
                // numbered pins, each a plain boolean copy.
                Hardware_Specific.GPIO.GPIO0.GPIO_SlowSlew = f260.Hardware_Specific.GPIO.GPIO0.GPIO_SlowSlew;
                Hardware_Specific.GPIO.GPIO1.GPIO_SlowSlew = f260.Hardware_Specific.GPIO.GPIO1.GPIO_SlowSlew;
                Hardware_Specific.GPIO.GPIO2.GPIO_SlowSlew = f260.Hardware_Specific.GPIO.GPIO2.GPIO_SlowSlew;
                Hardware_Specific.GPIO.GPIO3.GPIO_SlowSlew = f260.Hardware_Specific.GPIO.GPIO3.GPIO_SlowSlew;
                Hardware_Specific.GPIO.GPIO4.GPIO_SlowSlew = f260.Hardware_Specific.GPIO.GPIO4.GPIO_SlowSlew;
                Hardware_Specific.GPIO.GPIO5.GPIO_SlowSlew = f260.Hardware_Specific.GPIO.GPIO5.GPIO_SlowSlew;
                Hardware_Specific.GPIO.GPIO0.GPIO_PullDown = f260.Hardware_Specific.GPIO.GPIO0.GPIO_PullDown;
                Hardware_Specific.GPIO.GPIO1.GPIO_PullDown = f260.Hardware_Specific.GPIO.GPIO1.GPIO_PullDown;
                Hardware_Specific.GPIO.GPIO2.GPIO_PullDown = f260.Hardware_Specific.GPIO.GPIO2.GPIO_PullDown;
                Hardware_Specific.GPIO.GPIO3.GPIO_PullDown = f260.Hardware_Specific.GPIO.GPIO3.GPIO_PullDown;
                Hardware_Specific.GPIO.GPIO4.GPIO_PullDown = f260.Hardware_Specific.GPIO.GPIO4.GPIO_PullDown;
                Hardware_Specific.GPIO.GPIO5.GPIO_PullDown = f260.Hardware_Specific.GPIO.GPIO5.GPIO_PullDown;
                Hardware_Specific.GPIO.GPIO0.GPIO_PullUp = f260.Hardware_Specific.GPIO.GPIO0.GPIO_PullUp;
                Hardware_Specific.GPIO.GPIO1.GPIO_PullUp = f260.Hardware_Specific.GPIO.GPIO1.GPIO_PullUp;
                Hardware_Specific.GPIO.GPIO2.GPIO_PullUp = f260.Hardware_Specific.GPIO.GPIO2.GPIO_PullUp;
                Hardware_Specific.GPIO.GPIO3.GPIO_PullUp = f260.Hardware_Specific.GPIO.GPIO3.GPIO_PullUp;
                Hardware_Specific.GPIO.GPIO4.GPIO_PullUp = f260.Hardware_Specific.GPIO.GPIO4.GPIO_PullUp;
                Hardware_Specific.GPIO.GPIO5.GPIO_PullUp = f260.Hardware_Specific.GPIO.GPIO5.GPIO_PullUp;
                Hardware_Specific.GPIO.GPIO0.GPIO_OpenDrain = f260.Hardware_Specific.GPIO.GPIO0.GPIO_OpenDrain;
                Hardware_Specific.GPIO.GPIO1.GPIO_OpenDrain = f260.Hardware_Specific.GPIO.GPIO1.GPIO_OpenDrain;
                Hardware_Specific.GPIO.GPIO2.GPIO_OpenDrain = f260.Hardware_Specific.GPIO.GPIO2.GPIO_OpenDrain;
                Hardware_Specific.GPIO.GPIO3.GPIO_OpenDrain = f260.Hardware_Specific.GPIO.GPIO3.GPIO_OpenDrain;
                Hardware_Specific.GPIO.GPIO4.GPIO_OpenDrain = f260.Hardware_Specific.GPIO.GPIO4.GPIO_OpenDrain;
                Hardware_Specific.GPIO.GPIO5.GPIO_OpenDrain = f260.Hardware_Specific.GPIO.GPIO5.GPIO_OpenDrain;
                // Suspend states for GPIO0-5, which DataEEPROM later packs into word 19.
                Hardware_Specific.GPIO.GPIO0.GPIO_Suspend = f260.Hardware_Specific.GPIO.GPIO0.GPIO_Suspend;
                Hardware_Specific.GPIO.GPIO1.GPIO_Suspend = f260.Hardware_Specific.GPIO.GPIO1.GPIO_Suspend;
                Hardware_Specific.GPIO.GPIO2.GPIO_Suspend = f260.Hardware_Specific.GPIO.GPIO2.GPIO_Suspend;
                Hardware_Specific.GPIO.GPIO3.GPIO_Suspend = f260.Hardware_Specific.GPIO.GPIO3.GPIO_Suspend;
                Hardware_Specific.GPIO.GPIO4.GPIO_Suspend = f260.Hardware_Specific.GPIO.GPIO4.GPIO_Suspend;
                Hardware_Specific.GPIO.GPIO5.GPIO_Suspend = f260.Hardware_Specific.GPIO.GPIO5.GPIO_Suspend;
                // Suspend states for the lettered pins, which DataEEPROM later packs into word 20.
                Hardware_Specific.GPIO.GPIOA_Suspend = f260.Hardware_Specific.GPIO.GPIOA_Suspend;
                Hardware_Specific.GPIO.GPIOB_Suspend = f260.Hardware_Specific.GPIO.GPIOB_Suspend;
                Hardware_Specific.GPIO.GPIOC_Suspend = f260.Hardware_Specific.GPIO.GPIOC_Suspend;
                Hardware_Specific.GPIO.GPIOD_Suspend = f260.Hardware_Specific.GPIO.GPIOD_Suspend;
                Hardware_Specific.GPIO.GPIOE_Suspend = f260.Hardware_Specific.GPIO.GPIOE_Suspend;
                Hardware_Specific.GPIO.GPIOF_Suspend = f260.Hardware_Specific.GPIO.GPIOF_Suspend;
                Hardware_Specific.GPIO.GPIOG_Suspend = f260.Hardware_Specific.GPIO.GPIOG_Suspend;
                Hardware_Specific.GPIO.GPIOH_Suspend = f260.Hardware_Specific.GPIO.GPIOH_Suspend;
                // Copied unmasked. The 7-bit mask is applied only when DataEEPROM builds word 14,
                // so the object can hold a larger value than the image keeps.
                Hardware_Specific.HID_over_I2C.I2C_Slave_Address = f260.Hardware_Specific.HID_over_I2C.I2C_Slave_Address;
                // Also copied at full UInt16 width. Only its low byte reaches the high byte of
                // word 14.
                Hardware_Specific.HID_over_I2C.EEPROM_Descriptor_Offset = f260.Hardware_Specific.HID_over_I2C.EEPROM_Descriptor_Offset;
                Hardware_Specific.HID_over_I2C.I2C_Interrupt = f260.Hardware_Specific.HID_over_I2C.I2C_Interrupt;
                // The three support flags become bits 6, 5 and 4 of word 15 once encoded.
                Hardware_Specific.HID_over_I2C.Power_Support= f260.Hardware_Specific.HID_over_I2C.Power_Support;
                Hardware_Specific.HID_over_I2C.Idle_Support = f260.Hardware_Specific.HID_over_I2C.Idle_Support;
                Hardware_Specific.HID_over_I2C.Protocol_Support = f260.Hardware_Specific.HID_over_I2C.Protocol_Support;
                // Subclass and protocol text must be entries of HID_SUBCLASS and HID_PROTOCOL for
                // DataEEPROM's IndexOf to give their intended positions.
                Hardware_Specific.HID_over_I2C.Interface_Subclass = f260.Hardware_Specific.HID_over_I2C.Interface_Subclass;
                Hardware_Specific.HID_over_I2C.Interface_Protocol = f260.Hardware_Specific.HID_over_I2C.Interface_Protocol;
                // UART drive text for all seven pins comes next, followed by their slow slew
                // flags.
                Hardware_Specific.UART.TXD_Drive = f260.Hardware_Specific.UART.TXD_Drive;
                Hardware_Specific.UART.RXD_Drive = f260.Hardware_Specific.UART.RXD_Drive;
                Hardware_Specific.UART.CTS_Drive = f260.Hardware_Specific.UART.CTS_Drive;
                Hardware_Specific.UART.RTS_Drive = f260.Hardware_Specific.UART.RTS_Drive;
                Hardware_Specific.UART.DSR_Drive = f260.Hardware_Specific.UART.DSR_Drive;
                Hardware_Specific.UART.DTR_Drive = f260.Hardware_Specific.UART.DTR_Drive;
                Hardware_Specific.UART.TX_Active_Drive = f260.Hardware_Specific.UART.TX_Active_Drive;
                Hardware_Specific.UART.TXD_SlowSlew = f260.Hardware_Specific.UART.TXD_SlowSlew;
                Hardware_Specific.UART.RXD_SlowSlew = f260.Hardware_Specific.UART.RXD_SlowSlew;
                Hardware_Specific.UART.CTS_SlowSlew = f260.Hardware_Specific.UART.CTS_SlowSlew;
                Hardware_Specific.UART.RTS_SlowSlew = f260.Hardware_Specific.UART.RTS_SlowSlew;
                Hardware_Specific.UART.DTR_SlowSlew = f260.Hardware_Specific.UART.DTR_SlowSlew;
                Hardware_Specific.UART.TX_Active_SlowSlew = f260.Hardware_Specific.UART.TX_Active_SlowSlew;
                // The DSR pull settings and the RXD pull-up, which DataEEPROM places in words 12
                // and 16.
                Hardware_Specific.UART.DSR_WeakPullup = f260.Hardware_Specific.UART.DSR_WeakPullup;
                Hardware_Specific.UART.DSR_WeakPulldown = f260.Hardware_Specific.UART.DSR_WeakPulldown;
                Hardware_Specific.UART.RXD_PullUp = f260.Hardware_Specific.UART.RXD_PullUp;
                // Both RI wakeup settings are copied, so the enable bit 8 and the transition type
                // bit 9 of word 11 match the template.
                Hardware_Specific.UART.RI_Wakeup_Enable = f260.Hardware_Specific.UART.RI_Wakeup_Enable;
                Hardware_Specific.UART.RI_Wakeup_Type = f260.Hardware_Specific.UART.RI_Wakeup_Type;
                // The battery charge detect drive and polarity are the last fields copied before
                // success is reported.
                Hardware_Specific.Battery_Charge_Detect.BCD_Drive = f260.Hardware_Specific.Battery_Charge_Detect.BCD_Drive;
                Hardware_Specific.Battery_Charge_Detect.BCD_OutputActiveLow = f260.Hardware_Specific.Battery_Charge_Detect.BCD_OutputActiveLow;
                // Reports success only after every hardware field has been copied.
                return true;
            }
            // Reached when applyTemplate rejects the object, including a null from the cast. No
            // Hardware_Specific field is changed on this path.
            return false;
        }

        /// <summary>
        /// Load all items from this device to the GUI
        /// </summary>
        /// <param name="form"></param>
        public override void LoadDevice(FTDIreprogrammer form)
        {

            // Any failure while filling the form is shown in a message box and ends the load.
            // Controls not yet reached keep their previous contents.
            try
            {
                // The common USB and string fields are loaded first. The lines below then override
                // shared controls for the FT260.
                LoadCommon(form);

              

                // The pull-down option on the shared IO page is enabled for this device.
                form.chb_Config_IO_Pulldown.Enabled = true; 
                // USB version is fixed for this device: the combo box is locked at index 1.
                form.cb_USB_Version_No.Enabled = false;
                // Setting index 1 needs at least two items in the combo box. With fewer, WinForms
                // throws ArgumentOutOfRangeException and the catch below shows its message.
                form.cb_USB_Version_No.SelectedIndex = 1;
               
                // EEPROM and Power Tab
                
                form.f_FT260.nud_FT260_EEPROM_ADDR.Value = Hardware_Specific.EEPROM_Address;
                // Items are cleared before AddRange so loading a device twice does not duplicate
                // entries.
                form.f_FT260.cb_FT260_EEPROM_ADDR_BITS.Items.Clear();
                // Only the 8 and 16 widths are offered. EEPROM_WIDTH[0] ("N/A") is never shown.
                form.f_FT260.cb_FT260_EEPROM_ADDR_BITS.Items.AddRange(new object[] {
            EEPROM_WIDTH[1],
            EEPROM_WIDTH[2]});
                // Text is set after the items exist so the matching entry is selected. Any other
                // stored string would show as free text.
                form.f_FT260.cb_FT260_EEPROM_ADDR_BITS.Text = Hardware_Specific.EEPROM_Address_bits;
                // Checkboxes take the stored booleans directly. This method only writes to the
                // form and never reads values back into the object.
                form.f_FT260.chb_FT260_POWER_Enable.Checked = Hardware_Specific.Power_Settings.Enable_Power_Saving;
                form.f_FT260.chb_FT260_POWER_EnableWakeup.Checked = Hardware_Specific.Power_Settings.Enable_Wakeup_Interrupt;
                // Every combo box below follows the same order: clear it, add the full list, then
                // set Text to the stored value, so the stored entry is selected.
                form.f_FT260.cb_FT260_POWER_WakeupSource.Items.Clear();
                form.f_FT260.cb_FT260_POWER_WakeupSource.Items.AddRange(new object[] {
            INTERRUPT_CONDITION[0],
            INTERRUPT_CONDITION[1],
            INTERRUPT_CONDITION[2],
            INTERRUPT_CONDITION[3]});
                // Each combo box is filled from the same list DataEEPROM encodes with, so a
                // selected entry always has a valid index.
                form.f_FT260.cb_FT260_POWER_WakeupSource.Text = Hardware_Specific.Power_Settings.Wakeup_Interrupt_Condition;
                // All four widths are offered, including "Reserved" at index 0, which is also the
                // default.
                form.f_FT260.cb_FT260_POWER_WakeupWidth.Items.Clear();
                form.f_FT260.cb_FT260_POWER_WakeupWidth.Items.AddRange(new object[] {
            INTERRUPT_WIDTH[0],
            INTERRUPT_WIDTH[1],
            INTERRUPT_WIDTH[2],
            INTERRUPT_WIDTH[3]});
                form.f_FT260.cb_FT260_POWER_WakeupWidth.Text = Hardware_Specific.Power_Settings.Wakeup_Interrupt_Width;
                // Two polarity entries. Index 0, active high, leaves bit 2 of word 11 clear when
                // encoded.
                form.f_FT260.cb_FT260_POWER_SuspendActiveLow.Items.Clear();
                form.f_FT260.cb_FT260_POWER_SuspendActiveLow.Items.AddRange(new object[] {
            ACTIVE_POLARITY[0],
            ACTIVE_POLARITY[1]});
                // The suspend polarity box holds ACTIVE_POLARITY text, the same list the battery
                // charge detect polarity box uses further down.
                form.f_FT260.cb_FT260_POWER_SuspendActiveLow.Text = Hardware_Specific.Power_Settings.Suspend_Output_Polarity;

                // GPIO Tab
                form.f_FT260.cb_FT260_GPIO2.Items.Clear();
                // All four function names are offered, including "Reserved" for GPIOA at index 1.
                form.f_FT260.cb_FT260_GPIO2.Items.AddRange(new object[] {
            GPIO2_FUNCTION[0],
            GPIO2_FUNCTION[1],
            GPIO2_FUNCTION[2],
            GPIO2_FUNCTION[3]});
                // GPIO2's function box shows the stored text, SUSPOUT_N by default.
                form.f_FT260.cb_FT260_GPIO2.Text = Hardware_Specific.GPIO.GPIO2_Function;
                // GPIOA's list includes the "Reserved" entry at index 1, so that choice can be
                // selected and encoded.
                form.f_FT260.cb_FT260_GPIOA.Items.Clear();
                form.f_FT260.cb_FT260_GPIOA.Items.AddRange(new object[] {
            GPIOA_FUNCTION[0],
            GPIOA_FUNCTION[1],
            GPIOA_FUNCTION[2],
            GPIOA_FUNCTION[3]});
                // The default text here is TX_ACTIVE, index 3 of GPIOA_FUNCTION.
                form.f_FT260.cb_FT260_GPIOA.Text = Hardware_Specific.GPIO.GPIOA_Function;
                form.f_FT260.cb_FT260_GPIOG.Items.Clear();
                form.f_FT260.cb_FT260_GPIOG.Items.AddRange(new object[] {
            GPIOG_FUNCTION[0],
            GPIOG_FUNCTION[1],
            GPIOG_FUNCTION[2],
            GPIOG_FUNCTION[3]});
                // BCD_DET, index 3, is the default text shown here.
                form.f_FT260.cb_FT260_GPIOG.Text = Hardware_Specific.GPIO.GPIOG_Function;
                // Each of the six pin drive boxes gets its own fresh copy of all four
                // DRIVE_STRENGTH entries.
                form.f_FT260.cb_FT260_GPIO0_Drive.Items.Clear();
                form.f_FT260.cb_FT260_GPIO0_Drive.Items.AddRange(new object[] {
            DRIVE_STRENGTH[0],
            DRIVE_STRENGTH[1],
            DRIVE_STRENGTH[2],
            DRIVE_STRENGTH[3]});
                // The text must match a list entry exactly to select it. Values decoded by
                // ParseEEPROM always do, because they are taken from the same list.
                form.f_FT260.cb_FT260_GPIO0_Drive.Text = Hardware_Specific.GPIO.GPIO0.GPIO_Drive;
                form.f_FT260.cb_FT260_GPIO1_Drive.Items.Clear();
                form.f_FT260.cb_FT260_GPIO1_Drive.Items.AddRange(new object[] {
            DRIVE_STRENGTH[0],
            DRIVE_STRENGTH[1],
            DRIVE_STRENGTH[2],
            DRIVE_STRENGTH[3]});
                // GPIO1 drive, bits 3-2 of word 18 once encoded.
                form.f_FT260.cb_FT260_GPIO1_Drive.Text = Hardware_Specific.GPIO.GPIO1.GPIO_Drive;
                form.f_FT260.cb_FT260_GPIO2_Drive.Items.Clear();
                form.f_FT260.cb_FT260_GPIO2_Drive.Items.AddRange(new object[] {
            DRIVE_STRENGTH[0],
            DRIVE_STRENGTH[1],
            DRIVE_STRENGTH[2],
            DRIVE_STRENGTH[3]});
                // GPIO2 drive, bits 5-4 of word 18.
                form.f_FT260.cb_FT260_GPIO2_Drive.Text = Hardware_Specific.GPIO.GPIO2.GPIO_Drive;
                form.f_FT260.cb_FT260_GPIO3_Drive.Items.Clear();
                form.f_FT260.cb_FT260_GPIO3_Drive.Items.AddRange(new object[] {
            DRIVE_STRENGTH[0],
            DRIVE_STRENGTH[1],
            DRIVE_STRENGTH[2],
            DRIVE_STRENGTH[3]});
                // GPIO3 drive, bits 7-6 of word 18.
                form.f_FT260.cb_FT260_GPIO3_Drive.Text = Hardware_Specific.GPIO.GPIO3.GPIO_Drive;
                form.f_FT260.cb_FT260_GPIO4_Drive.Items.Clear();
                form.f_FT260.cb_FT260_GPIO4_Drive.Items.AddRange(new object[] {
            DRIVE_STRENGTH[0],
            DRIVE_STRENGTH[1],
            DRIVE_STRENGTH[2],
            DRIVE_STRENGTH[3]});
                // GPIO4 drive, bits 9-8 of word 18.
                form.f_FT260.cb_FT260_GPIO4_Drive.Text = Hardware_Specific.GPIO.GPIO4.GPIO_Drive;
                form.f_FT260.cb_FT260_GPIO5_Drive.Items.Clear();
                form.f_FT260.cb_FT260_GPIO5_Drive.Items.AddRange(new object[] {
            DRIVE_STRENGTH[0],
            DRIVE_STRENGTH[1],
            DRIVE_STRENGTH[2],
            DRIVE_STRENGTH[3]});
                // GPIO5 is the last numbered pin. Its drive feeds bits 11-10 of word 18.
                form.f_FT260.cb_FT260_GPIO5_Drive.Text = Hardware_Specific.GPIO.GPIO5.GPIO_Drive;

                // The checkbox state maps one-to-one to the boolean that DataEEPROM packs into
                // word 17.
                form.f_FT260.chb_FT260_GPIO0_Slew.Checked = Hardware_Specific.GPIO.GPIO0.GPIO_SlowSlew;
                // The slew checkboxes for GPIO1-5 follow the same one-to-one pattern, at bits 9-13
                // of word 17.
                form.f_FT260.chb_FT260_GPIO1_Slew.Checked = Hardware_Specific.GPIO.GPIO1.GPIO_SlowSlew;
                form.f_FT260.chb_FT260_GPIO2_Slew.Checked = Hardware_Specific.GPIO.GPIO2.GPIO_SlowSlew;
                form.f_FT260.chb_FT260_GPIO3_Slew.Checked = Hardware_Specific.GPIO.GPIO3.GPIO_SlowSlew;
                form.f_FT260.chb_FT260_GPIO4_Slew.Checked = Hardware_Specific.GPIO.GPIO4.GPIO_SlowSlew;
                form.f_FT260.chb_FT260_GPIO5_Slew.Checked = Hardware_Specific.GPIO.GPIO5.GPIO_SlowSlew;
                // The pull-down checkboxes correspond to bits 8-13 of word 16.
                form.f_FT260.chb_FT260_GPIO0_PD.Checked = Hardware_Specific.GPIO.GPIO0.GPIO_PullDown;
                form.f_FT260.chb_FT260_GPIO1_PD.Checked = Hardware_Specific.GPIO.GPIO1.GPIO_PullDown;
                form.f_FT260.chb_FT260_GPIO2_PD.Checked = Hardware_Specific.GPIO.GPIO2.GPIO_PullDown;
                form.f_FT260.chb_FT260_GPIO3_PD.Checked = Hardware_Specific.GPIO.GPIO3.GPIO_PullDown;
                form.f_FT260.chb_FT260_GPIO4_PD.Checked = Hardware_Specific.GPIO.GPIO4.GPIO_PullDown;
                form.f_FT260.chb_FT260_GPIO5_PD.Checked = Hardware_Specific.GPIO.GPIO5.GPIO_PullDown;
                // The pull-up checkboxes correspond to bits 0-5 of word 16.
                form.f_FT260.chb_FT260_GPIO0_PU.Checked = Hardware_Specific.GPIO.GPIO0.GPIO_PullUp;
                form.f_FT260.chb_FT260_GPIO1_PU.Checked = Hardware_Specific.GPIO.GPIO1.GPIO_PullUp;
                form.f_FT260.chb_FT260_GPIO2_PU.Checked = Hardware_Specific.GPIO.GPIO2.GPIO_PullUp;
                form.f_FT260.chb_FT260_GPIO3_PU.Checked = Hardware_Specific.GPIO.GPIO3.GPIO_PullUp;
                form.f_FT260.chb_FT260_GPIO4_PU.Checked = Hardware_Specific.GPIO.GPIO4.GPIO_PullUp;
                form.f_FT260.chb_FT260_GPIO5_PU.Checked = Hardware_Specific.GPIO.GPIO5.GPIO_PullUp;
                // The suspend boxes for GPIO0-5 are filled the same way and correspond to word 19.
                form.f_FT260.cb_FT260_GPIO0_Suspend.Items.Clear();
                form.f_FT260.cb_FT260_GPIO0_Suspend.Items.AddRange(new object[] {
            SUSPEND_GPIO[0],
            SUSPEND_GPIO[1],
            SUSPEND_GPIO[2],
            SUSPEND_GPIO[3]});
                // SUSPEND_GPIO text, "No Change" by default.
                form.f_FT260.cb_FT260_GPIO0_Suspend.Text = Hardware_Specific.GPIO.GPIO0.GPIO_Suspend;
                form.f_FT260.cb_FT260_GPIO1_Suspend.Items.Clear();
                form.f_FT260.cb_FT260_GPIO1_Suspend.Items.AddRange(new object[] {
            SUSPEND_GPIO[0],
            SUSPEND_GPIO[1],
            SUSPEND_GPIO[2],
            SUSPEND_GPIO[3]});
                form.f_FT260.cb_FT260_GPIO1_Suspend.Text = Hardware_Specific.GPIO.GPIO1.GPIO_Suspend;
                form.f_FT260.cb_FT260_GPIO2_Suspend.Items.Clear();
                form.f_FT260.cb_FT260_GPIO2_Suspend.Items.AddRange(new object[] {
            SUSPEND_GPIO[0],
            SUSPEND_GPIO[1],
            SUSPEND_GPIO[2],
            SUSPEND_GPIO[3]});
                form.f_FT260.cb_FT260_GPIO2_Suspend.Text = Hardware_Specific.GPIO.GPIO2.GPIO_Suspend;
                form.f_FT260.cb_FT260_GPIO3_Suspend.Items.Clear();
                form.f_FT260.cb_FT260_GPIO3_Suspend.Items.AddRange(new object[] {
            SUSPEND_GPIO[0],
            SUSPEND_GPIO[1],
            SUSPEND_GPIO[2],
            SUSPEND_GPIO[3]});
                form.f_FT260.cb_FT260_GPIO3_Suspend.Text = Hardware_Specific.GPIO.GPIO3.GPIO_Suspend;
                form.f_FT260.cb_FT260_GPIO4_Suspend.Items.Clear();
                form.f_FT260.cb_FT260_GPIO4_Suspend.Items.AddRange(new object[] {
            SUSPEND_GPIO[0],
            SUSPEND_GPIO[1],
            SUSPEND_GPIO[2],
            SUSPEND_GPIO[3]});
                form.f_FT260.cb_FT260_GPIO4_Suspend.Text = Hardware_Specific.GPIO.GPIO4.GPIO_Suspend;
                form.f_FT260.cb_FT260_GPIO5_Suspend.Items.Clear();
                form.f_FT260.cb_FT260_GPIO5_Suspend.Items.AddRange(new object[] {
            SUSPEND_GPIO[0],
            SUSPEND_GPIO[1],
            SUSPEND_GPIO[2],
            SUSPEND_GPIO[3]});
                form.f_FT260.cb_FT260_GPIO5_Suspend.Text = Hardware_Specific.GPIO.GPIO5.GPIO_Suspend;
                // The suspend boxes for the lettered pins, GPIOA through GPIOH, correspond to word
                // 20.
                form.f_FT260.cb_FT260_GPIOA_Suspend.Items.Clear();
                form.f_FT260.cb_FT260_GPIOA_Suspend.Items.AddRange(new object[] {
            SUSPEND_GPIO[0],
            SUSPEND_GPIO[1],
            SUSPEND_GPIO[2],
            SUSPEND_GPIO[3]});
                form.f_FT260.cb_FT260_GPIOA_Suspend.Text = Hardware_Specific.GPIO.GPIOA_Suspend;
                form.f_FT260.cb_FT260_GPIOB_Suspend.Items.Clear();
                form.f_FT260.cb_FT260_GPIOB_Suspend.Items.AddRange(new object[] {
            SUSPEND_GPIO[0],
            SUSPEND_GPIO[1],
            SUSPEND_GPIO[2],
            SUSPEND_GPIO[3]});
                form.f_FT260.cb_FT260_GPIOB_Suspend.Text = Hardware_Specific.GPIO.GPIOB_Suspend;
                form.f_FT260.cb_FT260_GPIOC_Suspend.Items.Clear();
                form.f_FT260.cb_FT260_GPIOC_Suspend.Items.AddRange(new object[] {
            SUSPEND_GPIO[0],
            SUSPEND_GPIO[1],
            SUSPEND_GPIO[2],
            SUSPEND_GPIO[3]});
                form.f_FT260.cb_FT260_GPIOC_Suspend.Text = Hardware_Specific.GPIO.GPIOC_Suspend;
                form.f_FT260.cb_FT260_GPIOD_Suspend.Items.Clear();
                form.f_FT260.cb_FT260_GPIOD_Suspend.Items.AddRange(new object[] {
            SUSPEND_GPIO[0],
            SUSPEND_GPIO[1],
            SUSPEND_GPIO[2],
            SUSPEND_GPIO[3]});
                form.f_FT260.cb_FT260_GPIOD_Suspend.Text = Hardware_Specific.GPIO.GPIOD_Suspend;
                form.f_FT260.cb_FT260_GPIOE_Suspend.Items.Clear();
                form.f_FT260.cb_FT260_GPIOE_Suspend.Items.AddRange(new object[] {
            SUSPEND_GPIO[0],
            SUSPEND_GPIO[1],
            SUSPEND_GPIO[2],
            SUSPEND_GPIO[3]});
                form.f_FT260.cb_FT260_GPIOE_Suspend.Text = Hardware_Specific.GPIO.GPIOE_Suspend;
                form.f_FT260.cb_FT260_GPIOF_Suspend.Items.Clear();
                form.f_FT260.cb_FT260_GPIOF_Suspend.Items.AddRange(new object[] {
            SUSPEND_GPIO[0],
            SUSPEND_GPIO[1],
            SUSPEND_GPIO[2],
            SUSPEND_GPIO[3]});
                form.f_FT260.cb_FT260_GPIOF_Suspend.Text = Hardware_Specific.GPIO.GPIOF_Suspend;
                form.f_FT260.cb_FT260_GPIOG_Suspend.Items.Clear();
                form.f_FT260.cb_FT260_GPIOG_Suspend.Items.AddRange(new object[] {
            SUSPEND_GPIO[0],
            SUSPEND_GPIO[1],
            SUSPEND_GPIO[2],
            SUSPEND_GPIO[3]});
                form.f_FT260.cb_FT260_GPIOG_Suspend.Text = Hardware_Specific.GPIO.GPIOG_Suspend;
                form.f_FT260.cb_FT260_GPIOH_Suspend.Items.Clear();
                form.f_FT260.cb_FT260_GPIOH_Suspend.Items.AddRange(new object[] {
            SUSPEND_GPIO[0],
            SUSPEND_GPIO[1],
            SUSPEND_GPIO[2],
            SUSPEND_GPIO[3]});
                // GPIOH is the last suspend box filled, for bits 15-14 of word 20.
                form.f_FT260.cb_FT260_GPIOH_Suspend.Text = Hardware_Specific.GPIO.GPIOH_Suspend;

                // HID over I2C Tab
                form.f_FT260.nud_FT260_HIDOVERI2C_ADDR.Value = Hardware_Specific.HID_over_I2C.I2C_Slave_Address;
                // The form's numeric control must accept the stored offset. ParseEEPROM can
                // produce values up to 0xFF here.
                form.f_FT260.nud_FT260_HIDOVERI2C_DEC_ADDR.Value = Hardware_Specific.HID_over_I2C.EEPROM_Descriptor_Offset;
                // The three HID support flags are shown as checkboxes and encoded at bits 6, 4 and
                // 5 of word 15.
                form.f_FT260.chb_FT260_HIDOVERI2C_POWER.Checked = Hardware_Specific.HID_over_I2C.Power_Support;
                form.f_FT260.chb_FT260_HIDOVERI2C_IDLE.Checked = Hardware_Specific.HID_over_I2C.Idle_Support;
                form.f_FT260.chb_FT260_HIDOVERI2C_PROTOCOL.Checked = Hardware_Specific.HID_over_I2C.Protocol_Support;
                // The same four interrupt conditions as the wakeup source box.
                form.f_FT260.cb_FT260_HIDOVERI2C_INTR.Items.Clear();
                form.f_FT260.cb_FT260_HIDOVERI2C_INTR.Items.AddRange(new object[] {
            INTERRUPT_CONDITION[0],
            INTERRUPT_CONDITION[1],
            INTERRUPT_CONDITION[2],
            INTERRUPT_CONDITION[3]});
                // The same condition list as the wakeup source; the stored index lands in the low
                // two bits of word 15.
                form.f_FT260.cb_FT260_HIDOVERI2C_INTR.Text = Hardware_Specific.HID_over_I2C.I2C_Interrupt;
                // Only two subclass entries, matching the single bit that DataEEPROM writes at bit
                // 8 of word 15.
                form.f_FT260.cb_FT260_HIDOVERI2C_IF_SUBCLASS.Items.Clear();
                form.f_FT260.cb_FT260_HIDOVERI2C_IF_SUBCLASS.Items.AddRange(new object[] {
            HID_SUBCLASS[0],
            HID_SUBCLASS[1]});
                form.f_FT260.cb_FT260_HIDOVERI2C_IF_SUBCLASS.Text = Hardware_Specific.HID_over_I2C.Interface_Subclass;
                // Three protocol entries. Index 2, "Mouse", is the largest and encodes as 0x2000
                // in word 15.
                form.f_FT260.cb_FT260_HIDOVERI2C_IF_PROTOCOL.Items.Clear();
                form.f_FT260.cb_FT260_HIDOVERI2C_IF_PROTOCOL.Items.AddRange(new object[] {
            HID_PROTOCOL[0],
            HID_PROTOCOL[1],
            HID_PROTOCOL[2]});
                form.f_FT260.cb_FT260_HIDOVERI2C_IF_PROTOCOL.Text = Hardware_Specific.HID_over_I2C.Interface_Protocol;

                // UART Tab
                form.f_FT260.cb_FT260_UARTTXDDrive.Items.Clear();
                // The TXD drive box, whose value goes to bits 7-6 of word 13.
                form.f_FT260.cb_FT260_UARTTXDDrive.Items.AddRange(new object[] {
            DRIVE_STRENGTH[0],
            DRIVE_STRENGTH[1],
            DRIVE_STRENGTH[2],
            DRIVE_STRENGTH[3]});
                form.f_FT260.cb_FT260_UARTTXDDrive.Text = Hardware_Specific.UART.TXD_Drive;
                // Each UART drive box is followed by its slow slew checkbox, except DSR, which has
                // weak pull checkboxes instead.
                form.f_FT260.chb_FT260_UARTTXDSlew.Checked = Hardware_Specific.UART.TXD_SlowSlew;
                form.f_FT260.cb_FT260_UARTRXDDrive.Items.Clear();
                form.f_FT260.cb_FT260_UARTRXDDrive.Items.AddRange(new object[] {
            DRIVE_STRENGTH[0],
            DRIVE_STRENGTH[1],
            DRIVE_STRENGTH[2],
            DRIVE_STRENGTH[3]});
                // RXD drive, bits 5-4 of word 13.
                form.f_FT260.cb_FT260_UARTRXDDrive.Text = Hardware_Specific.UART.RXD_Drive;
                form.f_FT260.chb_FT260_UARTRXDSlew.Checked = Hardware_Specific.UART.RXD_SlowSlew;
                form.f_FT260.cb_FT260_UARTCTSDrive.Items.Clear();
                form.f_FT260.cb_FT260_UARTCTSDrive.Items.AddRange(new object[] {
            DRIVE_STRENGTH[0],
            DRIVE_STRENGTH[1],
            DRIVE_STRENGTH[2],
            DRIVE_STRENGTH[3]});
                // CTS drive, bits 3-2 of word 13.
                form.f_FT260.cb_FT260_UARTCTSDrive.Text = Hardware_Specific.UART.CTS_Drive;
                form.f_FT260.chb_FT260_UARTCTSSlew.Checked = Hardware_Specific.UART.CTS_SlowSlew;
                form.f_FT260.cb_FT260_UARTRTSDrive.Items.Clear();
                form.f_FT260.cb_FT260_UARTRTSDrive.Items.AddRange(new object[] {
            DRIVE_STRENGTH[0],
            DRIVE_STRENGTH[1],
            DRIVE_STRENGTH[2],
            DRIVE_STRENGTH[3]});
                // RTS drive, bits 1-0 of word 13.
                form.f_FT260.cb_FT260_UARTRTSDrive.Text = Hardware_Specific.UART.RTS_Drive;
                form.f_FT260.chb_FT260_UARTRTSSlew.Checked = Hardware_Specific.UART.RTS_SlowSlew;
                form.f_FT260.cb_FT260_UARTDTRDrive.Items.Clear();
                form.f_FT260.cb_FT260_UARTDTRDrive.Items.AddRange(new object[] {
            DRIVE_STRENGTH[0],
            DRIVE_STRENGTH[1],
            DRIVE_STRENGTH[2],
            DRIVE_STRENGTH[3]});
                // DTR drive is encoded in word 12, unlike TXD, RXD, CTS and RTS.
                form.f_FT260.cb_FT260_UARTDTRDrive.Text = Hardware_Specific.UART.DTR_Drive;
                form.f_FT260.chb_FT260_UARTDTRSlew.Checked = Hardware_Specific.UART.DTR_SlowSlew;
                form.f_FT260.cb_FT260_UARTDSRDrive.Items.Clear();
                form.f_FT260.cb_FT260_UARTDSRDrive.Items.AddRange(new object[] {
            DRIVE_STRENGTH[0],
            DRIVE_STRENGTH[1],
            DRIVE_STRENGTH[2],
            DRIVE_STRENGTH[3]});
                // DSR drive, bits 3-2 of word 12.
                form.f_FT260.cb_FT260_UARTDSRDrive.Text = Hardware_Specific.UART.DSR_Drive;
                // The DSR pull-up and pull-down are separate booleans. Both can be checked at
                // once, and DataEEPROM then sets both bits 12 and 13.
                form.f_FT260.chb_FT260_UARTDSRPullup.Checked = Hardware_Specific.UART.DSR_WeakPullup;
                form.f_FT260.chb_FT260_UARTDSRPulldown.Checked = Hardware_Specific.UART.DSR_WeakPulldown;
                // The RXD pull-up is shown on the UART tab even though DataEEPROM stores it in
                // word 16.
                form.f_FT260.chb_FT260_UARTRXDPullup.Checked = Hardware_Specific.UART.RXD_PullUp;
                form.f_FT260.cb_FT260_UARTTXADrive.Items.Clear();
                form.f_FT260.cb_FT260_UARTTXADrive.Items.AddRange(new object[] {
            DRIVE_STRENGTH[0],
            DRIVE_STRENGTH[1],
            DRIVE_STRENGTH[2],
            DRIVE_STRENGTH[3]});
                // TX_Active drive, bits 1-0 of word 12.
                form.f_FT260.cb_FT260_UARTTXADrive.Text = Hardware_Specific.UART.TX_Active_Drive;
                form.f_FT260.chb_FT260_UARTTXASlew.Checked = Hardware_Specific.UART.TX_Active_SlowSlew;
                // The battery charge detect drive uses the same four DRIVE_STRENGTH entries,
                // encoded at bits 11-10 of word 12.
                form.f_FT260.cb_FT260_BCDDrive.Items.Clear();
                form.f_FT260.cb_FT260_BCDDrive.Items.AddRange(new object[] {
            DRIVE_STRENGTH[0],
            DRIVE_STRENGTH[1],
            DRIVE_STRENGTH[2],
            DRIVE_STRENGTH[3]});
                form.f_FT260.cb_FT260_BCDDrive.Text = Hardware_Specific.Battery_Charge_Detect.BCD_Drive;
                // Polarity uses the ACTIVE_POLARITY pair. Index 1 sets bit 14 of word 11.
                form.f_FT260.cb_FT260_BCDActiveLow.Items.Clear();
                form.f_FT260.cb_FT260_BCDActiveLow.Items.AddRange(new object[] {
            ACTIVE_POLARITY[0],
            ACTIVE_POLARITY[1]});
                form.f_FT260.cb_FT260_BCDActiveLow.Text = Hardware_Specific.Battery_Charge_Detect.BCD_OutputActiveLow;

                // RI Wakeup
                form.f_FT260.chb_FT260_RIWakeupEnable.Checked = Hardware_Specific.UART.RI_Wakeup_Enable;
                form.f_FT260.cb_FT260_RIWakeupType.Items.Clear();
                form.f_FT260.cb_FT260_RIWakeupType.Items.AddRange(new object[] {
            RI_WAKEUP_TYPE[0],
            RI_WAKEUP_TYPE[1]});
                // The default text is "Falling Edge", index 1 of RI_WAKEUP_TYPE.
                form.f_FT260.cb_FT260_RIWakeupType.Text = Hardware_Specific.UART.RI_Wakeup_Type;
       
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The load ends here and no error is reported
                // to the caller.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Updates Tree List
        /// </summary>
        private void ParseFT260(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            // The switch compares element names as exact strings, so they must equal the
            // serialised property names.
            switch (xmlNode.Name)
            {
                // The Hardware_Specific node and the two EEPROM address leaves share the same
                // overview panel and text.
                case "Hardware_Specific":
                    // Each case stores a new Panels object in the node's Tag, pairing an FT260
                    // form panel with HTML help text for that group.
                    tn.Tag = new Panels(f.f_FT260.p_FT260,
                        "<b>Hardware Specific</b><p>" +
                        "<b>EEPROM Address:</b><br>Address of EEPROM<br>" +
                        "<b>EEPROM Address bits:</b><br>Width of EEPROM Addresses<br>" +
                        "<b>Power Settings:</b><br>Power settings for the FT260.<br>" +
                        "<b>HID_over_I2C:</b><br>HID over I2C settings.<br>" +
                        "<b>UART:</b><br>Settings and options for the UART.<br>" +
                        "<b>Battery Charge Detect:</b><br>The USB Spec allows for additional charging profiles to be used for charging batteries in portable devices.  " +
                        "These charging profiles do not enumerate the USB port of the peripheral.  The device will detect that a USB compliant dedicated charging port is connected." +
                        "  Once detected while in suspend mode a battery charge detection signal is provided to allow external logic to switch to charging mode as opposed to operation mode.<br>");
                    break;
                // Selecting the address leaf shows the same p_FT260 panel and text as its parent
                // node.
                case "EEPROM_Address":
                    tn.Tag = new Panels(f.f_FT260.p_FT260,
                        "<b>Hardware Specific</b><p>" +
                        "<b>EEPROM Address:</b><br>Address of EEPROM<br>" +
                        "<b>EEPROM Address bits:</b><br>Width of EEPROM Addresses<br>" +
                        "<b>Power Settings:</b><br>Power settings for the FT260.<br>" +
                        "<b>HID_over_I2C:</b><br>HID over I2C settings.<br>" +
                        "<b>UART:</b><br>Settings and options for the UART.<br>" +
                        "<b>Battery Charge Detect:</b><br>The USB Spec allows for additional charging profiles to be used for charging batteries in portable devices.  " +
                        "These charging profiles do not enumerate the USB port of the peripheral.  The device will detect that a USB compliant dedicated charging port is connected." +
                        "  Once detected while in suspend mode a battery charge detection signal is provided to allow external logic to switch to charging mode as opposed to operation mode.<br>");
                    break;
                // The width leaf also opens p_FT260 with the overview text.
                case "EEPROM_Address_bits":
                    tn.Tag = new Panels(f.f_FT260.p_FT260,
                        "<b>Hardware Specific</b><p>" +
                        "<b>EEPROM Address:</b><br>Address of EEPROM<br>" +
                        "<b>EEPROM Address bits:</b><br>Width of EEPROM Addresses<br>" +
                        "<b>Power Settings:</b><br>Power settings for the FT260.<br>" +
                        "<b>HID_over_I2C:</b><br>HID over I2C settings.<br>" +
                        "<b>UART:</b><br>Settings and options for the UART.<br>" +
                        "<b>Battery Charge Detect:</b><br>The USB Spec allows for additional charging profiles to be used for charging batteries in portable devices.  " +
                        "These charging profiles do not enumerate the USB port of the peripheral.  The device will detect that a USB compliant dedicated charging port is connected." +
                        "  Once detected while in suspend mode a battery charge detection signal is provided to allow external logic to switch to charging mode as opposed to operation mode.<br>");
                    break;
                // Every power-setting node opens the same power panel with the same help text.
                case "Power_Settings":
                    // Power nodes use p_FT260_POWER. The HTML lists every power field, not only
                    // the selected one.
                    tn.Tag = new Panels(f.f_FT260.p_FT260_POWER,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Power Settings:</b><br>Power settings for the FT260.<br>" +
                        "<b>Enable Power Saving:</b><br>Enable power saving for the FT260.<br>" +
                        "<b>Enable Wakeup Interrupt:</b><br>Enable wakeup interrupts for the FT260.<br>" +
                        "<b>Wakeup Interrupt Condition:</b><br>Wakeup/Interrupt source for the FT260.<br>" +
                        "<b>Wakeup Interrupt Width:</b><br>Wakeup/Interrupt pulse width for the FT260.<br>" +
                        "<b>Suspend Output Polarity:</b><br>Suspend signal polarity for the FT260.<br>");
                    break;
                // Selecting any single power flag shows the whole power help text.
                case "Enable_Power_Saving":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_POWER,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Power Settings:</b><br>Power settings for the FT260.<br>" +
                        "<b>Enable Power Saving:</b><br>Enable power saving for the FT260.<br>" +
                        "<b>Enable Wakeup Interrupt:</b><br>Enable wakeup interrupts for the FT260.<br>" +
                        "<b>Wakeup Interrupt Condition:</b><br>Wakeup/Interrupt source for the FT260.<br>" +
                        "<b>Wakeup Interrupt Width:</b><br>Wakeup/Interrupt pulse width for the FT260.<br>" +
                        "<b>Suspend Output Polarity:</b><br>Suspend signal polarity for the FT260.<br>");
                    break;
                case "Enable_Wakeup_Interrupt":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_POWER,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Power Settings:</b><br>Power settings for the FT260.<br>" +
                        "<b>Enable Power Saving:</b><br>Enable power saving for the FT260.<br>" +
                        "<b>Enable Wakeup Interrupt:</b><br>Enable wakeup interrupts for the FT260.<br>" +
                        "<b>Wakeup Interrupt Condition:</b><br>Wakeup/Interrupt source for the FT260.<br>" +
                        "<b>Wakeup Interrupt Width:</b><br>Wakeup/Interrupt pulse width for the FT260.<br>" +
                        "<b>Suspend Output Polarity:</b><br>Suspend signal polarity for the FT260.<br>");
                    break;
                case "Wakeup_Interrupt_Condition":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_POWER,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Power Settings:</b><br>Power settings for the FT260.<br>" +
                        "<b>Enable Power Saving:</b><br>Enable power saving for the FT260.<br>" +
                        "<b>Enable Wakeup Interrupt:</b><br>Enable wakeup interrupts for the FT260.<br>" +
                        "<b>Wakeup Interrupt Condition:</b><br>Wakeup/Interrupt source for the FT260.<br>" +
                        "<b>Wakeup Interrupt Width:</b><br>Wakeup/Interrupt pulse width for the FT260.<br>" +
                        "<b>Suspend Output Polarity:</b><br>Suspend signal polarity for the FT260.<br>");
                    break;
                case "Wakeup_Interrupt_Width":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_POWER,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Power Settings:</b><br>Power settings for the FT260.<br>" +
                        "<b>Enable Power Saving:</b><br>Enable power saving for the FT260.<br>" +
                        "<b>Enable Wakeup Interrupt:</b><br>Enable wakeup interrupts for the FT260.<br>" +
                        "<b>Wakeup Interrupt Condition:</b><br>Wakeup/Interrupt source for the FT260.<br>" +
                        "<b>Wakeup Interrupt Width:</b><br>Wakeup/Interrupt pulse width for the FT260.<br>" +
                        "<b>Suspend Output Polarity:</b><br>Suspend signal polarity for the FT260.<br>");
                    break;
                case "Suspend_Output_Polarity":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_POWER,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Power Settings:</b><br>Power settings for the FT260.<br>" +
                        "<b>Enable Power Saving:</b><br>Enable power saving for the FT260.<br>" +
                        "<b>Enable Wakeup Interrupt:</b><br>Enable wakeup interrupts for the FT260.<br>" +
                        "<b>Wakeup Interrupt Condition:</b><br>Wakeup/Interrupt source for the FT260.<br>" +
                        "<b>Wakeup Interrupt Width:</b><br>Wakeup/Interrupt pulse width for the FT260.<br>" +
                        "<b>Suspend Output Polarity:</b><br>Suspend signal polarity for the FT260.<br>");
                    break;
                // GPIO function and the lettered suspend nodes share the general GPIO panel.
                // Per-pin nodes use their own panels further down.
                case "GPIO":
                    // The GPIO group node and the function and lettered suspend leaves all use
                    // p_FT260_GPIO.
                    tn.Tag = new Panels(f.f_FT260.p_FT260_GPIO,
                        "<b>Hardware Specific</b><p>" +
                        "<b>GPIO Function:</b><br>Sets the GPIO pin's function." +
                        "</br><b>GPIO Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Pull Low' or 'Pull High'.<br>");
                    break;
                // Function leaves for GPIO2, GPIOA and GPIOG. The help covers both functions and
                // suspend states.
                case "GPIO2_Function":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_GPIO,
                        "<b>Hardware Specific</b><p>" +
                        "<b>GPIO Function:</b><br>Sets the GPIO pin's function." +
                        "</br><b>GPIO Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Pull Low' or 'Pull High'.<br>");
                    break;
                case "GPIOA_Function":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_GPIO,
                        "<b>Hardware Specific</b><p>" +
                        "<b>GPIO Function:</b><br>Sets the GPIO pin's function." +
                        "</br><b>GPIO Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Pull Low' or 'Pull High'.<br>");
                    break;
                case "GPIOG_Function":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_GPIO,
                        "<b>Hardware Specific</b><p>" +
                        "<b>GPIO Function:</b><br>Sets the GPIO pin's function." +
                        "</br><b>GPIO Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Pull Low' or 'Pull High'.<br>");
                    break;
                // GPIOA_Suspend through GPIOH_Suspend have unique element names, so they need no
                // parent check, unlike the per-pin GPIO_Suspend leaves.
                case "GPIOA_Suspend":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_GPIO,
                        "<b>Hardware Specific</b><p>" +
                        "<b>GPIO Function:</b><br>Sets the GPIO pin's function." +
                        "</br><b>GPIO Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Pull Low' or 'Pull High'.<br>");
                    break;
                case "GPIOB_Suspend":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_GPIO,
                        "<b>Hardware Specific</b><p>" +
                        "<b>GPIO Function:</b><br>Sets the GPIO pin's function." +
                        "</br><b>GPIO Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Pull Low' or 'Pull High'.<br>");
                    break;
                case "GPIOC_Suspend":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_GPIO,
                        "<b>Hardware Specific</b><p>" +
                        "<b>GPIO Function:</b><br>Sets the GPIO pin's function." +
                        "</br><b>GPIO Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Pull Low' or 'Pull High'.<br>");
                    break;
                case "GPIOD_Suspend":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_GPIO,
                        "<b>Hardware Specific</b><p>" +
                        "<b>GPIO Function:</b><br>Sets the GPIO pin's function." +
                        "</br><b>GPIO Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Pull Low' or 'Pull High'.<br>");
                    break;
                case "GPIOE_Suspend":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_GPIO,
                        "<b>Hardware Specific</b><p>" +
                        "<b>GPIO Function:</b><br>Sets the GPIO pin's function." +
                        "</br><b>GPIO Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Pull Low' or 'Pull High'.<br>");
                    break;
                case "GPIOF_Suspend":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_GPIO,
                        "<b>Hardware Specific</b><p>" +
                        "<b>GPIO Function:</b><br>Sets the GPIO pin's function." +
                        "</br><b>GPIO Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Pull Low' or 'Pull High'.<br>");
                    break;
                case "GPIOG_Suspend":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_GPIO,
                        "<b>Hardware Specific</b><p>" +
                        "<b>GPIO Function:</b><br>Sets the GPIO pin's function." +
                        "</br><b>GPIO Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Pull Low' or 'Pull High'.<br>");
                    break;
                case "GPIOH_Suspend":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_GPIO,
                        "<b>Hardware Specific</b><p>" +
                        "<b>GPIO Function:</b><br>Sets the GPIO pin's function." +
                        "</br><b>GPIO Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Pull Low' or 'Pull High'.<br>");
                    break;
                // Each numbered pin node gets its own panel, so the form shows the controls for
                // that pin only.
                case "GPIO0":
                    // Each numbered pin node opens its own panel, p_FT260_GPIOPin0 to
                    // p_FT260_GPIOPin5, with the same per-pin help text.
                    tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin0,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                        "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    break;
                case "GPIO1":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin1,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                        "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    break;
                case "GPIO2":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin2,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                        "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    break;
                case "GPIO3":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin3,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                        "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    break;
                case "GPIO4":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin4,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                        "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    break;
                case "GPIO5":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin5,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                        "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    break;
                // Per-pin fields share one element name across GPIO0-GPIO5, so the parent element
                // picks the panel. A parent with any other name leaves Tag unset.
                case "GPIO_Drive":
                    // The six checks are separate if statements. Since a node has exactly one
                    // parent name, at most one of them assigns Tag.
                    if (xmlNode.ParentNode.Name == "GPIO0")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin0,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO1")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin1,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO2")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin2,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO3")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin3,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO4")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin4,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO5")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin5,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    break;
                // The slow slew leaves use the same parent lookup as GPIO_Drive.
                case "GPIO_SlowSlew":
                    if (xmlNode.ParentNode.Name == "GPIO0")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin0,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO1")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin1,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO2")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin2,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO3")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin3,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO4")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin4,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO5")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin5,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    break;
                // Pull-down leaves, resolved by parent name as above.
                case "GPIO_PullDown":
                    if (xmlNode.ParentNode.Name == "GPIO0")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin0,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO1")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin1,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO2")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin2,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO3")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin3,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO4")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin4,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO5")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin5,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    break;
                // Pull-up leaves, resolved the same way.
                case "GPIO_PullUp":
                    if (xmlNode.ParentNode.Name == "GPIO0")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin0,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO1")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin1,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO2")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin2,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO3")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin3,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO4")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin4,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO5")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin5,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    break;
                // Open-drain leaves, resolved the same way.
                case "GPIO_OpenDrain":
                    if (xmlNode.ParentNode.Name == "GPIO0")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin0,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO1")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin1,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO2")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin2,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO3")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin3,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO4")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin4,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO5")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin5,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    break;
                // Per-pin suspend leaves. The lettered pins' suspend elements have distinct names
                // and are handled earlier.
                case "GPIO_Suspend":
                    if (xmlNode.ParentNode.Name == "GPIO0")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin0,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO1")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin1,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO2")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin2,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO3")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin3,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO4")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin4,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    if (xmlNode.ParentNode.Name == "GPIO5")
                    {
                        tn.Tag = new Panels(f.f_FT260.p_FT260_GPIOPin5,
                           "<b>Hardware Specific</b><p>" +
                           "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                           "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                           "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                           "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                           "<b>Open Drain Enable:</b><br>Sets the GPIO pin as an open drain output.<br>" +
                           "<b>Suspend State:</b><br>Sets the GPIO pin behaviour as the device goes into suspend.  Possible values are 'No Change', 'Push Low' or 'Push High'.<br>");
                    }
                    break;
                // The HID over I2C nodes all use p_FT260_HIDOVERI2C with the same list of fields.
                case "HID_over_I2C":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_HIDOVERI2C,
                        "<b>Hardware Specific</b><p>" +
                        "<b>HID_over_I2C:</b><br>HID over I2C settings.<br>" +
                        "<b>I2C_Slave_Address:</b><br>HID over I2C Address<br>" +
                        "<b>EEPROM_Descriptor_Offset:</b><br>HID over I2C Descriptor Address<br>" +
                        "<b>I2C_Interrupt:</b><br>HID over I2C External Interrupt<br>" +
                        "<b>Power_Support:</b><br>HID over I2C Power Support<br>" +
                        "<b>Idle_Support:</b><br>HID over I2C Idle Support<br>" +
                        "<b>Protocol_Support:</b><br>HID over I2C Protocol Support<br>" +
                        "<b>Interface_Subclass:</b><br>HID over I2C Interface Subclass<br>" +
                        "<b>Interface_Protocol:</b><br>HID over I2C Interface Protocol<br>");
                    break;
                // The element names here must equal the FT_HIDOVERI2C property names, because the
                // switch compares them exactly.
                case "I2C_Slave_Address":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_HIDOVERI2C,
                        "<b>Hardware Specific</b><p>" +
                        "<b>HID_over_I2C:</b><br>HID over I2C settings.<br>" +
                        "<b>I2C_Slave_Address:</b><br>HID over I2C Address<br>" +
                        "<b>EEPROM_Descriptor_Offset:</b><br>HID over I2C Descriptor Address<br>" +
                        "<b>I2C_Interrupt:</b><br>HID over I2C External Interrupt<br>" +
                        "<b>Power_Support:</b><br>HID over I2C Power Support<br>" +
                        "<b>Idle_Support:</b><br>HID over I2C Idle Support<br>" +
                        "<b>Protocol_Support:</b><br>HID over I2C Protocol Support<br>" +
                        "<b>Interface_Subclass:</b><br>HID over I2C Interface Subclass<br>" +
                        "<b>Interface_Protocol:</b><br>HID over I2C Interface Protocol<br>");
                    break;
                case "EEPROM_Descriptor_Offset":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_HIDOVERI2C,
                        "<b>Hardware Specific</b><p>" +
                        "<b>HID_over_I2C:</b><br>HID over I2C settings.<br>" +
                        "<b>I2C_Slave_Address:</b><br>HID over I2C Address<br>" +
                        "<b>EEPROM_Descriptor_Offset:</b><br>HID over I2C Descriptor Address<br>" +
                        "<b>I2C_Interrupt:</b><br>HID over I2C External Interrupt<br>" +
                        "<b>Power_Support:</b><br>HID over I2C Power Support<br>" +
                        "<b>Idle_Support:</b><br>HID over I2C Idle Support<br>" +
                        "<b>Protocol_Support:</b><br>HID over I2C Protocol Support<br>" +
                        "<b>Interface_Subclass:</b><br>HID over I2C Interface Subclass<br>" +
                        "<b>Interface_Protocol:</b><br>HID over I2C Interface Protocol<br>");
                    break;
                case "I2C_Interrupt":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_HIDOVERI2C,
                        "<b>Hardware Specific</b><p>" +
                        "<b>HID_over_I2C:</b><br>HID over I2C settings.<br>" +
                        "<b>I2C_Slave_Address:</b><br>HID over I2C Address<br>" +
                        "<b>EEPROM_Descriptor_Offset:</b><br>HID over I2C Descriptor Address<br>" +
                        "<b>I2C_Interrupt:</b><br>HID over I2C External Interrupt<br>" +
                        "<b>Power_Support:</b><br>HID over I2C Power Support<br>" +
                        "<b>Idle_Support:</b><br>HID over I2C Idle Support<br>" +
                        "<b>Protocol_Support:</b><br>HID over I2C Protocol Support<br>" +
                        "<b>Interface_Subclass:</b><br>HID over I2C Interface Subclass<br>" +
                        "<b>Interface_Protocol:</b><br>HID over I2C Interface Protocol<br>");
                    break;
                case "Power_Support":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_HIDOVERI2C,
                        "<b>Hardware Specific</b><p>" +
                        "<b>HID_over_I2C:</b><br>HID over I2C settings.<br>" +
                        "<b>I2C_Slave_Address:</b><br>HID over I2C Address<br>" +
                        "<b>EEPROM_Descriptor_Offset:</b><br>HID over I2C Descriptor Address<br>" +
                        "<b>I2C_Interrupt:</b><br>HID over I2C External Interrupt<br>" +
                        "<b>Power_Support:</b><br>HID over I2C Power Support<br>" +
                        "<b>Idle_Support:</b><br>HID over I2C Idle Support<br>" +
                        "<b>Protocol_Support:</b><br>HID over I2C Protocol Support<br>" +
                        "<b>Interface_Subclass:</b><br>HID over I2C Interface Subclass<br>" +
                        "<b>Interface_Protocol:</b><br>HID over I2C Interface Protocol<br>");
                    break;
                case "Idle_Support":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_HIDOVERI2C,
                        "<b>Hardware Specific</b><p>" +
                        "<b>HID_over_I2C:</b><br>HID over I2C settings.<br>" +
                        "<b>I2C_Slave_Address:</b><br>HID over I2C Address<br>" +
                        "<b>EEPROM_Descriptor_Offset:</b><br>HID over I2C Descriptor Address<br>" +
                        "<b>I2C_Interrupt:</b><br>HID over I2C External Interrupt<br>" +
                        "<b>Power_Support:</b><br>HID over I2C Power Support<br>" +
                        "<b>Idle_Support:</b><br>HID over I2C Idle Support<br>" +
                        "<b>Protocol_Support:</b><br>HID over I2C Protocol Support<br>" +
                        "<b>Interface_Subclass:</b><br>HID over I2C Interface Subclass<br>" +
                        "<b>Interface_Protocol:</b><br>HID over I2C Interface Protocol<br>");
                    break;
                case "Protocol_Support":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_HIDOVERI2C,
                        "<b>Hardware Specific</b><p>" +
                        "<b>HID_over_I2C:</b><br>HID over I2C settings.<br>" +
                        "<b>I2C_Slave_Address:</b><br>HID over I2C Address<br>" +
                        "<b>EEPROM_Descriptor_Offset:</b><br>HID over I2C Descriptor Address<br>" +
                        "<b>I2C_Interrupt:</b><br>HID over I2C External Interrupt<br>" +
                        "<b>Power_Support:</b><br>HID over I2C Power Support<br>" +
                        "<b>Idle_Support:</b><br>HID over I2C Idle Support<br>" +
                        "<b>Protocol_Support:</b><br>HID over I2C Protocol Support<br>" +
                        "<b>Interface_Subclass:</b><br>HID over I2C Interface Subclass<br>" +
                        "<b>Interface_Protocol:</b><br>HID over I2C Interface Protocol<br>");
                    break;
                case "Interface_Subclass":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_HIDOVERI2C,
                        "<b>Hardware Specific</b><p>" +
                        "<b>HID_over_I2C:</b><br>HID over I2C settings.<br>" +
                        "<b>I2C_Slave_Address:</b><br>HID over I2C Address<br>" +
                        "<b>EEPROM_Descriptor_Offset:</b><br>HID over I2C Descriptor Address<br>" +
                        "<b>I2C_Interrupt:</b><br>HID over I2C External Interrupt<br>" +
                        "<b>Power_Support:</b><br>HID over I2C Power Support<br>" +
                        "<b>Idle_Support:</b><br>HID over I2C Idle Support<br>" +
                        "<b>Protocol_Support:</b><br>HID over I2C Protocol Support<br>" +
                        "<b>Interface_Subclass:</b><br>HID over I2C Interface Subclass<br>" +
                        "<b>Interface_Protocol:</b><br>HID over I2C Interface Protocol<br>");
                    break;
                case "Interface_Protocol":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_HIDOVERI2C,
                        "<b>Hardware Specific</b><p>" +
                        "<b>HID_over_I2C:</b><br>HID over I2C settings.<br>" +
                        "<b>I2C_Slave_Address:</b><br>HID over I2C Address<br>" +
                        "<b>EEPROM_Descriptor_Offset:</b><br>HID over I2C Descriptor Address<br>" +
                        "<b>I2C_Interrupt:</b><br>HID over I2C External Interrupt<br>" +
                        "<b>Power_Support:</b><br>HID over I2C Power Support<br>" +
                        "<b>Idle_Support:</b><br>HID over I2C Idle Support<br>" +
                        "<b>Protocol_Support:</b><br>HID over I2C Protocol Support<br>" +
                        "<b>Interface_Subclass:</b><br>HID over I2C Interface Subclass<br>" +
                        "<b>Interface_Protocol:</b><br>HID over I2C Interface Protocol<br>");
                    break;
                // All UART leaves open the single UART panel with the same help text.
                case "UART":
                    // UART nodes use p_FT260_UART. The help covers drive, slew, pull and RI wakeup
                    // options together.
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                case "TXD_Drive":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                case "RXD_Drive":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                case "CTS_Drive":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                case "RTS_Drive":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                case "DSR_Drive":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                case "DTR_Drive":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                case "TX_Active_Drive":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                case "TXD_SlowSlew":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                case "RXD_SlowSlew":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                case "CTS_SlowSlew":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                case "RTS_SlowSlew":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                case "DSR_WeakPullup":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                case "DSR_WeakPulldown":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                case "RXD_Pullup":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                case "DTR_SlowSlew":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                case "TX_Active_SlowSlew":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                // The RI wakeup leaves sit under UART, so they open the UART panel rather than the
                // power panel.
                case "RI_Wakeup_Enable":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                case "RI_Wakeup_Type":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_UART,
                        "<b>Hardware Specific</b><p>" +
                        "<b>Drive Current:</b><br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>" +
                        "<b>Slow Slew:</b><br>The slow slew function can be selected for slower output driver.<br>" +
                        "<b>Weak Pullup:</b><br>Enables a weak pullup on the output driver.<br>" +
                        "<b>Weak Pulldown:</b><br>Enables a weak pulldown on the output driver.<br>" +
                        "<b>Wakeup Transition</b><br>Enable wakeup from a transition on the RI pin.<br>" +
                        "<b>Wakeup Type:</b><br>RI transition type to force a wakeup event.<br>");
                    break;
                // The battery charge detect node and its two leaves share one panel.
                case "Battery_Charge_Detect":
                    // Battery charge detect nodes use p_FT260_BCD.
                    tn.Tag = new Panels(f.f_FT260.p_FT260_BCD,
                        "<b>Hardware Specific</b><p>" +
                        "<b>BCD Disable:</b><br>Battery Charge Detect Disable, with this set the battery charge detect feature will be disabled.<br>" +
                        "<b>Output Active Low</b><br>With this set the battery charge detect pin with be set as active low, otherwise it will be active high.<br>" +
                        "<b>Drive</b><br>The drive strength for the battery charge detect pin.<br>");
                    break;
                case "BCD_OutputActiveLow":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_BCD,
                        "<b>Hardware Specific</b><p>" +
                        "<b>BCD Disable:</b><br>Battery Charge Detect Disable, with this set the battery charge detect feature will be disabled.<br>" +
                        "<b>Output Active Low</b><br>With this set the battery charge detect pin with be set as active low, otherwise it will be active high.<br>" +
                        "<b>Drive</b><br>The drive strength for the battery charge detect pin.<br>");
                    break;
                // BCD_Drive is the last case. Any element name not matched by a case leaves tn.Tag
                // as it was.
                case "BCD_Drive":
                    tn.Tag = new Panels(f.f_FT260.p_FT260_BCD,
                        "<b>Hardware Specific</b><p>" +
                        "<b>BCD Disable:</b><br>Battery Charge Detect Disable, with this set the battery charge detect feature will be disabled.<br>" +
                        "<b>Output Active Low</b><br>With this set the battery charge detect pin with be set as active low, otherwise it will be active high.<br>" +
                        "<b>Drive</b><br>The drive strength for the battery charge detect pin.<br>");
                    break;
            }
        }

        //******************************************************************* 
        // FT260 Build Data in EEPROM and Raw Binary Data representation
        //*******************************************************************
        /// <summary>
        /// Parses the EEPROM data into the device structure
        /// </summary>
        /// <returns></returns>
        public override bool ParseEEPROM(UInt16[] dataRead)
        {
            // Set EEPROM Type
            Hardware_Specific.EEPROM_Address_bits = EEPROM_WIDTH[1];
            // Word 0 holds 'E' in the low byte as DataEEPROM writes it. The high byte 0x32 means
            // 16-bit addressing and 0x31 means 8-bit.
            if (dataRead[0] == 0x3245)
            {
                // 0x3245 selects the "16" text, so DataEEPROM would write the same word 0 back.
                Hardware_Specific.EEPROM_Address_bits = EEPROM_WIDTH[2];
            }
            else if (dataRead[0] == 0x3145)
            {
                // 0x3145 keeps 8-bit addressing, matching the value set before the checks.
                Hardware_Specific.EEPROM_Address_bits = EEPROM_WIDTH[1];
            }
            else
            {
                // An unrecognised word 0 marks the image as blank. Parsing still continues, so a
                // blank image without the signature below returns false.
                EEPROMBlank = true;
                // The width falls back to the 8-bit text, so the field still holds an EEPROM_WIDTH
                // entry.
                Hardware_Specific.EEPROM_Address_bits = EEPROM_WIDTH[1];
            }
            // Words 5 and 6 must hold "FT" and "DI" low byte first, exactly as DataEEPROM writes
            // them at 1887-1888.
            if ((dataRead[5] & 0xff) != 'F') return false;
            // dataRead must hold at least 21 words for the fixed fields read below. Shorter arrays
            // throw IndexOutOfRangeException instead of returning false.
            if ((dataRead[5] >> 8) != 'T') return false;
            // Word 6 is checked the same way. A mismatch returns false before any descriptor or
            // Hardware_Specific field other than the width has been changed.
            if ((dataRead[6] & 0xff) != 'D') return false;
            if ((dataRead[6] >> 8) != 'I') return false;
            // Word 10 must be 0x2060. DataEEPROM writes (UInt16)EEPROMType here, so both must stay
            // equal for a round trip.
            if ((dataRead[10]) != 0x2060) return false;
            // VID and PID are kept as four-digit upper-case hex strings, the form DataEEPROM
            // parses back with NumberStyles.HexNumber.
            USB_Device_Descriptor.idVendor = dataRead[1].ToString("X4");
            // For example, a product word of 0x6030 becomes "6030", the same text as DEFAULT_PID.
            USB_Device_Descriptor.idProduct = dataRead[2].ToString("X4");
            // VID_PID classes: 0 = vendor 0x403 with product 0x6030, 1 = vendor 0x403 with another
            // product, 2 = any other vendor.
            USB_Device_Descriptor.VID_PID = 2;
            // For example, 0x0403 with 0x6030 gives 0, 0x0403 with 0x6031 gives 1, and 0x1234 with
            // any product gives 2.
            if ((dataRead[1] == 0x403) && (dataRead[2] == 0x6030))
                USB_Device_Descriptor.VID_PID = 0;
            else if (dataRead[1] == 0x403)
                USB_Device_Descriptor.VID_PID = 1;
            // Bit 3 of word 3 is the serial number enable flag that DataEEPROM sets with 0x8.
            if ((dataRead[3] & 0x0008) == 0x0008)
                USB_String_Descriptors.SerialNumber_Enabled = true;
            else
                USB_String_Descriptors.SerialNumber_Enabled = false;

            // Word 4 holds the shared USB configuration; the base class decodes it.
            GetUSBConfig(dataRead[4]);
            // Reused for each of the three string word indexes.
            int indexValue;
            // Starts at zero and is passed by ref, so each GetStringDescriptor call sees the value
            // the previous call left.
            int stringCount = 0;
            // The low byte of words 7-9 is a byte offset. Halving it gives the word index, e.g.
            // byte offset 0x2C gives word 22, where DataEEPROM places the first string.
            indexValue = (dataRead[7] / 2) & 0xff;
            // Manufacturer, product and serial are read in this order, and stringCount is carried
            // through all three calls.
            USB_String_Descriptors.Manufacturer = GetStringDescriptor(indexValue, dataRead, ref stringCount);
            // Word 8 is halved the same way. For example, 0x0040 gives word 32.
            indexValue = (dataRead[8] / 2) & 0xff;
            // The product description is the second of the three strings read.
            USB_String_Descriptors.Product_Description = GetStringDescriptor(indexValue, dataRead, ref stringCount);
            // A zero word 9, as DataEEPROM leaves it when the serial is disabled, gives indexValue
            // 0 here.
            indexValue = (dataRead[9] / 2) & 0xff;
            // The serial number is read regardless of SerialNumber_Enabled, which was decoded from
            // word 3 above.
            USB_String_Descriptors.SerialNumber = GetStringDescriptor(indexValue, dataRead, ref stringCount);
            // The prefix is derived from the serial number just read, so it must follow that line.
            USB_String_Descriptors.SerialNumberPrefix = GetSerialNumberPrefix();   
            // Word 11
            Hardware_Specific.Power_Settings.Enable_Power_Saving = ((dataRead[11] >> 15 & 0x01) == 1);
            // Each field is masked to its width before indexing, so a one-bit field indexes a
            // two-entry list and a two-bit field a four-entry list, never out of range.
            Hardware_Specific.Battery_Charge_Detect.BCD_OutputActiveLow = ACTIVE_POLARITY[dataRead[11] >> 14 & 0x01];
            // With the default word 11 value 0x3E03, (0x3E03 >> 12) & 3 = 3, which gives BCD_DET.
            Hardware_Specific.GPIO.GPIOG_Function = GPIOG_FUNCTION[dataRead[11] >> 12 & 0x03];
            // (0x3E03 >> 10) & 3 = 0xF & 3 = 3, which gives TX_ACTIVE.
            Hardware_Specific.GPIO.GPIOA_Function = GPIOA_FUNCTION[dataRead[11] >> 10 & 0x03];
            // (0x3E03 >> 9) & 1 = 1, which gives "Falling Edge", the DefaultFT260 value.
            Hardware_Specific.UART.RI_Wakeup_Type = RI_WAKEUP_TYPE[dataRead[11] >> 9 & 0x01];
            // (0x3E03 >> 8) & 1 = 0, so RI wakeup reads back disabled.
            Hardware_Specific.UART.RI_Wakeup_Enable = ((dataRead[11] >> 8 & 0x01) == 1);
            // A width field of 0 decodes to the "Reserved" entry, which is also the default.
            Hardware_Specific.Power_Settings.Wakeup_Interrupt_Width = INTERRUPT_WIDTH[dataRead[11] >> 6 & 0x03];
            // (0x3E03 >> 4) & 3 = 0, which gives "Rising Edge".
            Hardware_Specific.Power_Settings.Wakeup_Interrupt_Condition = INTERRUPT_CONDITION[dataRead[11] >> 4 & 0x03];
            // Bit 3 is clear in 0x3E03, so the wakeup interrupt reads back disabled.
            Hardware_Specific.Power_Settings.Enable_Wakeup_Interrupt = ((dataRead[11] >> 3 & 0x01) == 1);
            // Bit 2 selects between the two polarity entries. Clear gives "Active High".
            Hardware_Specific.Power_Settings.Suspend_Output_Polarity = ACTIVE_POLARITY[dataRead[11] >> 2 & 0x01];
            // The low two bits, 3 in 0x3E03, give SUSPOUT_N. This completes the round trip of the
            // default word.
            Hardware_Specific.GPIO.GPIO2_Function = GPIO2_FUNCTION[dataRead[11] & 0x03];
            // Word 12
            Hardware_Specific.UART.DSR_WeakPulldown = ((dataRead[12] >> 13 & 0x01) == 1);
            Hardware_Specific.UART.DSR_WeakPullup = ((dataRead[12] >> 12 & 0x01) == 1);
            // Bits 11-10. For example, 0x0800 gives index 2, "12mA".
            Hardware_Specific.Battery_Charge_Detect.BCD_Drive = DRIVE_STRENGTH[dataRead[12] >> 10 & 0x03];
            // Bits 9-6 of word 12 are not read. DTR drive starts at bit 4.
            Hardware_Specific.UART.DTR_Drive = DRIVE_STRENGTH[dataRead[12] >> 4 & 0x03];
            // Bits 3-2 give the DSR drive.
            Hardware_Specific.UART.DSR_Drive = DRIVE_STRENGTH[dataRead[12] >> 2 & 0x03];
            // Bits 1-0 give the TX_Active drive.
            Hardware_Specific.UART.TX_Active_Drive = DRIVE_STRENGTH[dataRead[12] & 0x03];
            // Word 13
            Hardware_Specific.UART.TXD_SlowSlew = ((dataRead[13] >> 13 & 0x01) == 1);
            Hardware_Specific.UART.RXD_SlowSlew = ((dataRead[13] >> 12 & 0x01) == 1);
            Hardware_Specific.UART.DTR_SlowSlew = ((dataRead[13] >> 11 & 0x01) == 1);
            Hardware_Specific.UART.CTS_SlowSlew = ((dataRead[13] >> 10 & 0x01) == 1);
            Hardware_Specific.UART.RTS_SlowSlew = ((dataRead[13] >> 9 & 0x01) == 1);
            Hardware_Specific.UART.TX_Active_SlowSlew = ((dataRead[13] >> 8 & 0x01) == 1);
            // Bits 7-6. For example, 0x00C0 gives index 3, "16mA".
            Hardware_Specific.UART.TXD_Drive = DRIVE_STRENGTH[dataRead[13] >> 6 & 0x03];
            Hardware_Specific.UART.RXD_Drive = DRIVE_STRENGTH[dataRead[13] >> 4 & 0x03];
            Hardware_Specific.UART.CTS_Drive = DRIVE_STRENGTH[dataRead[13] >> 2 & 0x03];
            // The RTS drive is the low two bits.
            Hardware_Specific.UART.RTS_Drive = DRIVE_STRENGTH[dataRead[13] & 0x03];
            // Word 14
            Hardware_Specific.HID_over_I2C.I2C_Slave_Address = (UInt16)((dataRead[14] & 0x7F));
            // The same word 0xA5A5 gives the offset 0xA5, the whole high byte.
            Hardware_Specific.HID_over_I2C.EEPROM_Descriptor_Offset = (UInt16)((dataRead[14] >> 8 & 0xFF));
            // Word 15
            Hardware_Specific.HID_over_I2C.I2C_Interrupt = INTERRUPT_CONDITION[dataRead[15] & 0x03];
            // Modulo keeps the index inside the two-entry list. Any even value from bit 8 up reads
            // as "No Subclass".
            Hardware_Specific.HID_over_I2C.Interface_Subclass = HID_SUBCLASS[(dataRead[15] >> 8) % 2];
            // Modulo 3 wraps larger codes into the three-entry list, e.g. a stored 4 reads as
            // index 1 (Keyboard).
            Hardware_Specific.HID_over_I2C.Interface_Protocol = HID_PROTOCOL[(dataRead[15] >> 12) % 3];
            // Bits 4, 5 and 6 hold idle, protocol and power support, the same positions DataEEPROM
            // writes.
            Hardware_Specific.HID_over_I2C.Idle_Support = ((dataRead[15] >> 4 & 0x01) == 1);
            Hardware_Specific.HID_over_I2C.Protocol_Support = ((dataRead[15] >> 5 & 0x01) == 1);
            Hardware_Specific.HID_over_I2C.Power_Support = ((dataRead[15] >> 6 & 0x01) == 1);
            // Word 16
            Hardware_Specific.GPIO.GPIO0.GPIO_PullUp = ((dataRead[16] & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO1.GPIO_PullUp = ((dataRead[16] >> 1 & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO2.GPIO_PullUp = ((dataRead[16] >> 2 & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO3.GPIO_PullUp = ((dataRead[16] >> 3 & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO4.GPIO_PullUp = ((dataRead[16] >> 4 & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO5.GPIO_PullUp = ((dataRead[16] >> 5 & 0x01) == 1);
            // Bit 6 is RXD_PullUp, and bit 7 is not read.
            Hardware_Specific.UART.RXD_PullUp = ((dataRead[16] >> 6 & 0x01) == 1);
            // The pull-downs start at bit 8. For example, word 16 = 0x0101 gives GPIO0 both a
            // pull-up and a pull-down.
            Hardware_Specific.GPIO.GPIO0.GPIO_PullDown = ((dataRead[16] >> 8 & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO1.GPIO_PullDown = ((dataRead[16] >> 9 & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO2.GPIO_PullDown = ((dataRead[16] >> 10 & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO3.GPIO_PullDown = ((dataRead[16] >> 11 & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO4.GPIO_PullDown = ((dataRead[16] >> 12 & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO5.GPIO_PullDown = ((dataRead[16] >> 13 & 0x01) == 1);
            // Word 17
            Hardware_Specific.GPIO.GPIO0.GPIO_OpenDrain = ((dataRead[17] & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO1.GPIO_OpenDrain = ((dataRead[17] >> 1 & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO2.GPIO_OpenDrain = ((dataRead[17] >> 2 & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO3.GPIO_OpenDrain = ((dataRead[17] >> 3 & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO4.GPIO_OpenDrain = ((dataRead[17] >> 4 & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO5.GPIO_OpenDrain = ((dataRead[17] >> 5 & 0x01) == 1);
            // The slow slew flags are bits 8-13 of word 17.
            Hardware_Specific.GPIO.GPIO0.GPIO_SlowSlew = ((dataRead[17] >> 8 & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO1.GPIO_SlowSlew = ((dataRead[17] >> 9 & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO2.GPIO_SlowSlew = ((dataRead[17] >> 10 & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO3.GPIO_SlowSlew = ((dataRead[17] >> 11 & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO4.GPIO_SlowSlew = ((dataRead[17] >> 12 & 0x01) == 1);
            Hardware_Specific.GPIO.GPIO5.GPIO_SlowSlew = ((dataRead[17] >> 13 & 0x01) == 1);
            // Word 18
            Hardware_Specific.GPIO.GPIO0.GPIO_Drive = DRIVE_STRENGTH[dataRead[18] >> 0 & 0x03];
            Hardware_Specific.GPIO.GPIO1.GPIO_Drive = DRIVE_STRENGTH[dataRead[18] >> 2 & 0x03];
            Hardware_Specific.GPIO.GPIO2.GPIO_Drive = DRIVE_STRENGTH[dataRead[18] >> 4 & 0x03];
            Hardware_Specific.GPIO.GPIO3.GPIO_Drive = DRIVE_STRENGTH[dataRead[18] >> 6 & 0x03];
            Hardware_Specific.GPIO.GPIO4.GPIO_Drive = DRIVE_STRENGTH[dataRead[18] >> 8 & 0x03];
            // GPIO5, at bits 11-10, is the last field read from word 18.
            Hardware_Specific.GPIO.GPIO5.GPIO_Drive = DRIVE_STRENGTH[dataRead[18] >> 10 & 0x03];
            // Word 19
            Hardware_Specific.GPIO.GPIO0.GPIO_Suspend = SUSPEND_GPIO[dataRead[19] >> 0 & 0x03];
            Hardware_Specific.GPIO.GPIO1.GPIO_Suspend = SUSPEND_GPIO[dataRead[19] >> 2 & 0x03];
            Hardware_Specific.GPIO.GPIO2.GPIO_Suspend = SUSPEND_GPIO[dataRead[19] >> 4 & 0x03];
            Hardware_Specific.GPIO.GPIO3.GPIO_Suspend = SUSPEND_GPIO[dataRead[19] >> 6 & 0x03];
            Hardware_Specific.GPIO.GPIO4.GPIO_Suspend = SUSPEND_GPIO[dataRead[19] >> 8 & 0x03];
            Hardware_Specific.GPIO.GPIO5.GPIO_Suspend = SUSPEND_GPIO[dataRead[19] >> 10 & 0x03];
            // Word 20
            Hardware_Specific.GPIO.GPIOA_Suspend = SUSPEND_GPIO[dataRead[20] >> 0 & 0x03];
            Hardware_Specific.GPIO.GPIOB_Suspend = SUSPEND_GPIO[dataRead[20] >> 2 & 0x03];
            Hardware_Specific.GPIO.GPIOC_Suspend = SUSPEND_GPIO[dataRead[20] >> 4 & 0x03];
            Hardware_Specific.GPIO.GPIOD_Suspend = SUSPEND_GPIO[dataRead[20] >> 6 & 0x03];
            Hardware_Specific.GPIO.GPIOE_Suspend = SUSPEND_GPIO[dataRead[20] >> 8 & 0x03];
            Hardware_Specific.GPIO.GPIOF_Suspend = SUSPEND_GPIO[dataRead[20] >> 10 & 0x03];
            Hardware_Specific.GPIO.GPIOG_Suspend = SUSPEND_GPIO[dataRead[20] >> 12 & 0x03];
            // (word >> 14) & 3 is the top two bits. For example, 0xC000 gives "Push High".
            Hardware_Specific.GPIO.GPIOH_Suspend = SUSPEND_GPIO[dataRead[20] >> 14 & 0x03];
            // Success here means only that the signature matched. EEPROMBlank may still have been
            // set above.
            return true;
        }


        /// <summary>
        /// create the EEPROM data using the class structure
        /// </summary>
        /// <param name="check">Verify the values</param>
        /// <returns></returns>
        public override UInt16[] DataEEPROM(bool check)
        {
            // The array starts zeroed, so any word not set below, including unused string space
            // and word 9 when the serial is off, is written as 0.
            UInt16[] RawData = new UInt16[EEPROMSize];
            // The low byte 'E' plus a high byte 0x31 or 0x32 is what ParseEEPROM matches to choose
            // 8- or 16-bit addressing.
            UInt16 config_byte0 = 'E';
            
            // Only the exact "16" entry selects 16-bit. Any other width text encodes as 8-bit.
            if (Hardware_Specific.EEPROM_Address_bits == EEPROM_WIDTH[2])
                config_byte0 |= 0x3200;
            else
                config_byte0 |= 0x3100;
            // For example, the 8-bit width gives 0x3145 and "16" gives 0x3245, the two values
            // ParseEEPROM tests for.
            RawData[0] = config_byte0;

            // int.Parse throws on text that is not hex, and nothing here catches it. Values above
            // 0xFFFF lose their high bits in the UInt16 cast.
            RawData[1] = (UInt16)int.Parse(USB_Device_Descriptor.idVendor, System.Globalization.NumberStyles.HexNumber);
            // For example, idProduct "6030" becomes 0x6030 in word 2.
            RawData[2] = (UInt16)int.Parse(USB_Device_Descriptor.idProduct, System.Globalization.NumberStyles.HexNumber);
            // Bit 3 (0x8) is the serial enable flag ParseEEPROM tests. All other bits of word 3
            // stay zero.
            UInt16 word3Config = 0x0000;
            // do serial settings
            if (USB_String_Descriptors.SerialNumber_Enabled)
                word3Config = 0x8;
            // Word 3 is therefore 0x0008 with the serial enabled and 0x0000 without.
            RawData[3] = word3Config;
            // do byte 4 - config lots of different things
            SetUSBConfig(ref RawData[4]);
            // The "CALVOLOR" signature, low byte first, which ParseEEPROM requires before it accepts
            // an image.
            RawData[5] = 'F' | ('T' << 8);
            // ParseEEPROM compares each byte of words 5 and 6 against these characters, so the two
            // methods must change together.
            RawData[6] = 'D' | ('I' << 8);
            // Strings start at word 22 because words 0-21 are configuration. Each call advances
            // stringOffset past the string it writes.
            int stringOffset = 22;
            // Manufacturer and product are always written, with their pointers in words 7 and 8,
            // in the same order ParseEEPROM reads them.
            SetStringDescriptor(USB_String_Descriptors.Manufacturer, ref RawData, ref stringOffset, 7, false);
            // Where this string starts depends on how far the manufacturer string advanced
            // stringOffset.
            SetStringDescriptor(USB_String_Descriptors.Product_Description, ref RawData, ref stringOffset, 8, false);
            // With the serial disabled, word 9 and its string space are left zero.
            if (USB_String_Descriptors.SerialNumber_Enabled)
            {
                // Written last, so it starts where the product string ended.
                SetStringDescriptor(USB_String_Descriptors.SerialNumber, ref RawData, ref stringOffset, 9, false);
            }
            // do word 10 - EEPROM type
            RawData[10] = (UInt16)this.EEPROMType;

            // Every list-backed field below is encoded as its IndexOf position. Each stored string
            // must be an exact list entry, because IndexOf returns -1 otherwise and a shifted -1
            // would set every higher bit.
            RawData[11] = (UInt16)(Hardware_Specific.Power_Settings.Enable_Power_Saving ? 0x8000 : 0x0000); // Word 11
            // For example, "Active Low" is index 1, which gives 1 << 14 = 0x4000.
            RawData[11] |= (UInt16)((ACTIVE_POLARITY.IndexOf(Hardware_Specific.Battery_Charge_Detect.BCD_OutputActiveLow)) << 14);
            // A two-bit field at bits 13-12. The cast to UInt16 is applied after the shift.
            RawData[11] |= (UInt16)((GPIOG_FUNCTION.IndexOf(Hardware_Specific.GPIO.GPIOG_Function)) << 12);
            // The GPIOA function index goes to bits 11-10.
            RawData[11] |= (UInt16)((GPIOA_FUNCTION.IndexOf(Hardware_Specific.GPIO.GPIOA_Function)) << 10);
            // The RI wakeup type index, one bit at bit 9.
            RawData[11] |= (UInt16)((RI_WAKEUP_TYPE.IndexOf(Hardware_Specific.UART.RI_Wakeup_Type)) << 9);
            RawData[11] |= (UInt16)(Hardware_Specific.UART.RI_Wakeup_Enable ? 0x0100 : 0x0000);
            // The width index goes to bits 7-6. For example, "30 ms" is index 3, which gives
            // 0x00C0.
            RawData[11] |= (UInt16)((INTERRUPT_WIDTH.IndexOf(Hardware_Specific.Power_Settings.Wakeup_Interrupt_Width)) << 6);
            // The condition index goes to bits 5-4. For example, "Low" is index 3, which gives
            // 0x0030.
            RawData[11] |= (UInt16)((INTERRUPT_CONDITION.IndexOf(Hardware_Specific.Power_Settings.Wakeup_Interrupt_Condition)) << 4);
            RawData[11] |= (UInt16)(Hardware_Specific.Power_Settings.Enable_Wakeup_Interrupt ? 0x0008 : 0x0000);
            // The suspend polarity goes to bit 2. Active low gives 0x0004.
            RawData[11] |= (UInt16)((ACTIVE_POLARITY.IndexOf(Hardware_Specific.Power_Settings.Suspend_Output_Polarity)) << 2);
            // With DefaultFT260 values this word is 0x3E03: 3<<12 | 3<<10 | 1<<9 | 3.
            RawData[11] |= (UInt16)(GPIO2_FUNCTION.IndexOf(Hardware_Specific.GPIO.GPIO2_Function)); //Word 11

            // The bit positions must mirror ParseEEPROM word 12. Bits 9-6 and 15-14 are never set
            // here.
            RawData[12] = (UInt16)(Hardware_Specific.UART.DSR_WeakPulldown ? 0x2000 : 0x0000);  //Word 12 weak pull down and weak pull up
            // The DSR weak pull-up bit sits next to the pull-down bit above.
            RawData[12] |= (UInt16)(Hardware_Specific.UART.DSR_WeakPullup ? 0x1000 : 0x0000);
            // The BCD drive goes to bits 11-10. For example, "16mA" gives 0x0C00.
            RawData[12] |= (UInt16)((DRIVE_STRENGTH.IndexOf(Hardware_Specific.Battery_Charge_Detect.BCD_Drive)) << 10);
            // The DTR drive goes to bits 5-4.
            RawData[12] |= (UInt16)((DRIVE_STRENGTH.IndexOf(Hardware_Specific.UART.DTR_Drive)) << 4);
            // The DSR drive goes to bits 3-2.
            RawData[12] |= (UInt16)((DRIVE_STRENGTH.IndexOf(Hardware_Specific.UART.DSR_Drive)) << 2);
            // The TX_Active drive fills bits 1-0.
            RawData[12] |= (UInt16)((DRIVE_STRENGTH.IndexOf(Hardware_Specific.UART.TX_Active_Drive)));

            // With the defaults (index 0 drives, no slow slew) word 13 encodes as 0x0000.
            RawData[13] = (UInt16)(Hardware_Specific.UART.TXD_SlowSlew ? 0x2000 : 0x0000);  //Word 13
            // RXD slow slew is bit 12. The flags step down one bit per pin to TX_Active at bit 8.
            RawData[13] |= (UInt16)(Hardware_Specific.UART.RXD_SlowSlew ? 0x1000 : 0x0000);
            RawData[13] |= (UInt16)(Hardware_Specific.UART.DTR_SlowSlew ? 0x0800 : 0x0000);
            RawData[13] |= (UInt16)(Hardware_Specific.UART.CTS_SlowSlew ? 0x0400 : 0x0000);
            RawData[13] |= (UInt16)(Hardware_Specific.UART.RTS_SlowSlew ? 0x0200 : 0x0000);
            RawData[13] |= (UInt16)(Hardware_Specific.UART.TX_Active_SlowSlew ? 0x0100 : 0x0000);
            // The TXD drive goes to bits 7-6. For example, "8mA" gives 0x0040.
            RawData[13] |= (UInt16)((DRIVE_STRENGTH.IndexOf(Hardware_Specific.UART.TXD_Drive)) << 6);
            RawData[13] |= (UInt16)((DRIVE_STRENGTH.IndexOf(Hardware_Specific.UART.RXD_Drive)) << 4);
            RawData[13] |= (UInt16)((DRIVE_STRENGTH.IndexOf(Hardware_Specific.UART.CTS_Drive)) << 2);
            // The RTS drive fills bits 1-0.
            RawData[13] |= (UInt16)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.UART.RTS_Drive));

            // Masked to 7 bits, e.g. an address of 0x85 is stored as 0x05.
            RawData[14] = (UInt16)(Hardware_Specific.HID_over_I2C.I2C_Slave_Address & 0x7f);//Word 14
            // The offset becomes the high byte, so only its low 8 bits survive the UInt16 cast,
            // e.g. 0x1A3 is stored as 0xA3.
            RawData[14] |= (UInt16)(Hardware_Specific.HID_over_I2C.EEPROM_Descriptor_Offset << 8);

            // Plain assignment starts word 15 with the interrupt index in bits 1-0. The remaining
            // fields are ORed in after it.
            RawData[15] = (UInt16)(INTERRUPT_CONDITION.IndexOf(Hardware_Specific.HID_over_I2C.I2C_Interrupt));//Word 15
            // Subclass and protocol go to bits 8 and 12. ParseEEPROM reads them back with modulo,
            // which gives the same index for in-range values.
            RawData[15] |= (UInt16)((HID_SUBCLASS.IndexOf(Hardware_Specific.HID_over_I2C.Interface_Subclass)) << 8);
            // For example, "Mouse" is index 2, which gives 0x2000, and "Keyboard" gives 0x1000.
            RawData[15] |= (UInt16)((HID_PROTOCOL.IndexOf(Hardware_Specific.HID_over_I2C.Interface_Protocol)) << 12);
            // Idle support is bit 4, 0x0010.
            RawData[15] |= (UInt16)(Hardware_Specific.HID_over_I2C.Idle_Support ? 0x0010 : 0x0000);
            // Protocol support is bit 5, 0x0020.
            RawData[15] |= (UInt16)(Hardware_Specific.HID_over_I2C.Protocol_Support ? 0x0020 : 0x0000);
            // Power support is bit 6, 0x0040.
            RawData[15] |= (UInt16)(Hardware_Specific.HID_over_I2C.Power_Support ? 0x0040 : 0x0000);

            // The bit order must match ParseEEPROM word 16. Bit 7 and bits 14-15 stay zero.
            RawData[16] = (UInt16)(Hardware_Specific.GPIO.GPIO0.GPIO_PullUp ? 0x0001 : 0x0000);//Word 16
            // The pull-up masks double per pin, from GPIO1 at 0x0002 up to GPIO5 at 0x0020.
            RawData[16] |= (UInt16)(Hardware_Specific.GPIO.GPIO1.GPIO_PullUp ? 0x0002 : 0x0000);
            RawData[16] |= (UInt16)(Hardware_Specific.GPIO.GPIO2.GPIO_PullUp ? 0x0004 : 0x0000);
            RawData[16] |= (UInt16)(Hardware_Specific.GPIO.GPIO3.GPIO_PullUp ? 0x0008 : 0x0000);
            RawData[16] |= (UInt16)(Hardware_Specific.GPIO.GPIO4.GPIO_PullUp ? 0x0010 : 0x0000);
            RawData[16] |= (UInt16)(Hardware_Specific.GPIO.GPIO5.GPIO_PullUp ? 0x0020 : 0x0000);
            // The RXD pull-up takes bit 6 of this GPIO word.
            RawData[16] |= (UInt16)(Hardware_Specific.UART.RXD_PullUp ? 0x0040 : 0x0000);
            // The pull-downs start at 0x0100, eight bits above the matching pull-up.
            RawData[16] |= (UInt16)(Hardware_Specific.GPIO.GPIO0.GPIO_PullDown ? 0x0100 : 0x0000);
            RawData[16] |= (UInt16)(Hardware_Specific.GPIO.GPIO1.GPIO_PullDown ? 0x0200 : 0x0000);
            RawData[16] |= (UInt16)(Hardware_Specific.GPIO.GPIO2.GPIO_PullDown ? 0x0400 : 0x0000);
            RawData[16] |= (UInt16)(Hardware_Specific.GPIO.GPIO3.GPIO_PullDown ? 0x0800 : 0x0000);
            RawData[16] |= (UInt16)(Hardware_Specific.GPIO.GPIO4.GPIO_PullDown ? 0x1000 : 0x0000);
            RawData[16] |= (UInt16)(Hardware_Specific.GPIO.GPIO5.GPIO_PullDown ? 0x2000 : 0x0000);

            // Open-drain uses bits 0-5. For example, GPIO0 and GPIO5 both open-drain give 0x0021.
            RawData[17] = (UInt16)(Hardware_Specific.GPIO.GPIO0.GPIO_OpenDrain ? 0x0001 : 0x0000);//Word 17
            RawData[17] |= (UInt16)(Hardware_Specific.GPIO.GPIO1.GPIO_OpenDrain ? 0x0002 : 0x0000);
            RawData[17] |= (UInt16)(Hardware_Specific.GPIO.GPIO2.GPIO_OpenDrain ? 0x0004 : 0x0000);
            RawData[17] |= (UInt16)(Hardware_Specific.GPIO.GPIO3.GPIO_OpenDrain ? 0x0008 : 0x0000);
            RawData[17] |= (UInt16)(Hardware_Specific.GPIO.GPIO4.GPIO_OpenDrain ? 0x0010 : 0x0000);
            RawData[17] |= (UInt16)(Hardware_Specific.GPIO.GPIO5.GPIO_OpenDrain ? 0x0020 : 0x0000);
            // The slow slew bits start at 0x0100 for GPIO0.
            RawData[17] |= (UInt16)(Hardware_Specific.GPIO.GPIO0.GPIO_SlowSlew ? 0x0100 : 0x0000);
            RawData[17] |= (UInt16)(Hardware_Specific.GPIO.GPIO1.GPIO_SlowSlew ? 0x0200 : 0x0000);
            RawData[17] |= (UInt16)(Hardware_Specific.GPIO.GPIO2.GPIO_SlowSlew ? 0x0400 : 0x0000);
            RawData[17] |= (UInt16)(Hardware_Specific.GPIO.GPIO3.GPIO_SlowSlew ? 0x0800 : 0x0000);
            RawData[17] |= (UInt16)(Hardware_Specific.GPIO.GPIO4.GPIO_SlowSlew ? 0x1000 : 0x0000);
            RawData[17] |= (UInt16)(Hardware_Specific.GPIO.GPIO5.GPIO_SlowSlew ? 0x2000 : 0x0000);

            // Two bits per pin. An index outside 0-3 would spill into the neighbouring pin's
            // field.
            RawData[18] = (UInt16)((DRIVE_STRENGTH.IndexOf(Hardware_Specific.GPIO.GPIO0.GPIO_Drive)) << 0);//Word 18
            // The shift grows by two per pin. For example, GPIO1 at "16mA" gives 3 << 2 = 0x000C.
            RawData[18] |= (UInt16)((DRIVE_STRENGTH.IndexOf(Hardware_Specific.GPIO.GPIO1.GPIO_Drive)) << 2);
            RawData[18] |= (UInt16)((DRIVE_STRENGTH.IndexOf(Hardware_Specific.GPIO.GPIO2.GPIO_Drive)) << 4);
            RawData[18] |= (UInt16)((DRIVE_STRENGTH.IndexOf(Hardware_Specific.GPIO.GPIO3.GPIO_Drive)) << 6);
            RawData[18] |= (UInt16)((DRIVE_STRENGTH.IndexOf(Hardware_Specific.GPIO.GPIO4.GPIO_Drive)) << 8);
            // GPIO5 goes to bits 11-10.
            RawData[18] |= (UInt16)((DRIVE_STRENGTH.IndexOf(Hardware_Specific.GPIO.GPIO5.GPIO_Drive)) << 10);

            // Suspend states use the same two-bit packing. For example, GPIO0 "Push High" gives
            // 0x0003.
            RawData[19] = (UInt16)((SUSPEND_GPIO.IndexOf(Hardware_Specific.GPIO.GPIO0.GPIO_Suspend)) << 0);//Word 19
            RawData[19] |= (UInt16)((SUSPEND_GPIO.IndexOf(Hardware_Specific.GPIO.GPIO1.GPIO_Suspend)) << 2);
            RawData[19] |= (UInt16)((SUSPEND_GPIO.IndexOf(Hardware_Specific.GPIO.GPIO2.GPIO_Suspend)) << 4);
            RawData[19] |= (UInt16)((SUSPEND_GPIO.IndexOf(Hardware_Specific.GPIO.GPIO3.GPIO_Suspend)) << 6);
            RawData[19] |= (UInt16)((SUSPEND_GPIO.IndexOf(Hardware_Specific.GPIO.GPIO4.GPIO_Suspend)) << 8);
            // GPIO5 goes to bits 11-10, and bits 15-12 stay zero.
            RawData[19] |= (UInt16)((SUSPEND_GPIO.IndexOf(Hardware_Specific.GPIO.GPIO5.GPIO_Suspend)) << 10);

            // GPIOH uses bits 15-14, so this word has no spare bits.
            RawData[20] = (UInt16)((SUSPEND_GPIO.IndexOf(Hardware_Specific.GPIO.GPIOA_Suspend)) << 0);//Word 20
            // GPIOB goes to bits 3-2.
            RawData[20] |= (UInt16)((SUSPEND_GPIO.IndexOf(Hardware_Specific.GPIO.GPIOB_Suspend)) << 2);
            RawData[20] |= (UInt16)((SUSPEND_GPIO.IndexOf(Hardware_Specific.GPIO.GPIOC_Suspend)) << 4);
            RawData[20] |= (UInt16)((SUSPEND_GPIO.IndexOf(Hardware_Specific.GPIO.GPIOD_Suspend)) << 6);
            RawData[20] |= (UInt16)((SUSPEND_GPIO.IndexOf(Hardware_Specific.GPIO.GPIOE_Suspend)) << 8);
            RawData[20] |= (UInt16)((SUSPEND_GPIO.IndexOf(Hardware_Specific.GPIO.GPIOF_Suspend)) << 10);
            RawData[20] |= (UInt16)((SUSPEND_GPIO.IndexOf(Hardware_Specific.GPIO.GPIOG_Suspend)) << 12);
            // For example, GPIOH "Tri-state" gives 1 << 14 = 0x4000.
            RawData[20] |= (UInt16)((SUSPEND_GPIO.IndexOf(Hardware_Specific.GPIO.GPIOH_Suspend)) << 14);

            // Word 21 is written as zero, between the config words and the first string at word
            // 22.
            RawData[21] = 0;
            // Calculate checksum
            // Checksum is always the last word in the eeprom
            CalculateChecksum(RawData);
            // Returned after CalculateChecksum has been given the full array.
            return RawData;
                       
        }

        /// <summary>
        /// Program the EEPROM
        /// </summary>
        /// <param name="ft260"></param>
        /// <returns></returns>
        public override byte ProgramDevice(CALVOLOR ft260)
        {
            // The image is built before any device access, so a hex parse failure in DataEEPROM
            // throws before the EEPROM is touched.
            UInt16[] eepromData = DataEEPROM(true);
            // Stays false unless ProgramEEPROM reports success.
            bool success = false;
            // A zero VID or PID is refused without touching the device, and is reported as
            // ERROR_EEPROM_SIZE.
            if ((eepromData[1] != 0 && eepromData[2] != 0))
            {
                // Receives the EEPROM_Init result. Only FT260PROG_OK lets the write go ahead.
                CALVOLOR.FT260PROG_STATUS ftStatus;
                // Like DataEEPROM, only the exact "16" width text selects two-byte addressing.
                CALVOLOR.FT260PROG_EEPROM_TYPE addressBits = CALVOLOR.FT260PROG_EEPROM_TYPE.ONE_BYTE_ADDR_EEPROM;
                // A text comparison, so "16" selects two-byte addressing and "8" or any other text
                // keeps one-byte addressing.
                if (Hardware_Specific.EEPROM_Address_bits == EEPROM_WIDTH[2])
                    addressBits = CALVOLOR.FT260PROG_EEPROM_TYPE.TWO_BYTE_ADDR_EEPROM;

                // The EEPROM must be initialised with the same address and width before writing. A
                // non-OK status returns ERROR_USB1 and nothing is written.
                ftStatus = ft260.EEPROM_Init(Hardware_Specific.EEPROM_Address, addressBits);

                if (ftStatus == CALVOLOR.FT260PROG_STATUS.FT260PROG_OK)
                {
                    // Writes EEPROMSize words. PASS or FAIL depends only on the result of this
                    // write.
                    success = ProgramEEPROM(ft260, eepromData, EEPROMSize);
                    // PASS is returned as a byte, like every other result of this method.
                    if (success == true) { return (byte)FTDIreprogrammer.PROGRAM_STATUS.PASS; }
                    // FAIL means the EEPROM was initialised but the write reported failure.
                    return (byte)FTDIreprogrammer.PROGRAM_STATUS.FAIL;
                }
                // ERROR_USB1 means EEPROM_Init did not return FT260PROG_OK, and no write was
                // attempted.
                return (byte)FTDIreprogrammer.PROGRAM_STATUS.ERROR_USB1;
            }
            // For example, an image whose idVendor is "0000" ends here without any device call.
            return (byte)FTDIreprogrammer.PROGRAM_STATUS.ERROR_EEPROM_SIZE;
        }


        /// <summary>
        /// The serialised Hardware_Specific tree. Every sub-object is created with its field, so
        /// the getters never return null unless a setter stores null.
        /// </summary>
        public class FT_Hardware_Specific
        {
            /// <summary>
            /// Passed to EEPROM_Init by ProgramDevice. It is 0x50 from the parameterless and
            /// template constructors, the probed address from the read constructor, or the
            /// template's value after ApplyTemplate.
            /// </summary>
            public byte EEPROM_Address { get; set; }
            /// <summary>
            /// Holds the display text from EEPROM_WIDTH, not a number. Code elsewhere compares it
            /// with EEPROM_WIDTH[2] to select 16-bit addressing.
            /// </summary>
            public string EEPROM_Address_bits { get; set; }
            /// <summary>
            /// Created along with the object, so DefaultFT260 can write Power_Settings fields
            /// without a null check.
            /// </summary>
            FT_POWER ftPOWER = new FT_POWER();
            /// <summary>
            /// ApplyTemplate copies into this object's properties rather than replacing the object.
            /// </summary>
            public FT_POWER Power_Settings
            {
                get { return ftPOWER; }
                set { ftPOWER = value; }
            }
            /// <summary>
            /// Holds the function texts, the lettered suspend states and the six per-pin objects.
            /// </summary>
            FT_GPIO ftGPIO = new FT_GPIO();
            /// <summary>
            /// Its property name, GPIO, is also a case in ParseFT260.
            /// </summary>
            public FT260.FT_GPIO GPIO
            {
                get { return ftGPIO; }
                set { ftGPIO = value; }
            }
            /// <summary>
            /// The backing field for HID_over_I2C, created up front like the others.
            /// </summary>
            FT_HIDOVERI2C ftHIDOVERI2C = new FT_HIDOVERI2C();
            /// <summary>
            /// Serialised as the HID_over_I2C element, whose name ParseFT260 matches.
            /// </summary>
            public FT260.FT_HIDOVERI2C HID_over_I2C
            {
                get { return ftHIDOVERI2C; }
                set { ftHIDOVERI2C = value; }
            }
            /// <summary>
            /// The backing field for UART, created up front.
            /// </summary>
            FT_UART ftUART = new FT_UART();
            /// <summary>
            /// UART settings, including RXD_PullUp, which is encoded in word 16.
            /// </summary>
            public FT260.FT_UART UART
            {
                get { return ftUART; }
                set { ftUART = value; }
            }
            /// <summary>
            /// The backing field for the battery charge detect settings.
            /// </summary>
            FT_Battery_Charge_Detect ftBCD = new FT_Battery_Charge_Detect();
            /// <summary>
            /// Its element name is also a case in ParseFT260.
            /// </summary>
            public FT260.FT_Battery_Charge_Detect Battery_Charge_Detect
            {
                get { return ftBCD; }
                set { ftBCD = value; }
            }
        }


        /// <summary>
        /// Word 11 power fields. The string values must match INTERRUPT_CONDITION, INTERRUPT_WIDTH
        /// and ACTIVE_POLARITY entries exactly.
        /// </summary>
        public class FT_POWER
        {
            /// <summary>
            /// Bit 15 of word 11.
            /// </summary>
            public bool Enable_Power_Saving { get; set; }
            /// <summary>
            /// Bit 3 of word 11.
            /// </summary>
            public bool Enable_Wakeup_Interrupt { get; set; }
            /// <summary>
            /// INTERRUPT_CONDITION text, bits 5-4 of word 11.
            /// </summary>
            public string Wakeup_Interrupt_Condition { get; set; }
            /// <summary>
            /// INTERRUPT_WIDTH text, bits 7-6 of word 11.
            /// </summary>
            public string Wakeup_Interrupt_Width { get; set; }
            /// <summary>
            /// ACTIVE_POLARITY text, bit 2 of word 11.
            /// </summary>
            public string Suspend_Output_Polarity { get; set; }
        }

        /// <summary>
        /// Pin functions and suspend modes are stored as list text. Each numbered pin has its own
        /// FT_GPIOx object, so pins never share settings.
        /// </summary>
        public class FT_GPIO
        {
            /// <summary>
            /// GPIO2_FUNCTION text, bits 1-0 of word 11.
            /// </summary>
            public string GPIO2_Function { get; set; }
            /// <summary>
            /// GPIOA_FUNCTION text, bits 11-10 of word 11.
            /// </summary>
            public string GPIOA_Function { get; set; }
            /// <summary>
            /// GPIOG_FUNCTION text, bits 13-12 of word 11.
            /// </summary>
            public string GPIOG_Function { get; set; }

            /// <summary>
            /// Each pin object is created along with the GPIO object, so DefaultFT260 can set every
            /// pin directly.
            /// </summary>
            FT_GPIOx ftGPIO0 = new FT_GPIOx();
            /// <summary>
            /// Serialised as the element GPIO0. ParseFT260 uses that name to pick p_FT260_GPIOPin0
            /// for the pin and its leaves.
            /// </summary>
            public FT260.FT_GPIO.FT_GPIOx GPIO0
            {
                get { return ftGPIO0; }
                set { ftGPIO0 = value; }
            }
            FT_GPIOx ftGPIO1 = new FT_GPIOx();
            /// <summary>
            /// GPIO1 uses bits 1 and 9 of words 16 and 17, and bits 3-2 of words 18 and 19.
            /// </summary>
            public FT260.FT_GPIO.FT_GPIOx GPIO1
            {
                get { return ftGPIO1; }
                set { ftGPIO1 = value; }
            }
            FT_GPIOx ftGPIO2 = new FT_GPIOx();
            /// <summary>
            /// GPIO2 uses bits 2 and 10 of words 16 and 17, and bits 5-4 of words 18 and 19.
            /// </summary>
            public FT260.FT_GPIO.FT_GPIOx GPIO2
            {
                get { return ftGPIO2; }
                set { ftGPIO2 = value; }
            }
            FT_GPIOx ftGPIO3 = new FT_GPIOx();
            /// <summary>
            /// GPIO3 uses bits 3 and 11 of words 16 and 17, and bits 7-6 of words 18 and 19.
            /// </summary>
            public FT260.FT_GPIO.FT_GPIOx GPIO3
            {
                get { return ftGPIO3; }
                set { ftGPIO3 = value; }
            }
            FT_GPIOx ftGPIO4 = new FT_GPIOx();
            /// <summary>
            /// GPIO4 uses bits 4 and 12 of words 16 and 17, and bits 9-8 of words 18 and 19.
            /// </summary>
            public FT260.FT_GPIO.FT_GPIOx GPIO4
            {
                get { return ftGPIO4; }
                set { ftGPIO4 = value; }
            }
            FT_GPIOx ftGPIO5 = new FT_GPIOx();
            /// <summary>
            /// GPIO5 uses bits 5 and 13 of words 16 and 17, and bits 11-10 of words 18 and 19.
            /// </summary>
            public FT260.FT_GPIO.FT_GPIOx GPIO5
            {
                get { return ftGPIO5; }
                set { ftGPIO5 = value; }
            }

            /// <summary>
            /// Lettered suspend states, two bits each in word 20, with GPIOA at bits 1-0.
            /// </summary>
            public string GPIOA_Suspend { get; set; }
            public string GPIOB_Suspend { get; set; }
            public string GPIOC_Suspend { get; set; }
            public string GPIOD_Suspend { get; set; }
            public string GPIOE_Suspend { get; set; }
            public string GPIOF_Suspend { get; set; }
            public string GPIOG_Suspend { get; set; }
            /// <summary>
            /// GPIOH, bits 15-14 of word 20.
            /// </summary>
            public string GPIOH_Suspend { get; set; }

            /// <summary>
            /// Per-pin settings for GPIO0-5. Drive and suspend text must match DRIVE_STRENGTH and
            /// SUSPEND_GPIO entries.
            /// </summary>
            public class FT_GPIOx
            {
                /// <summary>
                /// DRIVE_STRENGTH text.
                /// </summary>
                public string GPIO_Drive { get; set; }
                /// <summary>
                /// The slow slew flag, encoded in the upper byte of word 17.
                /// </summary>
                public bool GPIO_SlowSlew { get; set; }
                /// <summary>
                /// The pull-down flag, in the upper byte of word 16.
                /// </summary>
                public bool GPIO_PullDown { get; set; }
                /// <summary>
                /// The pull-up flag, in the lower byte of word 16.
                /// </summary>
                public bool GPIO_PullUp { get; set; }
                /// <summary>
                /// The open-drain flag, in the lower byte of word 17.
                /// </summary>
                public bool GPIO_OpenDrain { get; set; }
                /// <summary>
                /// SUSPEND_GPIO text, packed into word 19.
                /// </summary>
                public string GPIO_Suspend { get; set; }
            }
        }

        /// <summary>
        /// UInt16 fields, but only 7 bits of the address and 8 bits of the offset reach the image.
        /// </summary>
        public class FT_HIDOVERI2C
        {
            /// <summary>
            /// Only the low 7 bits are written, and ParseEEPROM reads back only 7.
            /// </summary>
            public UInt16 I2C_Slave_Address { get; set; }
            /// <summary>
            /// Becomes the high byte of word 14 when encoded.
            /// </summary>
            public UInt16 EEPROM_Descriptor_Offset { get; set; }
            /// <summary>
            /// INTERRUPT_CONDITION text, bits 1-0 of word 15.
            /// </summary>
            public string I2C_Interrupt { get; set; }
            /// <summary>
            /// Bit 6 of word 15.
            /// </summary>
            public bool Power_Support { get; set; }
            /// <summary>
            /// Bit 4 of word 15.
            /// </summary>
            public bool Idle_Support { get; set; }
            /// <summary>
            /// Bit 5 of word 15.
            /// </summary>
            public bool Protocol_Support { get; set; }
            /// <summary>
            /// HID_SUBCLASS text, bit 8 of word 15.
            /// </summary>
            public string Interface_Subclass { get; set; }
            /// <summary>
            /// HID_PROTOCOL text, bits 15-12 of word 15.
            /// </summary>
            public string Interface_Protocol { get; set; }
        }

        /// <summary>
        /// UART drive fields must be DRIVE_STRENGTH entries and RI_Wakeup_Type a RI_WAKEUP_TYPE
        /// entry. DSR has no slow-slew flag in the image.
        /// </summary>
        public class FT_UART
        {
            /// <summary>
            /// TXD drive, bits 7-6 of word 13.
            /// </summary>
            public string TXD_Drive { get; set; }
            /// <summary>
            /// RXD drive, bits 5-4 of word 13.
            /// </summary>
            public string RXD_Drive { get; set; }
            /// <summary>
            /// CTS drive, bits 3-2 of word 13.
            /// </summary>
            public string CTS_Drive { get; set; }
            /// <summary>
            /// RTS drive, bits 1-0 of word 13.
            /// </summary>
            public string RTS_Drive { get; set; }
            /// <summary>
            /// DSR drive, bits 3-2 of word 12.
            /// </summary>
            public string DSR_Drive { get; set; }
            /// <summary>
            /// DTR drive, bits 5-4 of word 12.
            /// </summary>
            public string DTR_Drive { get; set; }
            /// <summary>
            /// TX_Active drive, bits 1-0 of word 12.
            /// </summary>
            public string TX_Active_Drive { get; set; }
            /// <summary>
            /// TXD slow slew, bit 13 of word 13.
            /// </summary>
            public bool TXD_SlowSlew { get; set; }
            public bool RXD_SlowSlew { get; set; }
            public bool CTS_SlowSlew { get; set; }
            public bool RTS_SlowSlew { get; set; }
            public bool DTR_SlowSlew { get; set; }
            public bool TX_Active_SlowSlew { get; set; }
            /// <summary>
            /// Bit 12 of word 12.
            /// </summary>
            public bool DSR_WeakPullup { get; set; }
            /// <summary>
            /// Bit 13 of word 12.
            /// </summary>
            public bool DSR_WeakPulldown { get; set; }
            /// <summary>
            /// Bit 6 of word 16.
            /// </summary>
            public bool RXD_PullUp { get; set; }
            /// <summary>
            /// Bit 8 of word 11.
            /// </summary>
            public bool RI_Wakeup_Enable { get; set; }
            /// <summary>
            /// RI_WAKEUP_TYPE text, bit 9 of word 11.
            /// </summary>
            public string RI_Wakeup_Type { get; set; }
        }

        /// <summary>
        /// Polarity is ACTIVE_POLARITY text, encoded in bit 14 of word 11. Drive is DRIVE_STRENGTH
        /// text, in bits 11-10 of word 12.
        /// </summary>
        public class FT_Battery_Charge_Detect
        {
            /// <summary>
            /// Bit 14 of word 11.
            /// </summary>
            public string BCD_OutputActiveLow { get; set; }
            /// <summary>
            /// Bits 11-10 of word 12.
            /// </summary>
            public string BCD_Drive { get; set; }
        }
     
    }
}
