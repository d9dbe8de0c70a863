/*
 * Builds the FT260 eFUSE settings page, whose controls are laid out in seven panels.
 * InitializeComponent creates every control, configures it through helpers from FT_Common_Form and
 * places label/control pairs in table rows. InitializeComponent2 then attaches the finished panels
 * to a host panel, and SetControlStrings gives each editable control a Tag path. Both of those
 * read fields that stay null until InitializeComponent has run, so that call must come first.
 * Every editable control reports changes to parent.control_Common_Handler.
 */
namespace FenvaNix
{
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Collections.Generic; //For List of language text entries.
    using System.Xml.Serialization;

    /// <summary>
    /// When an XmlSerializer writes or reads this type, the root element is named FT_EEPROM.
    /// </summary>
    [XmlRoot("FT_EEPROM")]
    [DesignerCategory("")]
    public class FT260eFUSE_Form : FT_Common_Form
    {
        /// <summary>
        /// Kept alongside the base-class copy because InitializeComponent reads
        /// control_Common_Handler from it, so it must be non-null by then.
        /// </summary>
        FTDIreprogrammer parent = null;

        /// <summary>
        /// Only stores the owner; no control exists until InitializeComponent is called.
        /// </summary>
        public FT260eFUSE_Form(FTDIreprogrammer p)
            : base(p)
        {
            parent = p;
        }

        /// <summary>
        /// Each group follows the same shape: a Panel, the table inside it, then label/control
        /// pairs. The editable controls are public so other code can read and set their values,
        /// while the labels stay private.
        /// </summary>
        public Panel p_FT260eFUSE;
        AutoScrollTableLayoutPanel tl_FT260eFUSE;
        public CheckBox chb_FT260eFUSE_POWER_Enable;
        Label lbl_FT260eFUSE_POWER_Enable;

        public Panel p_FT260eFUSE_HARDWARECONTROL;
        AutoScrollTableLayoutPanel tl_FT260eFUSE_HARDWARECONTROL;
        public CheckBox chb_FT260eFUSE_HARDWARECONTROL_Disable;
        Label lbl_FT260eFUSE_HARDWARECONTROL_Disable;

        public Panel p_FT260eFUSE_GPIO;
        AutoScrollTableLayoutPanel tl_FT260eFUSE_GPIO;
        public ComboBox cb_FT260eFUSE_GPIO2;
        Label lbl_FT260eFUSE_GPIO2;
        public ComboBox cb_FT260eFUSE_GPIOA;
        Label lbl_FT260eFUSE_GPIOA;
        public ComboBox cb_FT260eFUSE_GPIOG;
        Label lbl_FT260eFUSE_GPIOG;
        Label lbl_FT260eFUSE_GPIO0_Drive;
        Label lbl_FT260eFUSE_GPIO1_Drive;
        Label lbl_FT260eFUSE_GPIO2_Drive;
        Label lbl_FT260eFUSE_GPIO3_Drive;
        Label lbl_FT260eFUSE_GPIO4_Drive;
        Label lbl_FT260eFUSE_GPIO5_Drive;
        public ComboBox cb_FT260eFUSE_GPIO0_Drive;
        public ComboBox cb_FT260eFUSE_GPIO1_Drive;
        public ComboBox cb_FT260eFUSE_GPIO2_Drive;
        public ComboBox cb_FT260eFUSE_GPIO3_Drive;
        public ComboBox cb_FT260eFUSE_GPIO4_Drive;
        public ComboBox cb_FT260eFUSE_GPIO5_Drive;

