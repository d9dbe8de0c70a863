/*
 * Models the EEPROM settings of a four-port USB bridge device. Each port carries a driver choice
 * (VCP or D2XX) and an RI-as-RS485 flag, each of four IO pin groups carries drive current, slow
 * slew and Schmitt options, and one TPRDRV value covers the device; all of these live in a
 * Hardware_Specific object that XmlSerializer writes under the FT_EEPROM root. ParseEEPROM decodes
 * a word array read from the device into these settings and the inherited descriptor members.
 * DataEEPROM packs them back into a word array with the same bit layout, and ProgramDevice writes
 * that array. LoadDevice pushes the settings into the reprogrammer form, and ParseFT4232H, which
 * each constructor installs as XML_Parse, tags XML tree nodes with their editing panel and help
 * text.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using System.Windows.Forms;
using System.Xml;

namespace FenvaNix
{
    /// <summary>
    /// The XML root name is what a saved configuration file starts with, so changing it makes
    /// earlier saved files fail to deserialize into this class.
    /// </summary>
    [XmlRoot("FT_EEPROM")]
    public class FT4232H : FTDevice
    {
        /// <summary>
        /// Holds every setting specific to this device. XmlSerializer names its elements after the
        /// public property names here, and ParseFT4232H matches on exactly those names (Port_A,
        /// Group_B, TPRDRV and so on), so a rename has to be made in both places.
        /// </summary>
        public class FT_Hardware_Specific
        {
            /// <summary>
            /// Only 0 to 3 are meaningful. DataEEPROM writes 0 for any other value, and ParseEEPROM
            /// can only produce 0 to 3.
            /// </summary>
            public ushort TPRDRV { get; set; }

            /// <summary>
            /// Each sub-object is created with its owner, so code can reach Port_A.VCP and similar
            /// without a null check unless a setter or the deserializer replaces it with null.
            /// </summary>
            FT_Port portA = new FT_Port();
            public FT_Port Port_A { get { return portA; } set { portA = value; } }

            FT_Port portB = new FT_Port();
            public FT_Port Port_B { get { return portB; } set { portB = value; } }

            FT_Port portC = new FT_Port();
            public FT_Port Port_C { get { return portC; } set { portC = value; } }

            FT_Port portD = new FT_Port();
            public FT_Port Port_D { get { return portD; } set { portD = value; } }

            /// <summary>
            /// The four pin groups sit in one container that has its own XML element, IO_Pins,
            /// which ParseFT4232H maps to a help-only panel.
            /// </summary>
            FT_IO_Pins io_pins = new FT_IO_Pins();
            public FT_IO_Pins IO_Pins { get { return io_pins; } set { io_pins = value; } }


            /// <summary>
            /// VCP and D2XX are stored as two flags, but ParseEEPROM always sets exactly one of
            /// them, and DataEEPROM reads only VCP. A port with VCP false is therefore written as
            /// D2XX whatever the D2XX flag holds.
            /// </summary>
            public class FT_Port
            {
                public bool VCP { get; set; }
                public bool D2XX { get; set; }

                /// <summary>
                /// When true, DataEEPROM sets this port's bit in word 5 (A_TXDEN to D_TXDEN).
                /// </summary>
                public bool RI_RS485 { get; set; }
            }

            /// <summary>
            /// The groups are independent; each one owns one four-bit nibble of EEPROM word 6, with
            /// A in the lowest nibble and D in the highest.
            /// </summary>
            public class FT_IO_Pins
            {
                FT_Group group_a = new FT_Group();
                public FT_Group Group_A { get { return group_a; } set { group_a = value; } }

                FT_Group group_b = new FT_Group();
                public FT_Group Group_B { get { return group_b; } set { group_b = value; } }

                FT_Group group_c = new FT_Group();
                public FT_Group Group_C { get { return group_c; } set { group_c = value; } }

                FT_Group group_d = new FT_Group();
                public FT_Group Group_D { get { return group_d; } set { group_d = value; } }

                /// <summary>
                /// Per-group pin options. Drive is stored as the display string, not as the two-bit
                /// code.
                /// </summary>
                public class FT_Group
                {
                    /// <summary>
                    /// True here sets the bit held in the *_FAST_SLEW constant of the group in word
                    /// 6, and ParseEEPROM reads a set bit back as true.
                    /// </summary>
                    public bool SlowSlew { get; set; }
                    public bool Schmitt { get; set; }
                    /// <summary>
                    /// Should equal one of the DRIVE_STRENGTH strings exactly. DataEEPROM finds it
                    /// with IndexOf, so a mismatch in case or spacing falls back to code 0, the
                    /// first entry.
                    /// </summary>
                    public string Drive { get; set; }
                }
            }
        }

        /// <summary>
        /// Written into Chip_Details.Type by every constructor.
        /// </summary>
        public const string DEVICE_TYPE = "FT4232H";
        /// <summary>
        /// Kept out of the XML because it is a fixed lookup table. The list index is the two-bit
        /// drive code used in word 6, so "12mA" is code 2, and the order must not change.
        /// </summary>
        [XmlIgnore]
        public List<string> DRIVE_STRENGTH = new List<string>() { "4mA", "8mA", "12mA", "16mA" };

        // EEPROM Bit Positions
        // EEPROM SIZE at byte 12
        // EEPROM Size Customer = 256, 128, 
        // EEPROM Used Customer EE at = 102, 86 (for 128)

        private const byte EEPROM_SIZE_LOCATION = 0x0C;
        /// <summary>
        /// Compared as a string against the "X4" hex text that ParseEEPROM produces, so it must
        /// stay four uppercase hex digits.
        /// </summary>
        private const string DEFAULT_PID = "6011";

        /// <summary>
        /// Written unconditionally into word 3 by DataEEPROM; ParseEEPROM does not read word 3
        /// back.
        /// </summary>
        private const UInt16 DEVICE_BCD = 0x0800;

        /// <summary>
        /// The four TXDEN masks are the top four bits of word 5. DataEEPROM ORs them in after
        /// SetDeviceControl has filled the lower bits of that word.
        /// </summary>
        private const UInt16 A_TXDEN = 0x1000;
        private const UInt16 B_TXDEN = 0x2000;
        private const UInt16 C_TXDEN = 0x4000;
        private const UInt16 D_TXDEN = 0x8000;

        /// <summary>
        /// Each group's nibble in word 6 has the same shape: two bits of drive code, then one slew
        /// bit, then one Schmitt bit. Group B's masks are group A's shifted left by 4, and C and D
        /// are shifted by 8 and 12.
        /// </summary>
        private const UInt16 A_DRIVE_CURRENT = 0x0003;
        private const UInt16 A_FAST_SLEW = 0x0004;
        private const UInt16 A_SCHMITT_INPUT = 0x0008;
        private const UInt16 B_DRIVE_CURRENT = 0x0030;
        private const UInt16 B_FAST_SLEW = 0x0040;
        private const UInt16 B_SCHMITT_INPUT = 0x0080;

        private const UInt16 C_DRIVE_CURRENT = 0x0300;
        private const UInt16 C_FAST_SLEW = 0x0400;
        private const UInt16 C_SCHMITT_INPUT = 0x0800;
        private const UInt16 D_DRIVE_CURRENT = 0x3000;
        private const UInt16 D_FAST_SLEW = 0x4000;
        private const UInt16 D_SCHMITT_INPUT = 0x8000;

        /// <summary>
        /// Masks bits 3 and 4 of word 0x0B; shifting right by 3 turns the field into a value from 0
        /// to 3.
        /// </summary>
        private const UInt16 TPRDRV = 0x0018;


        /// <summary>
        /// Backing store for the Hardware_Specific property. It is protected, so subclasses share
        /// the same instance.
        /// </summary>
        protected FT_Hardware_Specific k = new FT_Hardware_Specific();

        /// <summary>
        /// Parameterless constructor, also the one XmlSerializer needs. The checksum location is
        /// chosen from the EEPROMSize the base class currently holds: 0x7F when it is above 64
        /// words, 0x3F otherwise.
        /// </summary>
        public FT4232H()
        {
            Chip_Details.Type = DEVICE_TYPE;
            if (EEPROMSize > 64)
            {
                // Set the default XML checksum locaion
                ChecksumLocation = 0x007F;
            }
            else
            {
                ChecksumLocation = 0x003F;
            }
            // Runs after the size setup and resets all four drives to the first DRIVE_STRENGTH
            // entry and all ports to VCP, so deserialized XML values later overwrite these
            // defaults.
            DeviceConstructor();
            // Every constructor installs this handler, so the XML tree view always maps this
            // device's nodes through ParseFT4232H.
            XML_Parse = ParseFT4232H;
        }

        /// <summary>
        /// Builds this device type from another device object. Whatever the source held, the size
        /// is forced to 128 words afterwards, with the checksum at word 0x7F.
        /// </summary>
        public FT4232H(FTDevice ft)
        {
            Chip_Details.Type = DEVICE_TYPE;
            // A null source skips copying, leaving only the type, the size and the
            // DeviceConstructor defaults.
            if (ft != null)
            {
                Copy(ft);
            }

            // Set after Copy, so this overrides any size that CopyDevice brought across.
            EEPROMSize = 128;
            ChecksumLocation = 0x007F;
            DeviceConstructor();
            XML_Parse = ParseFT4232H;
        }

        /// <summary>
        /// Reads the attached device at the given location through the d2xx handle.
        /// EEPROM_SIZE_LOCATION tells NewFTDevice which word holds the EEPROM size.
        /// </summary>
        public FT4232H(FTD2XX_NET.CALVOLOR d2xx, UInt32 locID)
        {
            Chip_Details.Type = DEVICE_TYPE;
            // FT4232H has EEPROM Size at byte 0x0C, and 46 byte Manf, Prod and SerNum Pointers
            NewFTDevice(d2xx, locID, EEPROM_SIZE_LOCATION);
            // Same size rule as the parameterless constructor, but applied to the size NewFTDevice
            // has just read.
            if (EEPROMSize > 64)
            {
                // Set the default XML checksum locaion
                ChecksumLocation = 0x007F;
            }
            else
            {
                ChecksumLocation = 0x003F;
            }
            DeviceConstructor();
            XML_Parse = ParseFT4232H;
        }

        /// <summary>
        /// Sets only Drive and VCP. Slew, Schmitt, D2XX, RI_RS485 and TPRDRV keep whatever they
        /// already held; for a fresh object those are false or 0 by default.
        /// </summary>
        private void DeviceConstructor()
        {
            Hardware_Specific.IO_Pins.Group_A.Drive = DRIVE_STRENGTH[0];
            Hardware_Specific.IO_Pins.Group_B.Drive = DRIVE_STRENGTH[0];
            Hardware_Specific.IO_Pins.Group_C.Drive = DRIVE_STRENGTH[0];
            Hardware_Specific.IO_Pins.Group_D.Drive = DRIVE_STRENGTH[0];
            Hardware_Specific.Port_A.VCP = true;
            Hardware_Specific.Port_B.VCP = true;
            Hardware_Specific.Port_C.VCP = true;
            Hardware_Specific.Port_D.VCP = true;
        }

        /// <summary>
        /// Used by the base class as the product ID that goes with the default vendor ID.
        /// </summary>
        public override string DefaultPID()
        {
            return DEFAULT_PID;
        }

        /// <summary>
        /// The value 46 matches the comment in the device-reading constructor about the pointer
        /// layout this device uses.
        /// </summary>
        [XmlIgnore]
        public override UInt16 stringDescriptorLength
        {
            get { return 46; }
        }

        /// <summary>
        /// Always true for this class.
        /// </summary>
        [XmlIgnore]
        public override Boolean isMulti
        {
            get { return true; }
        }

        /// <summary>
        /// CopyDevice brings over the shared fields, then DeviceConstructor resets drive and VCP
        /// defaults on top of them. If the copied descriptor says both IDs are default (VID_PID 0),
        /// the product ID is set to this class's own default.
        /// </summary>
        private void Copy(FTDevice ft)
        {
            CopyDevice(ft);
            DeviceConstructor();
            if (USB_Device_Descriptor.VID_PID == 0)
            {
                USB_Device_Descriptor.idProduct = DEFAULT_PID;
            }
        }

        public FT_Hardware_Specific Hardware_Specific
        {
            get { return k; }
            set { k = value; }
        }
        /// <summary>
        /// Fills every hardware-specific field explicitly, unlike DeviceConstructor. ParseEEPROM
        /// uses it for a blank EEPROM, so a blank device ends up with every port on VCP and no
        /// RS485, every group at 4mA with slew and Schmitt off, and TPRDRV 0.
        /// </summary>
        protected void DefaultFT4232H()
        {
            Hardware_Specific.TPRDRV = 0x00;
            Hardware_Specific.Port_A.D2XX = false;
            Hardware_Specific.Port_A.VCP = true;
            Hardware_Specific.Port_A.RI_RS485 = false;
            Hardware_Specific.Port_B.D2XX = false;
            Hardware_Specific.Port_B.VCP = true;
            Hardware_Specific.Port_B.RI_RS485 = false;
            Hardware_Specific.Port_C.D2XX = false;
            Hardware_Specific.Port_C.VCP = true;
            Hardware_Specific.Port_C.RI_RS485 = false;
            Hardware_Specific.Port_D.D2XX = false;
            Hardware_Specific.Port_D.VCP = true;
            Hardware_Specific.Port_D.RI_RS485 = false;

            // This literal is the same string as DRIVE_STRENGTH[0], so DataEEPROM encodes it as
            // drive code 0.
            Hardware_Specific.IO_Pins.Group_A.Drive = "4mA";
            Hardware_Specific.IO_Pins.Group_A.Schmitt = false;
            Hardware_Specific.IO_Pins.Group_A.SlowSlew = false;
            Hardware_Specific.IO_Pins.Group_B.Drive = "4mA";
            Hardware_Specific.IO_Pins.Group_B.Schmitt = false;
            Hardware_Specific.IO_Pins.Group_B.SlowSlew = false;
            Hardware_Specific.IO_Pins.Group_C.Drive = "4mA";
            Hardware_Specific.IO_Pins.Group_C.Schmitt = false;
            Hardware_Specific.IO_Pins.Group_C.SlowSlew = false;
            Hardware_Specific.IO_Pins.Group_D.Drive = "4mA";
            Hardware_Specific.IO_Pins.Group_D.Schmitt = false;
            Hardware_Specific.IO_Pins.Group_D.SlowSlew = false;
        }

        /// <summary>
        /// Copies settings from a template object. The as-cast yields null for any object that is
        /// not of this class; copying happens only when base.applyTemplate accepts f, otherwise the
        /// method returns false and nothing here changes.
        /// </summary>
        public override Boolean ApplyTemplate(Object obj)
        {
            FT4232H f = obj as FT4232H;
            if (base.applyTemplate(f))
            {
                // Values are copied field by field into the existing Port and Group objects
                // instead of replacing those objects, so anything already holding a reference to
                // them sees the new values.
                Hardware_Specific.TPRDRV = f.Hardware_Specific.TPRDRV;
                Hardware_Specific.Port_A.VCP = f.Hardware_Specific.Port_A.VCP;
                Hardware_Specific.Port_A.D2XX = f.Hardware_Specific.Port_A.D2XX;
                Hardware_Specific.Port_A.RI_RS485 = f.Hardware_Specific.Port_A.RI_RS485;
                Hardware_Specific.Port_B.VCP = f.Hardware_Specific.Port_B.VCP;
                Hardware_Specific.Port_B.D2XX = f.Hardware_Specific.Port_B.D2XX;
                Hardware_Specific.Port_B.RI_RS485 = f.Hardware_Specific.Port_B.RI_RS485;
                Hardware_Specific.Port_C.VCP = f.Hardware_Specific.Port_C.VCP;
                Hardware_Specific.Port_C.D2XX = f.Hardware_Specific.Port_C.D2XX;
                Hardware_Specific.Port_C.RI_RS485 = f.Hardware_Specific.Port_C.RI_RS485;
                Hardware_Specific.Port_D.VCP = f.Hardware_Specific.Port_D.VCP;
                Hardware_Specific.Port_D.D2XX = f.Hardware_Specific.Port_D.D2XX;
                Hardware_Specific.Port_D.RI_RS485 = f.Hardware_Specific.Port_D.RI_RS485;

                Hardware_Specific.IO_Pins.Group_A.SlowSlew = f.Hardware_Specific.IO_Pins.Group_A.SlowSlew;
                Hardware_Specific.IO_Pins.Group_A.Schmitt = f.Hardware_Specific.IO_Pins.Group_A.Schmitt;
                // The Drive string reference is shared with the template, which is harmless
                // because strings are immutable.
                Hardware_Specific.IO_Pins.Group_A.Drive = f.Hardware_Specific.IO_Pins.Group_A.Drive;
                Hardware_Specific.IO_Pins.Group_B.SlowSlew = f.Hardware_Specific.IO_Pins.Group_B.SlowSlew;
                Hardware_Specific.IO_Pins.Group_B.Schmitt = f.Hardware_Specific.IO_Pins.Group_B.Schmitt;
                Hardware_Specific.IO_Pins.Group_B.Drive = f.Hardware_Specific.IO_Pins.Group_B.Drive;
                Hardware_Specific.IO_Pins.Group_C.SlowSlew = f.Hardware_Specific.IO_Pins.Group_C.SlowSlew;
                Hardware_Specific.IO_Pins.Group_C.Schmitt = f.Hardware_Specific.IO_Pins.Group_C.Schmitt;
                Hardware_Specific.IO_Pins.Group_C.Drive = f.Hardware_Specific.IO_Pins.Group_C.Drive;
                Hardware_Specific.IO_Pins.Group_D.SlowSlew = f.Hardware_Specific.IO_Pins.Group_D.SlowSlew;
                Hardware_Specific.IO_Pins.Group_D.Schmitt = f.Hardware_Specific.IO_Pins.Group_D.Schmitt;
                Hardware_Specific.IO_Pins.Group_D.Drive = f.Hardware_Specific.IO_Pins.Group_D.Drive;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Populates the "Drive" ComboBox on the FT4232H form with the strings from DRIVE_STRENGTH
        /// </summary>
        /// <param name="cb"></param>
        private void ComboBoxDrive(ComboBox cb)
        {
            // Clearing first stops the list from growing each time LoadDevice runs.
            cb.Items.Clear();
            // Items are picked by DriveStrength values cast to int, so they must line up with the
            // DRIVE_STRENGTH indexes for the list to show the four strings in order.
            cb.Items.AddRange(new Object[] { 
                            DRIVE_STRENGTH[(int)DriveStrength.mA4],
                            DRIVE_STRENGTH[(int)DriveStrength.mA8],
                            DRIVE_STRENGTH[(int)DriveStrength.mA12],
                            DRIVE_STRENGTH[(int)DriveStrength.mA16],
                        });
        }

        /// <summary>
        /// Copies the current settings into the reprogrammer form. LoadCommon fills the controls
        /// shared by all device types first, then this device's controls are filled.
        /// </summary>
        public override void LoadDevice(FTDIreprogrammer form)
        {
            // Any exception is shown in a message box and swallowed, so the controls after the
            // failing one keep their earlier values.
            try
            {
                LoadCommon(form);
                form.chb_Config_IO_Pulldown.Enabled = true;
                // The USB version box is disabled and fixed at its second item for this device, so
                // the user cannot change it here.
                form.cb_USB_Version_No.Enabled = false;
                form.cb_USB_Version_No.SelectedIndex = 1;
                // Assigning a NumericUpDown Value outside its Minimum and Maximum throws, which
                // lands in the catch below.
                form.f_FT4232H.nud_FT4232H_TPRDRV.Value = Hardware_Specific.TPRDRV;
                // The VCP and D2XX flags drive two radio buttons. ParseEEPROM sets exactly one of
                // them, so one button ends up checked.
                form.f_FT4232H.rb_FT4232H_PortA_VCP.Checked = Hardware_Specific.Port_A.VCP;
                form.f_FT4232H.rb_FT4232H_PortA_D2XX.Checked = Hardware_Specific.Port_A.D2XX;
                form.f_FT4232H.chb_FT4232H_PortA_RI.Checked = Hardware_Specific.Port_A.RI_RS485;

                form.f_FT4232H.rb_FT4232H_PortB_VCP.Checked = Hardware_Specific.Port_B.VCP;
                form.f_FT4232H.rb_FT4232H_PortB_D2XX.Checked = Hardware_Specific.Port_B.D2XX;
                form.f_FT4232H.chb_FT4232H_PortB_RI.Checked = Hardware_Specific.Port_B.RI_RS485;

                form.f_FT4232H.rb_FT4232H_PortC_VCP.Checked = Hardware_Specific.Port_C.VCP;
                form.f_FT4232H.rb_FT4232H_PortC_D2XX.Checked = Hardware_Specific.Port_C.D2XX;
                form.f_FT4232H.chb_FT4232H_PortC_RI.Checked = Hardware_Specific.Port_C.RI_RS485;

                form.f_FT4232H.rb_FT4232H_PortD_VCP.Checked = Hardware_Specific.Port_D.VCP;
                form.f_FT4232H.rb_FT4232H_PortD_D2XX.Checked = Hardware_Specific.Port_D.D2XX;
                form.f_FT4232H.chb_FT4232H_PortD_RI.Checked = Hardware_Specific.Port_D.RI_RS485;

                form.f_FT4232H.chb_FT4232H_PortA_Slew.Checked = Hardware_Specific.IO_Pins.Group_A.SlowSlew;
                form.f_FT4232H.chb_FT4232H_PortA_Schmitt.Checked = Hardware_Specific.IO_Pins.Group_A.Schmitt;
                // The combo is refilled before its Text is set, so the stored drive string can
                // match an item in the fresh list.
                ComboBoxDrive(form.f_FT4232H.cb_FT4232H_PortA_Drive);
                form.f_FT4232H.cb_FT4232H_PortA_Drive.Text = Hardware_Specific.IO_Pins.Group_A.Drive;

                form.f_FT4232H.chb_FT4232H_PortB_Slew.Checked = Hardware_Specific.IO_Pins.Group_B.SlowSlew;
                form.f_FT4232H.chb_FT4232H_PortB_Schmitt.Checked = Hardware_Specific.IO_Pins.Group_B.Schmitt;
                ComboBoxDrive(form.f_FT4232H.cb_FT4232H_PortB_Drive);
                form.f_FT4232H.cb_FT4232H_PortB_Drive.Text = Hardware_Specific.IO_Pins.Group_B.Drive;

                form.f_FT4232H.chb_FT4232H_PortC_Slew.Checked = Hardware_Specific.IO_Pins.Group_C.SlowSlew;
                form.f_FT4232H.chb_FT4232H_PortC_Schmitt.Checked = Hardware_Specific.IO_Pins.Group_C.Schmitt;
                ComboBoxDrive(form.f_FT4232H.cb_FT4232H_PortC_Drive);
                form.f_FT4232H.cb_FT4232H_PortC_Drive.Text = Hardware_Specific.IO_Pins.Group_C.Drive;

                form.f_FT4232H.chb_FT4232H_PortD_Slew.Checked = Hardware_Specific.IO_Pins.Group_D.SlowSlew;
                form.f_FT4232H.chb_FT4232H_PortD_Schmitt.Checked = Hardware_Specific.IO_Pins.Group_D.Schmitt;
                ComboBoxDrive(form.f_FT4232H.cb_FT4232H_PortD_Drive);
                form.f_FT4232H.cb_FT4232H_PortD_Drive.Text = Hardware_Specific.IO_Pins.Group_D.Drive;
            }
            catch (Exception exp)
            {
                // The user sees only the exception message.
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// HTML fragment shown as help for the Hardware_Specific and TPRDRV nodes.
        /// </summary>
        private const string HARDWARE_HELP = "<b>Hardware Specific</b><p>This device has 4 independently configurable ports available.<br>"
                                        + "<b>TPRDRV:</b><br>"
                                        + "This function allows for fine tuning modification to the rise and fall times of the USB signal lines.  "
                                        + "The rise and fall times of the USB signals can be system dependant.  "
                                        + "Therefore is is possible to make some minor changes to these times without the need to modify any hardware.<br>"
                                        + "<b>IO Pins</b><br>"
                                        + "The device has 4 independently configurable groups of IO pins.<br>"
                                        + "<p>See the Datasheets available from the CALVOLOR website for further details.<p>";

        /// <summary>
        /// Help shown for each port node and each of its leaf values.
        /// </summary>
        private const string PORT_HELP = "<b>Hardware Specific</b><p>This device has 4 independently configurable ports available.<br>"
                                        + "<b>RI as RS485 Enable:</b><br>"
                                        + "Enables the RI pin to be used as the TXDEN signal for RS485 busses.<br>"
                                        + "<b>D2XX or Virtual COM Port:</b><br>"
                                        + "The driver that is installed and used by each channel can be set by selecting Virtual COM Port or D2XX Direct option.<br>"
                                        + "<p>See the Datasheets available from the CALVOLOR website for further details.<p>";

        /// <summary>
        /// Help for the IO_Pins container node; it has no editing panel.
        /// </summary>
        private const string IO_PINS_HELP = "<b>Hardware Specific</b><p><b>IO Pins</b><br>"
                                        + "The device has 4 independently configurable groups of IO pins.<br>";

        /// <summary>
        /// Help shown for each pin group node and each of its leaf values.
        /// </summary>
        private const string GROUP_HELP = "<b>Hardware Specific</b><p><b>IO Pins</b><br>"
                                        + "<b>Slow Slew:</b><br>"
                                        + "The slow slew function can be selected for slower output driver.<br>"
                                        + "<b>Drive Current:</b><br>"
                                        + "The IO pin driving capability can be set: 4mA, 8mA, 12mA or 16mA.<br>"
                                        + "<b>Schmitt Input:</b><br>"
                                        + "Used to implement Schmitt trigger function to input pins.<br>";

        /// <summary>
        /// Called for each XML node while the tree view is built. It stores a Panels object in the
        /// tree node's Tag, pairing the form panel that edits that value with its help text. Names
        /// not listed fall through to default and leave the Tag as it was.
        /// </summary>
        public void ParseFT4232H(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f)
        {
            switch (xmlNode.Name)
            {
                case "Hardware_Specific":
                    tn.Tag = new Panels(f.f_FT4232H.p_FT4232H, HARDWARE_HELP);
                    break;

                // Each port's own node and its leaf values open the same port panel.
                case "Port_A":
                    tn.Tag = new Panels(f.f_FT4232H.p_FT4232H_PortA, PORT_HELP);
                    break;

                case "Port_B":
                    tn.Tag = new Panels(f.f_FT4232H.p_FT4232H_PortB, PORT_HELP);
                    break;

                case "Port_C":
                    tn.Tag = new Panels(f.f_FT4232H.p_FT4232H_PortC, PORT_HELP);
                    break;

                case "Port_D":
                    tn.Tag = new Panels(f.f_FT4232H.p_FT4232H_PortD, PORT_HELP);
                    break;

                case "TPRDRV":
                    tn.Tag = new Panels(f.f_FT4232H.p_FT4232H, HARDWARE_HELP);
                    break;

                // Leaf names are shared by all four ports, so the parent element decides the
                // panel. Any parent other than Port_A, B or C is sent to the Port D panel. For
                // example, VCP under Port_C opens p_FT4232H_PortC.
                case "VCP":
                case "D2XX":
                case "RI_RS485":
                    if (xmlNode.ParentNode.Name == "Port_A") tn.Tag = new Panels(f.f_FT4232H.p_FT4232H_PortA, PORT_HELP);
                    else if (xmlNode.ParentNode.Name == "Port_B") tn.Tag = new Panels(f.f_FT4232H.p_FT4232H_PortB, PORT_HELP);
                    else if (xmlNode.ParentNode.Name == "Port_C") tn.Tag = new Panels(f.f_FT4232H.p_FT4232H_PortC, PORT_HELP);
                    else tn.Tag = new Panels(f.f_FT4232H.p_FT4232H_PortD, PORT_HELP);
                    break;

                case "IO_Pins":
                    // A null panel gives this container node help text only.
                    tn.Tag = new Panels(null, IO_PINS_HELP);
                    break;
                case "Group_A":
                    tn.Tag = new Panels(f.f_FT4232H.p_FT4232H_PortA_IO, GROUP_HELP);
                    break;
                case "Group_B":
                    tn.Tag = new Panels(f.f_FT4232H.p_FT4232H_PortB_IO, GROUP_HELP);
                    break;
                case "Group_C":
                    tn.Tag = new Panels(f.f_FT4232H.p_FT4232H_PortC_IO, GROUP_HELP);
                    break;
                case "Group_D":
                    tn.Tag = new Panels(f.f_FT4232H.p_FT4232H_PortD_IO, GROUP_HELP);
                    break;
                // Same parent test as the port leaves. Any parent other than Group_A, B or C goes
                // to the Group D panel.
                case "SlowSlew":
                case "Schmitt":
                case "Drive":
                    if (xmlNode.ParentNode.Name == "Group_A") tn.Tag = new Panels(f.f_FT4232H.p_FT4232H_PortA_IO, GROUP_HELP);
                    else if (xmlNode.ParentNode.Name == "Group_B") tn.Tag = new Panels(f.f_FT4232H.p_FT4232H_PortB_IO, GROUP_HELP);
                    else if (xmlNode.ParentNode.Name == "Group_C") tn.Tag = new Panels(f.f_FT4232H.p_FT4232H_PortC_IO, GROUP_HELP);
                    else tn.Tag = new Panels(f.f_FT4232H.p_FT4232H_PortD_IO, GROUP_HELP);
                    break;

                // Nodes handled elsewhere, such as the shared descriptor fields, reach here and
                // are left unchanged.
                default:
                    break;
            }
        }

        // Parses the EEPROM data passed as an array of ushorts and populates the associated members of the struct
        public override Boolean ParseEEPROM(UInt16[] dataRead)
        {
            // check for blank device
            if (EEPROMBlank)
            {
                // A blank EEPROM is filled with defaults and none of the words are decoded. The
                // method still returns true, so callers cannot tell this case from a normal parse.
                DefaultFT4232H();
                return true;
            }

            // Word 0 carries one VCP bit per port at bits 3, 7, 11 and 15, in the order A, C, B,
            // D. For example, 0x0808 gives VCP for A and B and D2XX for C and D. DataEEPROM sets
            // the same bits.
            UInt16 RT_P_A = (UInt16)((dataRead[0x0000] & 0x0008) >> 3); // 3 = Port A; 0 = D2XX; 1 = VCP
            if (RT_P_A == 0x0001)
            {
                Hardware_Specific.Port_A.VCP = true;
                Hardware_Specific.Port_A.D2XX = false;
            }
            else
            {
                Hardware_Specific.Port_A.VCP = false;
                Hardware_Specific.Port_A.D2XX = true;
            }

            UInt16 RT_P_C = (UInt16)((dataRead[0x0000] & 0x0080) >> 7); // 7 = Port C; 0 = D2XX; 1 = VCP
            if (RT_P_C == 0x0001)
            {
                Hardware_Specific.Port_C.VCP = true;
                Hardware_Specific.Port_C.D2XX = false;
            }
            else
            {
                Hardware_Specific.Port_C.VCP = false;
                Hardware_Specific.Port_C.D2XX = true;
            }

            UInt16 RT_P_B = (UInt16)((dataRead[0x0000] & 0x0800) >> 11); // 11 = Port B; 0 = D2XX; 1 = VCP
            if (RT_P_B == 0x0001)
            {
                Hardware_Specific.Port_B.VCP = true;
                Hardware_Specific.Port_B.D2XX = false;
            }
            else
            {
                Hardware_Specific.Port_B.VCP = false;
                Hardware_Specific.Port_B.D2XX = true;
            }

            UInt16 RT_P_D = (UInt16)((dataRead[0x0000] & 0x8000) >> 15); // 15 = Port D; 0 = D2XX; 1 = VCP
            if (RT_P_D == 0x0001)
            {
                Hardware_Specific.Port_D.VCP = true;
                Hardware_Specific.Port_D.D2XX = false;
            }
            else
            {
                Hardware_Specific.Port_D.VCP = false;
                Hardware_Specific.Port_D.D2XX = true;
            }

            // IDs are kept as four-digit uppercase hex text. A stored 0x6011 becomes "6011", which
            // the default checks below compare as strings.
            USB_Device_Descriptor.idVendor = dataRead[0x0001].ToString("X4");
            USB_Device_Descriptor.idProduct = dataRead[0x0002].ToString("X4");

            // Are either VID or PID not Default based and user supplied (VIDPID = 2)
            USB_Device_Descriptor.VID_PID = 2;
            // Are PID and VID both default based (VIDPID = 0) - note even with default PID..
            // ..the VID to be programmed is the ft official VID
            if ((USB_Device_Descriptor.idVendor == CALVOLOR_Default_VID) && (USB_Device_Descriptor.idProduct == DEFAULT_PID))
                USB_Device_Descriptor.VID_PID = 0;
            // is VID default only and the PID user supplied (VIDPID = 1)
            else if ((USB_Device_Descriptor.idVendor == CALVOLOR_Default_VID) && (USB_Device_Descriptor.idProduct != DEFAULT_PID))
                USB_Device_Descriptor.VID_PID = 1;

            //Word 0x0003 is device release number

            GetUSBConfig(dataRead[0x0004]);

            // SetDeviceControl fills the same word on write. The TXDEN tests that follow only ever
            // set RI_RS485 to true; a port whose bit is clear keeps its previous value.
            GetDeviceControl(dataRead[0x0005]);
            if ((dataRead[0x0005] & A_TXDEN) == A_TXDEN)
                Hardware_Specific.Port_A.RI_RS485 = true;
            if ((dataRead[0x0005] & B_TXDEN) == B_TXDEN)
                Hardware_Specific.Port_B.RI_RS485 = true;
            if ((dataRead[0x0005] & C_TXDEN) == C_TXDEN)
                Hardware_Specific.Port_C.RI_RS485 = true;
            if ((dataRead[0x0005] & D_TXDEN) == D_TXDEN)
                Hardware_Specific.Port_D.RI_RS485 = true;

            // Get the Group A Drive
            UInt16 GA_D = (UInt16)(dataRead[0x0006] & A_DRIVE_CURRENT);
            // Masking leaves only 0 to 3, and each case maps that code to the DRIVE_STRENGTH entry
            // at the same index. Group A needs no shift because its field is already in bits 0 and
            // 1.
            switch (GA_D)
            {
                case 0x0000:
                    Hardware_Specific.IO_Pins.Group_A.Drive = "4mA";
                    break;
                case 0x0001:
                    Hardware_Specific.IO_Pins.Group_A.Drive = "8mA";
                    break;
                case 0x0002:
                    Hardware_Specific.IO_Pins.Group_A.Drive = "12mA";
                    break;
                case 0x0003:
                    Hardware_Specific.IO_Pins.Group_A.Drive = "16mA";
                    break;
            }

            // Get the Group A Fast Slew Rate
            UInt16 GA_FS = (UInt16)(dataRead[0x0006] & A_FAST_SLEW);
            // The slew bit, set, becomes SlowSlew true, the inverse of what DataEEPROM writes. For
            // example, word 6 = 0x0004 gives group A 4mA with SlowSlew true.
            if (GA_FS != A_FAST_SLEW)
                Hardware_Specific.IO_Pins.Group_A.SlowSlew = false;
            else
                Hardware_Specific.IO_Pins.Group_A.SlowSlew = true;

            // Get the Group A Schmitt Input
            UInt16 GA_SI = (UInt16)(dataRead[0x0006] & A_SCHMITT_INPUT);
            if (GA_SI != A_SCHMITT_INPUT)
                Hardware_Specific.IO_Pins.Group_A.Schmitt = false;
            else
                Hardware_Specific.IO_Pins.Group_A.Schmitt = true;

            // Get the Group B Drive
            UInt16 GB_D = (UInt16)((dataRead[0x0006] & B_DRIVE_CURRENT) >> 4);
            // Group B's field is bits 4 and 5, so shifting right by 4 yields the 0 to 3 code. For
            // example, 0x0060 gives code 2, "12mA", and its slew bit 0x40 is also set.
            switch (GB_D)
            {
                case 0x0000:
                    Hardware_Specific.IO_Pins.Group_B.Drive = "4mA";
                    break;
                case 0x0001:
                    Hardware_Specific.IO_Pins.Group_B.Drive = "8mA";
                    break;
                case 0x0002:
                    Hardware_Specific.IO_Pins.Group_B.Drive = "12mA";
                    break;
                case 0x0003:
                    Hardware_Specific.IO_Pins.Group_B.Drive = "16mA";
                    break;
            }

            // Get the Group B Fast Slew Rate
            UInt16 GB_FS = (UInt16)(dataRead[0x0006] & B_FAST_SLEW);
            if (GB_FS != B_FAST_SLEW)
                Hardware_Specific.IO_Pins.Group_B.SlowSlew = false;
            else
                Hardware_Specific.IO_Pins.Group_B.SlowSlew = true;

            // Get the Group B Schmitt Input
            UInt16 GB_SI = (UInt16)(dataRead[0x0006] & B_SCHMITT_INPUT);
            if (GB_SI != B_SCHMITT_INPUT)
                Hardware_Specific.IO_Pins.Group_B.Schmitt = false;
            else
                Hardware_Specific.IO_Pins.Group_B.Schmitt = true;

            // Get the Group C Drive
            UInt16 GC_D = (UInt16)((dataRead[0x0006] & C_DRIVE_CURRENT) >> 8);
            // Group C's field is bits 8 and 9, shifted right by 8.
            switch (GC_D)
            {
                case 0x0000:
                    Hardware_Specific.IO_Pins.Group_C.Drive = "4mA";
                    break;
                case 0x0001:
                    Hardware_Specific.IO_Pins.Group_C.Drive = "8mA";
                    break;
                case 0x0002:
                    Hardware_Specific.IO_Pins.Group_C.Drive = "12mA";
                    break;
                case 0x0003:
                    Hardware_Specific.IO_Pins.Group_C.Drive = "16mA";
                    break;
            }

            // Get the Group C Fast Slew Rate
            UInt16 GC_FS = (UInt16)(dataRead[0x0006] & C_FAST_SLEW);
            if (GC_FS != C_FAST_SLEW)
                Hardware_Specific.IO_Pins.Group_C.SlowSlew = false;
            else
                Hardware_Specific.IO_Pins.Group_C.SlowSlew = true;

            // Get the Group C Schmitt Input
            UInt16 GC_SI = (UInt16)(dataRead[0x0006] & C_SCHMITT_INPUT);
            if (GC_SI != C_SCHMITT_INPUT)
                Hardware_Specific.IO_Pins.Group_C.Schmitt = false;
            else
                Hardware_Specific.IO_Pins.Group_C.Schmitt = true;

            // Get the Group D Drive
            UInt16 GD_D = (UInt16)((dataRead[0x0006] & D_DRIVE_CURRENT) >> 12);
            // Group D's field is bits 12 and 13, shifted right by 12.
            switch (GD_D)
            {
                case 0x0000:
                    Hardware_Specific.IO_Pins.Group_D.Drive = "4mA";
                    break;
                case 0x0001:
                    Hardware_Specific.IO_Pins.Group_D.Drive = "8mA";
                    break;
                case 0x0002:
                    Hardware_Specific.IO_Pins.Group_D.Drive = "12mA";
                    break;
                case 0x0003:
                    Hardware_Specific.IO_Pins.Group_D.Drive = "16mA";
                    break;
            }

            // Get the Group D Fast Slew Rate
            UInt16 GD_FS = (UInt16)(dataRead[0x0006] & D_FAST_SLEW);
            if (GD_FS != D_FAST_SLEW)
                Hardware_Specific.IO_Pins.Group_D.SlowSlew = false;
            else
                Hardware_Specific.IO_Pins.Group_D.SlowSlew = true;

            // Get the Group D Schmitt Input
            UInt16 GD_SI = (UInt16)(dataRead[0x0006] & D_SCHMITT_INPUT);
            if (GD_SI != D_SCHMITT_INPUT)
                Hardware_Specific.IO_Pins.Group_D.Schmitt = false;
            else
                Hardware_Specific.IO_Pins.Group_D.Schmitt = true;

            // For example, word 0x0B = 0x0010 gives (0x0010 & 0x0018) >> 3 = 2. A two-bit field
            // cannot exceed 3, so the else branch below is not reached with this mask.
            UInt16 TPRDRVSet = (UInt16)((dataRead[0x000B] & TPRDRV) >> 3);
            if (TPRDRVSet < 0x04)
                Hardware_Specific.TPRDRV = TPRDRVSet;
            else
                Hardware_Specific.TPRDRV = 0x0000;

            // The string offsets are word indexes into dataRead. O_Next is passed by ref so
            // GetStringDescriptor can report where each string ends.
            Int32 O_Next = 0;
            Int32 O_M = 0;
            Int32 O_P = 0;
            Int32 O_S = 0;

            // The two EEPROM types store the string pointers differently, so each needs its own
            // offset calculation.
            if (EEPROMType == EEPROM.TYPE_46)
            {
                // Only the low byte of the pointer word is used. It is turned into a word index by
                // subtracting 128 and halving; for example, a low byte of 0x9A (154) gives (154 -
                // 128) / 2 = 13.
                O_M = ((dataRead[0x0007] & 0x00FF) - 128) / 2; // & 0x00FF to ignore the manf, desc & ser no length bytes for all but 0x46
                O_P = ((dataRead[0x0008] & 0x00FF) - 128) / 2; // just ignore the X6 type length byte (value of 0x46 or 0x80)
                O_S = ((dataRead[0x0009] & 0x00FF) - 128) / 2;
            }
            else
            {
                // For other types, the base class's GetStringPointer works out the offset from the
                // whole pointer word.
                O_M = GetStringPointer(dataRead[0x07]);
                O_P = GetStringPointer(dataRead[0x08]);
                O_S = GetStringPointer(dataRead[0x09]);
            }
            //get the child USB string Descriptor entries;
            USB_String_Descriptors.Manufacturer = GetStringDescriptor(O_M, dataRead, ref O_Next);
            // The three strings are read in the same order DataEEPROM writes them: manufacturer,
            // product description, serial number.
            USB_String_Descriptors.Product_Description = GetStringDescriptor(O_P, dataRead, ref O_Next);
            USB_String_Descriptors.SerialNumber = GetStringDescriptor(O_S, dataRead, ref O_Next);
            // The prefix is taken from the serial number just read, so this line has to stay after
            // it.
            USB_String_Descriptors.SerialNumberPrefix = GetSerialNumberPrefix();

            // Reaching here always returns true; bad field values are mapped to defaults above
            // instead of being rejected.
            return true;
        }

        /// <summary>
        /// Builds the complete word image to program, sized by EEPROMSize, so that property must
        /// already hold the device's size. Words not written below stay 0 before the checksum is
        /// computed.
        /// </summary>
        public override UInt16[] DataEEPROM(Boolean check)
        {
            // Each word defaults to 0, so the bits below only need to be ORed in. Words 0 and 6
            // are cleared explicitly as well.
            UInt16[] EEPROM = new UInt16[EEPROMSize];

            EEPROM[0x0000] = 0x0000;

            // Sets IFIs to RS232 or to D2XX drivers for each
            // Port A through Port D
            if (Hardware_Specific.Port_A.VCP)
                EEPROM[0x0000] = (UInt16)(EEPROM[0x0000] | 0x0008);
            // Bits are set in the order A, C, B, D to match bits 3, 7, 11 and 15, which
            // ParseEEPROM reads the same way.
            if (Hardware_Specific.Port_C.VCP)
                EEPROM[0x0000] = (UInt16)(EEPROM[0x0000] | 0x0080);
            if (Hardware_Specific.Port_B.VCP)
                EEPROM[0x0000] = (UInt16)(EEPROM[0x0000] | 0x0800);
            if (Hardware_Specific.Port_D.VCP)
                EEPROM[0x0000] = (UInt16)(EEPROM[0x0000] | 0x8000);

            // Sets VID and PID
            try
            {
                // The ID text is read as hex. Text that is not hex drops to the catch and writes 0
                // for that word.
                EEPROM[0x0001] = (UInt16)int.Parse(USB_Device_Descriptor.idVendor, System.Globalization.NumberStyles.HexNumber);
            }
            catch (System.FormatException)
            {
                EEPROM[0x0001] = 0x0000;
            }

            try
            {
                // Same rule for the product ID; an unparsable value writes 0.
                EEPROM[0x0002] = (UInt16)int.Parse(USB_Device_Descriptor.idProduct, System.Globalization.NumberStyles.HexNumber);
            }
            catch (System.FormatException)
            {
                EEPROM[0x0002] = 0x0000;
            }

            // Set Device ID (BCD)
            EEPROM[0x0003] = DEVICE_BCD;

            // Set the USB Config Descriptor Values
            SetUSBConfig(ref EEPROM[0x0004]);

            // Copy the No_SerialNumber, Remote_Wake, Self_Powered and Pull_Down bits back to the device
            SetDeviceControl(ref EEPROM[0x0005]);

            // Runs after SetDeviceControl so the TXDEN bits are added on top of the word it wrote
            // instead of being overwritten.
            if (Hardware_Specific.Port_A.RI_RS485)
                EEPROM[0x0005] = (UInt16)(EEPROM[0x0005] | A_TXDEN);
            if (Hardware_Specific.Port_B.RI_RS485)
                EEPROM[0x0005] = (UInt16)(EEPROM[0x0005] | B_TXDEN);
            if (Hardware_Specific.Port_C.RI_RS485)
                EEPROM[0x0005] = (UInt16)(EEPROM[0x0005] | C_TXDEN);
            if (Hardware_Specific.Port_D.RI_RS485)
                EEPROM[0x0005] = (UInt16)(EEPROM[0x0005] | D_TXDEN);

            // Sets the Drive Strength, Fast Slew Rate and the Schmitt-Trigger input
            EEPROM[0x0006] = 0x0000;
            // Get the Group A Drive
            Int16 GA_D = (Int16)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.IO_Pins.Group_A.Drive));
            // A Drive string not found in DRIVE_STRENGTH gives -1, which is replaced here by code
            // 0, 4mA.
            if (GA_D == -1) GA_D = 0x0000;
            // Group A's code goes into bits 0 and 1 with no shift. For example, "16mA" (index 3)
            // ORs 0x0003.
            EEPROM[0x0006] = (UInt16)(EEPROM[0x0006] | GA_D);

            // Get the Group A Fast Slew Rate
            if (Hardware_Specific.IO_Pins.Group_A.SlowSlew)
                EEPROM[0x0006] = (UInt16)(EEPROM[0x0006] | A_FAST_SLEW);

            // Get the Group A Schmitt Input
            if (Hardware_Specific.IO_Pins.Group_A.Schmitt)
                EEPROM[0x0006] = (UInt16)(EEPROM[0x0006] | A_SCHMITT_INPUT);

            // Get the Group B Drive
            Int16 GB_D = (Int16)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.IO_Pins.Group_B.Drive));
            if (GB_D == -1) GB_D = 0x0000;
            // Shifted into bits 4 and 5. For example, "12mA" (index 2) becomes 0x20, and with
            // SlowSlew the word gets 0x60.
            GB_D = (Int16)(GB_D << 4);
            EEPROM[0x0006] = (UInt16)(EEPROM[0x0006] | GB_D);

            // Get the Group B Fast Slew Rate
            if (Hardware_Specific.IO_Pins.Group_B.SlowSlew)
                EEPROM[0x0006] = (UInt16)(EEPROM[0x0006] | B_FAST_SLEW);

            // Get the Group B Schmitt Input
            if (Hardware_Specific.IO_Pins.Group_B.Schmitt)
                EEPROM[0x0006] = (UInt16)(EEPROM[0x0006] | B_SCHMITT_INPUT);

            // Get the Group C Drive
            Int16 GC_D = (Int16)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.IO_Pins.Group_C.Drive));
            if (GC_D == -1) GC_D = 0x0000;
            // Shifted into bits 8 and 9. For example, "8mA" (index 1) becomes 0x0100.
            GC_D = (Int16)(GC_D << 8);
            EEPROM[0x0006] = (UInt16)(EEPROM[0x0006] | GC_D);

            // Get the Group C Fast Slew Rate
            if (Hardware_Specific.IO_Pins.Group_C.SlowSlew)
                EEPROM[0x0006] = (UInt16)(EEPROM[0x0006] | C_FAST_SLEW);

            // Get the Group C Schmitt Input
            if (Hardware_Specific.IO_Pins.Group_C.Schmitt)
                EEPROM[0x0006] = (UInt16)(EEPROM[0x0006] | C_SCHMITT_INPUT);

            // Get the Group D Drive
            Int16 GD_D = (Int16)(DRIVE_STRENGTH.IndexOf(Hardware_Specific.IO_Pins.Group_D.Drive));
            if (GD_D == -1) GD_D = 0x0000;
            // Shifted into bits 12 and 13. For example, "16mA" (index 3) becomes 0x3000.
            GD_D = (Int16)(GD_D << 12);
            EEPROM[0x0006] = (UInt16)(EEPROM[0x0006] | GD_D);

            // Get the Group D Fast Slew Rate
            if (Hardware_Specific.IO_Pins.Group_D.SlowSlew)
                EEPROM[0x0006] = (UInt16)(EEPROM[0x0006] | D_FAST_SLEW);

            // Get the Group D Schmitt Input
            if (Hardware_Specific.IO_Pins.Group_D.Schmitt)
                EEPROM[0x0006] = (UInt16)(EEPROM[0x0006] | D_SCHMITT_INPUT);

            // Process the EEPROM structure and update the custom strings and dynamic descriptor lengths
            Boolean support46 = false;
            // The first free word for string data. SetStringDescriptor advances StringLocation
            // through the ref parameter, so each string is placed right after the previous one.
            Int32 StringLocation = 0x004D; // = 77;
            if (EEPROMType == FTDevice.EEPROM.TYPE_46)
            {
                // The 46 type starts its strings at word 13 instead of 77. support46 tells
                // SetStringDescriptor to write the pointers in the 46 form.
                StringLocation = 0x000D; // = 13
                support46 = true;
            }
            else
            {
                // This constant is written into word 0x2B only for non-46 types.
                EEPROM[0x002B] = 0x0302;
            }
            // Get Manufacturer
            SetStringDescriptor(USB_String_Descriptors.Manufacturer, ref EEPROM, ref StringLocation, 0x0007, support46);
            // Get Description
            SetStringDescriptor(USB_String_Descriptors.Product_Description, ref EEPROM, ref StringLocation, 0x0008, support46);
            // Get Serial Number
            if (USB_String_Descriptors.SerialNumber_Enabled)
                SetStringDescriptor(USB_String_Descriptors.SerialNumber, ref EEPROM, ref StringLocation, 0x0009, support46);

            // Turns the 0 to 3 setting into bits 3 and 4 of word 0x0B, the reverse of the shift in
            // ParseEEPROM. For example, 2 becomes 0x0010, and any value above 3 writes 0.
            switch (Hardware_Specific.TPRDRV)
            {
                case 0x00:
                    EEPROM[0x000B] = 0x0000;
                    break;
                case 0x01:
                    EEPROM[0x000B] = 0x0008;
                    break;
                case 0x02:
                    EEPROM[0x000B] = 0x0010;
                    break;
                case 0x03:
                    EEPROM[0x000B] = 0x0018;
                    break;
                default:
                    EEPROM[0x000B] = 0x0000;
                    break;
            }

            // Set the EEPROM type
            if (EEPROMType == FTDevice.EEPROM.TYPE_UNKNOWN)
            {
                // For an unknown type the word is chosen from the size in words: 64, 128 and 256
                // get their own values. Any other size leaves word 0x0C at 0.
                if (EEPROMSize == 64)
                    EEPROM[0x000C] = 0x0046;
                else if (EEPROMSize == 128)
                    EEPROM[0x000C] = 0x0056;
                else if (EEPROMSize == 256)
                    EEPROM[0x000C] = 0x0066;
            }
            else
            {
                // A known type is written back as its numeric enum value.
                EEPROM[0x000C] = (UInt16)EEPROMType;
            }

            // Has to run last so the checksum covers every word written above, including the
            // strings and the EEPROM type.
            CalculateChecksum(EEPROM);

            return EEPROM;
        }

        /// <summary>
        /// Programs the EEPROM with the structure
        /// </summary>
        /// <param name="d2xx">CALVOLOR instance to use to program</param>
        /// <returns>Program result</returns>
        public override Byte ProgramDevice(FTD2XX_NET.CALVOLOR d2xx)
        {
            // Builds the image with DataEEPROM, then writes it through ProgramEEPROM with the
            // current EEPROMSize as the length.
            UInt16[] _EEPROM = DataEEPROM(true);
            Boolean result = ProgramEEPROM(d2xx, _EEPROM, EEPROMSize);
            // The result is mapped to a status byte: 0 when ProgramEEPROM succeeds and 5 when it
            // fails.
            return result ? (Byte)0 : (Byte)5;
        }
    }
}
