/*
 * Builds the FT232X-specific EEPROM settings panels for the reprogrammer window and rebuilds the
 * device tree when the chip type changes. InitializeComponent creates the controls and lays them
 * out in two-column tables through the base-class helpers. InitializeComponent2 then places the
 * ten finished panels into one host panel, and SetControlStrings gives each setting control a
 * member-name path as its Tag. The stored parent supplies the event handler, the device list and
 * the tree view. The device-type handler writes the new type into the FT232X object, regenerates
 * its XML, replaces the matching tree node and refills the C0 to C6 pin lists.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace FenvaNix
{
    /// <summary>
    /// The empty designer category stops the Visual Studio designer from trying to open this class
    /// as a form.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("")]
    [XmlRoot("FT_EEPROM")]
    public class FT232X_Form : FT_Common_Form
    {
        /// <summary>
        /// This is the same object passed to the base constructor. All event wiring, tree access
        /// and device lookups in this class go through it.
        /// </summary>
        FTDIreprogrammer parent;

        /// <summary>
        /// The public Panel fields are what InitializeComponent2 hands to the host panel. Each
        /// private tl_ table sits inside its panel and receives rows from TableAdd until PanelEnd
        /// closes it.
        /// </summary>
        public Panel p_FT232X_HardwareSpecific;

        /// <summary>
        /// The table is private, so outside code reaches these controls only through the panel or
        /// the public control fields.
        /// </summary>
        AutoScrollTableLayoutPanel tl_FT232X_HardwareSpecific;
        public CheckBox chb_FT232X_RS485_Echo, chb_FT232X_USB_Suspend_VBus;
        Label lbl_FT232X_USB_Suspend_VBus;
        /// <summary>
        /// Unlike most labels here, this one is public.
        /// </summary>
        public Label lbl_FT232X_RS485;
        Label lbl_FT232X_VReg;
        /// <summary>
        /// Its label is hidden, but the box itself is still added to the same table row. Its Tag
        /// points directly under Hardware_Specific, two levels deep.
        /// </summary>
        public NumericUpDown nud_FT232X_VReg;

        public Panel p_FT232X_Hardware;

        AutoScrollTableLayoutPanel tl_FT232X_Hardware;
        /// <summary>
        /// The handler stores SelectedIndex cast to byte as DeviceTypeValue, so the list order must
        /// match the type numbers. For example, choosing the third item stores 2. Besides its own
        /// SelectionChangeCommitted handler, this combo box is also wired to the common handler.
        /// </summary>
        public ComboBox cb_FT232X_Device;
        Label lbl_FT232X_Device;

        public Panel p_FT232X_Driver;

        AutoScrollTableLayoutPanel tl_FT232X_Driver;
        Label lbl_FT232X_D2XX;
        /// <summary>
        /// D2XX and VCP sit in the same table, so Windows Forms lets only one of them be checked at
        /// a time. VCP starts checked.
        /// </summary>
        public RadioButton rb_FT232X_D2XX;
        Label lbl_FT232X_VCP;
        public RadioButton rb_FT232X_VCP;

        public Panel p_FT232X_BCD;

        AutoScrollTableLayoutPanel tl_FT232X_BCD;
        public CheckBox chb_FT232X_BCD_Ena, chb_FT232X_BCD_PwrEn;
        Label
            lbl_FT232X_BCD_Sleep,
            lbl_FT232X_BCD_PwrEn,
            lbl_FT232X_BCD_Ena;
        public CheckBox chb_FT232X_BCD_Sleep;

        public Panel p_FT232X_RS232;

        AutoScrollTableLayoutPanel tl_FT232X_RS232;
        Label
            lbl_FT232X_DSR,
            lbl_FT232X_DCD,
            lbl_FT232X_RI,
            lbl_FT232X_DTR,
            lbl_FT232X_CTS,
            lbl_FT232X_RTS,
            lbl_FT232X_RXD,
            lbl_FT232X_TXD;
        public CheckBox
            chb_FT232X_DTR,
            chb_FT232X_DSR,
            chb_FT232X_DCD,
            chb_FT232X_RI,
            chb_FT232X_TXD,
            chb_FT232X_RXD,
            chb_FT232X_RTS,
            chb_FT232X_CTS;

        public Panel p_FT232X_IO_CBus;

        AutoScrollTableLayoutPanel tl_FT232X_IO_CBus;
        Label
            lbl_FT232X_CBUS_Slew,
            lbl_FT232X_CBUS_Drive,
            lbl_FT232X_CBUS_Schmitt;
        public CheckBox
            chb_FT232X_CBUS_Schmitt,
            chb_FT232X_CBUS_Slew;
        public ComboBox cb_FT232X_CBUS_Drive;

        public Panel p_FT232X_IO_DBus;

        AutoScrollTableLayoutPanel tl_FT232X_IO_DBus;
        Label
            lbl_FT232X_DBUS_Slew,
            lbl_FT232X_DBUS_Drive,
            lbl_FT232X_DBUS_Schmitt;
        public CheckBox
            chb_FT232X_DBUS_Schmitt,
            chb_FT232X_DBUS_Slew;
        public ComboBox cb_FT232X_DBUS_Drive;

        public Panel p_FT232X_I2C;

        AutoScrollTableLayoutPanel tl_FT232X_I2C;
        public CheckBox chb_FT232X_I2C_Schmitt;
        Label lbl_FT232X_I2C_DisableSchmitt;
        public NumericUpDown nud_FT232X_I2C_Slave_Addrs;
        public NumericUpDown nud_FT232X_I2C_ID_1;
        Label
            lbl_FT232X_I2C_DeviceId,
            lbl_FT232X_I2C_SlaveAddress;

        public Panel p_FT232X_FT1248;

        AutoScrollTableLayoutPanel tl_FT232X_FT1248;
        public CheckBox
            chb_FT232X_FT1248_Flow_Ctrl,
            chb_FT232X_FT1248_Bit_Order,
            chb_FT232X_FT1248_Clk_Pol;
        Label
            lbl_FT232X_FT1248_Flow_Ctrl,
            lbl_FT232X_FT1248_Bit_Order,
            lbl_FT232X_FT1248_Clk_Pol;

        public Panel p_FT232X_IO_0_4;

        AutoScrollTableLayoutPanel tl_FT232X_IO_0_4;
        public Label
            lbl_FT232X_C4,
            lbl_FT232X_C3,
            lbl_FT232X_C2,
            lbl_FT232X_C1,
            lbl_FT232X_C0;
        /// <summary>
        /// The declaration order here does not matter. Row order in the table follows the TableAdd
        /// calls, which go from C0 to C6.
        /// </summary>
        public ComboBox
            cb_FT232X_C4,
            cb_FT232X_C3,
            cb_FT232X_C1,
            cb_FT232X_C2,
            cb_FT232X_C0;
        /// <summary>
        /// C5 and C6 are laid out in the IO_0_4 panel along with C0 to C4. After a device-type
        /// change, their lists and C4's lose the "GPIO" entry.
        /// </summary>
        public Label
            lbl_FT232X_C6,
            lbl_FT232X_C5;
        public ComboBox
            cb_FT232X_C6,
            cb_FT232X_C5;

        /// <summary>
        /// The constructor builds no controls. Call InitializeComponent first, because it creates
        /// every control, then InitializeComponent2 and SetControlStrings, which both use those
        /// controls.
        /// </summary>
        public FT232X_Form(FTDIreprogrammer p)
            : base(p)
        {
            // The base class keeps its own copy of p. This field is the one that the code below
            // uses.
            parent = p;
        }

        /// <summary>
        /// This creates and lays out every panel. Each control's change event goes to the parent's
        /// shared handler. The I2C slave address allows 0 to 1023, the device ID allows 0 to
        /// 0x00FFFFFF (16777215), and the Vreg box allows 0 to 255. The Vreg label is hidden. The
        /// three NumericUpDown controls stay in BeginInit until the end so their ranges are set
        /// before values are checked.
        /// </summary>
        public void InitializeComponent()
        {
            setTabIndex(1000);
            #region controls
            this.p_FT232X_HardwareSpecific = new System.Windows.Forms.Panel();
            this.tl_FT232X_HardwareSpecific = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.chb_FT232X_RS485_Echo = new System.Windows.Forms.CheckBox();
            this.chb_FT232X_USB_Suspend_VBus = new System.Windows.Forms.CheckBox();
            this.lbl_FT232X_USB_Suspend_VBus = new System.Windows.Forms.Label();
            this.lbl_FT232X_RS485 = new System.Windows.Forms.Label();
            this.lbl_FT232X_VReg = new System.Windows.Forms.Label();
            this.nud_FT232X_VReg = new System.Windows.Forms.NumericUpDown();
            this.p_FT232X_Hardware = new System.Windows.Forms.Panel();
            this.tl_FT232X_Hardware = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.cb_FT232X_Device = new System.Windows.Forms.ComboBox();
            this.lbl_FT232X_Device = new System.Windows.Forms.Label();
            this.p_FT232X_Driver = new System.Windows.Forms.Panel();
            this.tl_FT232X_Driver = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.lbl_FT232X_D2XX = new System.Windows.Forms.Label();
            this.rb_FT232X_D2XX = new System.Windows.Forms.RadioButton();
            this.lbl_FT232X_VCP = new System.Windows.Forms.Label();
            this.rb_FT232X_VCP = new System.Windows.Forms.RadioButton();
            this.p_FT232X_BCD = new System.Windows.Forms.Panel();
            this.tl_FT232X_BCD = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.chb_FT232X_BCD_Ena = new System.Windows.Forms.CheckBox();
            this.chb_FT232X_BCD_PwrEn = new System.Windows.Forms.CheckBox();
            this.lbl_FT232X_BCD_Sleep = new System.Windows.Forms.Label();
            this.lbl_FT232X_BCD_PwrEn = new System.Windows.Forms.Label();
            this.lbl_FT232X_BCD_Ena = new System.Windows.Forms.Label();
            this.chb_FT232X_BCD_Sleep = new System.Windows.Forms.CheckBox();
            this.p_FT232X_RS232 = new System.Windows.Forms.Panel();
            this.tl_FT232X_RS232 = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.lbl_FT232X_DSR = new System.Windows.Forms.Label();
            this.lbl_FT232X_DCD = new System.Windows.Forms.Label();
            this.lbl_FT232X_RI = new System.Windows.Forms.Label();
            this.lbl_FT232X_DTR = new System.Windows.Forms.Label();
            this.lbl_FT232X_CTS = new System.Windows.Forms.Label();
            this.lbl_FT232X_RTS = new System.Windows.Forms.Label();
            this.lbl_FT232X_RXD = new System.Windows.Forms.Label();
            this.lbl_FT232X_TXD = new System.Windows.Forms.Label();
            this.chb_FT232X_DTR = new System.Windows.Forms.CheckBox();
            this.chb_FT232X_DSR = new System.Windows.Forms.CheckBox();
            this.chb_FT232X_DCD = new System.Windows.Forms.CheckBox();
            this.chb_FT232X_RI = new System.Windows.Forms.CheckBox();
            this.chb_FT232X_TXD = new System.Windows.Forms.CheckBox();
            this.chb_FT232X_RXD = new System.Windows.Forms.CheckBox();
            this.chb_FT232X_RTS = new System.Windows.Forms.CheckBox();
            this.chb_FT232X_CTS = new System.Windows.Forms.CheckBox();
            this.p_FT232X_IO_CBus = new System.Windows.Forms.Panel();
            this.tl_FT232X_IO_CBus = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.lbl_FT232X_CBUS_Slew = new System.Windows.Forms.Label();
            this.cb_FT232X_CBUS_Drive = new System.Windows.Forms.ComboBox();
            this.chb_FT232X_CBUS_Schmitt = new System.Windows.Forms.CheckBox();
            this.chb_FT232X_CBUS_Slew = new System.Windows.Forms.CheckBox();
            this.lbl_FT232X_CBUS_Drive = new System.Windows.Forms.Label();
            this.lbl_FT232X_CBUS_Schmitt = new System.Windows.Forms.Label();
            this.p_FT232X_IO_DBus = new System.Windows.Forms.Panel();
            this.tl_FT232X_IO_DBus = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.lbl_FT232X_DBUS_Slew = new System.Windows.Forms.Label();
            this.cb_FT232X_DBUS_Drive = new System.Windows.Forms.ComboBox();
            this.chb_FT232X_DBUS_Schmitt = new System.Windows.Forms.CheckBox();
            this.chb_FT232X_DBUS_Slew = new System.Windows.Forms.CheckBox();
            this.lbl_FT232X_DBUS_Drive = new System.Windows.Forms.Label();
            this.lbl_FT232X_DBUS_Schmitt = new System.Windows.Forms.Label();
            this.p_FT232X_I2C = new System.Windows.Forms.Panel();
            this.tl_FT232X_I2C = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.chb_FT232X_I2C_Schmitt = new System.Windows.Forms.CheckBox();
            this.lbl_FT232X_I2C_DisableSchmitt = new System.Windows.Forms.Label();
            this.nud_FT232X_I2C_Slave_Addrs = new System.Windows.Forms.NumericUpDown();
            this.nud_FT232X_I2C_ID_1 = new System.Windows.Forms.NumericUpDown();
            this.lbl_FT232X_I2C_DeviceId = new System.Windows.Forms.Label();
            this.lbl_FT232X_I2C_SlaveAddress = new System.Windows.Forms.Label();
            this.p_FT232X_FT1248 = new System.Windows.Forms.Panel();
            this.tl_FT232X_FT1248 = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.chb_FT232X_FT1248_Flow_Ctrl = new System.Windows.Forms.CheckBox();
            this.chb_FT232X_FT1248_Bit_Order = new System.Windows.Forms.CheckBox();
            this.chb_FT232X_FT1248_Clk_Pol = new System.Windows.Forms.CheckBox();
            this.lbl_FT232X_FT1248_Flow_Ctrl = new System.Windows.Forms.Label();
            this.lbl_FT232X_FT1248_Bit_Order = new System.Windows.Forms.Label();
            this.lbl_FT232X_FT1248_Clk_Pol = new System.Windows.Forms.Label();
            this.p_FT232X_IO_0_4 = new System.Windows.Forms.Panel();
            this.tl_FT232X_IO_0_4 = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.lbl_FT232X_C4 = new System.Windows.Forms.Label();
            this.lbl_FT232X_C3 = new System.Windows.Forms.Label();
            this.lbl_FT232X_C2 = new System.Windows.Forms.Label();
            this.lbl_FT232X_C1 = new System.Windows.Forms.Label();
            this.lbl_FT232X_C0 = new System.Windows.Forms.Label();
            this.cb_FT232X_C4 = new System.Windows.Forms.ComboBox();
            this.cb_FT232X_C3 = new System.Windows.Forms.ComboBox();
            this.cb_FT232X_C1 = new System.Windows.Forms.ComboBox();
            this.cb_FT232X_C2 = new System.Windows.Forms.ComboBox();
            this.cb_FT232X_C0 = new System.Windows.Forms.ComboBox();
            this.lbl_FT232X_C6 = new System.Windows.Forms.Label();
            this.lbl_FT232X_C5 = new System.Windows.Forms.Label();
            this.cb_FT232X_C6 = new System.Windows.Forms.ComboBox();
            this.cb_FT232X_C5 = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FT232X_I2C_Slave_Addrs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FT232X_I2C_ID_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FT232X_VReg)).BeginInit();
            #endregion

            #region FT232X Hardware Specific
            PanelStart(p_FT232X_HardwareSpecific, tl_FT232X_HardwareSpecific, 2);
            
            Label(lbl_FT232X_USB_Suspend_VBus, "USB Suspend VBus");
            CheckBox(chb_FT232X_USB_Suspend_VBus, new System.EventHandler(parent.control_Common_Handler));

            Label(lbl_FT232X_RS485, "RS485 Echo Suppression");
            CheckBox(chb_FT232X_RS485_Echo, new System.EventHandler(parent.control_Common_Handler));

            Label(lbl_FT232X_VReg, "Vreg");
            lbl_FT232X_VReg.Visible = false;

            Nud(nud_FT232X_VReg, 0, 255, false, new System.EventHandler(parent.control_Common_Handler));

            TableAdd(tl_FT232X_HardwareSpecific,
                lbl_FT232X_USB_Suspend_VBus,
                chb_FT232X_USB_Suspend_VBus);
            TableAdd(tl_FT232X_HardwareSpecific,
                lbl_FT232X_RS485,
                chb_FT232X_RS485_Echo);
            TableAdd(tl_FT232X_HardwareSpecific,
                lbl_FT232X_VReg,
                nud_FT232X_VReg);

            PanelEnd(p_FT232X_HardwareSpecific, tl_FT232X_HardwareSpecific);
            #endregion

            #region FT232X Hardware
            PanelStart(p_FT232X_Hardware, tl_FT232X_Hardware, 2);

            ComboBox(cb_FT232X_Device, new System.EventHandler(parent.control_Common_Handler));
            cb_FT232X_Device.SelectionChangeCommitted += new System.EventHandler(cb_FT232X_Device_SelectionChangeCommitted);

            Label(lbl_FT232X_Device, "Device:");

            TableAdd(tl_FT232X_Hardware,
                lbl_FT232X_Device,
                cb_FT232X_Device);
            PanelEnd(p_FT232X_Hardware, tl_FT232X_Hardware);
            #endregion

            #region FT232X Driver
            PanelStart(p_FT232X_Driver, tl_FT232X_Driver, 2);
            Label(lbl_FT232X_D2XX, "D2XX Direct");
            Label(lbl_FT232X_VCP, "Virtual COM Port");
            Radio(rb_FT232X_D2XX, false, new System.EventHandler(parent.control_Common_Handler));
            Radio(rb_FT232X_VCP, true, new System.EventHandler(parent.control_Common_Handler));
            TableAdd(tl_FT232X_Driver,
                lbl_FT232X_D2XX,
                rb_FT232X_D2XX);
            TableAdd(tl_FT232X_Driver,
                lbl_FT232X_VCP,
                rb_FT232X_VCP);
            PanelEnd(p_FT232X_Driver, tl_FT232X_Driver);
            #endregion

            #region FT232X BCD
            PanelStart(p_FT232X_BCD, tl_FT232X_BCD, 2);
            Label(lbl_FT232X_BCD_Ena, "Battery Charge Enable");
            Label(lbl_FT232X_BCD_PwrEn, "Force Power Enable");
            Label(lbl_FT232X_BCD_Sleep, "De-activate Sleep");
            CheckBox(chb_FT232X_BCD_Ena, new System.EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232X_BCD_PwrEn, new System.EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232X_BCD_Sleep, new System.EventHandler(parent.control_Common_Handler));
            TableAdd(tl_FT232X_BCD,
                lbl_FT232X_BCD_Ena,
                chb_FT232X_BCD_Ena);
            TableAdd(tl_FT232X_BCD,
                lbl_FT232X_BCD_PwrEn,
                chb_FT232X_BCD_PwrEn);
            TableAdd(tl_FT232X_BCD,
                lbl_FT232X_BCD_Sleep,
                chb_FT232X_BCD_Sleep);
            PanelEnd(p_FT232X_BCD, tl_FT232X_BCD);
            #endregion

            #region FT232X RS232
            PanelStart(p_FT232X_RS232, tl_FT232X_RS232, 2);
            Label(lbl_FT232X_TXD, "Invert TXD");
            Label(lbl_FT232X_RXD, "Invert RXD");
            Label(lbl_FT232X_RTS, "Invert RTS#");
            Label(lbl_FT232X_CTS, "Invert CTS#");
            Label(lbl_FT232X_DTR, "Invert DTR#");
            Label(lbl_FT232X_DSR, "Invert DSR#");
            Label(lbl_FT232X_DCD, "Invert DCD#");
            Label(lbl_FT232X_RI, "Invert RI#");
            CheckBox(chb_FT232X_TXD, new System.EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232X_RXD, new System.EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232X_RTS, new System.EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232X_CTS, new System.EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232X_DTR, new System.EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232X_DSR, new System.EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232X_DCD, new System.EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232X_RI, new System.EventHandler(parent.control_Common_Handler));
            TableAdd(tl_FT232X_RS232,
                lbl_FT232X_TXD,
                chb_FT232X_TXD);
            TableAdd(tl_FT232X_RS232,
                lbl_FT232X_RXD,
                chb_FT232X_RXD);
            TableAdd(tl_FT232X_RS232,
                lbl_FT232X_RTS,
                chb_FT232X_RTS);
            TableAdd(tl_FT232X_RS232,
                lbl_FT232X_CTS,
                chb_FT232X_CTS);
            TableAdd(tl_FT232X_RS232,
                lbl_FT232X_DTR,
                chb_FT232X_DTR);
            TableAdd(tl_FT232X_RS232,
                lbl_FT232X_DSR,
                chb_FT232X_DSR);
            TableAdd(tl_FT232X_RS232,
                lbl_FT232X_DCD,
                chb_FT232X_DCD);
            TableAdd(tl_FT232X_RS232,
                lbl_FT232X_RI,
                chb_FT232X_RI);
            PanelEnd(p_FT232X_RS232, tl_FT232X_RS232);
            #endregion

            #region FT232X I2C
            PanelStart(p_FT232X_I2C, tl_FT232X_I2C, 2);
            Label(lbl_FT232X_I2C_SlaveAddress, "I2C Slave Address");
            Label(lbl_FT232X_I2C_DeviceId, "I2C Device ID");
            Label(lbl_FT232X_I2C_DisableSchmitt, "I2C Disable Schmitt");
            Nud(nud_FT232X_I2C_Slave_Addrs, 0, 1023, true, new System.EventHandler(parent.control_Common_Handler));
            Nud(nud_FT232X_I2C_ID_1, 0, 0x00FFFFFF, true, new System.EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232X_I2C_Schmitt, new System.EventHandler(parent.control_Common_Handler));
            TableAdd(tl_FT232X_I2C,
                lbl_FT232X_I2C_SlaveAddress,
                nud_FT232X_I2C_Slave_Addrs);
            TableAdd(tl_FT232X_I2C,
                lbl_FT232X_I2C_DeviceId,
                nud_FT232X_I2C_ID_1);
            TableAdd(tl_FT232X_I2C,
                lbl_FT232X_I2C_DisableSchmitt,
                chb_FT232X_I2C_Schmitt);
            PanelEnd(p_FT232X_I2C, tl_FT232X_I2C);
            #endregion

            #region FT232X FT1248
            PanelStart(p_FT232X_FT1248, tl_FT232X_FT1248, 2);
            Label(lbl_FT232X_FT1248_Clk_Pol, "Clock Polarity High");
            Label(lbl_FT232X_FT1248_Bit_Order, "Bit Order LSB");
            Label(lbl_FT232X_FT1248_Flow_Ctrl, "Flow Ctrl not selected");
            CheckBox(chb_FT232X_FT1248_Clk_Pol, new System.EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232X_FT1248_Bit_Order, new System.EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232X_FT1248_Flow_Ctrl, new System.EventHandler(parent.control_Common_Handler));
            TableAdd(tl_FT232X_FT1248,
                lbl_FT232X_FT1248_Clk_Pol,
                chb_FT232X_FT1248_Clk_Pol);
            TableAdd(tl_FT232X_FT1248,
                lbl_FT232X_FT1248_Bit_Order,
                chb_FT232X_FT1248_Bit_Order);
            TableAdd(tl_FT232X_FT1248,
                lbl_FT232X_FT1248_Flow_Ctrl,
                chb_FT232X_FT1248_Flow_Ctrl);
            PanelEnd(p_FT232X_FT1248, tl_FT232X_FT1248);
            #endregion

            #region FT232X IO0-4
            PanelStart(p_FT232X_IO_0_4, tl_FT232X_IO_0_4, 2);

            Label(lbl_FT232X_C0, "C0");
            Label(lbl_FT232X_C1, "C1");
            Label(lbl_FT232X_C2, "C2");
            Label(lbl_FT232X_C3, "C3");
            Label(lbl_FT232X_C4, "C4");
            Label(lbl_FT232X_C5, "C5");
            Label(lbl_FT232X_C6, "C6");
            ComboBox(cb_FT232X_C0, new System.EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232X_C1, new System.EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232X_C2, new System.EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232X_C3, new System.EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232X_C4, new System.EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232X_C5, new System.EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232X_C6, new System.EventHandler(parent.control_Common_Handler));

            TableAdd(tl_FT232X_IO_0_4,
                lbl_FT232X_C0,
                cb_FT232X_C0);
            TableAdd(tl_FT232X_IO_0_4,
                lbl_FT232X_C1,
                cb_FT232X_C1);
            TableAdd(tl_FT232X_IO_0_4,
                lbl_FT232X_C2,
                cb_FT232X_C2);
            TableAdd(tl_FT232X_IO_0_4,
                lbl_FT232X_C3,
                cb_FT232X_C3);
            TableAdd(tl_FT232X_IO_0_4,
                lbl_FT232X_C4,
                cb_FT232X_C4);
            TableAdd(tl_FT232X_IO_0_4,
                lbl_FT232X_C5,
                cb_FT232X_C5);
            TableAdd(tl_FT232X_IO_0_4,
                lbl_FT232X_C6,
                cb_FT232X_C6);
            
            PanelEnd(p_FT232X_IO_0_4, tl_FT232X_IO_0_4);
            #endregion

            #region FT232X IO CBus
            PanelStart(p_FT232X_IO_CBus, tl_FT232X_IO_CBus, 2);
            Label(lbl_FT232X_CBUS_Slew, "Slow Slew");
            Label(lbl_FT232X_CBUS_Drive, "Drive");
            Label(lbl_FT232X_CBUS_Schmitt, "Schmitt Input");
            CheckBox(chb_FT232X_CBUS_Slew, new System.EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232X_CBUS_Drive, new System.EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232X_CBUS_Schmitt, new System.EventHandler(parent.control_Common_Handler));
            TableAdd(tl_FT232X_IO_CBus,
                lbl_FT232X_CBUS_Slew,
                chb_FT232X_CBUS_Slew);
            TableAdd(tl_FT232X_IO_CBus,
                lbl_FT232X_CBUS_Drive,
                cb_FT232X_CBUS_Drive);
            TableAdd(tl_FT232X_IO_CBus,
                lbl_FT232X_CBUS_Schmitt,
                chb_FT232X_CBUS_Schmitt);
            PanelEnd(p_FT232X_IO_CBus, tl_FT232X_IO_CBus);
            #endregion

            #region FT232X IO DBus
            PanelStart(p_FT232X_IO_DBus, tl_FT232X_IO_DBus, 2);
            Label(lbl_FT232X_DBUS_Slew, "Slow Slew");
            Label(lbl_FT232X_DBUS_Drive, "Drive");
            Label(lbl_FT232X_DBUS_Schmitt, "Schmitt Input");
            CheckBox(chb_FT232X_DBUS_Slew, new System.EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232X_DBUS_Drive, new System.EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232X_DBUS_Schmitt, new System.EventHandler(parent.control_Common_Handler));
            TableAdd(tl_FT232X_IO_DBus,
                lbl_FT232X_DBUS_Slew,
                chb_FT232X_DBUS_Slew);
            TableAdd(tl_FT232X_IO_DBus,
                lbl_FT232X_DBUS_Drive,
                cb_FT232X_DBUS_Drive);
            TableAdd(tl_FT232X_IO_DBus,
                lbl_FT232X_DBUS_Schmitt,
                chb_FT232X_DBUS_Schmitt);
            PanelEnd(p_FT232X_IO_DBus, tl_FT232X_IO_DBus);
            #endregion

            ((System.ComponentModel.ISupportInitialize)(this.nud_FT232X_I2C_Slave_Addrs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FT232X_I2C_ID_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FT232X_VReg)).EndInit();
        }

        /// <summary>
        /// Every panel that holds FT232X settings must be added here, or it never becomes a child
        /// of the host panel. This must run after InitializeComponent has created the panels.
        /// </summary>
        public void InitializeComponent2(Panel p)
        {
            // The panels are added in this order. Their later layout or visibility is set by the
            // parent, not here.
            p.Controls.Add(p_FT232X_RS232);
            p.Controls.Add(p_FT232X_BCD);
            p.Controls.Add(p_FT232X_Driver);
            p.Controls.Add(p_FT232X_IO_CBus);
            p.Controls.Add(p_FT232X_IO_DBus);
            p.Controls.Add(p_FT232X_I2C);
            p.Controls.Add(p_FT232X_HardwareSpecific);
            p.Controls.Add(p_FT232X_Hardware);
            p.Controls.Add(p_FT232X_FT1248);
            p.Controls.Add(p_FT232X_IO_0_4);
        }

        /// <summary>
        /// Every control wired to control_Common_Handler gets a tag here except cb_FT232X_Device.
        /// Each tag is a new list, so no two controls share a list instance.
        /// </summary>
        public void SetControlStrings()
        {
            #region Tags
            // Each tag is a path of member names, outermost first, that follows the same nesting
            // as Hardware_Specific.CBUS_Signals.C0 used below. Renaming a member means changing
            // the matching tag.
            rb_FT232X_D2XX.Tag = new List<string> { "Hardware_Specific", "Port_A", "Driver", "D2XX" };
            // The two driver buttons share the same path up to the last element, which tells D2XX
            // from VCP.
            rb_FT232X_VCP.Tag = new List<string> { "Hardware_Specific", "Port_A", "Driver", "VCP" };
            chb_FT232X_RS485_Echo.Tag = new List<string> { "Hardware_Specific", "RS485_Echo_Suppress" };
            chb_FT232X_USB_Suspend_VBus.Tag = new List<string> { "Hardware_Specific", "USB_Suspend_VBus" };
            chb_FT232X_BCD_Ena.Tag = new List<string> { "Hardware_Specific", "Battery_Charge_Detect", "Enable" };
            chb_FT232X_BCD_PwrEn.Tag = new List<string> { "Hardware_Specific", "Battery_Charge_Detect", "Power_Enable" };
            chb_FT232X_BCD_Sleep.Tag = new List<string> { "Hardware_Specific", "Battery_Charge_Detect", "Deactivate_Sleep" };
            // Both I2C number boxes and the Schmitt check box nest under "I2C". Only the last
            // element differs.
            nud_FT232X_I2C_Slave_Addrs.Tag = new List<string> { "Hardware_Specific", "I2C", "I2C_Slave_Address" };
            nud_FT232X_I2C_ID_1.Tag = new List<string> { "Hardware_Specific", "I2C", "I2C_Dev_ID" };
            chb_FT232X_I2C_Schmitt.Tag = new List<string> { "Hardware_Specific", "I2C", "I2C_Disable_Schmitt" };
            chb_FT232X_FT1248_Clk_Pol.Tag = new List<string> { "Hardware_Specific", "FT1248_Settings", "Clock_Polarity" };
            chb_FT232X_FT1248_Bit_Order.Tag = new List<string> { "Hardware_Specific", "FT1248_Settings", "Bit_Order" };
            chb_FT232X_FT1248_Flow_Ctrl.Tag = new List<string> { "Hardware_Specific", "FT1248_Settings", "Flow_Control" };
            chb_FT232X_TXD.Tag = new List<string> { "Hardware_Specific", "Invert_RS232_Signals", "TXD" };
            chb_FT232X_RXD.Tag = new List<string> { "Hardware_Specific", "Invert_RS232_Signals", "RXD" };
            chb_FT232X_RTS.Tag = new List<string> { "Hardware_Specific", "Invert_RS232_Signals", "RTS" };
            chb_FT232X_CTS.Tag = new List<string> { "Hardware_Specific", "Invert_RS232_Signals", "CTS" };
            chb_FT232X_DTR.Tag = new List<string> { "Hardware_Specific", "Invert_RS232_Signals", "DTR" };
            chb_FT232X_DSR.Tag = new List<string> { "Hardware_Specific", "Invert_RS232_Signals", "DSR" };
            chb_FT232X_DCD.Tag = new List<string> { "Hardware_Specific", "Invert_RS232_Signals", "DCD" };
            chb_FT232X_RI.Tag = new List<string> { "Hardware_Specific", "Invert_RS232_Signals", "RI" };
            // C0 to C6 each name their own field under CBUS_Signals. The CBUS and DBUS drive, slew
            // and Schmitt tags differ only in the bus name.
            cb_FT232X_C0.Tag = new List<string> { "Hardware_Specific", "CBUS_Signals", "C0" };
            cb_FT232X_C1.Tag = new List<string> { "Hardware_Specific", "CBUS_Signals", "C1" };
            cb_FT232X_C2.Tag = new List<string> { "Hardware_Specific", "CBUS_Signals", "C2" };
            cb_FT232X_C3.Tag = new List<string> { "Hardware_Specific", "CBUS_Signals", "C3" };
            cb_FT232X_C4.Tag = new List<string> { "Hardware_Specific", "CBUS_Signals", "C4" };
            cb_FT232X_C5.Tag = new List<string> { "Hardware_Specific", "CBUS_Signals", "C5" };
            cb_FT232X_C6.Tag = new List<string> { "Hardware_Specific", "CBUS_Signals", "C6" };
            // The drive, slew and Schmitt settings nest under IO_Pins and then the bus name. That
            // differs from the CBUS_Signals path used for the pin functions.
            cb_FT232X_DBUS_Drive.Tag = new List<string> { "Hardware_Specific", "IO_Pins", "DBUS", "Drive" };
            chb_FT232X_DBUS_Slew.Tag = new List<string> { "Hardware_Specific", "IO_Pins", "DBUS", "SlowSlew" };
            chb_FT232X_DBUS_Schmitt.Tag = new List<string> { "Hardware_Specific", "IO_Pins", "DBUS", "Schmitt" };
            cb_FT232X_CBUS_Drive.Tag = new List<string> { "Hardware_Specific", "IO_Pins", "CBUS", "Drive" };
            chb_FT232X_CBUS_Slew.Tag = new List<string> { "Hardware_Specific", "IO_Pins", "CBUS", "SlowSlew" };
            chb_FT232X_CBUS_Schmitt.Tag = new List<string> { "Hardware_Specific", "IO_Pins", "CBUS", "Schmitt" };
            nud_FT232X_VReg.Tag = new List<string> { "Hardware_Specific", "VReg" };
            #endregion
        }

        /// <summary>
        /// Changing the device type rebuilds this device's subtree from freshly generated XML, then
        /// rebuilds the C0 to C6 choices for the new type.
        /// </summary>
        public void cb_FT232X_Device_SelectionChangeCommitted(Object sender, EventArgs e)
        {
            // ft is checked against FT232X before any cast, so the casts below only run on an
            // FT232X.
            FTDevice ft;
            // tn is a throwaway holder node. Only its child collection is filled, and it is then
            // given to InsertNewTreeNode.
            TreeNode tn;
            // root indexes both deviceList and the tree's top-level nodes. imgInx keeps the
            // removed node's icon for the replacement.
            int root, imgInx;

            // Redrawing is held off while the node is removed and reinserted, so the user does not
            // see the tree flicker through a half-rebuilt state.
            parent.tv_DeviceTree.BeginUpdate();

            try
            {
                // With an empty device list nothing is changed. A device that is not an FT232X is
                // also left alone.
                if (parent.deviceList.Count > 0)
                {
                    // A new node is made on every call, so no children from an earlier rebuild
                    // carry over.
                    tn = new TreeNode();
                    // The root index is used both into deviceList and into the tree's top-level
                    // nodes, so the two must stay in the same order.
                    root = parent.getRootNode(parent.tv_DeviceTree.SelectedNode);
                    // If root falls outside deviceList, the indexer throws and the catch block
                    // shows the failure message.
                    ft = parent.deviceList[root];
                    if (ft is FT232X)
                    {
                        ((FT232X)ft).Hardware_Specific.Port_A.Hardware.DeviceTypeValue = (byte)cb_FT232X_Device.SelectedIndex;
                        // The XML must be regenerated after the new type is stored and before the
                        // tree is rebuilt from it, or the tree would show the old type.
                        ft.GenerateXML();
                        // The image index is read before the node is removed, because the index
                        // into Nodes is no longer valid afterwards.
                        imgInx = parent.tv_DeviceTree.Nodes[root].ImageIndex;
                        // The rebuilt node is inserted back at its old position, so the roots
                        // stay in the same order as deviceList.
                        parent.tv_DeviceTree.Nodes.Remove(parent.tv_DeviceTree.Nodes[root]);
                        // This fills tn.Nodes from the XML just regenerated above, so the new
                        // subtree reflects the new DeviceTypeValue.
                        parent.ConvertXMLtoTreeView(ft, ft.XMLDocument, tn.Nodes);
                        // Passing the saved root index and image index keeps the device in the
                        // same slot with the same icon.
                        parent.InsertNewTreeNode(   // Add it to the device list and tree
                            root,
                            tn,
                            ft,
                            imgInx);
                        // This shows the panel for the current selection before the CBUS lists are
                        // refilled below. It is called again once the "Device" node is selected.
                        parent.panelChooser(parent.tv_DeviceTree.SelectedNode);
                        // update the CBUS options
                        (ft as FT232X).UpdateCBUS(((FT232X)ft).Hardware_Specific.Port_A.Hardware.DeviceTypeValue);
                        (ft as FT232X).UpdateCBUSCombo(cb_FT232X_C0);
                        (ft as FT232X).UpdateCBUSCombo(cb_FT232X_C1);
                        (ft as FT232X).UpdateCBUSCombo(cb_FT232X_C2);
                        (ft as FT232X).UpdateCBUSCombo(cb_FT232X_C3);
                        (ft as FT232X).UpdateCBUSCombo(cb_FT232X_C4);
                        (ft as FT232X).UpdateCBUSCombo(cb_FT232X_C5);
                        (ft as FT232X).UpdateCBUSCombo(cb_FT232X_C6);
                        // correct the GPIO selection from the shortcut method
                        cb_FT232X_C4.Items.Remove("GPIO");
                        // UpdateCBUSCombo fills all seven lists the same way, so "GPIO" is taken
                        // out of C4, C5 and C6 afterwards. Removing an item that is absent does
                        // nothing.
                        cb_FT232X_C5.Items.Remove("GPIO");
                        cb_FT232X_C6.Items.Remove("GPIO");
                        // Each pin's text is set only after its list has been refilled, so a
                        // stored choice that the new type still offers shows as selected.
                        cb_FT232X_C0.Text = ((FT232X)ft).Hardware_Specific.CBUS_Signals.C0;
                        // If the stored value is not one of the refilled items, setting Text still
                        // shows the string. Whether that is allowed depends on the combo box style
                        // set by the ComboBox helper.
                        cb_FT232X_C1.Text = ((FT232X)ft).Hardware_Specific.CBUS_Signals.C1;
                        cb_FT232X_C2.Text = ((FT232X)ft).Hardware_Specific.CBUS_Signals.C2;
                        cb_FT232X_C3.Text = ((FT232X)ft).Hardware_Specific.CBUS_Signals.C3;
                        cb_FT232X_C4.Text = ((FT232X)ft).Hardware_Specific.CBUS_Signals.C4;
                        cb_FT232X_C5.Text = ((FT232X)ft).Hardware_Specific.CBUS_Signals.C5;
                        cb_FT232X_C6.Text = ((FT232X)ft).Hardware_Specific.CBUS_Signals.C6;
                        // update what is showing on the main form
                        (ft as FT232X).HideCBUS(parent);
                        // The selection is moved to the "Device" entry of the rebuilt subtree. The
                        // old selected node was removed with the subtree.
                        TreeNode findNode;
                        // The search starts from tn, the holder of the rebuilt subtree. A "Device"
                        // node elsewhere in the tree cannot be picked up.
                        findNode = parent.FindNameInTreeView(tn, "Device");
                        // If no "Device" node is found, the selection and the panel stay as they
                        // were.
                        if (findNode != null)
                        {
                            // EnsureVisible expands the collapsed parents of the found node and
                            // scrolls to it, so the new selection is on screen.
                            findNode.EnsureVisible();
                            parent.tv_DeviceTree.SelectedNode = findNode;
                            // Focus moves keyboard focus from the device combo box to the tree, so
                            // the selected node shows as highlighted.
                            parent.tv_DeviceTree.Focus();
                            parent.panelChooser(parent.tv_DeviceTree.SelectedNode);
                        }
                    }
                }
            }
            catch
            {
                // Any exception anywhere in the rebuild ends up here. Steps already done, such as
                // the stored type or the removed tree node, are not undone.
                SafeMessageBox.Show("Failed to change the device type.",
                                    "Invalid Input",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
            }
            finally
            {
                // EndUpdate runs in finally so the tree redraws even when the rebuild fails.
                // Without it the tree stays frozen.
                parent.tv_DeviceTree.EndUpdate();
                // This pumps pending messages so the tree and panels repaint before the handler
                // returns.
                Application.DoEvents();
            }
        }
    }
}
