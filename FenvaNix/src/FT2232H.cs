/*
 * Builds, reads and writes the configuration of a two-port device with four I/O pin groups. A read
 * EEPROM word array goes through ParseEEPROM into the FT_Hardware_Specific tree and the inherited
 * descriptor fields. LoadDevice copies that tree into the form, and ParseFT2232H attaches help
 * text and pages to the XML tree nodes. On the way back, DataEEPROM builds a fresh word array from
 * the same state and ProgramDevice hands it to ProgramEEPROM. Every constructor sets the chip
 * type, fixes EEPROMSize and ChecksumLocation, applies the port and pin defaults and registers
 * ParseFT2232H as XML_Parse, and DataEEPROM depends on those values.
 */
using FTD2XX_NET;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
namespace FenvaNix
{
    /// <summary>
    /// Device model for the dual-port chip. It converts between the hardware-specific settings
    /// tree, its XML form (root FT_EEPROM), the configuration form and the raw EEPROM word image.
    /// </summary>
    [XmlRoot("FT_EEPROM")]
    public class FT2232H : FTDevice
    {
        /// <summary>
        /// Each constructor writes this into Chip_Details.Type before anything else runs.
        /// </summary>
        public const String DEVICE_TYPE = "FT2232H";
        /// <summary>
        /// Word index handed to NewFTDevice, which reads the EEPROM size from it. DataEEPROM writes
        /// the EEPROM type code into this same word 0x0c.
        /// </summary>
        private const byte EEPROM_SIZE_LOCATION = 0x0c;
        /// <summary>
        /// ParseEEPROM compares this with idProduct by plain string equality, and idProduct comes
        /// from ToString("X4"). It must therefore stay four uppercase hex digits, or a standard
        /// product ID would be classed as custom. It is also returned by DefaultPID and used by
        /// Copy.
        /// </summary>
        private const String DEFAULT_PID = "6010";
        /// <summary>
        /// Written unchanged into word 3 on every build of the image. ParseEEPROM does not read
        /// word 3 back.
        /// </summary>
        private const UInt16 BCD_DEVICE = 0x0700;

        // FT2232H #define's
        private const UInt16 AL_DRIVE_CURRENT = (1 << 0) | (1 << 1);
        /// <summary>
        /// Word 6 gives each pin group one nibble: bits 0-1 hold the drive index, bit 2 slew and
        /// bit 3 Schmitt. AL uses nibble 0, AH nibble 1, BL nibble 2 and BH nibble 3. These masks
        /// equal the literal masks that ParseEEPROM and DataEEPROM apply to word 6.
        /// </summary>
        private const UInt16 AL_FAST_SLEW = (1 << 2);
        private const UInt16 AL_SCHMITT_INPUT = (1 << 3);

        /// <summary>
        /// AH is nibble 1, so its drive mask is 0x0030, its slew bit 0x0040 and its Schmitt bit
        /// 0x0080.
        /// </summary>
        private const UInt16 AH_DRIVE_CURRENT = (1 << 4) | (1 << 5);
        private const UInt16 AH_FAST_SLEW = (1 << 6);
        private const UInt16 AH_SCHMITT_INPUT = (1 << 7);

        /// <summary>
        /// BL is nibble 2: drive 0x0300, slew 0x0400, Schmitt 0x0800.
        /// </summary>
        private const UInt16 BL_DRIVE_CURRENT = (1 << 8) | (1 << 9);
        private const UInt16 BL_FAST_SLEW = (1 << 10);
        private const UInt16 BL_SCHMITT_INPUT = (1 << 11);

        /// <summary>
        /// BH is nibble 3: drive 0x3000, slew 0x4000, Schmitt 0x8000, which is the top bit of the
        /// word.
        /// </summary>
        private const UInt16 BH_DRIVE_CURRENT = (1 << 12) | (1 << 13);
        private const UInt16 BH_FAST_SLEW = (1 << 14);
        private const UInt16 BH_SCHMITT_INPUT = (1 << 15);

        /// <summary>
        /// Mask 0x0018 covers bits 3-4 of word 0x0b. ParseEEPROM applies it and then shifts right
        /// by 3, so only values 0 to 3 can come out.
        /// </summary>
        private const UInt16 TPRDRV = (1 << 3) | (1 << 4);

        /// <summary>
        /// The list index is the 2-bit drive field value, both when decoding (index from bits) and
        /// when encoding (IndexOf the stored text). Reordering or renaming entries changes which
        /// bits are written and which text is shown. XmlIgnore keeps the list out of the XML, so
        /// saved files hold only the Drive text.
        /// </summary>
        [XmlIgnore()]
        public List<String> DRIVE_STRENGTH = new List<String> { "4mA", "8mA", "12mA", "16mA" };
        /// <summary>
        /// Created with the object, so Hardware_Specific is not null unless a caller assigns null.
        /// The field is protected, so XmlSerializer does not write it directly; the tree reaches
        /// the XML through the public property.
        /// </summary>
        protected FT_Hardware_Specific h = new FT_Hardware_Specific();

        /// <summary>
        /// Used when no device handle or source device is given, for example when XmlSerializer
        /// creates the object while reading a file.
        /// </summary>
        public FT2232H()
        {
            Chip_Details.Type = DEVICE_TYPE;
            // EEPROMSize is read before this constructor assigns it, so the value comes from the
            // base class. The checksum always sits in the last word: 127 for images over 64 words,
            // 63 otherwise.
            if (EEPROMSize > 64)
            {
                // With 128 words the last index is 127. ProgramDevice passes EEPROMSize to
                // ProgramEEPROM, so the array length and this position must agree.
                ChecksumLocation = 127;
            }
            else
            {
                ChecksumLocation =63;
            }
            // Defaults are applied after the size is fixed; they touch only the settings tree, not
            // the size fields.
            DeviceConstructor();
            // Every constructor registers the same callback, so tree-node tagging works whichever
            // constructor built the object.
            XML_Parse = new VerifyXML(ParseFT2232H);
        }
        /// <summary>
        /// Converts another device object into this type, keeping its common fields and replacing
        /// the size with a fixed 128 words.
        /// </summary>
        public FT2232H(FTDevice ft)
        {
            Chip_Details.Type = DEVICE_TYPE;
            // With a null source the object keeps only the constructor defaults, and idProduct is
            // not set to DEFAULT_PID on this path.
            if (ft != null)
            {
                // Copy already runs DeviceConstructor and may replace the product ID.
                // DeviceConstructor runs again below and sets the same values.
                Copy(ft);
            }
            // The copy constructor always assumes a 128-word part, whatever size the source device
            // had.
            EEPROMSize = 0x80;
            // 0x7F is 127, the last word of the 0x80-word image.
            ChecksumLocation = 0x7F;

            // Both calls set only fixed defaults, so running them twice leaves the same settings.
            DeviceConstructor();
            XML_Parse = new VerifyXML(ParseFT2232H);
        }
        /// <summary>
        /// Used for a device found through the d2xx handle at the given location ID.
        /// </summary>
        public FT2232H(CALVOLOR d2xx, UInt32 locID)
        {
            // The type is set before NewFTDevice runs, so that call sees the right chip type if it
            // reads it.
            Chip_Details.Type = DEVICE_TYPE;
            // NewFTDevice must run first because it fills EEPROMSize from the size location. The
            // checksum position below depends on that size.
            NewFTDevice(d2xx, locID, EEPROM_SIZE_LOCATION);
            if (EEPROMSize > 64)
            {
                ChecksumLocation = 127;
            }
            else
            {
                ChecksumLocation = 63;
            }
            // Defaults are applied after NewFTDevice. ParseEEPROM later overwrites them with the
            // values read from the device.
            DeviceConstructor();
            XML_Parse = new VerifyXML(ParseFT2232H);
        }
        /// <summary>
        /// Returns the fixed value 0x2e (46 decimal) for every instance, regardless of EEPROMSize.
        /// </summary>
        [XmlIgnore()]
        public override UInt16 stringDescriptorLength { get { return 0x2e; } }