        public Panel p_FT260eFUSE_HIDOVERI2C;
        AutoScrollTableLayoutPanel tl_FT260eFUSE_HIDOVERI2C;
        Label lbl_FT260eFUSE_HIDOVERI2C_Disable;
        public CheckBox chb_FT260eFUSE_HIDOVERI2C_Disable;
        Label lbl_FT260eFUSE_HIDOVERI2C_ADDR;
        public NumericUpDown nud_FT260eFUSE_HIDOVERI2C_ADDR;
        Label lbl_FT260eFUSE_HIDOVERI2C_DEC_ADDR;
        public NumericUpDown nud_FT260eFUSE_HIDOVERI2C_DEC_ADDR;
        Label lbl_FT260eFUSE_HIDOVERI2C_INTR;
        public ComboBox cb_FT260eFUSE_HIDOVERI2C_INTR;
        Label lbl_FT260eFUSE_HIDOVERI2C_POWER;
        public CheckBox chb_FT260eFUSE_HIDOVERI2C_POWER;
        Label lbl_FT260eFUSE_HIDOVERI2C_IDLE;
        public CheckBox chb_FT260eFUSE_HIDOVERI2C_IDLE;
        Label lbl_FT260eFUSE_HIDOVERI2C_PROTOCOL;
        public CheckBox chb_FT260eFUSE_HIDOVERI2C_PROTOCOL;

        public Panel p_FT260eFUSE_UART;
        AutoScrollTableLayoutPanel tl_FT260eFUSE_UART;
        public ComboBox cb_FT260eFUSE_UARTTXDDrive;
        Label lbl_FT260eFUSE_UARTTXDDrive;
        public ComboBox cb_FT260eFUSE_UARTRXDDrive;
        Label lbl_FT260eFUSE_UARTRXDDrive;
        public ComboBox cb_FT260eFUSE_UARTCTSDrive;
        Label lbl_FT260eFUSE_UARTCTSDrive;
        public ComboBox cb_FT260eFUSE_UARTRTSDrive;
        Label lbl_FT260eFUSE_UARTRTSDrive;
        public ComboBox cb_FT260eFUSE_UARTDTRDrive;
        Label lbl_FT260eFUSE_UARTDTRDrive;
        public ComboBox cb_FT260eFUSE_UARTDSRDrive;
        Label lbl_FT260eFUSE_UARTDSRDrive;
        public ComboBox cb_FT260eFUSE_UARTTXADrive;
        Label lbl_FT260eFUSE_UARTTXADrive;

        public Panel p_FT260eFUSE_BCD;
        AutoScrollTableLayoutPanel tl_FT260eFUSE_BCD;
        public ComboBox cb_FT260eFUSE_BCDDrive;
        Label lbl_FT260eFUSE_BCDDrive;
        public ComboBox cb_FT260eFUSE_BCDActiveLow;
        Label lbl_FT260eFUSE_BCDActiveLow;
        public CheckBox chb_FT260eFUSE_BCDDisable;
        Label lbl_FT260eFUSE_BCDDisable;

        /// <summary>
        /// This table is built with three columns so the Max Power row can hold a trailing units
        /// label; the other panels use two.
        /// </summary>
        public Panel p_Config_Descriptors;
        AutoScrollTableLayoutPanel tl_Config_Descriptors;
        public ComboBox cb_Config_Max_Power;
        Label lbl_Config_MaxPower_mAmps;
        Label lbl_Config_Max_Power;
        /// <summary>
        /// Both radio buttons go into the same table, and WinForms groups radio buttons by their
        /// container. Bus Powered is created checked and Self Powered unchecked.
        /// </summary>
        public RadioButton rb_Config_SelfPower;
        public RadioButton rb_Config_BusPower;
        Label lbl_Config_SelfPower;
        Label lbl_Config_BusPower;

