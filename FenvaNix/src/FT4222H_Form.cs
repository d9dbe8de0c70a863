/*
 * Builds the FT4222H-specific settings editor as six panels: hardware revision, suspend, QSPI,
 * GPIO, battery charge detect and I2C. Each panel holds a two-column table of label and control
 * rows, built with helpers inherited from FT_Common_Form. InitializeComponent must run first
 * because it creates every control; InitializeComponent2 then places the finished panels into a
 * host panel, and SetControlStrings tags each editable control with a path list of strings. Every
 * editable control is given the owning window's control_Common_Handler. A revision change also
 * writes the chosen revision straight into the selected FT4222H device before handing off to the
 * owner's device-change handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace FenvaNix
{
    /// <summary>
    /// XmlRoot makes XmlSerializer use FT_EEPROM as the root element name when this type is
    /// serialized.
    /// </summary>
    [DesignerCategory("")]
    [XmlRoot("FT_EEPROM")]
    public class FT4222H_Form : FT_Common_Form
    {
        /// <summary>
        /// The owning window, stored by the constructor; the code here reads its help text box,
        /// device tree, device list, root-node lookup, shared control handler and device-change
        /// handler.
        /// </summary>
        FTDIreprogrammer parent;
        #region Design
        /// <summary>
        /// Each p_ panel wraps exactly one tl_ table created alongside it; InitializeComponent2
        /// hands only the p_ panels to the host, never the tables.
        /// </summary>
        public Panel p_FT4222H_HardwareSpecific;
        private AutoScrollTableLayoutPanel tl_FT4222H_HardwareSpecific;
        public ComboBox cb_FT4222H_Chip_Type_Revision;
        public Label lbl_FT4222H_Chip_Type_Revision;


        public Panel p_FT4222H_I2C;
        private AutoScrollTableLayoutPanel tl_FT4222H_I2C;
        /// <summary>
        /// Its range is set to 0 through 0x7F in InitializeComponent, so the spinner cannot hold a
        /// value above 127.
        /// </summary>
        public NumericUpDown nud_FT4222H_I2C_Slave_Addr;
        private Label lbl_FT4222H_SAddress;

        private AutoScrollTableLayoutPanel tl_FT4222H_QSPI;

        public Panel p_FT4222H_QSPI;
        private Label lbl_FT4222H_ClockSlew;
        public CheckBox chb_FT4222H_ClockSlew;
        private Label lbl_FT4222H_ClockDrive;
        public ComboBox cb_FT4222H_ClockDrive;
        private Label lbl_FT4222H_IO0Slew;
        public CheckBox chb_FT4222H_IO0Slew;
        private Label lbl_FT4222H_IO1Slew;
        public CheckBox chb_FT4222H_IO1Slew;
        private Label lbl_FT4222H_IO2Slew;
        public CheckBox chb_FT4222H_IO2Slew;
        private Label lbl_FT4222H_IO3Slew;
        public CheckBox chb_FT4222H_IO3Slew;
        private Label lbl_FT4222H_IO0Drive;
        /// <summary>
        /// A single combo box, shown with lbl_FT4222H_IO0Drive and the text "Data IO Drive
        /// Strength:", covers the data IO lines rather than IO0 alone.
        /// </summary>
        public ComboBox cb_FT4222H_IODrive;
        private Label lbl_FT4222H_SSPullUp;
        public CheckBox chb_FT4222H_SSPullUp;
        private Label lbl_FT4222H_SSPullDown;
        public CheckBox chb_FT4222H_SSPullDown;
        private Label lbl_FT4222H_SSSlew;
        public CheckBox chb_FT4222H_SSSlew;
        private Label lbl_FT4222H_SSDrive;
        public ComboBox cb_FT4222H_SSDrive;
        public ComboBox cb_FT4222H_MISOSuspend;
        private Label lbl_FT4222H_MISOSuspend;
        public ComboBox cb_FT4222H_SIMOSuspend;
        private Label lbl_FT4222H_SIMOSuspend;
        public ComboBox cb_FT4222H_IO2IO3Suspend;
        private Label lbl_FT4222H_IO2IO3Suspend;
        public ComboBox cb_FT4222H_SlaveSelectSuspend;
        private Label lbl_FT4222H_SlaveSelectSuspend;

        public Panel p_FT4222H_GPIO;
        private AutoScrollTableLayoutPanel tl_FT4222H_GPIO;
        private Label lbl_FT4222H_Pin0Slew;
        public CheckBox chb_FT4222H_Pin0Slew;
        private Label lbl_FT4222H_Pin0Drive;
        public ComboBox cb_FT4222H_Pin0Drive;
        private Label lbl_FT4222H_Pin0PU;
        public CheckBox chb_FT4222H_Pin0PU;
        private Label lbl_FT4222H_Pin0PD;
        public CheckBox chb_FT4222H_Pin0PD;
        public CheckBox chb_FT4222H_Pin0OD;
        private Label lbl_FT4222H_Pin0OD;
        public ComboBox cb_FT4222H_Pin0Suspend;
        private Label lbl_FT4222H_Pin0Suspend;
        public Label lbl_FT4222H_Pin1Slew;
        public CheckBox chb_FT4222H_Pin1Slew;
        private Label lbl_FT4222H_Pin1Drive;
        public ComboBox cb_FT4222H_Pin1Drive;
        public CheckBox chb_FT4222H_Pin1PU;
        private Label lbl_FT4222H_Pin1PU;
        public CheckBox chb_FT4222H_Pin1PD;
        private Label lbl_FT4222H_Pin1PD;
        public CheckBox chb_FT4222H_Pin1OD;
        private Label lbl_FT4222H_Pin1OD;
        public ComboBox cb_FT4222H_Pin1Suspend;
        private Label lbl_FT4222H_Pin1Suspend;
        public CheckBox chb_FT4222H_Pin2Slew;
        private Label lbl_FT4222H_Pin2Slew;
        public ComboBox cb_FT4222H_Pin2Drive;
        private Label lbl_FT4222H_Pin2Drive;
        public CheckBox chb_FT4222H_Pin2PU;
        private Label lbl_FT4222H_Pin2PU;
        public CheckBox chb_FT4222H_Pin2PD;
        private Label lbl_FT4222H_Pin2PD;
        public CheckBox chb_FT4222H_Pin2OD;
        private Label lbl_FT4222H_Pin2OD;
        public ComboBox cb_FT4222H_Pin2Suspend;
        private Label lbl_FT4222H_Pin2Suspend;
        public CheckBox chb_FT4222H_Pin3Slew;
        private Label lbl_FT4222H_Pin3Slew;
        private Label lbl_FT4222H_Pin3Drive;
        public ComboBox cb_FT4222H_Pin3Drive;
        public CheckBox chb_FT4222H_Pin3PU;
        private Label lbl_FT4222H_Pin3PU;
        public CheckBox chb_FT4222H_Pin3PD;
        private Label lbl_FT4222H_Pin3PD;
        public CheckBox chb_FT4222H_Pin3OD;
        private Label lbl_FT4222H_Pin3OD;
        public ComboBox cb_FT4222H_Pin3Suspend;
        private Label lbl_FT4222H_Pin3Suspend;
        public CheckBox chb_FT4222H_FallingEdge;
        private Label lbl_FT4222H_FallingEdge;

        public Panel p_FT4222H_Suspend;
        private AutoScrollTableLayoutPanel tl_FT4222H_Suspend;
        public CheckBox chb_FT4222H_EnSuspend;
        private Label lbl_FT4222H_EnSuspend;
        public CheckBox chb_FT4222H_SuspendOutPol;
        private Label lbl_FT4222H_SuspendOutPol;
        public ComboBox cb_FT4222H_EnSpiSuspend;
        private Label lbl_FT4222H_EnSpiSuspend;

        public Panel p_FT4222H_BCD;
        private AutoScrollTableLayoutPanel tl_FT4222H_BCD;
        public ComboBox cb_FT4222H_BCDDrive;
        private Label lbl_FT4222H_BCDDrive;
        public CheckBox chb_FT4222H_BCDActiveLow;
        private Label lbl_FT4222H_BCDActiveLow;
        public CheckBox chb_FT4222H_BCDDisable;
        private Label lbl_FT4222H_BCDDisable;

        #endregion
        /// <summary>
        /// Only stores the owner; no controls exist yet, so InitializeComponent has to be called
        /// before any panel, tag or event is used.
        /// </summary>
        public FT4222H_Form(FTDIreprogrammer p) : base(p)
        {
            parent = p;
        }
        /// <summary>
        /// Replaces the owner's help text with a markup string using &lt;b&gt; and &lt;br&gt; tags
        /// that warns about the external oscillator setting.
        /// </summary>
        void chbExternalOscillator245R_Enter(object sender, EventArgs e)
        {
            parent.rtb_Property_Help_Text.Text = "<b>External Oscillator:</b><br>If you have an external oscillator fitted to your design that you wish " +
                                                 "to use then check this box.  Warning: Setting this bit without an external oscillator fitted to your design will " +
                                                 "render the chip unusable.<br>";
        }
        #region otherDesign
        /// <summary>
        /// Creates all controls up front, then fills each panel between a PanelStart call with two
        /// columns and a PanelEnd call, passing each control to a ComboBox, CheckBox or Nud helper
        /// with the owner's shared handler and pairing it with a label through TableAdd. The panels
        /// are filled in a different order from the one InitializeComponent2 adds them in. The
        /// slave address spinner is configured between BeginInit and EndInit, so NumericUpDown
        /// defers applying its value against the range until both limits of 0 and 0x7F are set.
        /// Only the revision combo gets an extra SelectionChangeCommitted handler, which fires on a
        /// user choice and not on programmatic changes.
        /// </summary>
        public void InitializeComponent()
        {
            setTabIndex(1000);
            this.p_FT4222H_HardwareSpecific = new System.Windows.Forms.Panel();
            this.tl_FT4222H_HardwareSpecific = new AutoScrollTableLayoutPanel();
            this.cb_FT4222H_Chip_Type_Revision = new System.Windows.Forms.ComboBox();
            this.lbl_FT4222H_Chip_Type_Revision = new System.Windows.Forms.Label();
            this.chb_FT4222H_EnSuspend = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_EnSuspend = new System.Windows.Forms.Label();
            this.chb_FT4222H_SuspendOutPol = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_SuspendOutPol = new System.Windows.Forms.Label();
            this.cb_FT4222H_EnSpiSuspend = new System.Windows.Forms.ComboBox();
            this.lbl_FT4222H_EnSpiSuspend = new System.Windows.Forms.Label();
            this.p_FT4222H_I2C = new System.Windows.Forms.Panel();
            this.tl_FT4222H_I2C = new AutoScrollTableLayoutPanel();
            this.nud_FT4222H_I2C_Slave_Addr = new System.Windows.Forms.NumericUpDown();
            this.lbl_FT4222H_SAddress = new System.Windows.Forms.Label();
            this.p_FT4222H_QSPI = new System.Windows.Forms.Panel();
            this.tl_FT4222H_QSPI = new AutoScrollTableLayoutPanel();
            this.lbl_FT4222H_ClockSlew = new System.Windows.Forms.Label();
            this.chb_FT4222H_ClockSlew = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_ClockDrive = new System.Windows.Forms.Label();
            this.cb_FT4222H_ClockDrive = new System.Windows.Forms.ComboBox();
            this.lbl_FT4222H_IO0Slew = new System.Windows.Forms.Label();
            this.chb_FT4222H_IO0Slew = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_IO1Slew = new System.Windows.Forms.Label();
            this.chb_FT4222H_IO1Slew = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_IO2Slew = new System.Windows.Forms.Label();
            this.chb_FT4222H_IO2Slew = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_IO3Slew = new System.Windows.Forms.Label();
            this.chb_FT4222H_IO3Slew = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_IO0Drive = new System.Windows.Forms.Label();
            this.cb_FT4222H_IODrive = new System.Windows.Forms.ComboBox();
            this.lbl_FT4222H_SSPullUp = new System.Windows.Forms.Label();
            this.chb_FT4222H_SSPullUp = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_SSPullDown = new System.Windows.Forms.Label();
            this.chb_FT4222H_SSPullDown = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_SSSlew = new System.Windows.Forms.Label();
            this.chb_FT4222H_SSSlew = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_SSDrive = new System.Windows.Forms.Label();
            this.cb_FT4222H_SSDrive = new System.Windows.Forms.ComboBox();
            this.cb_FT4222H_MISOSuspend = new System.Windows.Forms.ComboBox();
            this.lbl_FT4222H_MISOSuspend = new System.Windows.Forms.Label();
            this.cb_FT4222H_SIMOSuspend = new System.Windows.Forms.ComboBox();
            this.lbl_FT4222H_SIMOSuspend = new System.Windows.Forms.Label();
            this.cb_FT4222H_IO2IO3Suspend = new System.Windows.Forms.ComboBox();
            this.lbl_FT4222H_IO2IO3Suspend = new System.Windows.Forms.Label();
            this.cb_FT4222H_SlaveSelectSuspend = new System.Windows.Forms.ComboBox();
            this.lbl_FT4222H_SlaveSelectSuspend = new System.Windows.Forms.Label();
            this.p_FT4222H_Suspend = new System.Windows.Forms.Panel();
            this.tl_FT4222H_Suspend = new AutoScrollTableLayoutPanel();
            this.p_FT4222H_GPIO = new System.Windows.Forms.Panel();
            this.tl_FT4222H_GPIO = new AutoScrollTableLayoutPanel();
            this.lbl_FT4222H_Pin0Slew = new System.Windows.Forms.Label();
            this.chb_FT4222H_Pin0Slew = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_Pin0Drive = new System.Windows.Forms.Label();
            this.cb_FT4222H_Pin0Drive = new System.Windows.Forms.ComboBox();
            this.lbl_FT4222H_Pin0PU = new System.Windows.Forms.Label();
            this.chb_FT4222H_Pin0PU = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_Pin0PD = new System.Windows.Forms.Label();
            this.chb_FT4222H_Pin0PD = new System.Windows.Forms.CheckBox();
            this.chb_FT4222H_Pin0OD = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_Pin0OD = new System.Windows.Forms.Label();
            this.cb_FT4222H_Pin0Suspend = new System.Windows.Forms.ComboBox();
            this.lbl_FT4222H_Pin0Suspend = new System.Windows.Forms.Label();
            this.lbl_FT4222H_Pin1Slew = new System.Windows.Forms.Label();
            this.chb_FT4222H_Pin1Slew = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_Pin1Drive = new System.Windows.Forms.Label();
            this.cb_FT4222H_Pin1Drive = new System.Windows.Forms.ComboBox();
            this.chb_FT4222H_Pin1PU = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_Pin1PU = new System.Windows.Forms.Label();
            this.chb_FT4222H_Pin1PD = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_Pin1PD = new System.Windows.Forms.Label();
            this.chb_FT4222H_Pin1OD = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_Pin1OD = new System.Windows.Forms.Label();
            this.cb_FT4222H_Pin1Suspend = new System.Windows.Forms.ComboBox();
            this.lbl_FT4222H_Pin1Suspend = new System.Windows.Forms.Label();
            this.chb_FT4222H_Pin2Slew = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_Pin2Slew = new System.Windows.Forms.Label();
            this.cb_FT4222H_Pin2Drive = new System.Windows.Forms.ComboBox();
            this.lbl_FT4222H_Pin2Drive = new System.Windows.Forms.Label();
            this.chb_FT4222H_Pin2PU = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_Pin2PU = new System.Windows.Forms.Label();
            this.chb_FT4222H_Pin2PD = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_Pin2PD = new System.Windows.Forms.Label();
            this.chb_FT4222H_Pin2OD = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_Pin2OD = new System.Windows.Forms.Label();
            this.cb_FT4222H_Pin2Suspend = new System.Windows.Forms.ComboBox();
            this.lbl_FT4222H_Pin2Suspend = new System.Windows.Forms.Label();
            this.chb_FT4222H_Pin3Slew = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_Pin3Slew = new System.Windows.Forms.Label();
            this.lbl_FT4222H_Pin3Drive = new System.Windows.Forms.Label();
            this.cb_FT4222H_Pin3Drive = new System.Windows.Forms.ComboBox();
            this.chb_FT4222H_Pin3PU = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_Pin3PU = new System.Windows.Forms.Label();
            this.chb_FT4222H_Pin3PD = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_Pin3PD = new System.Windows.Forms.Label();
            this.chb_FT4222H_Pin3OD = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_Pin3OD = new System.Windows.Forms.Label();
            this.cb_FT4222H_Pin3Suspend = new System.Windows.Forms.ComboBox();
            this.lbl_FT4222H_Pin3Suspend = new System.Windows.Forms.Label();
            this.chb_FT4222H_FallingEdge = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_FallingEdge = new System.Windows.Forms.Label();
            this.p_FT4222H_BCD = new System.Windows.Forms.Panel();
            this.tl_FT4222H_BCD = new AutoScrollTableLayoutPanel();
            this.chb_FT4222H_BCDActiveLow = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_BCDActiveLow = new System.Windows.Forms.Label();
            this.cb_FT4222H_BCDDrive = new System.Windows.Forms.ComboBox();
            this.lbl_FT4222H_BCDDrive = new System.Windows.Forms.Label();
            this.chb_FT4222H_BCDDisable = new System.Windows.Forms.CheckBox();
            this.lbl_FT4222H_BCDDisable = new System.Windows.Forms.Label();
            PanelStart(p_FT4222H_HardwareSpecific, tl_FT4222H_HardwareSpecific, 2);

            ComboBox(cb_FT4222H_Chip_Type_Revision, parent.control_Common_Handler);
            Label(lbl_FT4222H_Chip_Type_Revision, "Revision:");
            TableAdd(tl_FT4222H_HardwareSpecific, lbl_FT4222H_Chip_Type_Revision, cb_FT4222H_Chip_Type_Revision);
            this.cb_FT4222H_Chip_Type_Revision.SelectionChangeCommitted += new System.EventHandler(this.cbType_RevisionChanged);
      
            PanelEnd(p_FT4222H_HardwareSpecific, tl_FT4222H_HardwareSpecific);
            // 
            // panel_FT4222H_Suspend
            // 
            PanelStart(p_FT4222H_Suspend, tl_FT4222H_Suspend, 2);

            CheckBox(chb_FT4222H_EnSuspend, parent.control_Common_Handler);
            Label(lbl_FT4222H_EnSuspend, "Enable Suspend Out:");
            CheckBox(chb_FT4222H_SuspendOutPol, parent.control_Common_Handler);
            Label(lbl_FT4222H_SuspendOutPol, "Suspend Out Polarity:");
            ComboBox(cb_FT4222H_EnSpiSuspend, parent.control_Common_Handler);
            Label(lbl_FT4222H_EnSpiSuspend, "SPI Suspend Action:");
            TableAdd(tl_FT4222H_Suspend, lbl_FT4222H_EnSuspend, chb_FT4222H_EnSuspend);
            TableAdd(tl_FT4222H_Suspend, lbl_FT4222H_SuspendOutPol, chb_FT4222H_SuspendOutPol);
            TableAdd(tl_FT4222H_Suspend, lbl_FT4222H_EnSpiSuspend, cb_FT4222H_EnSpiSuspend);
            PanelEnd(p_FT4222H_Suspend, tl_FT4222H_Suspend);

            PanelStart(p_FT4222H_QSPI, tl_FT4222H_QSPI, 2);

            CheckBox(chb_FT4222H_ClockSlew, parent.control_Common_Handler);
            Label(lbl_FT4222H_ClockSlew, "Clock Slow Slew:");
            ComboBox(cb_FT4222H_ClockDrive, parent.control_Common_Handler);
            Label(lbl_FT4222H_ClockDrive, "Clock Drive Strength:");

            CheckBox(chb_FT4222H_IO0Slew, parent.control_Common_Handler);
            Label(lbl_FT4222H_IO0Slew, "SIMO (IO0) Slow Slew:");
            CheckBox(chb_FT4222H_IO1Slew, parent.control_Common_Handler);
            Label(lbl_FT4222H_IO1Slew, "MISO (IO1) Slow Slew:");
            CheckBox(chb_FT4222H_IO2Slew, parent.control_Common_Handler);
            Label(lbl_FT4222H_IO2Slew, "IO2 Slow Slew:");
            CheckBox(chb_FT4222H_IO3Slew, parent.control_Common_Handler);
            Label(lbl_FT4222H_IO3Slew, "IO3 Slow Slew:");
            ComboBox(cb_FT4222H_IODrive, parent.control_Common_Handler);
            Label(lbl_FT4222H_IO0Drive, "Data IO Drive Strength:");

            CheckBox(chb_FT4222H_SSPullUp, parent.control_Common_Handler);
            Label(lbl_FT4222H_SSPullUp, "SS Pull Up Enable:");
            CheckBox(chb_FT4222H_SSPullDown, parent.control_Common_Handler);
            Label(lbl_FT4222H_SSPullDown, "SS Pull Down Enable:");
            CheckBox(chb_FT4222H_SSSlew, parent.control_Common_Handler);
            Label(lbl_FT4222H_SSSlew, "SSO0 Slow Slew Rate:");
            ComboBox(cb_FT4222H_SSDrive, parent.control_Common_Handler);
            Label(lbl_FT4222H_SSDrive, "SSO0 Drive Strength:");

            ComboBox(cb_FT4222H_MISOSuspend, parent.control_Common_Handler);
            Label(lbl_FT4222H_MISOSuspend, "MISO Suspend:");
            ComboBox(cb_FT4222H_SIMOSuspend, parent.control_Common_Handler);
            Label(lbl_FT4222H_SIMOSuspend, "SIMO Suspend:");
            ComboBox(cb_FT4222H_IO2IO3Suspend, parent.control_Common_Handler);
            Label(lbl_FT4222H_IO2IO3Suspend, "IO2 IO3 Suspend:");
            ComboBox(cb_FT4222H_SlaveSelectSuspend, parent.control_Common_Handler);
            Label(lbl_FT4222H_SlaveSelectSuspend, "Slave Select Suspend:");

            TableAdd(tl_FT4222H_QSPI, lbl_FT4222H_ClockSlew, chb_FT4222H_ClockSlew);
            TableAdd(tl_FT4222H_QSPI, lbl_FT4222H_ClockDrive, cb_FT4222H_ClockDrive);

            TableAdd(tl_FT4222H_QSPI, lbl_FT4222H_IO0Slew, chb_FT4222H_IO0Slew);
            TableAdd(tl_FT4222H_QSPI, lbl_FT4222H_IO1Slew, chb_FT4222H_IO1Slew);
            TableAdd(tl_FT4222H_QSPI, lbl_FT4222H_IO2Slew, chb_FT4222H_IO2Slew);
            TableAdd(tl_FT4222H_QSPI, lbl_FT4222H_IO3Slew, chb_FT4222H_IO3Slew);
            TableAdd(tl_FT4222H_QSPI, lbl_FT4222H_IO0Drive, cb_FT4222H_IODrive);

            TableAdd(tl_FT4222H_QSPI, lbl_FT4222H_SSPullUp, chb_FT4222H_SSPullUp);
            TableAdd(tl_FT4222H_QSPI, lbl_FT4222H_SSPullDown, chb_FT4222H_SSPullDown);
            TableAdd(tl_FT4222H_QSPI, lbl_FT4222H_SSSlew, chb_FT4222H_SSSlew);
            TableAdd(tl_FT4222H_QSPI, lbl_FT4222H_SSDrive, cb_FT4222H_SSDrive);

            TableAdd(tl_FT4222H_QSPI, lbl_FT4222H_MISOSuspend, cb_FT4222H_MISOSuspend);
            TableAdd(tl_FT4222H_QSPI, lbl_FT4222H_SIMOSuspend, cb_FT4222H_SIMOSuspend);
            TableAdd(tl_FT4222H_QSPI, lbl_FT4222H_IO2IO3Suspend, cb_FT4222H_IO2IO3Suspend);
            TableAdd(tl_FT4222H_QSPI, lbl_FT4222H_SlaveSelectSuspend, cb_FT4222H_SlaveSelectSuspend);
            PanelEnd(p_FT4222H_QSPI, tl_FT4222H_QSPI);

            PanelStart(p_FT4222H_GPIO, tl_FT4222H_GPIO, 2);

            CheckBox(chb_FT4222H_Pin0Slew, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin0Slew, "GPIO0 Slow Slew:");
            ComboBox(cb_FT4222H_Pin0Drive, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin0Drive, "GPIO0 Drive Strength:");
            CheckBox(chb_FT4222H_Pin0PU, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin0PU, "GPIO0 Pull-Up Enable:");
            CheckBox(chb_FT4222H_Pin0PD, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin0PD, "GPIO0 Pull-Down Enable:");
            CheckBox(chb_FT4222H_Pin0OD, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin0OD, "GPIO0 Open Drain:");
            ComboBox(cb_FT4222H_Pin0Suspend, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin0Suspend, "GPIO0 Suspend:");

            CheckBox(chb_FT4222H_Pin1Slew, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin1Slew, "GPIO1 Slow Slew:");
            ComboBox(cb_FT4222H_Pin1Drive, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin1Drive, "GPIO1 Drive Strength:");
            CheckBox(chb_FT4222H_Pin1PU, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin1PU, "GPIO1 Pull-Up Enable:");
            CheckBox(chb_FT4222H_Pin1PD, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin1PD, "GPIO1 Pull-Down Enable:");
            CheckBox(chb_FT4222H_Pin1OD, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin1OD, "GPIO1 Open Drain:");
            ComboBox(cb_FT4222H_Pin1Suspend, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin1Suspend, "GPIO1 Suspend:");

            CheckBox(chb_FT4222H_Pin2Slew, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin2Slew, "GPIO2 Slow Slew:");
            ComboBox(cb_FT4222H_Pin2Drive, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin2Drive, "GPIO2 Drive Strength:");
            CheckBox(chb_FT4222H_Pin2PU, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin2PU, "GPIO2 Pull-Up Enable:");
            CheckBox(chb_FT4222H_Pin2PD, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin2PD, "GPIO2 Pull-Down Enable:");
            CheckBox(chb_FT4222H_Pin2OD, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin2OD, "GPIO2 Open Drain:");
            ComboBox(cb_FT4222H_Pin2Suspend, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin2Suspend, "GPIO2 Suspend:");

            CheckBox(chb_FT4222H_Pin3Slew, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin3Slew, "GPIO3 Slow Slew:");
            ComboBox(cb_FT4222H_Pin3Drive, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin3Drive, "GPIO3 Drive Strength:");
            CheckBox(chb_FT4222H_Pin3PU, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin3PU, "GPIO3 Pull-Up Enable:");
            CheckBox(chb_FT4222H_Pin3PD, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin3PD, "GPIO3 Pull-Down Enable:");
            CheckBox(chb_FT4222H_Pin3OD, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin3OD, "GPIO3 Open Drain:");
            ComboBox(cb_FT4222H_Pin3Suspend, parent.control_Common_Handler);
            Label(lbl_FT4222H_Pin3Suspend, "GPIO3 Suspend:");

            CheckBox(chb_FT4222H_FallingEdge, parent.control_Common_Handler);
            Label(lbl_FT4222H_FallingEdge, "Falling Edge Transition:");

            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin0Slew, chb_FT4222H_Pin0Slew);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin0Drive, cb_FT4222H_Pin0Drive);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin0PU, chb_FT4222H_Pin0PU);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin0PD, chb_FT4222H_Pin0PD);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin0OD, chb_FT4222H_Pin0OD);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin0Suspend, cb_FT4222H_Pin0Suspend);

            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin1Slew, chb_FT4222H_Pin1Slew);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin1Drive, cb_FT4222H_Pin1Drive);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin1PU, chb_FT4222H_Pin1PU);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin1PD, chb_FT4222H_Pin1PD);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin1OD, chb_FT4222H_Pin1OD);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin1Suspend, cb_FT4222H_Pin1Suspend);

            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin2Slew, chb_FT4222H_Pin2Slew);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin2Drive, cb_FT4222H_Pin2Drive);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin2PU, chb_FT4222H_Pin2PU);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin2PD, chb_FT4222H_Pin2PD);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin2OD, chb_FT4222H_Pin2OD);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin2Suspend, cb_FT4222H_Pin2Suspend);

            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin3Slew, chb_FT4222H_Pin3Slew);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin3Drive, cb_FT4222H_Pin3Drive);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin3PU, chb_FT4222H_Pin3PU);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin3PD, chb_FT4222H_Pin3PD);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin3OD, chb_FT4222H_Pin3OD);
            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_Pin3Suspend, cb_FT4222H_Pin3Suspend);

            TableAdd(tl_FT4222H_GPIO, lbl_FT4222H_FallingEdge, chb_FT4222H_FallingEdge);

            PanelEnd(p_FT4222H_GPIO, tl_FT4222H_GPIO);
            // 
            // panel_FT4222H_BCD
            // 
            PanelStart(p_FT4222H_BCD, tl_FT4222H_BCD, 2);

            CheckBox(chb_FT4222H_BCDDisable, parent.control_Common_Handler);
            Label(lbl_FT4222H_BCDDisable, "Battery Charge Disable");
            ComboBox(cb_FT4222H_BCDDrive, parent.control_Common_Handler);
            Label(lbl_FT4222H_BCDDrive, "Drive");
            CheckBox(chb_FT4222H_BCDActiveLow, parent.control_Common_Handler);
            Label(lbl_FT4222H_BCDActiveLow, "Output Active Low");
            TableAdd(tl_FT4222H_BCD, lbl_FT4222H_BCDDisable, chb_FT4222H_BCDDisable);
            TableAdd(tl_FT4222H_BCD, lbl_FT4222H_BCDDrive, cb_FT4222H_BCDDrive);
            TableAdd(tl_FT4222H_BCD, lbl_FT4222H_BCDActiveLow, chb_FT4222H_BCDActiveLow);
            PanelEnd(p_FT4222H_BCD, tl_FT4222H_BCD);

            PanelStart(p_FT4222H_I2C, tl_FT4222H_I2C, 2);

            ((ISupportInitialize)this.nud_FT4222H_I2C_Slave_Addr).BeginInit();
            Nud(nud_FT4222H_I2C_Slave_Addr, 0, 0x7F, true, parent.control_Common_Handler);
            Label(lbl_FT4222H_SAddress, "I2C Slave Address");
            TableAdd(tl_FT4222H_I2C, nud_FT4222H_I2C_Slave_Addr, lbl_FT4222H_SAddress);
            ((ISupportInitialize)this.nud_FT4222H_I2C_Slave_Addr).EndInit();
            PanelEnd(p_FT4222H_I2C, tl_FT4222H_I2C);
        }

        /// <summary>
        /// Depends on InitializeComponent having run, since it adds the panel objects that method
        /// creates; nothing here builds or configures controls.
        /// </summary>
        public void InitializeComponent2(Panel p)
        {
            // Adds the panels in the order hardware revision, suspend, QSPI, GPIO, battery charge
            // detect, then I2C, which differs from the order InitializeComponent fills them.
            p.Controls.Add(this.p_FT4222H_HardwareSpecific);
            p.Controls.Add(this.p_FT4222H_Suspend);
            p.Controls.Add(this.p_FT4222H_QSPI);
            p.Controls.Add(this.p_FT4222H_GPIO);
            p.Controls.Add(this.p_FT4222H_BCD);
            p.Controls.Add(this.p_FT4222H_I2C);
        }
        #endregion

        #region AutoConfig

        /// <summary>
        /// Must run after InitializeComponent, because every field written here is null until then
        /// and setting Tag would throw a NullReferenceException. Every list starts with
        /// "Hardware_Specific"; the revision list has two entries and all others three, naming a
        /// group and then a field.
        /// </summary>
        public void SetControlStrings()
        {
            // Hardware_Specific
            this.cb_FT4222H_Chip_Type_Revision.Tag = new List<string>() { "Hardware_Specific", "Revision" };
            // These three controls share the "Suspend" group and sit together on the suspend
            // panel.
            this.cb_FT4222H_EnSpiSuspend.Tag = new List<string>() { "Hardware_Specific", "Suspend", "SPISuspend" };
            this.chb_FT4222H_SuspendOutPol.Tag = new List<string>() { "Hardware_Specific", "Suspend", "SuspendOutPol" };
            this.chb_FT4222H_EnSuspend.Tag = new List<string>() { "Hardware_Specific", "Suspend", "EnableSuspendOut" };
            // The I2C address is the only numeric control tagged here; its group is "I2C".
            this.nud_FT4222H_I2C_Slave_Addr.Tag = new List<string>() { "Hardware_Specific", "I2C", "I2C_Slave_Address" };
            // QSPI tags follow the panel's contents, but the data IO drive combo is tagged
            // "IO_Drive" to match its shared role.
            this.chb_FT4222H_ClockSlew.Tag = new List<string>() { "Hardware_Specific", "QSPI", "Clock_SlowSlew" };
            this.cb_FT4222H_ClockDrive.Tag = new List<string>() { "Hardware_Specific", "QSPI", "Clock_Drive" };
            this.chb_FT4222H_IO0Slew.Tag = new List<string>() { "Hardware_Specific", "QSPI", "IO0_SlowSlew" };
            this.chb_FT4222H_IO1Slew.Tag = new List<string>() { "Hardware_Specific", "QSPI", "IO1_SlowSlew" };
            this.chb_FT4222H_IO2Slew.Tag = new List<string>() { "Hardware_Specific", "QSPI", "IO2_SlowSlew" };
            this.chb_FT4222H_IO3Slew.Tag = new List<string>() { "Hardware_Specific", "QSPI", "IO3_SlowSlew" };
            this.cb_FT4222H_IODrive.Tag = new List<string>() { "Hardware_Specific", "QSPI", "IO_Drive" };
            this.chb_FT4222H_SSPullUp.Tag = new List<string>() { "Hardware_Specific", "QSPI", "SlaveSelect_PullUp" };
            this.chb_FT4222H_SSPullDown.Tag = new List<string>() { "Hardware_Specific", "QSPI", "SlaveSelect_PullDown" };
            this.cb_FT4222H_SSDrive.Tag = new List<string>() { "Hardware_Specific", "QSPI", "SlaveSelect_Drive" };
            this.chb_FT4222H_SSSlew.Tag = new List<string>() { "Hardware_Specific", "QSPI", "SlaveSelect_SlowSlew" };
            this.cb_FT4222H_MISOSuspend.Tag = new List<string>() { "Hardware_Specific", "QSPI", "MISO_Suspend" };
            this.cb_FT4222H_SIMOSuspend.Tag = new List<string>() { "Hardware_Specific", "QSPI", "SIMO_Suspend" };
            this.cb_FT4222H_IO2IO3Suspend.Tag = new List<string>() { "Hardware_Specific", "QSPI", "IO2_IO3_Suspend" };
            this.cb_FT4222H_SlaveSelectSuspend.Tag = new List<string>() { "Hardware_Specific", "QSPI", "SlaveSelect_Suspend" };
            // GPIO tags are listed by property (drive, slew, pull-down, pull-up, open drain,
            // suspend) across pins 0–3, while the panel rows are grouped by pin; the falling-edge
            // box is the one GPIO setting not tied to a pin.
            this.cb_FT4222H_Pin0Drive.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO0_Drive" };
            this.cb_FT4222H_Pin1Drive.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO1_Drive" };
            this.cb_FT4222H_Pin2Drive.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO2_Drive" };
            this.cb_FT4222H_Pin3Drive.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO3_Drive" };
            this.chb_FT4222H_Pin0Slew.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO0_SlowSlew" };
            this.chb_FT4222H_Pin1Slew.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO1_SlowSlew" };
            this.chb_FT4222H_Pin2Slew.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO2_SlowSlew" };
            this.chb_FT4222H_Pin3Slew.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO3_SlowSlew" };
            this.chb_FT4222H_Pin0PD.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO0_PullDown" };
            this.chb_FT4222H_Pin1PD.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO1_PullDown" };
            this.chb_FT4222H_Pin2PD.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO2_PullDown" };
            this.chb_FT4222H_Pin3PD.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO3_PullDown" };
            this.chb_FT4222H_Pin0PU.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO0_PullUp" };
            this.chb_FT4222H_Pin1PU.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO1_PullUp" };
            this.chb_FT4222H_Pin2PU.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO2_PullUp" };
            this.chb_FT4222H_Pin3PU.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO3_PullUp" };
            this.chb_FT4222H_Pin0OD.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO0_OpenDrain" };
            this.chb_FT4222H_Pin1OD.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO1_OpenDrain" };
            this.chb_FT4222H_Pin2OD.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO2_OpenDrain" };
            this.chb_FT4222H_Pin3OD.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO3_OpenDrain" };
            this.cb_FT4222H_Pin0Suspend.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO0_Suspend" };
            this.cb_FT4222H_Pin1Suspend.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO1_Suspend" };
            this.cb_FT4222H_Pin2Suspend.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO2_Suspend" };
            this.cb_FT4222H_Pin3Suspend.Tag = new List<string>() { "Hardware_Specific", "GPIO", "GPIO3_Suspend" };
            this.chb_FT4222H_FallingEdge.Tag = new List<string>() { "Hardware_Specific", "GPIO", "FallingEdge" };
            // The battery charge detect controls are grouped as "Battery_Charge_Detect" even
            // though their panel labels omit that name.
            this.chb_FT4222H_BCDDisable.Tag = new List<string>() { "Hardware_Specific", "Battery_Charge_Detect", "BCD_Disable" };
            this.chb_FT4222H_BCDActiveLow.Tag = new List<string>() { "Hardware_Specific", "Battery_Charge_Detect", "BCD_OutputActiveLow" };
            this.cb_FT4222H_BCDDrive.Tag = new List<string>() { "Hardware_Specific", "Battery_Charge_Detect", "BCD_Drive" };

        }
        #endregion

        /// <summary>
        /// Runs when the user commits a new revision in the combo box, after the owner's shared
        /// handler has been given the same control.
        /// </summary>
        private void cbType_RevisionChanged(object sender, System.EventArgs e)
        {
            // The value from getRootNode for the tree's selected node is used directly as the
            // index into deviceList.
            int index = parent.getRootNode(parent.tv_DeviceTree.SelectedNode);
            FTDevice parentDevice = parent.deviceList[index];
            var deviceType = parentDevice.DeviceTitle;

            // Only an FT4222H device gets the revision string stored; for any other device type
            // the method skips the store and only calls the device-change handler.
            if (parentDevice is FT4222H)
            {
                (parentDevice as FT4222H).Hardware_Specific.Revision = this.cb_FT4222H_Chip_Type_Revision.SelectedItem.ToString();
            }

            // Called after the revision is stored, so anything the owner's device-change handling
            // reads from the device already includes the new Revision value.
            parent.cbType_DeviceChanged(sender, e);
        }
    }
}