        /// <summary>
        /// Reports true for every instance, whatever its port settings.
        /// </summary>
        [XmlIgnore()]
        public override bool isMulti { get { return true; } }
        /// <summary>
        /// Common constructor sets
        /// </summary>
        private void DeviceConstructor()
        {
            // Every constructor sets these defaults: all four pin groups at 4mA, and both ports as
            // UART with the VCP driver.
            Hardware_Specific.IO_Pins.Group_AL.Drive = DRIVE_STRENGTH[0];
            Hardware_Specific.IO_Pins.Group_AH.Drive = DRIVE_STRENGTH[0];
            Hardware_Specific.IO_Pins.Group_BL.Drive = DRIVE_STRENGTH[0];
            Hardware_Specific.IO_Pins.Group_BH.Drive = DRIVE_STRENGTH[0];

            // With only these defaults, DataEEPROM writes word 0 as 0x0808. UART adds no bits, the
            // port A VCP bit adds 0x0008 and the port B VCP bit adds 0x0800. This only sets flags
            // to true; the other mode and driver flags keep whatever value they already had, which
            // is false on a new tree.
            Hardware_Specific.Port_A.Driver.VCP = true;
            Hardware_Specific.Port_A.Hardware.UART = true;

            Hardware_Specific.Port_B.Driver.VCP = true;
            Hardware_Specific.Port_B.Hardware.UART = true;                       
        }
        /// <summary>
        /// Copy constructor
        /// Takes a device and copies its common elements
        /// Applies constructor settings
        /// Sets the default PID for the standard VID and PID combination
        /// </summary>
        private void Copy(FTDevice ft)
        {
            // The common fields are copied first and the device defaults are applied after.
            // Hardware-specific settings therefore always start from defaults and are never taken
            // from the source device.
            CopyDevice(ft);
            // Because defaults are applied after CopyDevice, the source's hardware-specific tree
            // is never read, even if the source is itself of this type.
            DeviceConstructor();
            // Set the Product ID
            if (USB_Device_Descriptor.VID_PID == 0)
            {
                // VID_PID 0 is the code ParseEEPROM gives to the default vendor with DEFAULT_PID.
                // Resetting the product ID here keeps a source marked as standard consistent with
                // that code for this device.
                USB_Device_Descriptor.idProduct = DEFAULT_PID;
            }
        }
        /// <summary>
        /// A combined set and get to expose the hardware specific item of the device
        /// </summary>
        public FT_Hardware_Specific Hardware_Specific
        {
            // Setting this replaces the whole tree by reference, so LoadDevice, ParseEEPROM and
            // DataEEPROM all see the new object from then on.
            set
            {
                h = value;
            }
            get
            {
                return h;
            }
        }
        /// <summary>
        /// Used where a caller needs the standard product ID for this device type without parsing
        /// an EEPROM.
        /// </summary>
        public override String DefaultPID()
        {
            return DEFAULT_PID;
        }
        /// <summary>
        /// These are the settings used for a blank EEPROM. They match the constructor defaults, and
        /// they also clear the FIFO/OPTO flags, the D2XX flags, slew, Schmitt, suspend and TPRDRV.
        /// </summary>
        protected void DefaultFT2232H()
        {

            // Unlike DeviceConstructor, this clears each other mode and driver flag. As a result
            // each port ends with exactly one mode flag and one driver flag set, and DataEEPROM
            // turns the result into word 0 = 0x0808 and word 6 = 0x0000.
            Hardware_Specific.Suspend_DBUS7 = false;
            // TPRDRV 0 encodes as word 0x0b = 0x0000.
            Hardware_Specific.TPRDRV = 0;
            Hardware_Specific.Port_A.Hardware.UART = true;
            Hardware_Specific.Port_A.Hardware._245FIFO = false;
            Hardware_Specific.Port_A.Hardware.CPUFIFO = false;
            Hardware_Specific.Port_A.Hardware.OPTO = false;
            Hardware_Specific.Port_A.Driver.VCP = true;
            Hardware_Specific.Port_A.Driver.D2XX = false;

            Hardware_Specific.Port_B.Hardware.UART = true;
            Hardware_Specific.Port_B.Hardware._245FIFO = false;
            Hardware_Specific.Port_B.Hardware.CPUFIFO = false;
            Hardware_Specific.Port_B.Hardware.OPTO = false;
            Hardware_Specific.Port_B.Driver.VCP = true;
            Hardware_Specific.Port_B.Driver.D2XX = false;

            Hardware_Specific.IO_Pins.Group_AL.SlowSlew = false;
            Hardware_Specific.IO_Pins.Group_AL.Schmitt = false;
            Hardware_Specific.IO_Pins.Group_AL.Drive = "4mA";

            Hardware_Specific.IO_Pins.Group_AH.SlowSlew = false;
            Hardware_Specific.IO_Pins.Group_AH.Schmitt = false;
            Hardware_Specific.IO_Pins.Group_AH.Drive = "4mA";

            Hardware_Specific.IO_Pins.Group_BL.SlowSlew = false;
            Hardware_Specific.IO_Pins.Group_BL.Schmitt = false;
            Hardware_Specific.IO_Pins.Group_BL.Drive = "4mA";

            Hardware_Specific.IO_Pins.Group_BH.SlowSlew = false;
            Hardware_Specific.IO_Pins.Group_BH.Schmitt = false;
            Hardware_Specific.IO_Pins.Group_BH.Drive = "4mA";
        }
        /// <summary>
        /// Copies the whole hardware-specific tree field by field, so later changes to the template
        /// do not reach this device.
        /// </summary>
        public override bool ApplyTemplate(object obj)
        {
            // `as` yields null when the template is not an FT2232H. The hardware-specific fields
            // are copied only when applyTemplate accepts it and returns true.
            FT2232H fx = obj as FT2232H;
            // fx may be null here. applyTemplate must return false for null, because every field
            // below reads through fx.
            if (applyTemplate(fx))
            {
                Hardware_Specific.Suspend_DBUS7 = fx.Hardware_Specific.Suspend_DBUS7;
                Hardware_Specific.TPRDRV = fx.Hardware_Specific.TPRDRV;
                Hardware_Specific.Port_A.Hardware.UART = fx.Hardware_Specific.Port_A.Hardware.UART;
                Hardware_Specific.Port_A.Hardware.CPUFIFO = fx.Hardware_Specific.Port_A.Hardware.CPUFIFO;
                Hardware_Specific.Port_A.Hardware._245FIFO = fx.Hardware_Specific.Port_A.Hardware._245FIFO;
                Hardware_Specific.Port_A.Hardware.OPTO = fx.Hardware_Specific.Port_A.Hardware.OPTO;
                Hardware_Specific.Port_A.Driver.D2XX = fx.Hardware_Specific.Port_A.Driver.D2XX;
                Hardware_Specific.Port_A.Driver.VCP = fx.Hardware_Specific.Port_A.Driver.VCP;

                Hardware_Specific.Port_B.Hardware.UART = fx.Hardware_Specific.Port_B.Hardware.UART;
                Hardware_Specific.Port_B.Hardware.CPUFIFO = fx.Hardware_Specific.Port_B.Hardware.CPUFIFO;
                Hardware_Specific.Port_B.Hardware._245FIFO = fx.Hardware_Specific.Port_B.Hardware._245FIFO;
                Hardware_Specific.Port_B.Hardware.OPTO = fx.Hardware_Specific.Port_B.Hardware.OPTO;
                Hardware_Specific.Port_B.Driver.D2XX = fx.Hardware_Specific.Port_B.Driver.D2XX;
                Hardware_Specific.Port_B.Driver.VCP = fx.Hardware_Specific.Port_B.Driver.VCP;

                Hardware_Specific.IO_Pins.Group_AL.Schmitt = fx.Hardware_Specific.IO_Pins.Group_AL.Schmitt;
                Hardware_Specific.IO_Pins.Group_AL.SlowSlew = fx.Hardware_Specific.IO_Pins.Group_AL.SlowSlew;
                // Drive text is copied as given. Text that is not in DRIVE_STRENGTH, such as
                // "20mA", is later programmed as 4mA by DataEEPROM.
                Hardware_Specific.IO_Pins.Group_AL.Drive = fx.Hardware_Specific.IO_Pins.Group_AL.Drive;

                Hardware_Specific.IO_Pins.Group_AH.Schmitt = fx.Hardware_Specific.IO_Pins.Group_AH.Schmitt;
                Hardware_Specific.IO_Pins.Group_AH.SlowSlew = fx.Hardware_Specific.IO_Pins.Group_AH.SlowSlew;
                Hardware_Specific.IO_Pins.Group_AH.Drive = fx.Hardware_Specific.IO_Pins.Group_AH.Drive;

                Hardware_Specific.IO_Pins.Group_BL.Schmitt = fx.Hardware_Specific.IO_Pins.Group_BL.Schmitt;
                Hardware_Specific.IO_Pins.Group_BL.SlowSlew = fx.Hardware_Specific.IO_Pins.Group_BL.SlowSlew;
                Hardware_Specific.IO_Pins.Group_BL.Drive = fx.Hardware_Specific.IO_Pins.Group_BL.Drive;

                Hardware_Specific.IO_Pins.Group_BH.Schmitt = fx.Hardware_Specific.IO_Pins.Group_BH.Schmitt;
                Hardware_Specific.IO_Pins.Group_BH.SlowSlew = fx.Hardware_Specific.IO_Pins.Group_BH.SlowSlew;
                Hardware_Specific.IO_Pins.Group_BH.Drive = fx.Hardware_Specific.IO_Pins.Group_BH.Drive;

                // True only after both the common part and every hardware-specific field have been
                // taken over.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Fills a drive combo box from DRIVE_STRENGTH in index order, so a list position matches
        /// the 2-bit value in word 6.
        /// </summary>
        private void ComboBoxDrive(ComboBox cb)
        {
            // Clearing first means LoadDevice can run many times without adding the four entries
            // again.
            cb.Items.Clear();
            cb.Items.AddRange(new object[] {
                DRIVE_STRENGTH[0], 
                DRIVE_STRENGTH[1],
                DRIVE_STRENGTH[2],
                DRIVE_STRENGTH[3]});
        }
        /// <summary>
        /// Shows the current settings in the form. Common fields are loaded first and this device's
        /// fields after.
        /// </summary>
        public override void LoadDevice(FTDIreprogrammer form)
        {
            // If any step throws, the message is shown and the steps after it are skipped, so some
            // controls may still show the previous device.
            try
            {
                LoadCommon(form);

                //--> Restore specific ft2232h settings
                form.chb_Config_IO_Pulldown.Enabled = true;
                form.cb_USB_Version_No.Enabled = false;
                // The USB version selector is locked to index 1 for this device.
                form.cb_USB_Version_No.SelectedIndex = 1;

                // The form controls hold a copy of the values. Edits in the form do not reach
                // Hardware_Specific through this method.
                form.f_FT2232H.chb_FT2232H_BusSuspend.Checked = Hardware_Specific.Suspend_DBUS7;
                // TPRDRV is widened from UInt16 to decimal. A value outside the control's
                // Minimum/Maximum makes the NumericUpDown throw, and the catch below handles it.
                form.f_FT2232H.nud_FT2232H_TPRDRV.Value = Hardware_Specific.TPRDRV;

                // Each radio button gets its own flag in the order UART, 245 FIFO, CPU FIFO, OPTO,
                // matching the fields ParseEEPROM sets.
                form.f_FT2232H.rb_FT2232H_PortA_UART.Checked = Hardware_Specific.Port_A.Hardware.UART;
                form.f_FT2232H.rb_FT2232H_PortA_FIFO245.Checked = Hardware_Specific.Port_A.Hardware._245FIFO;
                form.f_FT2232H.rb_FT2232H_PortA_FIFOCPU.Checked = Hardware_Specific.Port_A.Hardware.CPUFIFO;
                form.f_FT2232H.rb_FT2232H_PortA_OPTO.Checked = Hardware_Specific.Port_A.Hardware.OPTO;

                // VCP and D2XX are loaded as separate buttons. ParseEEPROM and DefaultFT2232H both
                // keep exactly one of them true.
                form.f_FT2232H.rb_FT2232H_PortA_VCP.Checked = Hardware_Specific.Port_A.Driver.VCP;
                form.f_FT2232H.rb_FT2232H_PortA_D2XX.Checked = Hardware_Specific.Port_A.Driver.D2XX;

                form.f_FT2232H.rb_FT2232H_PortB_UART.Checked = Hardware_Specific.Port_B.Hardware.UART;
                form.f_FT2232H.rb_FT2232H_PortB_FIFO245.Checked = Hardware_Specific.Port_B.Hardware._245FIFO;
                form.f_FT2232H.rb_FT2232H_PortB_FIFOCPU.Checked = Hardware_Specific.Port_B.Hardware.CPUFIFO;
                form.f_FT2232H.rb_FT2232H_PortB_OPTO.Checked = Hardware_Specific.Port_B.Hardware.OPTO;

                form.f_FT2232H.rb_FT2232H_PortB_VCP.Checked = Hardware_Specific.Port_B.Driver.VCP;
                form.f_FT2232H.rb_FT2232H_PortB_D2XX.Checked = Hardware_Specific.Port_B.Driver.D2XX;

                form.f_FT2232H.chb_FT2232H_PortA_Slew.Checked = Hardware_Specific.IO_Pins.Group_AL.SlowSlew;
                form.f_FT2232H.chb_FT2232H_PortA_Schmitt.Checked = Hardware_Specific.IO_Pins.Group_AL.Schmitt;
                // The drop-down list is rebuilt before Text is set, so the stored drive string is
                // shown against the four valid choices.
                ComboBoxDrive(form.f_FT2232H.cb_FT2232H_PortA_Drive);
                // If the stored text is not one of the four items, the combo shows that text
                // without a matching list item.
                form.f_FT2232H.cb_FT2232H_PortA_Drive.Text = Hardware_Specific.IO_Pins.Group_AL.Drive;

                // The UI numbers the four pin groups as Port A to D. Group AH is shown on the
                // PortB controls, BL on PortC and BH on PortD.
                form.f_FT2232H.chb_FT2232H_PortB_Slew.Checked = Hardware_Specific.IO_Pins.Group_AH.SlowSlew;
                form.f_FT2232H.chb_FT2232H_PortB_Schmitt.Checked = Hardware_Specific.IO_Pins.Group_AH.Schmitt;
                ComboBoxDrive(form.f_FT2232H.cb_FT2232H_PortB_Drive);                
                form.f_FT2232H.cb_FT2232H_PortB_Drive.Text = Hardware_Specific.IO_Pins.Group_AH.Drive;

                form.f_FT2232H.chb_FT2232H_PortC_Slew.Checked = Hardware_Specific.IO_Pins.Group_BL.SlowSlew;
                form.f_FT2232H.chb_FT2232H_PortC_Schmitt.Checked = Hardware_Specific.IO_Pins.Group_BL.Schmitt;
                ComboBoxDrive(form.f_FT2232H.cb_FT2232H_PortC_Drive);
                form.f_FT2232H.cb_FT2232H_PortC_Drive.Text = Hardware_Specific.IO_Pins.Group_BL.Drive;

                form.f_FT2232H.chb_FT2232H_PortD_Slew.Checked = Hardware_Specific.IO_Pins.Group_BH.SlowSlew;
                form.f_FT2232H.chb_FT2232H_PortD_Schmitt.Checked = Hardware_Specific.IO_Pins.Group_BH.Schmitt;
                ComboBoxDrive(form.f_FT2232H.cb_FT2232H_PortD_Drive);
                form.f_FT2232H.cb_FT2232H_PortD_Drive.Text = Hardware_Specific.IO_Pins.Group_BH.Drive;
            }
            catch (Exception ex)
            {
                // Showing only the message means the exception type and stack are not kept.
                SafeMessageBox.Show(ex.Message);
            }
        }        
        /// <summary>
        /// This attaches the help panel and the settings page for a tree node, chosen by XML
        /// element name. Nodes not listed hit the default case and leave tn.Tag unchanged.
        /// </summary>
        public void ParseFT2232H(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            #region Switch
            // Each Panels pairs a settings page (null for a help-only node) with HTML help text.
            // Leaf names recur under several parents, so the branches below use the parent or
            // grandparent name to choose port A/B or pin group AL-BH.
            switch (xmlNode.Name)
            {
                // The root, Suspend_DBUS7 and TPRDRV nodes share the main page p_FT2232H and the
                // same help text.
                case "Hardware_Specific":
                    {
                        tn.Tag = new Panels(f.f_FT2232H.p_FT2232H,
                            "<b>Hardware Specific</b>"
                          + "<p>This device has 2 independently configurable ports available."
                          + "<br><b>TPRDRV:</b>"
                          + "<br>This function allows for fine tuning modification to the rise and fall times of the USB signal lines."
                          + "  The rise and fall times of the USB signals can be system dependant."
                          + "  Therefore is is possible to make some minor changes to these times without the need to modify any hardware."
                          + "<br><b>Suspend DBus7:</b>"
                          + "<br>This option is used in self powered mode to prevent current flow upstream when the host or hub is powered off."
                          +"<br><b>IO Pins</b>"
                          + "<br>The device has 4 independently configurable groups of IO pins.<br><p>"
                          + "See the Datasheets available from the CALVOLOR website for further details.<p>");
                    } break;
                // Suspend_DBUS7 and TPRDRV have no page of their own and open the main hardware
                // page.
                case "Suspend_DBUS7":
                    {
                        tn.Tag = new Panels(f.f_FT2232H.p_FT2232H,
                            "<b>Hardware Specific</b>"
                          + "<p>This device has 2 independently configurable ports available."
                          + "<br><b>TPRDRV:</b>"
                          + "<br>This function allows for fine tuning modification to the rise and fall times of the USB signal lines."
                          + "  The rise and fall times of the USB signals can be system dependant."
                          + "  Therefore is is possible to make some minor changes to these times without the need to modify any hardware."
                          + "<br><b>Suspend DBus7:</b>"
                          + "<br>This option is used in self powered mode to prevent current flow upstream when the host or hub is powered off."
                          + "<br><b>IO Pins</b>"
                          + "<br>The device has 4 independently configurable groups of IO pins.<br><p>"
                          + "See the Datasheets available from the CALVOLOR website for further details.<p>");
                    } break;
                case "TPRDRV":
                    {
                        tn.Tag = new Panels(f.f_FT2232H.p_FT2232H,
                            "<b>Hardware Specific</b>"
                          + "<p>This device has 2 independently configurable ports available."
                          + "<br><b>TPRDRV:</b>"
                          + "<br>This function allows for fine tuning modification to the rise and fall times of the USB signal lines."
                          + "  The rise and fall times of the USB signals can be system dependant."
                          + "  Therefore is is possible to make some minor changes to these times without the need to modify any hardware."
                          + "<br><b>Suspend DBus7:</b>"
                          + "<br>This option is used in self powered mode to prevent current flow upstream when the host or hub is powered off."
                          + "<br><b>IO Pins</b>"
                          + "<br>The device has 4 independently configurable groups of IO pins.<br><p>"
                          + "See the Datasheets available from the CALVOLOR website for further details.<p>");
                    } break;
                // Port nodes get a null page, so only the help text is attached.
                case "Port_A":
                    {
                        tn.Tag = new Panels(null,
                            "<b>Hardware Specific</b>"
                          + "<p>This device has 2 independently configurable ports available."
                          + "<br><b>Hardware Output:</b>"
                          + "<br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate."
                          + "<br><b>D2XX or Virtual COM Port:</b>"
                          + "<br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                    }
                    // The break is outside the braces here, unlike the other cases; the effect is
                    // the same.
                    break;
                case "Port_B":
                    {
                        tn.Tag = new Panels(null,
                            "<b>Hardware Specific</b>"
                          + "<p>This device has 2 independently configurable ports available."
                          + "<br><b>Hardware Output:</b>"
                          + "<br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate."
                          + "<br><b>D2XX or Virtual COM Port:</b>"
                          + "<br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                    }
                    break;
                case "Hardware":
                    {
                        // Hardware and Driver nodes sit directly under Port_A or Port_B. Any
                        // parent other than Port_A is treated as Port B.
                        if (xmlNode.ParentNode.Name == "Port_A")
                        {
                            // Hardware nodes open the Hardware_PortA/B pages, while Driver nodes
                            // below open the PortA/B pages.
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_Hardware_PortA,
                                "<b>Hardware Specific</b>"
                              + "<p><b>Hardware Output:</b>"
                              + "<br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate."
                              + "<br><b>D2XX or Virtual COM Port:</b>"
                              + "<br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                        }
                        else
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_Hardware_PortB,
                                "<b>Hardware Specific</b>"
                              + "<p><b>Hardware Output:</b>"
                              + "<br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate."
                              + "<br><b>D2XX or Virtual COM Port:</b>"
                              + "<br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                        }
                    } break;
                // Driver uses the same parent test as Hardware: any parent other than Port_A opens
                // port B's driver page.
                case "Driver":
                    {
                        if (xmlNode.ParentNode.Name == "Port_A")
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_PortA,
                                "<b>Hardware Specific</b>"
                              + "<p><b>Hardware Output:</b>"
                              + "<br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate."
                              + "<br><b>D2XX or Virtual COM Port:</b>"
                              + "<br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                        }
                        else
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_PortB,
                                "<b>Hardware Specific</b>"
                              + "<p><b>Hardware Output:</b>"
                              + "<br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate."
                              + "<br><b>D2XX or Virtual COM Port:</b>"
                              + "<br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                        }
                    } break;
                case "UART":
                    {
                        // Mode and driver leaf nodes sit two levels below the port
                        // (Port_x/Hardware/UART), so the check goes to the grandparent.
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        {
                            // UART, _245FIFO, CPUFIFO and OPTO all open the port's hardware page,
                            // so selecting any mode leaf shows the page holding all four choices.
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_Hardware_PortA,
                                "<b>Hardware Specific</b>"
                              + "<p><b>Hardware Output:</b>"
                              + "<br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate."
                              + "<br><b>D2XX or Virtual COM Port:</b>"
                              + "<br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                        }
                        else
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_Hardware_PortB,
                                "<b>Hardware Specific</b>"
                              + "<p><b>Hardware Output:</b>"
                              + "<br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate."
                              + "<br><b>D2XX or Virtual COM Port:</b>"
                              + "<br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                        }
                    } break;
                case "_245FIFO":
                    {
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_Hardware_PortA,
                                "<b>Hardware Specific</b>"
                              + "<p><b>Hardware Output:</b>"
                              + "<br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate."
                              + "<br><b>D2XX or Virtual COM Port:</b>"
                              + "<br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                        }
                        else
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_Hardware_PortB,
                                "<b>Hardware Specific</b>"
                              + "<p><b>Hardware Output:</b>"
                              + "<br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate."
                              + "<br><b>D2XX or Virtual COM Port:</b>"
                              + "<br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                        }
                    } break;
                case "CPUFIFO":
                    {
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_Hardware_PortA,
                                "<b>Hardware Specific</b>"
                              + "<p><b>Hardware Output:</b>"
                              + "<br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate."
                              + "<br><b>D2XX or Virtual COM Port:</b>"
                              + "<br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                        }
                        else
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_Hardware_PortB,
                                "<b>Hardware Specific</b>"
                              + "<p><b>Hardware Output:</b>"
                              + "<br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate."
                              + "<br><b>D2XX or Virtual COM Port:</b>"
                              + "<br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                        }
                    } break;
                case "OPTO":
                    {
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_Hardware_PortA,
                                "<b>Hardware Specific</b>"
                              + "<p><b>Hardware Output:</b>"
                              + "<br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate."
                              + "<br><b>D2XX or Virtual COM Port:</b>"
                              + "<br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                        }
                        else
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_Hardware_PortB,
                                "<b>Hardware Specific</b>"
                              + "<p><b>Hardware Output:</b>"
                              + "<br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate."
                              + "<br><b>D2XX or Virtual COM Port:</b>"
                              + "<br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                        }
                    } break;
                // VCP and D2XX are children of Driver, so they open the driver pages rather than
                // the hardware pages.
                case "VCP":
                    {
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_PortA,
                                "<b>Hardware Specific</b>"
                              + "<p><b>Hardware Output:</b>"
                              + "<br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate."
                              + "<br><b>D2XX or Virtual COM Port:</b>"
                              + "<br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                        }
                        else
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_PortB,
                                "<b>Hardware Specific</b>"
                              + "<p><b>Hardware Output:</b>"
                              + "<br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate."
                              + "<br><b>D2XX or Virtual COM Port:</b>"
                              + "<br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                        }
                    } break;
                case "D2XX":
                    {
                        if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_PortA,
                                "<b>Hardware Specific</b>"
                              + "<p><b>Hardware Output:</b>"
                              + "<br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate."
                              + "<br><b>D2XX or Virtual COM Port:</b>"
                              + "<br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                        }
                        else
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_PortB,
                                "<b>Hardware Specific</b>"
                              + "<p><b>Hardware Output:</b>"
                              + "<br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate."
                              + "<br><b>D2XX or Virtual COM Port:</b>"
                              + "<br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>");
                        }
                    } break;
                // The IO_Pins container gets only help text; each group below has its own page.
                case "IO_Pins":
                    {
                        tn.Tag = new Panels(null, "<b>Hardware Specific</b>"
                              + "<p><b>IO Pins</b>"
                              + "<br>The device has 4 independently configurable groups of IO pins.<br>");
                    }break;
                // Each group node opens its own page, in the same order as the nibbles of word 6:
                // AL, AH, BL, BH.
                case "Group_AL":
                    {
                        tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_IO_AL, "<b>Hardware Specific</b>"
                              + "<p><b>IO Pins</b>"
                              + "<br><b>Slow Slew:</b>"
                              + "<br>The slow slew function can be selected for slower output driver."
                              + "<br><b>Drive Current:</b>"
                              + "<br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."
                              + "<br><b>Schmitt Input:</b>"
                              + "<br>Used to implement Schmitt trigger function to input pins.<br>");
                    } break;
                case "Group_AH":
                    {
                        tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_IO_AH, "<b>Hardware Specific</b>"
                              + "<p><b>IO Pins</b>"
                              + "<br><b>Slow Slew:</b>"
                              + "<br>The slow slew function can be selected for slower output driver."
                              + "<br><b>Drive Current:</b>"
                              + "<br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."
                              + "<br><b>Schmitt Input:</b>"
                              + "<br>Used to implement Schmitt trigger function to input pins.<br>");
                    }break;
                case "Group_BL":
                    {
                        tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_IO_BL, "<b>Hardware Specific</b>"
                              + "<p><b>IO Pins</b>"
                              + "<br><b>Slow Slew:</b>"
                              + "<br>The slow slew function can be selected for slower output driver."
                              + "<br><b>Drive Current:</b>"
                              + "<br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."
                              + "<br><b>Schmitt Input:</b>"
                              + "<br>Used to implement Schmitt trigger function to input pins.<br>");
                    }break;
                case "Group_BH":
                    {
                        tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_IO_BH, "<b>Hardware Specific</b>"
                              + "<p><b>IO Pins</b>"
                              + "<br><b>Slow Slew:</b>"
                              + "<br>The slow slew function can be selected for slower output driver."
                              + "<br><b>Drive Current:</b>"
                              + "<br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."
                              + "<br><b>Schmitt Input:</b>"
                              + "<br>Used to implement Schmitt trigger function to input pins.<br>");
                    }break;
                case "SlowSlew":
                    {
                        // Pin option leaves sit directly under their group. Any parent not matched
                        // earlier falls through to Group_BH.
                        if (xmlNode.ParentNode.Name == "Group_AL")
                        {
                            // The break inside this branch leaves the switch at once. The other
                            // branches reach the break after the block, so the result is the same.
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_IO_AL, "<b>Hardware Specific</b>"
                              + "<p><b>IO Pins</b>"
                              + "<br><b>Slow Slew:</b>"
                              + "<br>The slow slew function can be selected for slower output driver."
                              + "<br><b>Drive Current:</b>"
                              + "<br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."
                              + "<br><b>Schmitt Input:</b>"
                              + "<br>Used to implement Schmitt trigger function to input pins.<br>"); break;
                        }
                        else if (xmlNode.ParentNode.Name == "Group_AH")
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_IO_AH, "<b>Hardware Specific</b>"
                              + "<p><b>IO Pins</b>"
                              + "<br><b>Slow Slew:</b>"
                              + "<br>The slow slew function can be selected for slower output driver."
                              + "<br><b>Drive Current:</b>"
                              + "<br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."
                              + "<br><b>Schmitt Input:</b>"
                              + "<br>Used to implement Schmitt trigger function to input pins.<br>");
                        }
                        else if (xmlNode.ParentNode.Name == "Group_BL")
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_IO_BL, "<b>Hardware Specific</b>"
                              + "<p><b>IO Pins</b>"
                              + "<br><b>Slow Slew:</b>"
                              + "<br>The slow slew function can be selected for slower output driver."
                              + "<br><b>Drive Current:</b>"
                              + "<br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."
                              + "<br><b>Schmitt Input:</b>"
                              + "<br>Used to implement Schmitt trigger function to input pins.<br>");
                        }
                        else
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_IO_BH, "<b>Hardware Specific</b>"
                              + "<p><b>IO Pins</b>"
                              + "<br><b>Slow Slew:</b>"
                              + "<br>The slow slew function can be selected for slower output driver."
                              + "<br><b>Drive Current:</b>"
                              + "<br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."
                              + "<br><b>Schmitt Input:</b>"
                              + "<br>Used to implement Schmitt trigger function to input pins.<br>");
                        }
                    } break;
                // Schmitt leaves use the same parent test and page choice as SlowSlew.
                case "Schmitt":
                    {
                        if (xmlNode.ParentNode.Name == "Group_AL")
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_IO_AL, "<b>Hardware Specific</b>"
                              + "<p><b>IO Pins</b>"
                              + "<br><b>Slow Slew:</b>"
                              + "<br>The slow slew function can be selected for slower output driver."
                              + "<br><b>Drive Current:</b>"
                              + "<br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."
                              + "<br><b>Schmitt Input:</b>"
                              + "<br>Used to implement Schmitt trigger function to input pins.<br>"); break;
                        }
                        else if (xmlNode.ParentNode.Name == "Group_AH")
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_IO_AH, "<b>Hardware Specific</b>"
                              + "<p><b>IO Pins</b>"
                              + "<br><b>Slow Slew:</b>"
                              + "<br>The slow slew function can be selected for slower output driver."
                              + "<br><b>Drive Current:</b>"
                              + "<br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."
                              + "<br><b>Schmitt Input:</b>"
                              + "<br>Used to implement Schmitt trigger function to input pins.<br>");
                        }
                        else if (xmlNode.ParentNode.Name == "Group_BL")
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_IO_BL, "<b>Hardware Specific</b>"
                              + "<p><b>IO Pins</b>"
                              + "<br><b>Slow Slew:</b>"
                              + "<br>The slow slew function can be selected for slower output driver."
                              + "<br><b>Drive Current:</b>"
                              + "<br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."
                              + "<br><b>Schmitt Input:</b>"
                              + "<br>Used to implement Schmitt trigger function to input pins.<br>");
                        }
                        else
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_IO_BH, "<b>Hardware Specific</b>"
                              + "<p><b>IO Pins</b>"
                              + "<br><b>Slow Slew:</b>"
                              + "<br>The slow slew function can be selected for slower output driver."
                              + "<br><b>Drive Current:</b>"
                              + "<br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."
                              + "<br><b>Schmitt Input:</b>"
                              + "<br>Used to implement Schmitt trigger function to input pins.<br>");
                        }

                    } break;
                // Drive leaves also follow that rule, so all three options of a group open that
                // group's page.
                case "Drive":
                    {
                        if (xmlNode.ParentNode.Name == "Group_AL")
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_IO_AL, "<b>Hardware Specific</b>"
                              + "<p><b>IO Pins</b>"
                              + "<br><b>Slow Slew:</b>"
                              + "<br>The slow slew function can be selected for slower output driver."
                              + "<br><b>Drive Current:</b>"
                              + "<br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."
                              + "<br><b>Schmitt Input:</b>"
                              + "<br>Used to implement Schmitt trigger function to input pins.<br>"); break;
                        }
                        else if (xmlNode.ParentNode.Name == "Group_AH")
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_IO_AH, "<b>Hardware Specific</b>"
                              + "<p><b>IO Pins</b>"
                              + "<br><b>Slow Slew:</b>"
                              + "<br>The slow slew function can be selected for slower output driver."
                              + "<br><b>Drive Current:</b>"
                              + "<br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."
                              + "<br><b>Schmitt Input:</b>"
                              + "<br>Used to implement Schmitt trigger function to input pins.<br>");
                        }
                        else if (xmlNode.ParentNode.Name == "Group_BL")
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_IO_BL, "<b>Hardware Specific</b>"
                              + "<p><b>IO Pins</b>"
                              + "<br><b>Slow Slew:</b>"
                              + "<br>The slow slew function can be selected for slower output driver."
                              + "<br><b>Drive Current:</b>"
                              + "<br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."
                              + "<br><b>Schmitt Input:</b>"
                              + "<br>Used to implement Schmitt trigger function to input pins.<br>");
                        }
                        else
                        {
                            tn.Tag = new Panels(f.f_FT2232H.p_FT2232H_IO_BH, "<b>Hardware Specific</b>"
                              + "<p><b>IO Pins</b>"
                              + "<br><b>Slow Slew:</b>"
                              + "<br>The slow slew function can be selected for slower output driver."
                              + "<br><b>Drive Current:</b>"
                              + "<br>The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA."
                              + "<br><b>Schmitt Input:</b>"
                              + "<br>Used to implement Schmitt trigger function to input pins.<br>");
                        }
                    } break;
                // return and break both leave nothing else to run here, since no code follows the
                // switch.
                default:
                    return;
            }
            #endregion
        }
        /// <summary>
        /// Decodes words 0, 1-2, 4, 5, 6 and 0x0b in that order, then reads the string pointers in
        /// words 7-9 and follows them. Every path that does not throw returns true, so the result
        /// cannot signal a bad image. dataRead must reach every word index read, including the
        /// string data the pointers address.
        /// </summary>
        public override bool ParseEEPROM(ushort[] dataRead)
        {
            // A blank EEPROM yields the default settings and counts as a successful parse. No
            // words are decoded in that case.
            if (EEPROMBlank)
            {
                // Returning before any decoding means IDs, descriptors and the word 4 and 5
                // configuration are not read from a blank device.
                DefaultFT2232H();
                return true;
            }
            #region Word 0x00 - EEPROM Defined Options
            // Port A Type
            Hardware_Specific.Port_A.Hardware.UART = false;
            // Bits 0 to 2 of word 0 hold the port A mode: 0 is UART, 1 is 245 FIFO, 2 is CPU FIFO
            // and 4 is OPTO. Any other value (3, 5, 6, 7) falls back to UART. For example, 0x0809
            // gives 245 FIFO on port A with VCP, and UART on port B with VCP.
            ushort AType = (ushort)(dataRead[0] & 0x07);
            // The mode uses three bits but only 0, 1, 2 and 4 are named. That lets a non-UART mode
            // be written as a single bit, as DataEEPROM does.
            switch (AType)
            {
                case 0x00:
                    Hardware_Specific.Port_A.Hardware.UART = true;
                    break;
                case 0x01:
                    Hardware_Specific.Port_A.Hardware._245FIFO = true;
                    break;
                case 0x02:
                    Hardware_Specific.Port_A.Hardware.CPUFIFO = true;
                    break;
                case 0x04:
                    Hardware_Specific.Port_A.Hardware.OPTO = true;
                    break;
                default:
                    Hardware_Specific.Port_A.Hardware.UART = true;
                    break;
            }
            // Port A Driver
            UInt16 ADriver = (ushort)((dataRead[0x00] & 0x0008) >> 3);
            // Bit 3 set means VCP and clear means D2XX, and both flags are written, so exactly one
            // is true. For example, 0x0809 has bit 3 set and gives VCP.
            if (ADriver == 0x01)
            {
                Hardware_Specific.Port_A.Driver.VCP = true;
                Hardware_Specific.Port_A.Driver.D2XX = false;
            }
            else 
            {
                Hardware_Specific.Port_A.Driver.VCP = false;
                Hardware_Specific.Port_A.Driver.D2XX = true;
            }
            // Port B Type
            Hardware_Specific.Port_B.Hardware.UART = false;
            // Port B uses the same mode encoding as port A, moved up to bits 8 to 10. Bit 11 is
            // its driver flag.
            UInt16 BType = (ushort)((dataRead[0x00] & 0x0700) >> 8);
            // Example: word 0 = 0x0400 gives (0x0400 & 0x0700) >> 8 = 4, so port B is OPTO.
            switch (BType)
            {
                case 0x00:
                    Hardware_Specific.Port_B.Hardware.UART = true;
                    break;
                case 0x01:
                    Hardware_Specific.Port_B.Hardware._245FIFO = true;
                    break;
                case 0x02:
                    Hardware_Specific.Port_B.Hardware.CPUFIFO = true;
                    break;
                case 0x04:
                    Hardware_Specific.Port_B.Hardware.OPTO = true;
                    break;
                default:
                    Hardware_Specific.Port_B.Hardware.UART = true;
                    break;
            }

            // Port B Driver
            UInt16 BDriver = (ushort)((dataRead[0x00] & 0x0800) >> 11);
            // Bit 11 follows the same rule as bit 3 for port A: set gives VCP, clear gives D2XX.
            if (BDriver == 0x01)
            {
                Hardware_Specific.Port_B.Driver.D2XX = false;
                Hardware_Specific.Port_B.Driver.VCP = true;
            }
            else
            {
                Hardware_Specific.Port_B.Driver.D2XX = true;
                Hardware_Specific.Port_B.Driver.VCP = false;
            }
            // Bus Suspend
            UInt16 Suspend = (ushort)((dataRead[0x00] & 0x8000) >> 15);
            // Example: word 0 = 0x8409 has bit 15 set, so Suspend_DBUS7 becomes true.
            if (Suspend == 0x01)
            {
                Hardware_Specific.Suspend_DBUS7 = true;
            }
            #endregion
            #region Word 0x01 - vendor id
            // The IDs are kept as 4-digit uppercase hex strings, so the comparisons below are
            // plain string equality.
            USB_Device_Descriptor.idVendor = dataRead[0x01].ToString("X4");
            // Word 0x02 - product id
            USB_Device_Descriptor.idProduct = dataRead[0x02].ToString("X4");
            // determine if it's a standard combination
            USB_Device_Descriptor.VID_PID = 2;// Custom
            // The three-way code is 0 for the default vendor with DEFAULT_PID, 1 for the default
            // vendor with another product ID (for example "6011"), and 2 for any other vendor. The
            // test is exact string equality, so the vendor constant must be in the same uppercase
            // X4 form.
            if (USB_Device_Descriptor.idVendor == CALVOLOR_Default_VID && USB_Device_Descriptor.idProduct == DEFAULT_PID)
            {
                USB_Device_Descriptor.VID_PID = 0; // standard FT combination
            }
            else if (USB_Device_Descriptor.idVendor == CALVOLOR_Default_VID)
            {
                USB_Device_Descriptor.VID_PID = 1;
            }
            #endregion
            #region Word 0x04  USB Configuration
            // Word 0x04 
            // EEPROM ConfigWord
            GetUSBConfig(dataRead[0x04]);
            #endregion
            #region Word 0x05 - device control ConfigWord
            // Word 5 is decoded by the base class.
            GetDeviceControl(dataRead[0x05]);
            #endregion
            #region Word 0x06 - IO Drive Strength
            // Port A Low Card
            UInt16 cbus0 = (ushort)(dataRead[6] & 0x3);
            // The switch covers all four values of the 2-bit field, so Drive is always assigned.
            // Example: word 6 = 0x00B1 gives AL 8mA with no slew or Schmitt, AH 16mA with Schmitt
            // only, and BL and BH at 4mA.
            switch (cbus0)
            {
                case 0x0:  //4mA
                    Hardware_Specific.IO_Pins.Group_AL.Drive = DRIVE_STRENGTH[0]; break;
                case 0x1:  //8mA
                    Hardware_Specific.IO_Pins.Group_AL.Drive = DRIVE_STRENGTH[1]; break;
                case 0x2:  //12mA
                    Hardware_Specific.IO_Pins.Group_AL.Drive = DRIVE_STRENGTH[2]; break;
                case 0x3:  //16mA
                    Hardware_Specific.IO_Pins.Group_AL.Drive = DRIVE_STRENGTH[3]; break;
            }
            // Port A Low Slow Slew
            UInt16 cbus0slow = (ushort)(dataRead[6] & 0x4);
            // Each boolean is set both ways, so a value left from an earlier parse cannot survive.
            if (cbus0slow == 0x4)
            {
                Hardware_Specific.IO_Pins.Group_AL.SlowSlew = true;
            }
            else
            {
                Hardware_Specific.IO_Pins.Group_AL.SlowSlew = false;
            }

            // Port A Low Schmitt
            UInt16 cbus0schmit = (ushort)(dataRead[6] & 0x8);
            if (cbus0schmit == 0x8)
            {
                Hardware_Specific.IO_Pins.Group_AL.Schmitt = true;
            }
            else
            {
                Hardware_Specific.IO_Pins.Group_AL.Schmitt = false;
            }

            // Port A High Drive Strength          
            UInt16 cbus1 = (ushort)((dataRead[6] & 0x30) >> 4);
            // The shift by 4 brings AH's field down to 0-3 so it can index DRIVE_STRENGTH. BL uses
            // a shift of 8 and BH a shift of 12.
            switch (cbus1)
            {
                case 0x0:  //4mA
                    Hardware_Specific.IO_Pins.Group_AH.Drive = DRIVE_STRENGTH[0]; break;    
                case 0x1:  //8mA
                    Hardware_Specific.IO_Pins.Group_AH.Drive = DRIVE_STRENGTH[1]; break;
                case 0x2:  //12mA
                    Hardware_Specific.IO_Pins.Group_AH.Drive = DRIVE_STRENGTH[2]; break;  
                case 0x3:  //16mA
                    Hardware_Specific.IO_Pins.Group_AH.Drive = DRIVE_STRENGTH[3]; break;    
            }

            // Port A High Slow Slew        
            UInt16 cbus1slow = (ushort)(dataRead[6] & 0x40);
            if (cbus1slow == 0x40)
            {
                Hardware_Specific.IO_Pins.Group_AH.SlowSlew = true;
            }
            else
            {
                Hardware_Specific.IO_Pins.Group_AH.SlowSlew = false;
            }
            // Port A High Schmitt
            UInt16 cbus1schmit = (ushort)(dataRead[6] & 0x80);
            if (cbus1schmit == 0x80)
            {
                Hardware_Specific.IO_Pins.Group_AH.Schmitt = true;
            }
            else
            {
                Hardware_Specific.IO_Pins.Group_AH.Schmitt = false;
            }
            // Port B Low          
            UInt16 cbus2 = (ushort)((dataRead[6] & 0x300) >> 8);
            // Example: word 6 = 0x0200 gives (0x0200 & 0x0300) >> 8 = 2, so BL is 12mA.
            switch (cbus2)
            {
                case 0x0:  //4mA
                    Hardware_Specific.IO_Pins.Group_BL.Drive = DRIVE_STRENGTH[0]; break;    
                case 0x1:  //8mA
                    Hardware_Specific.IO_Pins.Group_BL.Drive = DRIVE_STRENGTH[1]; break;
                case 0x2:  //12mA
                    Hardware_Specific.IO_Pins.Group_BL.Drive = DRIVE_STRENGTH[2]; break;   
                case 0x3:  //16mA
                    Hardware_Specific.IO_Pins.Group_BL.Drive = DRIVE_STRENGTH[3]; break;   
            }

            // Port B Low Slow Slew        
            UInt16 cbus2slow = (ushort)(dataRead[6] & 0x400);
            if (cbus2slow == 0x400)
            {
                Hardware_Specific.IO_Pins.Group_BL.SlowSlew = true;
            }
            else
            {
                Hardware_Specific.IO_Pins.Group_BL.SlowSlew = false;
            }
            // Port B Low Schmitt
            UInt16 cbus2schmit = (ushort)(dataRead[6] & 0x800);
            if (cbus2schmit == 0x800)
            {
                Hardware_Specific.IO_Pins.Group_BL.Schmitt = true;
            }
            else
            {
                Hardware_Specific.IO_Pins.Group_BL.Schmitt = false;
            }
            // Port B High Drive Strength           
            UInt16 cbus3 = (ushort)((dataRead[6] & 0x3000) >> 12);
            // Example: word 6 = 0x3000 gives 3, so BH is 16mA.
            switch (cbus3)
            {
                case 0x0:  //4mA
                    Hardware_Specific.IO_Pins.Group_BH.Drive = DRIVE_STRENGTH[0]; break;    
                case 0x1:  //8mA
                    Hardware_Specific.IO_Pins.Group_BH.Drive = DRIVE_STRENGTH[1]; break;
                case 0x2:  //12mA
                    Hardware_Specific.IO_Pins.Group_BH.Drive = DRIVE_STRENGTH[2]; break;  
                case 0x3:  //16mA
                    Hardware_Specific.IO_Pins.Group_BH.Drive = DRIVE_STRENGTH[3]; break;    
            }
            // Port B High Slow Slew        
            UInt16 cbus3slow = (ushort)(dataRead[6] & 0x4000);
            if (cbus3slow == 0x4000)
            {
                Hardware_Specific.IO_Pins.Group_BH.SlowSlew = true;
            }
            else
            {
                Hardware_Specific.IO_Pins.Group_BH.SlowSlew = false;
            }
            // Port B High Schmitt
            UInt16 cbus3schmit = (ushort)(dataRead[6] & 0x8000);
            if (cbus3schmit == 0x8000)
            {
                Hardware_Specific.IO_Pins.Group_BH.Schmitt = true;
            }
            else
            {
                Hardware_Specific.IO_Pins.Group_BH.Schmitt = false;
            }
            #endregion
            #region Word 0x0B - Miscellaneous

            // TPRDRV rise and fall timings
            UInt16 tprdrv = (ushort)((dataRead[11] & TPRDRV) >> 3);

            // Other bits of word 0x0b are ignored. For example, 0x001C gives (0x001C & 0x0018) >>
            // 3 = 3.
            if (tprdrv < 4)
            {
                Hardware_Specific.TPRDRV = tprdrv;
            }
            else
            {
                Hardware_Specific.TPRDRV = 0;
            }
            #endregion
            #region working descriptor locations
            // offset starts at 0 on every parse and is then shared by the three descriptor calls.
            int offset = 0;
            // These become the word indexes the descriptors are read from. They start at 0 and are
            // set on both branches below.
            int driver = 0;  
            int product = 0;
            int serial = 0;
            // On the 46-type part, each string pointer's low byte is a byte address with 0x80
            // added. Subtracting 0x80 and halving gives the word index. For example, 0x9A gives
            // (0x9A - 0x80) / 2 = 13 = 0x0d, which is the first string word DataEEPROM uses for
            // that type.
            if (EEPROMType == EEPROM.TYPE_46)
            {
                // Calculate new relocated offset from beginning of EEProm location 
                driver = ((dataRead[7] & 0xff) - 0x80) / 2;
                // Only the low byte of each pointer word is used, so the high byte does not affect
                // the index.
                product = ((dataRead[8] & 0xff) - 0x80) / 2;
                serial = ((dataRead[9] & 0xff) - 0x80) / 2;
            }
            else
            {
                // For other EEPROM types the base-class helper turns the pointer word into an
                // index.
                driver = GetStringPointer(dataRead[7]);
                product = GetStringPointer(dataRead[8]);
                serial = GetStringPointer(dataRead[9]);
            }
            #endregion
            #region String Descriptors 0x07, 0x08, 0x09 
            // The three descriptors are read in pointer order: manufacturer, product, then serial.
            // offset is threaded by ref through all three calls.
            USB_String_Descriptors.Manufacturer = GetStringDescriptor(driver, dataRead, ref offset);
            // The product pointer is used as read. Nothing checks whether it overlaps the
            // manufacturer string or lies inside the array.
            USB_String_Descriptors.Product_Description = GetStringDescriptor(product, dataRead, ref offset);
            USB_String_Descriptors.SerialNumber = GetStringDescriptor(serial, dataRead, ref offset);
            
            // The prefix is derived after SerialNumber is set, because GetSerialNumberPrefix works
            // from the stored descriptors.
            USB_String_Descriptors.SerialNumberPrefix = GetSerialNumberPrefix();

            #endregion
            // The EEPROM type and size fields are not read here; the constructors set them.
            return true;
        }
        
        /// <summary>
        /// Builds a new array on each call, fills it in field order and computes the checksum last,
        /// so a word written after CalculateChecksum would not be covered. An ID that fails to
        /// parse throws before the checksum runs, and no image is returned.
        /// </summary>
        public override UInt16[] DataEEPROM(bool check)
        {
            // The image is EEPROMSize words and starts all zero. The fields below only OR in bits,
            // so any option not set stays 0.
            UInt16[] dataWrite = new UInt16[EEPROMSize];
            #region Word 0x00
            // UART is mode 0 and writes no bits. For other modes, 245 FIFO takes precedence over
            // CPU FIFO. A non-UART port with neither flag set is written as OPTO (4).
            if (!Hardware_Specific.Port_A.Hardware.UART)
            {
                // Example: port A CPU FIFO with D2XX writes 0x0002, and with VCP 0x000A.
                // ParseEEPROM reads mode 2 from either.
                if (Hardware_Specific.Port_A.Hardware._245FIFO)
                {
                    dataWrite[0] |= 0x0001;
                }
                else if (Hardware_Specific.Port_A.Hardware.CPUFIFO)
                {
                    dataWrite[0] |= 0x0002;
                }
                else
		        {
                    // A port with every mode flag false is written as OPTO, because UART is false
                    // and neither FIFO flag is set.
                    dataWrite[0] |= 0x0004;
                }
            }
            // Only VCP sets the driver bit, so D2XX is encoded as a clear bit and the D2XX flag
            // itself is not consulted.
            if (Hardware_Specific.Port_A.Driver.VCP)
            {
                dataWrite[0] |= 0x0008;
            }
            // Example: port A 245 FIFO with VCP, port B OPTO with D2XX and suspend on give 0x0001
            // | 0x0008 | 0x0400 | 0x8000 = 0x8409, which ParseEEPROM decodes to the same settings.
            if (!Hardware_Specific.Port_B.Hardware.UART)
            {
                if (Hardware_Specific.Port_B.Hardware._245FIFO)
                {
                    dataWrite[0] |= 0x0100;
                }
                else if (Hardware_Specific.Port_B.Hardware.CPUFIFO)
                {
                    dataWrite[0] |= 0x0200;
                }
                else
                {
                    dataWrite[0] |= 0x0400;
                }
            }
            // As for port A, D2XX is written as a clear bit 11.
            if (Hardware_Specific.Port_B.Driver.VCP)
            {
                dataWrite[0] |= 0x0800;
            }
            // Bit 15 is the bit ParseEEPROM reads back as Suspend_DBUS7.
            if (Hardware_Specific.Suspend_DBUS7)
            {
                dataWrite[0] |= 0x8000;
            }
            #endregion

            #region Word 0x01 idVendor
            // Int32.Parse throws FormatException on an empty or non-hex ID. Values above 0xFFFF
            // are truncated by the UInt16 cast.
            dataWrite[0x01] = (UInt16)Int32.Parse(USB_Device_Descriptor.idVendor, NumberStyles.HexNumber);   // idVendor default: 0403
            #endregion

            #region Word 0x02 idProduct 
            // Example: "6010" parses as hex to 0x6010. A null idProduct makes Int32.Parse throw
            // ArgumentNullException.
            dataWrite[0x02] = (UInt16)Int32.Parse(USB_Device_Descriptor.idProduct, NumberStyles.HexNumber);   // idProduct default: 6010
            #endregion
           
            #region Word 0x03  bcdDevice
            // Written on every build, whatever the IDs or EEPROM type.
            dataWrite[0x03] = BCD_DEVICE;      
            #endregion

            #region Word 0x04
            // Config ConfigWord
            SetUSBConfig(ref dataWrite[0x04]);
            #endregion

            #region Word 0x05
            // IOControl ConfigWord
            SetDeviceControl(ref dataWrite[0x05]);
            #endregion

            #region Word 0x06 - IO Drive Strength
            // The word is built by OR-ing in each group's fields, starting from 0.
            dataWrite[6] = 0x00; // 0000

            // Port A Low
            Int16 cbusL1 = (Int16)DRIVE_STRENGTH.IndexOf(Hardware_Specific.IO_Pins.Group_AL.Drive);
            // IndexOf compares strings exactly, so null, "20mA" or "16ma" are all not found (-1)
            // and are written as 0, which is 4mA.
            if (cbusL1 == -1)
            {
                cbusL1 = 0;
            }
            // AL is nibble 0, so its index goes in unshifted.
            dataWrite[6] |= (UInt16) (cbusL1);
            // Port A Low Slow Slew
            if (Hardware_Specific.IO_Pins.Group_AL.SlowSlew)
            {
                dataWrite[6] |= 0x0004;
            }
            // Port A Low Schmitt
            if (Hardware_Specific.IO_Pins.Group_AL.Schmitt)
            {
                dataWrite[6] |= 0x0008;
            }
            // Port A High 
            Int16 cbusH1 = (Int16)DRIVE_STRENGTH.IndexOf(Hardware_Specific.IO_Pins.Group_AH.Drive);
            // Same fallback: text that is not in the list becomes 4mA.
            if (cbusH1 == -1)
            {
                cbusH1 = 0;
            }
            // Shifting into position keeps each group's 2-bit drive in its own field. For example,
            // 16mA on AH gives 3 << 4 = 0x30, and 16mA on BH gives 3 << 12 = 0x3000, which still
            // fits in Int16.
            cbusH1 <<= 4;
            // After the cast, 0x0030 at most lands in bits 4-5 and does not touch AL's bits.
            dataWrite[6] |= (UInt16)(cbusH1);
            // Port A High Slow Slew
            if (Hardware_Specific.IO_Pins.Group_AH.SlowSlew)
            {
                dataWrite[6] |= 0x0040;
            }
            // Port A High Schmitt
            if (Hardware_Specific.IO_Pins.Group_AH.Schmitt)
            {
                dataWrite[6] |= 0x0080;
            }
            // Port B Low
            Int16 cbus2 = (Int16)DRIVE_STRENGTH.IndexOf(Hardware_Specific.IO_Pins.Group_BL.Drive);
            if (cbus2 == -1)
            {
                cbus2 = 0;
            }
            // Example: 12mA on BL gives 2 << 8 = 0x0200.
            cbus2 <<= 8;
            // The Int16 to UInt16 cast keeps the bit pattern. The value stays at or below 0x3000,
            // so it is never negative here.
            dataWrite[6] |= (UInt16)(cbus2);
            // Port B Low Slow Slew
            if (Hardware_Specific.IO_Pins.Group_BL.SlowSlew)
            {
                dataWrite[6] |= 0x0400;
            }
            // Port B Low Schmitt
            if (Hardware_Specific.IO_Pins.Group_BL.Schmitt)
            {
                dataWrite[6] |= 0x0800;
            }
            // Port B High
            Int16 cbus3 = (Int16)DRIVE_STRENGTH.IndexOf(Hardware_Specific.IO_Pins.Group_BH.Drive);
            if (cbus3 == -1)
            {
                cbus3 = 0;
            }
            cbus3 <<= 12;
            // OR-ing keeps the bits of the three groups already written.
            dataWrite[6] |= (UInt16)(cbus3);
            // Port B High Slow Slew
            if (Hardware_Specific.IO_Pins.Group_BH.SlowSlew)
            {
                dataWrite[6] |= 0x4000;
            }
            // Port B High Schmitt
            if (Hardware_Specific.IO_Pins.Group_BH.Schmitt)
            {
                // Example: AL 8mA, AH 16mA with Schmitt and the others at defaults give 0x0001 |
                // 0x0030 | 0x0080 = 0x00B1, the value ParseEEPROM decodes back to those settings.
                dataWrite[6] |= 0x8000;
            }
            #endregion
         
            #region CONFIG_18_43 (0x07 - 0x09 String Descriptors)
            // "USB<ManufacturerDescriptorLength><ManufacturerDescriptorType><Manufacturer><ProductDescriptorLength><ProductDescriptorType><ProductDescription>"
            bool is46 = false;
            // Config18
            int start = 0x4d;   // first valid location for variable data
            // is46 tells SetStringDescriptor which pointer form to use, and start, the first
            // string word, differs by type. ParseEEPROM uses the matching split on EEPROMType when
            // it reads the pointers.
            if (EEPROMType == EEPROM.TYPE_46)
            {
                // 0x0d lines up with the pointer example in ParseEEPROM, where (0x9A - 0x80) / 2 =
                // 13 = 0x0d.
                start = 0x0d;
                is46 = true;
            }
            else
            {
                // Written only on the non-46 path, at a word below the 0x4d string start used on
                // that path.
                dataWrite[0x2b] = 0x0302;
            }
            // Manufacturer
            SetStringDescriptor(USB_String_Descriptors.Manufacturer, ref dataWrite, ref start, 0x07, is46);

            // Product
                SetStringDescriptor(USB_String_Descriptors.Product_Description, ref dataWrite, ref start, 0x08, is46);         
            // Serial (optional)
            if (USB_String_Descriptors.SerialNumber_Enabled)
            {
                // 0x09 is the pointer word ParseEEPROM reads the serial index from. With
                // SerialNumber_Enabled false this call is skipped.
                SetStringDescriptor(USB_String_Descriptors.SerialNumber, ref dataWrite, ref start, 0x09, is46);
            }
            #endregion

            #region Word 0x0b - TRPDRV
             // TPRDRV 0 to 3 is stored shifted into bits 3 to 4 (value << 3). For example, 2 gives
             // 0x0010. Any out-of-range value is written as 0.
             switch (Hardware_Specific.TPRDRV)
             {
                 // TPRDRV is UInt16, so any value above 3 taken from XML or a template reaches the
                 // default case.
                 case 0x00:
                     dataWrite[0x0b] = 0x0000;
                     break;
                 case 0x01:
                     dataWrite[0x0b] = 0x0008;
                     break;
                 case 0x02:
                     dataWrite[0x0b] = 0x0010;
                     break;
                 case 0x03:
                     dataWrite[0x0b] = 0x0018;
                     break;
                 // A value above 3 therefore programs as 0 and reads back as TPRDRV 0.
                 default:
                     dataWrite[0x0b] = 0x0000;
                     break;
             }     
            #endregion

            #region Word 0x0C
            // EEPROM VERISON

            if (EEPROMType == EEPROM.TYPE_UNKNOWN)
            {
                // The type code depends on EEPROMSize only when the type is unknown. Example:
                // unknown type with the 128 words set by the copy constructor gives 0x56. Sizes
                // other than 64, 128 or 256 leave the word at 0.
                if (EEPROMSize == 64)
                {
                    dataWrite[0x0c] = 0x46;
                }
                else if (EEPROMSize == 128)
                {
                    dataWrite[0x0c] = 0x56;
                }
                else if (EEPROMSize == 256)
                {
                    dataWrite[0x0c] = 0x66;
                }
            }
            else
            {
                // When the type is known, its enum value is written as the word.
                dataWrite[0x0c] = (UInt16)EEPROMType;
            }
            #endregion

            // checksum done last - after all data written
            CalculateChecksum(dataWrite);

            // The array length is EEPROMSize, and ProgramDevice passes that same size to
            // ProgramEEPROM.
            return dataWrite;
            
            
        }
        /// <summary>
        /// Builds the image from the current state and writes it through the given handle. Nothing
        /// is read back from the device here.
        /// </summary>
        public override byte ProgramDevice(CALVOLOR d2xx)
        {
            // The result is 0 on success and 5 when programming fails.
            UInt16[] eeprom = DataEEPROM(true);
            // Exceptions from DataEEPROM, such as a bad hex ID, are not caught here and reach the
            // caller.
            Boolean status = ProgramEEPROM(d2xx,eeprom, EEPROMSize);
            // Only the boolean from ProgramEEPROM decides which code is returned.
            if (status)
            {
                return FTDIreprogrammer.PROGRAM_SUCCESS;
            }

            // Every programming failure gives this single code, with no detail on the cause.
            return FTDIreprogrammer.EE_PROG_FAILED;
        }
        /// <summary>
        /// This is the serialisable settings tree. Element names here are the node names
        /// ParseFT2232H switches on, so renaming a property breaks the help panel lookup.
        /// </summary>
        public class FT_Hardware_Specific
        {
            /// <summary>
            /// Holds one switch for the whole device plus the two ports and four pin groups. Both
            /// value properties default to false and 0 on a new tree.
            /// </summary>
            public Boolean Suspend_DBUS7 { get; set; }
            /// <summary>
            /// Meaningful values are 0 to 3. DataEEPROM writes anything larger as 0.
            /// </summary>
            public UInt16 TPRDRV { get; set; }
            /// <summary>
            /// The child objects are created with the tree, so code can read Port_A.Hardware and
            /// similar paths without null checks unless a setter stores null.
            /// </summary>
            private FT_Port portA = new FT_Port();
            private FT_Port portB = new FT_Port();
            private FT_IO_Pins io_pins = new FT_IO_Pins();
            /// <summary>
            /// The property names Port_A and Port_B are the element names that ParseFT2232H
            /// compares with its parent and grandparent names.
            /// </summary>
            public FT_Port Port_A {
                set {
                    portA = value;
                }
                get {
                    return portA;
                }
            }
            public FT_Port Port_B{
                set {
                    portB = value;
                }
                get {
                    return portB;
                }
            }
            public FT_IO_Pins IO_Pins
            {
                set
                {
                    io_pins = value;
                }
                get
                {
                    return io_pins;
                }
            }

            /// <summary>
            /// XmlSerializer needs a public parameterless constructor to rebuild the tree from XML.
            /// </summary>
            public FT_Hardware_Specific()
            {
            }
            /// <summary>
            /// One port's mode choice and driver choice. The same class serves ports A and B, and
            /// their position in the tree tells them apart.
            /// </summary>
            public class FT_Port
            {
                /// <summary>
                /// Created with each port, so both Hardware and Driver are available on a new port.
                /// </summary>
                private FT_Hardware hardware_a = new FT_Hardware();
                private FT_Driver driver_a = new FT_Driver();
                /// <summary>
                /// The explicit element names are the Hardware and Driver case labels in
                /// ParseFT2232H.
                /// </summary>
                [XmlElement("Hardware")]
                public FT_Hardware Hardware
                {
                    set
                    {
                        hardware_a = value;
                    }
                    get
                    {
                        return hardware_a;
                    }
                }
                /// <summary>
                /// Renaming this element would make ParseFT2232H send Driver nodes to its default
                /// case, leaving them without a page.
                /// </summary>
                [XmlElement("Driver")]
                public FT_Driver Driver
                {
                    set
                    {
                        driver_a = value;
                    }
                    get
                    {
                        return driver_a;
                    }
                }
                public FT_Port()
                {
                }
                /// <summary>
                /// Four mode flags for one port, stored as separate booleans rather than one value.
                /// </summary>
                public class FT_Hardware
                {
                    /// <summary>
                    /// Each mode flag is independent. Only one is meant to be true: ParseEEPROM
                    /// sets one of them, and DataEEPROM encodes the first match in the order UART,
                    /// 245 FIFO, CPU FIFO, OPTO.
                    /// </summary>
                    public Boolean UART { get; set; }
                    /// <summary>
                    /// A leading underscore is needed because a C# identifier cannot start with a
                    /// digit. The XML element and the ParseFT2232H case use that same spelling.
                    /// </summary>
                    public Boolean _245FIFO { get; set; }
                    public Boolean CPUFIFO { get; set; }
                    public Boolean OPTO { get; set; }
                    public FT_Hardware()
                    {
                    }

                }
                /// <summary>
                /// DataEEPROM reads only VCP. D2XX is kept for the form and for ParseEEPROM, which
                /// sets the two as opposites.
                /// </summary>
                public class FT_Driver
                {
                    /// <summary>
                    /// True sets bit 3 of word 0 for port A and bit 11 for port B.
                    /// </summary>
                    public Boolean VCP { get; set; }
                    public Boolean D2XX { get; set; }
                    public FT_Driver()
                    {
                    }

                }
            }
            /// <summary>
            /// The four pin groups in word 6 order: AL, AH, BL, BH, one nibble each.
            /// </summary>
            public class FT_IO_Pins
            {
                /// <summary>
                /// These fields have no access modifier, so they are private and reach the XML only
                /// through the properties below.
                /// </summary>
                FT_Group group_al = new FT_Group();
                FT_Group group_ah = new FT_Group();
                FT_Group group_bl = new FT_Group();
                FT_Group group_bh = new FT_Group();

                /// <summary>
                /// Group AL is bits 0-3 of word 6. In LoadDevice it is shown on the PortA controls.
                /// </summary>
                public FT_Group Group_AL
                {
                    set
                    {
                        group_al = value;
                    }
                    get
                    {
                        return group_al;
                    }
                }
                public FT_Group Group_AH
                {
                    set
                    {
                        group_ah = value;
                    }
                    get
                    {
                        return group_ah;
                    }
                }
                public FT_Group Group_BL
                {
                    set
                    {
                        group_bl = value;
                    }
                    get
                    {
                        return group_bl;
                    }
                }
                public FT_Group Group_BH
                {
                    set
                    {
                        group_bh = value;
                    }
                    get
                    {
                        return group_bh;
                    }
                }
                /// <summary>
                /// Parameterless constructor for XmlSerializer.
                /// </summary>
                public FT_IO_Pins()
                {
                }
                /// <summary>
                /// Settings of one pin group: two flags and the drive text.
                /// </summary>
                public class FT_Group
                {
                    /// <summary>
                    /// Slew is bit 2 of the group's nibble and Schmitt bit 3. Both are false on a
                    /// new group.
                    /// </summary>
                    public Boolean SlowSlew { get; set; }
                    public Boolean Schmitt { get; set; }
                    /// <summary>
                    /// Drive holds display text that must equal an entry in DRIVE_STRENGTH to
                    /// round-trip. Any other text is programmed as 4mA.
                    /// </summary>
                    public String Drive { get; set; }

                    /// <summary>
                    /// Drive starts as null here until DeviceConstructor, DefaultFT2232H or the XML
                    /// sets it. A null Drive is programmed as 4mA.
                    /// </summary>
                    public FT_Group()
                    {
                    }
                }
            }
        }
    }
}