        /// <summary>
        /// Creates all controls first, then builds each panel as PanelStart, configure controls,
        /// TableAdd rows, PanelEnd. Rows appear in TableAdd order, not configure order, so BCD
        /// Disable is the first BCD row and Bus Powered comes before Self Powered. Tab indexes
        /// begin at 1000. The I2C address box accepts 0 to 127, the 7-bit I2C range, and the
        /// descriptor offset box accepts 0 to 255. EndInit is called on both number boxes before
        /// their panel ends.
        /// </summary>
        public void InitializeComponent()
        {
            setTabIndex(1000); //Start setting indexes at 1000 to leave room for extra controls at the beginning of a page.

            // FT260eFUSE
            p_FT260eFUSE = new Panel();
            tl_FT260eFUSE = new AutoScrollTableLayoutPanel();
            cb_FT260eFUSE_GPIO2 = new ComboBox();
            lbl_FT260eFUSE_GPIO2 = new Label();
            cb_FT260eFUSE_GPIOA = new ComboBox();
            lbl_FT260eFUSE_GPIOA = new Label();
            cb_FT260eFUSE_GPIOG = new ComboBox();
            lbl_FT260eFUSE_GPIOG = new Label();
            chb_FT260eFUSE_POWER_Enable = new CheckBox();
            lbl_FT260eFUSE_POWER_Enable = new Label();

            // FT260eFUSE_HARDWARECONTROL
            p_FT260eFUSE_HARDWARECONTROL = new Panel();
            tl_FT260eFUSE_HARDWARECONTROL = new AutoScrollTableLayoutPanel();
            chb_FT260eFUSE_HARDWARECONTROL_Disable = new CheckBox();
            lbl_FT260eFUSE_HARDWARECONTROL_Disable = new Label();

            // FT260eFUSE_GPIO
            p_FT260eFUSE_GPIO = new Panel();
            tl_FT260eFUSE_GPIO = new AutoScrollTableLayoutPanel();
            cb_FT260eFUSE_GPIO0_Drive = new ComboBox();
            lbl_FT260eFUSE_GPIO0_Drive = new Label();
            cb_FT260eFUSE_GPIO1_Drive = new ComboBox();
            lbl_FT260eFUSE_GPIO1_Drive = new Label();
            cb_FT260eFUSE_GPIO2_Drive = new ComboBox();
            lbl_FT260eFUSE_GPIO2_Drive = new Label();
            cb_FT260eFUSE_GPIO3_Drive = new ComboBox();
            lbl_FT260eFUSE_GPIO3_Drive = new Label();
            cb_FT260eFUSE_GPIO4_Drive = new ComboBox();
            lbl_FT260eFUSE_GPIO4_Drive = new Label();
            cb_FT260eFUSE_GPIO5_Drive = new ComboBox();
            lbl_FT260eFUSE_GPIO5_Drive = new Label();

            // FT260eFUSE_HIDOVERI2C
            p_FT260eFUSE_HIDOVERI2C = new Panel();
            tl_FT260eFUSE_HIDOVERI2C = new AutoScrollTableLayoutPanel();
            lbl_FT260eFUSE_HIDOVERI2C_Disable = new Label();
            chb_FT260eFUSE_HIDOVERI2C_Disable = new CheckBox();
            lbl_FT260eFUSE_HIDOVERI2C_ADDR = new Label();
            nud_FT260eFUSE_HIDOVERI2C_ADDR = new NumericUpDown();
            lbl_FT260eFUSE_HIDOVERI2C_DEC_ADDR = new Label();
            nud_FT260eFUSE_HIDOVERI2C_DEC_ADDR = new NumericUpDown();
            lbl_FT260eFUSE_HIDOVERI2C_INTR = new Label();
            cb_FT260eFUSE_HIDOVERI2C_INTR = new ComboBox();
            lbl_FT260eFUSE_HIDOVERI2C_POWER = new Label();
            chb_FT260eFUSE_HIDOVERI2C_POWER = new CheckBox();
            lbl_FT260eFUSE_HIDOVERI2C_IDLE = new Label();
            chb_FT260eFUSE_HIDOVERI2C_IDLE = new CheckBox();
            lbl_FT260eFUSE_HIDOVERI2C_PROTOCOL = new Label();
            chb_FT260eFUSE_HIDOVERI2C_PROTOCOL = new CheckBox();

            // FT260eFUSE_UART
            p_FT260eFUSE_UART = new Panel();
            tl_FT260eFUSE_UART = new AutoScrollTableLayoutPanel();
            cb_FT260eFUSE_UARTTXDDrive = new ComboBox();
            lbl_FT260eFUSE_UARTTXDDrive = new Label();
            cb_FT260eFUSE_UARTRXDDrive = new ComboBox();
            lbl_FT260eFUSE_UARTRXDDrive = new Label();
            cb_FT260eFUSE_UARTCTSDrive = new ComboBox();
            lbl_FT260eFUSE_UARTCTSDrive = new Label();
            cb_FT260eFUSE_UARTRTSDrive = new ComboBox();
            lbl_FT260eFUSE_UARTRTSDrive = new Label();
            cb_FT260eFUSE_UARTDTRDrive = new ComboBox();
            lbl_FT260eFUSE_UARTDTRDrive = new Label();
            cb_FT260eFUSE_UARTDSRDrive = new ComboBox();
            lbl_FT260eFUSE_UARTDSRDrive = new Label();
            cb_FT260eFUSE_UARTTXADrive = new ComboBox();
            lbl_FT260eFUSE_UARTTXADrive = new Label();

            // FT260eFUSE_BCD
            p_FT260eFUSE_BCD = new Panel();
            tl_FT260eFUSE_BCD = new AutoScrollTableLayoutPanel();
            cb_FT260eFUSE_BCDActiveLow = new ComboBox();
            lbl_FT260eFUSE_BCDActiveLow = new Label();
            cb_FT260eFUSE_BCDDrive = new ComboBox();
            lbl_FT260eFUSE_BCDDrive = new Label();
            chb_FT260eFUSE_BCDDisable = new CheckBox();
            lbl_FT260eFUSE_BCDDisable = new Label();

            // Config_Descriptors
            p_Config_Descriptors = new Panel();
            tl_Config_Descriptors = new AutoScrollTableLayoutPanel();
            lbl_Config_MaxPower_mAmps = new Label();
            lbl_Config_Max_Power = new Label();
            cb_Config_Max_Power = new ComboBox();
            lbl_Config_SelfPower = new Label();
            rb_Config_SelfPower = new RadioButton();
            lbl_Config_BusPower = new Label();
            rb_Config_BusPower = new RadioButton();


            PanelStart(p_FT260eFUSE, tl_FT260eFUSE, 2);

            CheckBox(chb_FT260eFUSE_POWER_Enable, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_POWER_Enable, "Power Control Enable:");

            ComboBox(cb_FT260eFUSE_GPIO2, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_GPIO2, "GPIO2 Function:");

            ComboBox(cb_FT260eFUSE_GPIOA, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_GPIOA, "GPIOA Function:");

            ComboBox(cb_FT260eFUSE_GPIOG, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_GPIOG, "GPIOG Function:");

            TableAdd(tl_FT260eFUSE, lbl_FT260eFUSE_POWER_Enable, chb_FT260eFUSE_POWER_Enable);
            TableAdd(tl_FT260eFUSE, lbl_FT260eFUSE_GPIO2, cb_FT260eFUSE_GPIO2);
            TableAdd(tl_FT260eFUSE, lbl_FT260eFUSE_GPIOA, cb_FT260eFUSE_GPIOA);
            TableAdd(tl_FT260eFUSE, lbl_FT260eFUSE_GPIOG, cb_FT260eFUSE_GPIOG);
            PanelEnd(p_FT260eFUSE, tl_FT260eFUSE);

            PanelStart(p_FT260eFUSE_HARDWARECONTROL, tl_FT260eFUSE_HARDWARECONTROL, 2);
            CheckBox(chb_FT260eFUSE_HARDWARECONTROL_Disable, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_HARDWARECONTROL_Disable, "Hardware Control Disable:");
            TableAdd(tl_FT260eFUSE_HARDWARECONTROL, lbl_FT260eFUSE_HARDWARECONTROL_Disable, chb_FT260eFUSE_HARDWARECONTROL_Disable);
            PanelEnd(p_FT260eFUSE_HARDWARECONTROL, tl_FT260eFUSE_HARDWARECONTROL);

            PanelStart(p_FT260eFUSE_GPIO, tl_FT260eFUSE_GPIO, 2);
            ComboBox(cb_FT260eFUSE_GPIO0_Drive, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_GPIO0_Drive, "GPIO0 Drive Strength:");

            ComboBox(cb_FT260eFUSE_GPIO1_Drive, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_GPIO1_Drive, "GPIO1 Drive Strength:");

            ComboBox(cb_FT260eFUSE_GPIO2_Drive, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_GPIO2_Drive, "GPIO2 Drive Strength:");

            ComboBox(cb_FT260eFUSE_GPIO3_Drive, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_GPIO3_Drive, "GPIO3 Drive Strength:");

            ComboBox(cb_FT260eFUSE_GPIO4_Drive, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_GPIO4_Drive, "GPIO4 Drive Strength:");

            ComboBox(cb_FT260eFUSE_GPIO5_Drive, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_GPIO5_Drive, "GPIO5 Drive Strength:");

            TableAdd(tl_FT260eFUSE_GPIO, lbl_FT260eFUSE_GPIO0_Drive, cb_FT260eFUSE_GPIO0_Drive);
            TableAdd(tl_FT260eFUSE_GPIO, lbl_FT260eFUSE_GPIO1_Drive, cb_FT260eFUSE_GPIO1_Drive);
            TableAdd(tl_FT260eFUSE_GPIO, lbl_FT260eFUSE_GPIO2_Drive, cb_FT260eFUSE_GPIO2_Drive);
            TableAdd(tl_FT260eFUSE_GPIO, lbl_FT260eFUSE_GPIO3_Drive, cb_FT260eFUSE_GPIO3_Drive);
            TableAdd(tl_FT260eFUSE_GPIO, lbl_FT260eFUSE_GPIO4_Drive, cb_FT260eFUSE_GPIO4_Drive);
            TableAdd(tl_FT260eFUSE_GPIO, lbl_FT260eFUSE_GPIO5_Drive, cb_FT260eFUSE_GPIO5_Drive);
            PanelEnd(p_FT260eFUSE_GPIO, tl_FT260eFUSE_GPIO);

            PanelStart(p_FT260eFUSE_HIDOVERI2C, tl_FT260eFUSE_HIDOVERI2C, 2);
            CheckBox(chb_FT260eFUSE_HIDOVERI2C_Disable, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_HIDOVERI2C_Disable, "Disable HID over I2C Settings:");

            Nud(nud_FT260eFUSE_HIDOVERI2C_ADDR, 0, 127, true, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_HIDOVERI2C_ADDR, "Address:");

            Nud(nud_FT260eFUSE_HIDOVERI2C_DEC_ADDR, 0, 255, true, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_HIDOVERI2C_DEC_ADDR, "EEPROM Descriptor Offset:");

            ComboBox(cb_FT260eFUSE_HIDOVERI2C_INTR, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_HIDOVERI2C_INTR, "External I2C Interrupt:");

            CheckBox(chb_FT260eFUSE_HIDOVERI2C_POWER, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_HIDOVERI2C_POWER, "Power Support:");

            CheckBox(chb_FT260eFUSE_HIDOVERI2C_IDLE, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_HIDOVERI2C_IDLE, "Idle Support:");

            CheckBox(chb_FT260eFUSE_HIDOVERI2C_PROTOCOL, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_HIDOVERI2C_PROTOCOL, "Protocol Support:");

            TableAdd(tl_FT260eFUSE_HIDOVERI2C, lbl_FT260eFUSE_HIDOVERI2C_Disable, chb_FT260eFUSE_HIDOVERI2C_Disable);
            TableAdd(tl_FT260eFUSE_HIDOVERI2C, lbl_FT260eFUSE_HIDOVERI2C_ADDR, nud_FT260eFUSE_HIDOVERI2C_ADDR);
            TableAdd(tl_FT260eFUSE_HIDOVERI2C, lbl_FT260eFUSE_HIDOVERI2C_DEC_ADDR, nud_FT260eFUSE_HIDOVERI2C_DEC_ADDR);
            TableAdd(tl_FT260eFUSE_HIDOVERI2C, lbl_FT260eFUSE_HIDOVERI2C_INTR, cb_FT260eFUSE_HIDOVERI2C_INTR);
            TableAdd(tl_FT260eFUSE_HIDOVERI2C, lbl_FT260eFUSE_HIDOVERI2C_POWER, chb_FT260eFUSE_HIDOVERI2C_POWER);
            TableAdd(tl_FT260eFUSE_HIDOVERI2C, lbl_FT260eFUSE_HIDOVERI2C_IDLE, chb_FT260eFUSE_HIDOVERI2C_IDLE);
            TableAdd(tl_FT260eFUSE_HIDOVERI2C, lbl_FT260eFUSE_HIDOVERI2C_PROTOCOL, chb_FT260eFUSE_HIDOVERI2C_PROTOCOL);

            ((System.ComponentModel.ISupportInitialize)(nud_FT260eFUSE_HIDOVERI2C_ADDR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nud_FT260eFUSE_HIDOVERI2C_DEC_ADDR)).EndInit();
            PanelEnd(p_FT260eFUSE_HIDOVERI2C, tl_FT260eFUSE_HIDOVERI2C);

            PanelStart(p_FT260eFUSE_UART, tl_FT260eFUSE_UART, 2);
            ComboBox(cb_FT260eFUSE_UARTTXDDrive, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_UARTTXDDrive, "TXD Drive Strength:");

            ComboBox(cb_FT260eFUSE_UARTRXDDrive, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_UARTRXDDrive, "RXD Drive Strength:");

            ComboBox(cb_FT260eFUSE_UARTCTSDrive, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_UARTCTSDrive, "CTS Drive Strength:");

            ComboBox(cb_FT260eFUSE_UARTRTSDrive, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_UARTRTSDrive, "RTS Drive Strength:");

            ComboBox(cb_FT260eFUSE_UARTDTRDrive, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_UARTDTRDrive, "DTR Drive Strength:");

            ComboBox(cb_FT260eFUSE_UARTDSRDrive, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_UARTDSRDrive, "DSR Drive Strength:");

            ComboBox(cb_FT260eFUSE_UARTTXADrive, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_UARTTXADrive, "TX Actie Drive Strength:");

            TableAdd(tl_FT260eFUSE_UART, lbl_FT260eFUSE_UARTTXDDrive, cb_FT260eFUSE_UARTTXDDrive);
            TableAdd(tl_FT260eFUSE_UART, lbl_FT260eFUSE_UARTRXDDrive, cb_FT260eFUSE_UARTRXDDrive);
            TableAdd(tl_FT260eFUSE_UART, lbl_FT260eFUSE_UARTCTSDrive, cb_FT260eFUSE_UARTCTSDrive);
            TableAdd(tl_FT260eFUSE_UART, lbl_FT260eFUSE_UARTRTSDrive, cb_FT260eFUSE_UARTRTSDrive);
            TableAdd(tl_FT260eFUSE_UART, lbl_FT260eFUSE_UARTDTRDrive, cb_FT260eFUSE_UARTDTRDrive);
            TableAdd(tl_FT260eFUSE_UART, lbl_FT260eFUSE_UARTDSRDrive, cb_FT260eFUSE_UARTDSRDrive);
            TableAdd(tl_FT260eFUSE_UART, lbl_FT260eFUSE_UARTTXADrive, cb_FT260eFUSE_UARTTXADrive);
            PanelEnd(p_FT260eFUSE_UART, tl_FT260eFUSE_UART);

            PanelStart(p_FT260eFUSE_BCD, tl_FT260eFUSE_BCD, 2);
            ComboBox(cb_FT260eFUSE_BCDActiveLow, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_BCDActiveLow, "BCD Output Active Low:");

            ComboBox(cb_FT260eFUSE_BCDDrive, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_BCDDrive, "BCD Drive Strength:");

            CheckBox(chb_FT260eFUSE_BCDDisable, parent.control_Common_Handler);
            Label(lbl_FT260eFUSE_BCDDisable, "BCD Disable:");

            TableAdd(tl_FT260eFUSE_BCD, lbl_FT260eFUSE_BCDDisable, chb_FT260eFUSE_BCDDisable);
            TableAdd(tl_FT260eFUSE_BCD, lbl_FT260eFUSE_BCDActiveLow, cb_FT260eFUSE_BCDActiveLow);
            TableAdd(tl_FT260eFUSE_BCD, lbl_FT260eFUSE_BCDDrive, cb_FT260eFUSE_BCDDrive);
            PanelEnd(p_FT260eFUSE_BCD, tl_FT260eFUSE_BCD);

            PanelStart(p_Config_Descriptors, tl_Config_Descriptors, 3);

            Label(lbl_Config_MaxPower_mAmps, "mAmps");
            Label(lbl_Config_Max_Power, "Max Power:");
            ComboBox(cb_Config_Max_Power, parent.control_Common_Handler);

            Label(lbl_Config_SelfPower, "Self Powered:");
            Radio(rb_Config_SelfPower, false, parent.control_Common_Handler);

            Label(lbl_Config_BusPower, "Bus Powered:");
            Radio(rb_Config_BusPower, true, parent.control_Common_Handler);

            TableAdd(tl_Config_Descriptors, lbl_Config_Max_Power, cb_Config_Max_Power, lbl_Config_MaxPower_mAmps);
            TableAdd(tl_Config_Descriptors, lbl_Config_BusPower, rb_Config_BusPower);
            TableAdd(tl_Config_Descriptors, lbl_Config_SelfPower, rb_Config_SelfPower);
            PanelEnd(p_Config_Descriptors, tl_Config_Descriptors);
        }

