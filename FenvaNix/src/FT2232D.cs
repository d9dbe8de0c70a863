/*
 * Models the EEPROM contents of a two-port FT2232D device and moves them between three forms: the
 * raw ushort word array read from or written to the chip, the XML produced by XmlSerializer under
 * the FT_EEPROM root, and the controls of the FTDIreprogrammer form. ParseEEPROM decodes words
 * into the per-port Hardware_Specific flags and the USB descriptor fields. DataEEPROM encodes the
 * same state back into a word array, and ProgramDevice writes that array to hardware. LoadDevice
 * pushes the current state into the form. ParseFT2232D, installed as the XML_Parse delegate by
 * every constructor, attaches a help panel to each tree node of the XML view.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;

namespace FenvaNix
{
    /// <summary>
    /// Serialised with FT_EEPROM as the root element name rather than the class name. The public
    /// Hardware_Specific property and its nested classes become child elements named after their
    /// properties, and those are the names ParseFT2232D switches on.
    /// </summary>
    [XmlRoot("FT_EEPROM")]
    public class FT2232D : FTDevice
    {
        /// <summary>
        /// Stored into Chip_Details.Type by all three constructors.
        /// </summary>
        public const string DEVICE_TYPE = "FT2232D";

        /// <summary>
        /// Handed to NewFTDevice when reading a connected device; it is the same word index, 0x0A,
        /// at which DataEEPROM writes EEPROMType.
        /// </summary>
        private const byte EEPROM_SIZE_LOCATION = 10;

        /// <summary>
        /// Hex text, compared as a string: ParseEEPROM formats the read PID with "X4", so a stored
        /// word 0x6010 becomes "6010" and matches; DataEEPROM parses it back as hex.
        /// </summary>
        private const string DEFAULT_PID = "6010";

        /// <summary>
        /// Written unchanged into word 0x03 by DataEEPROM; ParseEEPROM does not read that word
        /// back.
        /// </summary>
        private const ushort BCD_DEVICE = 1280;

        /// <summary>
        /// Holds both port configurations and is created eagerly, so the flags can be read or set
        /// right after construction; the property setter replaces it as a whole.
        /// </summary>
        private FT_Hardware_Specific hardware_specific = new FT_Hardware_Specific();

        /// <summary>
        /// Builds an instance with a fixed 128-word image and its checksum in the last word (127).
        /// The port flags keep their false defaults because DefaultFT2232D is not called here.
        /// </summary>
        public FT2232D()
            : base()
        {
            Chip_Details.Type = FT2232D.DEVICE_TYPE;
            EEPROMSize = 128;
            ChecksumLocation = EEPROMSize - 1;
            // XML_Parse is assigned in every constructor, so the XML view can use ParseFT2232D
            // however the instance was made.
            XML_Parse = new VerifyXML(ParseFT2232D);
        }

        /// <summary>
        /// ChecksumLocation is computed after Copy, so it follows whatever EEPROMSize holds once
        /// the copy is done. With a null source the instance keeps 128 words and all-false port
        /// flags.
        /// </summary>
        public FT2232D(FTDevice ft)
        {
            Chip_Details.Type = FT2232D.DEVICE_TYPE;
            EEPROMSize = 128;
            if (ft != null) Copy(ft);
            ChecksumLocation = EEPROMSize - 1;
            XML_Parse = new VerifyXML(ParseFT2232D);
        }

        /// <summary>
        /// Reads a connected device through NewFTDevice, passing EEPROM_SIZE_LOCATION, before
        /// anything below depends on EEPROMSize or EEPROMBlank.
        /// </summary>
        public FT2232D(FTD2XX_NET.CALVOLOR d2xx, uint locID)
        {
            Chip_Details.Type = FT2232D.DEVICE_TYPE;
            NewFTDevice(d2xx, locID, EEPROM_SIZE_LOCATION);

            // Any size above 64 words puts the checksum in word 127, otherwise in word 63; for
            // example 128 gives 127 and 64 gives 63.
            if (EEPROMSize > 64) ChecksumLocation = 127;
            else ChecksumLocation = 63;

            // A blank chip gets the default PID and UART/VCP on both ports instead of all-false
            // flags.
            if (EEPROMBlank) DefaultFT2232D();
            XML_Parse = new VerifyXML(ParseFT2232D);
        }
        /// <summary>
        /// Copies the shared device fields, then forces UART hardware and the VCP driver on both
        /// ports, whatever the source held. The other port flags are left untouched.
        /// </summary>
        private void Copy(FTDevice ft)
        {
            CopyDevice(ft);
            Hardware_Specific.Port_A.Hardware.UART = true;
            Hardware_Specific.Port_A.Driver.VCP = true;
            Hardware_Specific.Port_B.Hardware.UART = true;
            Hardware_Specific.Port_B.Driver.VCP = true;
            // When the source uses the default VID/PID pair, its PID is replaced by this type's
            // default, so the pair still counts as default for an FT2232D.
            if (this.USB_Device_Descriptor.VID_PID == FTDevice.VID_PID.DEFAULT) USB_Device_Descriptor.idProduct = DEFAULT_PID;
        }

        /// <summary>
        /// Both overrides return fixed values, and XmlIgnore keeps them out of saved XML, so
        /// loading a file cannot change them.
        /// </summary>
        [XmlIgnore()]
        public override ushort stringDescriptorLength { get { return 49; } }
        [XmlIgnore()]
        public override bool isMulti { get { return true; } }

        /// <summary>
        /// Serialised as the Hardware_Specific element. Its Port_A and Port_B children carry
        /// Hardware and Driver sub-elements, and this is the path ParseFT2232D walks by parent
        /// names.
        /// </summary>
        public FT_Hardware_Specific Hardware_Specific
        {
            get { return hardware_specific; }
            set { hardware_specific = value; }
        }

        /// <summary>
        /// Groups the two ports. Each port owns its own FT_Port instance, so changes to Port_A
        /// never touch Port_B.
        /// </summary>
        public class FT_Hardware_Specific
        {
            private FT_Port portA = new FT_Port();
            private FT_Port portB = new FT_Port();

            public FT_Port Port_A
            {
                get { return portA; }
                set { portA = value; }
            }

            public FT_Port Port_B
            {
                get { return portB; }
                set { portB = value; }
            }

            /// <summary>
            /// One port's settings, split into hardware mode and driver choice; the XmlElement
            /// names make the children appear as Hardware and Driver.
            /// </summary>
            public class FT_Port
            {
                private FT_Hardware hardware_a = new FT_Hardware();
                private FT_Driver driver_a = new FT_Driver();

                [XmlElement("Hardware")]
                public FT_Hardware Hardware
                {
                    get { return hardware_a; }
                    set { hardware_a = value; }
                }

                [XmlElement("Driver")]
                public FT_Driver Driver
                {
                    get { return driver_a; }
                    set { driver_a = value; }
                }

                /// <summary>
                /// The mode flags are independent booleans, but the EEPROM stores only one mode:
                /// DataEEPROM picks UART, then 245FIFO, then CPUFIFO, else OPTO. HighIO is a
                /// separate bit and can combine with any mode.
                /// </summary>
                public class FT_Hardware
                {
                    public bool UART { get; set; }
                    public bool _245FIFO { get; set; }
                    public bool CPUFIFO { get; set; }
                    public bool OPTO { get; set; }
                    public bool HighIO { get; set; }
                }

                /// <summary>
                /// VCP and D2XX are separate flags, but DataEEPROM writes only VCP, so a port with
                /// VCP false is stored as D2XX.
                /// </summary>
                public class FT_Driver
                {
                    public bool VCP { get; set; }
                    public bool D2XX { get; set; }
                }

            }

        }

        /// <summary>
        /// Reports the PID that Copy, DefaultFT2232D and ParseEEPROM treat as this type's default.
        /// </summary>
        public override string DefaultPID()
        {
            return FT2232D.DEFAULT_PID;
        }
        /// <summary>
        /// Used for blank EEPROMs, both from the device constructor and from ParseEEPROM. It sets
        /// the PID, modes and drivers but leaves HighIO and the other descriptor fields as they
        /// are.
        /// </summary>
        private void DefaultFT2232D()
        {
            USB_Device_Descriptor.idProduct = DEFAULT_PID;
            Hardware_Specific.Port_A.Driver.VCP = true; ;
            Hardware_Specific.Port_A.Driver.D2XX = false;
            Hardware_Specific.Port_A.Hardware.UART = true;
            Hardware_Specific.Port_A.Hardware._245FIFO = false;
            Hardware_Specific.Port_A.Hardware.CPUFIFO = false;
            Hardware_Specific.Port_A.Hardware.OPTO = false;
            Hardware_Specific.Port_B.Driver.VCP = true;
            Hardware_Specific.Port_B.Driver.D2XX = false;
            Hardware_Specific.Port_B.Hardware.UART = true;
            Hardware_Specific.Port_B.Hardware._245FIFO = false;
            Hardware_Specific.Port_B.Hardware.CPUFIFO = false;
            Hardware_Specific.Port_B.Hardware.OPTO = false;
        }
        /// <summary>
        /// An obj that is not an FT2232D becomes null through the as cast. The port flags are
        /// copied only when the base applyTemplate reports success, and that result is what is
        /// returned.
        /// </summary>
        public override bool ApplyTemplate(object obj)
        {
            FT2232D FT2232Dtoapply = obj as FT2232D;
            if (applyTemplate(FT2232Dtoapply))
            {
                // Copies each port flag one by one, so a flag added to FT_Hardware or FT_Driver
                // must also be added here to be carried over.
                Hardware_Specific.Port_A.Hardware.UART = FT2232Dtoapply.Hardware_Specific.Port_A.Hardware.UART;
                Hardware_Specific.Port_A.Hardware.OPTO = FT2232Dtoapply.Hardware_Specific.Port_A.Hardware.OPTO;
                Hardware_Specific.Port_A.Hardware.CPUFIFO = FT2232Dtoapply.Hardware_Specific.Port_A.Hardware.CPUFIFO;
                Hardware_Specific.Port_A.Hardware._245FIFO = FT2232Dtoapply.Hardware_Specific.Port_A.Hardware._245FIFO;
                Hardware_Specific.Port_A.Hardware.HighIO = FT2232Dtoapply.Hardware_Specific.Port_A.Hardware.HighIO;
                Hardware_Specific.Port_A.Hardware.HighIO = FT2232Dtoapply.Hardware_Specific.Port_A.Hardware.HighIO;
                Hardware_Specific.Port_A.Driver.D2XX = FT2232Dtoapply.Hardware_Specific.Port_A.Driver.D2XX;
                Hardware_Specific.Port_A.Driver.VCP = FT2232Dtoapply.Hardware_Specific.Port_A.Driver.VCP;
                Hardware_Specific.Port_B.Hardware.UART = FT2232Dtoapply.Hardware_Specific.Port_B.Hardware.UART;
                Hardware_Specific.Port_B.Hardware.OPTO = FT2232Dtoapply.Hardware_Specific.Port_B.Hardware.OPTO;
                Hardware_Specific.Port_B.Hardware.CPUFIFO = FT2232Dtoapply.Hardware_Specific.Port_B.Hardware.CPUFIFO;
                Hardware_Specific.Port_B.Hardware._245FIFO = FT2232Dtoapply.Hardware_Specific.Port_B.Hardware._245FIFO;
                Hardware_Specific.Port_B.Hardware.HighIO = FT2232Dtoapply.Hardware_Specific.Port_B.Hardware.HighIO;
                Hardware_Specific.Port_B.Driver.D2XX = FT2232Dtoapply.Hardware_Specific.Port_B.Driver.D2XX;
                Hardware_Specific.Port_B.Driver.VCP = FT2232Dtoapply.Hardware_Specific.Port_B.Driver.VCP;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Fills the shared controls through LoadCommon first, then the FT2232D page. An exception
        /// while setting controls is shown as a message and skips the remaining assignments.
        /// </summary>
        public override void LoadDevice(FTDIreprogrammer form)
        {
            try
            {
                LoadCommon(form);

                form.chb_Config_IO_Pulldown.Enabled = true;

                form.cb_USB_Version_No.Enabled = true;
                // The version combo box uses index 1 for "USB 2.0" and index 0 for any other
                // string, which lines up with the two values ParseEEPROM produces.
                if (USB_Device_Descriptor.bcdUSB == "USB 2.0")
                    form.cb_USB_Version_No.SelectedIndex = 1;
                else
                    form.cb_USB_Version_No.SelectedIndex = 0;

                // Port A controls take their values straight from the model; nothing here enforces
                // that exactly one mode or one driver is set.
                form.f_FT2232D.rb_FT2232D_PortA_UART.Checked = Hardware_Specific.Port_A.Hardware.UART;
                form.f_FT2232D.rb_FT2232D_PortA_FIFO245.Checked = Hardware_Specific.Port_A.Hardware._245FIFO;
                form.f_FT2232D.rb_FT2232D_PortA_FIFOCPU.Checked = Hardware_Specific.Port_A.Hardware.CPUFIFO;
                form.f_FT2232D.rb_FT2232D_PortA_OPTO.Checked = Hardware_Specific.Port_A.Hardware.OPTO;
                form.f_FT2232D.chb_FT2232D_PortA_HighIO.Checked = Hardware_Specific.Port_A.Hardware.HighIO;
                form.f_FT2232D.rb_FT2232D_PortA_VCP.Checked = Hardware_Specific.Port_A.Driver.VCP;
                form.f_FT2232D.rb_FT2232D_PortA_D2XX.Checked = Hardware_Specific.Port_A.Driver.D2XX;

                form.f_FT2232D.rb_FT2232D_PortB_UART.Checked = Hardware_Specific.Port_B.Hardware.UART;
                form.f_FT2232D.rb_FT2232D_PortB_FIFO245.Checked = Hardware_Specific.Port_B.Hardware._245FIFO;
                form.f_FT2232D.rb_FT2232D_PortB_FIFOCPU.Checked = Hardware_Specific.Port_B.Hardware.CPUFIFO;
                form.f_FT2232D.rb_FT2232D_PortB_OPTO.Checked = Hardware_Specific.Port_B.Hardware.OPTO;
                form.f_FT2232D.chb_FT2232D_PortB_HighIO.Checked = Hardware_Specific.Port_B.Hardware.HighIO;
                form.f_FT2232D.rb_FT2232D_PortB_VCP.Checked = Hardware_Specific.Port_B.Driver.VCP;
                form.f_FT2232D.rb_FT2232D_PortB_D2XX.Checked = Hardware_Specific.Port_B.Driver.D2XX;
            }
            catch (Exception e)
            {
               // Errors are reported to the user rather than rethrown, so a failure can leave the
               // form partly filled.
               SafeMessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Attaches a Panels object to the tree node for each known element name; names not listed
        /// leave tn.Tag as it was. The three container elements get help text only, with no panel
        /// control.
        /// </summary>
        private void ParseFT2232D(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            switch (xmlNode.Name)
            {
                case "Hardware_Specific":
                    tn.Tag = new Panels(null,
                        "<b>Hardware Specific</b>" +
                        "<p>This device has 2 independently configurable ports available." +
                        "<br><p>See the Datasheets available from the CALVOLOR website for further details." +
                        "<p>");
                    break;
                case "Port_A":
                    tn.Tag = new Panels(null,
                        "<b>Hardware Specific</b>" +
                        "<p>This device has 2 independently configurable ports available." +
                        "<br><p>See the Datasheets available from the CALVOLOR website for further details." +
                        "<p>");
                    break;
                case "Port_B":
                    tn.Tag = new Panels(null,
                        "<b>Hardware Specific</b>" +
                        "<p>This device has 2 independently configurable ports available." +
                        "<br><p>See the Datasheets available from the CALVOLOR website for further details." +
                        "<p>");
                    break;
                // Hardware and Driver look at their parent, the port element. Any parent other
                // than Port_A is treated as Port_B.
                case "Hardware":
                    if (xmlNode.ParentNode.Name == "Port_A")
                        tn.Tag = new Panels(f.f_FT2232D.p_FT2232D_Hardware_PortA,
                            "<b>Hardware Specific</b>" +
                            "<p><b>Hardware Output:</b><br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics." +
                            "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                            "<br>");
                    else
                        tn.Tag = new Panels(f.f_FT2232D.p_FT2232D_Hardware_PortB,
                            "<b>Hardware Specific</b>" +
                            "<p><b>Hardware Output:</b><br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics." +
                            "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                            "<br>");
                    break;
                // Driver nodes point at the port panel rather than the hardware panel used for
                // Hardware.
                case "Driver":
                    if (xmlNode.ParentNode.Name == "Port_A")
                        tn.Tag = new Panels(f.f_FT2232D.p_FT2232D_PortA,
                            "<b>Hardware Specific</b>" +
                            "<p><b>Hardware Output:</b><br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics." +
                            "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                            "<br>");
                    else
                        tn.Tag = new Panels(f.f_FT2232D.p_FT2232D_PortB,
                            "<b>Hardware Specific</b>" +
                            "<p><b>Hardware Output:</b><br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics." +
                            "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                            "<br>");
                    break;
                // Leaf flags sit two levels below the port (Port_A/Hardware/UART), so the
                // grandparent name picks the panel. Mode and HighIO leaves use the hardware panel.
                case "UART":
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        tn.Tag = new Panels(f.f_FT2232D.p_FT2232D_Hardware_PortA,
                            "<b>Hardware Specific</b>" +
                            "<p><b>Hardware Output:</b><br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics." +
                            "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                            "<br>");
                    else
                        tn.Tag = new Panels(f.f_FT2232D.p_FT2232D_Hardware_PortB,
                            "<b>Hardware Specific</b>" +
                            "<p><b>Hardware Output:</b><br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics." +
                            "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                            "<br>");
                    break;
                case "_245FIFO":
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        tn.Tag = new Panels(f.f_FT2232D.p_FT2232D_Hardware_PortA,
                            "<b>Hardware Specific</b>" +
                            "<p><b>Hardware Output:</b><br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics." +
                            "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                            "<br>");
                    else
                        tn.Tag = new Panels(f.f_FT2232D.p_FT2232D_Hardware_PortB,
                            "<b>Hardware Specific</b>" +
                            "<p><b>Hardware Output:</b><br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics." +
                            "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                            "<br>");
                    break;
                case "CPUFIFO":
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        tn.Tag = new Panels(f.f_FT2232D.p_FT2232D_Hardware_PortA,
                            "<b>Hardware Specific</b>" +
                            "<p><b>Hardware Output:</b><br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics." +
                            "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                            "<br>");
                    else
                        tn.Tag = new Panels(f.f_FT2232D.p_FT2232D_Hardware_PortB,
                            "<b>Hardware Specific</b>" +
                            "<p><b>Hardware Output:</b><br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics." +
                            "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                            "<br>");
                    break;
                case "OPTO":
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        tn.Tag = new Panels(f.f_FT2232D.p_FT2232D_Hardware_PortA, "<b>Hardware Specific</b>" +
                            "<p><b>Hardware Output:</b><br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics." +
                            "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                            "<br>");
                    else
                        tn.Tag = new Panels(f.f_FT2232D.p_FT2232D_Hardware_PortB,
                            "<b>Hardware Specific</b>" +
                            "<p><b>Hardware Output:</b><br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics." +
                            "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                            "<br>");
                    break;
                case "HighIO":
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        tn.Tag = new Panels(f.f_FT2232D.p_FT2232D_Hardware_PortA,
                            "<b>Hardware Specific</b>" +
                            "<p><b>Hardware Output:</b><br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics." +
                            "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                            "<br>");
                    else
                        tn.Tag = new Panels(f.f_FT2232D.p_FT2232D_Hardware_PortB,
                            "<b>Hardware Specific</b>" +
                            "<p><b>Hardware Output:</b><br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics." +
                            "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                            "<br>");
                    break;
                // Driver leaves VCP and D2XX also go by the grandparent, but map to the port panel
                // like their Driver parent.
                case "VCP":
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        tn.Tag = new Panels(f.f_FT2232D.p_FT2232D_PortA,
                            "<b>Hardware Specific</b>" +
                            "<p><b>Hardware Output:</b><br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics." +
                            "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                            "<br>");
                    else
                        tn.Tag = new Panels(f.f_FT2232D.p_FT2232D_PortB,
                            "<b>Hardware Specific</b>" +
                            "<p><b>Hardware Output:</b><br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics." +
                            "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                            "<br>");
                    break;
                case "D2XX":
                    if (xmlNode.ParentNode.ParentNode.Name == "Port_A")
                        tn.Tag = new Panels(f.f_FT2232D.p_FT2232D_PortA,
                            "<b>Hardware Specific</b>" +
                            "<p><b>Hardware Output:</b><br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics." +
                            "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                            "<br>");
                    else
                        tn.Tag = new Panels(f.f_FT2232D.p_FT2232D_PortB,
                            "<b>Hardware Specific</b>" +
                            "<p><b>Hardware Output:</b><br>Each channel can be independently configured as RS232 UART/245FIFO/CPU FIFO or OPTO Isolate." +
                            "<br><b>High Current I/Os:</b><br>Setting this option will enable the high current output drive level. The UART IO pins will drive out higher current than standard current output drive level. This will also cause the CBUS and DBUS pins to drive at high current output drive level. Please refer to datasheet DC Characteristics." +
                            "<br><b>D2XX or Virtual COM Port:</b><br>The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option." +
                            "<br>");
                    break;
            }
        }
        /// <summary>
        /// Decodes a word array laid out as DataEEPROM writes it. Flags are only ever set to true
        /// here, so they add to whatever the instance already holds. The method returns true on
        /// every path.
        /// </summary>
        public override bool ParseEEPROM(ushort[] dataRead)
        {
            // Blank EEPROMs skip decoding and return after applying defaults, so dataRead is not
            // read in that case.
            if (EEPROMBlank)
            {
                DefaultFT2232D();
                return true;
            }

            // Word 0 packs both ports: for Port A, bits 0-2 hold the mode, bit 3 VCP and bit 4
            // HighIO, and Port B uses the same layout shifted up by 8. For 0x0918, Port A gives
            // mode 0 (UART) with VCP and HighIO; Port B gives mode 1 (245FIFO) with VCP and no
            // HighIO.
            ushort Port_A_Hardware = (ushort)(dataRead[0x00] & 0x7);
            // Values 3, 5, 6 and 7 match no case and set no mode flag.
            switch (Port_A_Hardware)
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
            }

            // A clear bit 3 is read as D2XX, so this method sets exactly one of the two driver
            // flags for each port.
            ushort Port_A_Driver = (ushort)((dataRead[0x00] & 0x8) >> 3);
            if (Port_A_Driver == 0x1)
                Hardware_Specific.Port_A.Driver.VCP = true;
            else
                Hardware_Specific.Port_A.Driver.D2XX = true;

            ushort Port_A_HighIO = (ushort)((dataRead[0x00] & 0x10) >> 4);
            if (Port_A_HighIO == 0x1)
                Hardware_Specific.Port_A.Hardware.HighIO = true;

            // Mask 0x700 and a shift by 8 move Port B's mode bits down to bits 0-2, so the same
            // case values apply.
            ushort Port_B_Hardware = (ushort)((dataRead[0x00] & 0x700) >> 8);
            switch (Port_B_Hardware)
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
            }

            ushort Port_B_Driver = (ushort)((dataRead[0x00] & 0x800) >> 11);
            if (Port_B_Driver == 0x1)
                Hardware_Specific.Port_B.Driver.VCP = true;
            else
                Hardware_Specific.Port_B.Driver.D2XX = true;

            ushort Port_B_HighIO = (ushort)((dataRead[0x00] & 0x1000) >> 12);
            if (Port_B_HighIO == 0x1)
                Hardware_Specific.Port_B.Hardware.HighIO = true;

            // X4 gives four upper-case hex digits, zero-padded, so the strings compare directly
            // with the hex constants.
            USB_Device_Descriptor.idVendor = dataRead[0x01].ToString("X4");
            USB_Device_Descriptor.idProduct = dataRead[0x02].ToString("X4");

            // Classification starts as CUSTOM. The default VID with this type's PID gives DEFAULT,
            // and the default VID with any other PID gives OTHER.
            USB_Device_Descriptor.VID_PID = FTDevice.VID_PID.CUSTOM;

            if (USB_Device_Descriptor.idVendor == FTDevice.CALVOLOR_Default_VID && USB_Device_Descriptor.idProduct == FT2232D.DEFAULT_PID)
                USB_Device_Descriptor.VID_PID = FTDevice.VID_PID.DEFAULT;
            else if (USB_Device_Descriptor.idVendor == FTDevice.CALVOLOR_Default_VID)
                USB_Device_Descriptor.VID_PID = FTDevice.VID_PID.OTHER;

            // Words 4 and 5 are decoded by base helpers; word 3 is not read.
            GetUSBConfig(dataRead[0x04]);
            GetDeviceControl(dataRead[0x05]);

            // Only 0x200 is read as USB 2.0. Every other value, including the 0x110 that
            // DataEEPROM writes, becomes USB 1.1.
            if (dataRead[0x06] == 0x200) USB_Device_Descriptor.bcdUSB = "USB 2.0";
            else USB_Device_Descriptor.bcdUSB = "USB 1.1";

            // The same strDescPtr variable passes by reference through all three
            // GetStringDescriptor calls in order.
            int strDescPtr = 0;
            int sManPtr = 0;
            int sProdPtr = 0;
            int sSerPtr = 0;

            // For 46-type parts, the pointer's low byte minus 0x80 is halved into a word index:
            // low byte 0x94 gives (0x94 - 0x80) / 2 = 10. Other types use GetStringPointer.
            if (EEPROMType == EEPROM.TYPE_46)
            {
                sManPtr = ((dataRead[0x07] & 0xFF) - 0x80) / 2;
                sProdPtr = ((dataRead[0x08] & 0xFF) - 0x80) / 2;
                sSerPtr = ((dataRead[0x09] & 0xFF) - 0x80) / 2;
            }
            else
            {
                sManPtr = GetStringPointer(dataRead[0x07]);
                sProdPtr = GetStringPointer(dataRead[0x08]);
                sSerPtr = GetStringPointer(dataRead[0x09]);
            }

            USB_String_Descriptors.Manufacturer = GetStringDescriptor(sManPtr, dataRead, ref strDescPtr);
            USB_String_Descriptors.Product_Description = GetStringDescriptor(sProdPtr, dataRead, ref strDescPtr);
            USB_String_Descriptors.SerialNumber = GetStringDescriptor(sSerPtr, dataRead, ref strDescPtr);
            USB_String_Descriptors.SerialNumberPrefix = GetSerialNumberPrefix();

            return true;
        }
        /// <summary>
        /// Builds a fresh EEPROMSize-word image from the current state. Words not written below
        /// stay 0.
        /// </summary>
        public override ushort[] DataEEPROM(bool check)
        {
            ushort[] writeData = new ushort[EEPROMSize];

            // Word 0 starts at zero and has bits ORed in, mirroring the layout ParseEEPROM reads.
            writeData[0x00] = 0x00;

            // A port that is not UART is stored as 245FIFO, CPUFIFO or OPTO, in that order of
            // preference. With none of those flags set it still writes OPTO (0x04). Port A with
            // _245FIFO, HighIO and VCP gives 0x01 | 0x10 | 0x08 = 0x19.
            if (!Hardware_Specific.Port_A.Hardware.UART)
            {
                if (Hardware_Specific.Port_A.Hardware._245FIFO)
                    writeData[0x00] |= 0x01;
                else if (Hardware_Specific.Port_A.Hardware.CPUFIFO)
                    writeData[0x00] |= 0x02;
                else
                    writeData[0x00] |= 0x04;
            }
            if (Hardware_Specific.Port_A.Hardware.HighIO)
                writeData[0x00] |= 0x10;
            if (Hardware_Specific.Port_A.Driver.VCP)
                writeData[0x00] |= 0x08;
            // Port B uses the same codes shifted left by 8 bits: 0x0100, 0x0200 or 0x0400 for the
            // mode, 0x1000 for HighIO and 0x800 for VCP.
            if (!Hardware_Specific.Port_B.Hardware.UART)
            {
                if (Hardware_Specific.Port_B.Hardware._245FIFO)
                    writeData[0x00] |= 0x0100;
                else if (Hardware_Specific.Port_B.Hardware.CPUFIFO)
                    writeData[0x00] |= 0x0200;
                else
                    writeData[0x00] |= 0x0400;
            }
            if (Hardware_Specific.Port_B.Hardware.HighIO)
                writeData[0x00] |= 0x1000;
            if (Hardware_Specific.Port_B.Driver.VCP)
                writeData[0x00] |= 0x800;

            // Hex strings such as "6010" parse to 0x6010. int.Parse throws FormatException on text
            // that is not hex, and the exception leaves this method.
            writeData[0x01] = (ushort)(int.Parse(USB_Device_Descriptor.idVendor, NumberStyles.HexNumber));
            writeData[0x02] = (ushort)(int.Parse(USB_Device_Descriptor.idProduct, NumberStyles.HexNumber));
            writeData[0x03] = FT2232D.BCD_DEVICE;

            SetUSBConfig(ref writeData[0x04]);
            SetDeviceControl(ref writeData[0x05]);

            // Anything but exactly "USB 2.0" is written as 0x110.
            if (USB_Device_Descriptor.bcdUSB == "USB 2.0") writeData[0x06] = 0x200;
            else writeData[0x06] = 0x110;

            // endAddr begins at 0x4b, or at 0x0B for 46-type parts and 64-word images, with _46
            // recording which case applied. The same variable passes by reference through each
            // SetStringDescriptor call in turn.
            bool _46 = false;
            int endAddr = 0x4b;

            if ((EEPROMType == FTDevice.EEPROM.TYPE_46) || (EEPROMSize == 64))
            {
                endAddr = 0x0B;
                _46 = true;
            }

            // The numeric argument is the pointer word (0x07, 0x08 or 0x09) that ParseEEPROM later
            // reads for the same string.
            SetStringDescriptor(USB_String_Descriptors.Manufacturer, ref writeData, ref endAddr, 0x07, _46);
            SetStringDescriptor(USB_String_Descriptors.Product_Description, ref writeData, ref endAddr, 0x08, _46);
            // With serial numbers disabled, SetStringDescriptor is not called for the serial, so
            // word 0x09 keeps its initial 0.
            if (USB_String_Descriptors.SerialNumber_Enabled)
                SetStringDescriptor(USB_String_Descriptors.SerialNumber, ref writeData, ref endAddr, 0x09, _46);

            // Written after the strings, so the type word is in place before the checksum step.
            writeData[0x0A] = (ushort)EEPROMType;

            // Runs last, so it sees every other word already set; writeData is returned after the
            // call.
            CalculateChecksum(writeData);
            return writeData;
        }
        /// <summary>
        /// Encodes the current state and writes EEPROMSize words. The boolean from ProgramEEPROM is
        /// turned into the form's success or failure code.
        /// </summary>
        public override byte ProgramDevice(FTD2XX_NET.CALVOLOR d2xx)
        {
            ushort[] writeData = DataEEPROM(true);
            bool pass = ProgramEEPROM(d2xx, writeData, EEPROMSize);
            if (pass) return FTDIreprogrammer.PROGRAM_SUCCESS;
            return FTDIreprogrammer.EE_PROG_FAILED;
        }
    }
}