        /// <summary>
        /// Adds the panels to p in this fixed order, which differs from the order they were built:
        /// Config_Descriptors comes second. Call this only after InitializeComponent.
        /// </summary>
        public void InitializeComponent2(Panel p)
        {
            p.Controls.Add(p_FT260eFUSE);
            p.Controls.Add(p_Config_Descriptors);
            p.Controls.Add(p_FT260eFUSE_GPIO);
            p.Controls.Add(p_FT260eFUSE_HARDWARECONTROL);
            p.Controls.Add(p_FT260eFUSE_HIDOVERI2C);
            p.Controls.Add(p_FT260eFUSE_UART);
            p.Controls.Add(p_FT260eFUSE_BCD);

        }

        /// <summary>
        /// Gives each editable control a Tag holding a path of names; labels get none. Every path
        /// starts with Hardware_Specific, and its depth varies by group. For example,
        /// cb_FT260eFUSE_GPIO0_Drive gets four entries (Hardware_Specific, Hardware_Control, GPIO,
        /// GPIO0_Drive), while cb_FT260eFUSE_GPIO2 gets two.
        /// </summary>
        public void SetControlStrings()
        {
            chb_FT260eFUSE_POWER_Enable.Tag = new List<string> { "Hardware_Specific", "Enable_Power_Saving" };
            cb_FT260eFUSE_GPIO2.Tag = new List<string> { "Hardware_Specific", "GPIO2_Function" };
            cb_FT260eFUSE_GPIOA.Tag = new List<string> { "Hardware_Specific", "GPIOA_Function" };
            cb_FT260eFUSE_GPIOG.Tag = new List<string> { "Hardware_Specific", "GPIOG_Function" };
            // The paths do not follow the panel layout. This checkbox sits alone in its own panel,
            // yet the GPIO, UART and Battery_Charge_Detect paths below are all nested under its
            // Hardware_Control node.
            chb_FT260eFUSE_HARDWARECONTROL_Disable.Tag = new List<string> { "Hardware_Specific", "Hardware_Control", "Disable_Hardware_Control" };
            cb_FT260eFUSE_GPIO0_Drive.Tag = new List<string> { "Hardware_Specific", "Hardware_Control", "GPIO", "GPIO0_Drive" };
            cb_FT260eFUSE_GPIO1_Drive.Tag = new List<string> { "Hardware_Specific", "Hardware_Control", "GPIO", "GPIO1_Drive" };
            cb_FT260eFUSE_GPIO2_Drive.Tag = new List<string> { "Hardware_Specific", "Hardware_Control", "GPIO", "GPIO2_Drive" };
            cb_FT260eFUSE_GPIO3_Drive.Tag = new List<string> { "Hardware_Specific", "Hardware_Control", "GPIO", "GPIO3_Drive" };
            cb_FT260eFUSE_GPIO4_Drive.Tag = new List<string> { "Hardware_Specific", "Hardware_Control", "GPIO", "GPIO4_Drive" };
            cb_FT260eFUSE_GPIO5_Drive.Tag = new List<string> { "Hardware_Specific", "Hardware_Control", "GPIO", "GPIO5_Drive" };
            cb_FT260eFUSE_UARTTXDDrive.Tag = new List<string> { "Hardware_Specific", "Hardware_Control", "UART", "TXD_Drive" };
            cb_FT260eFUSE_UARTRXDDrive.Tag = new List<string> { "Hardware_Specific", "Hardware_Control", "UART", "RXD_Drive" };
            cb_FT260eFUSE_UARTCTSDrive.Tag = new List<string> { "Hardware_Specific", "Hardware_Control", "UART", "CTS_Drive" };
            cb_FT260eFUSE_UARTRTSDrive.Tag = new List<string> { "Hardware_Specific", "Hardware_Control", "UART", "RTS_Drive" };
            cb_FT260eFUSE_UARTDTRDrive.Tag = new List<string> { "Hardware_Specific", "Hardware_Control", "UART", "DTR_Drive" };
            cb_FT260eFUSE_UARTDSRDrive.Tag = new List<string> { "Hardware_Specific", "Hardware_Control", "UART", "DSR_Drive" };
            cb_FT260eFUSE_UARTTXADrive.Tag = new List<string> { "Hardware_Specific", "Hardware_Control", "UART", "TX_Active_Drive" };
            chb_FT260eFUSE_BCDDisable.Tag = new List<string> { "Hardware_Specific", "Hardware_Control", "Battery_Charge_Detect", "BCD_Disable" };
            cb_FT260eFUSE_BCDActiveLow.Tag = new List<string> { "Hardware_Specific", "Hardware_Control", "Battery_Charge_Detect", "BCD_OutputActiveLow" };
            cb_FT260eFUSE_BCDDrive.Tag = new List<string> { "Hardware_Specific", "Hardware_Control", "Battery_Charge_Detect", "BCD_Drive" };
            // The HID over I2C entries share a three-level path under HID_over_I2C, including the
            // two number boxes.
            chb_FT260eFUSE_HIDOVERI2C_Disable.Tag = new List<string> { "Hardware_Specific", "HID_over_I2C", "Disable_HID_over_I2C" };
            nud_FT260eFUSE_HIDOVERI2C_ADDR.Tag = new List<string> { "Hardware_Specific", "HID_over_I2C", "I2C_Slave_Address" };
            nud_FT260eFUSE_HIDOVERI2C_DEC_ADDR.Tag = new List<string> { "Hardware_Specific", "HID_over_I2C", "EEPROM_Descriptor_Offset" };
            cb_FT260eFUSE_HIDOVERI2C_INTR.Tag = new List<string> { "Hardware_Specific", "HID_over_I2C", "I2C_Interrupt" };
            chb_FT260eFUSE_HIDOVERI2C_POWER.Tag = new List<string> { "Hardware_Specific", "HID_over_I2C", "Power_Support" };
            chb_FT260eFUSE_HIDOVERI2C_IDLE.Tag = new List<string> { "Hardware_Specific", "HID_over_I2C", "Idle_Support" };
            chb_FT260eFUSE_HIDOVERI2C_PROTOCOL.Tag = new List<string> { "Hardware_Specific", "HID_over_I2C", "Protocol_Support" };
            // These paths group the power options under USB_Config_Descriptor.
            cb_Config_Max_Power.Tag = new List<string> { "Hardware_Specific", "USB_Config_Descriptor", "MaxPower" };
            // Both radio buttons share the bmAttributes node and differ only in their last entry.
            rb_Config_BusPower.Tag = new List<string> { "Hardware_Specific", "USB_Config_Descriptor", "bmAttributes", "BusPowered" };
            rb_Config_SelfPower.Tag = new List<string> { "Hardware_Specific", "USB_Config_Descriptor", "bmAttributes", "SelfPowered" };

        }

    }

}
