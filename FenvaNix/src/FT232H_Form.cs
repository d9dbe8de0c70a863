/*
 * Builds the FT232H settings panels for the EEPROM editor and gives each input control its place
 * in the saved XML. InitializeComponent creates every control, lays each panel out through the
 * base-class helpers (PanelStart, Label, CheckBox, Radio, ComboBox, TableAdd, PanelEnd) and routes
 * every check box, radio and combo box event to the parent's control_Common_Handler.
 * InitializeComponent2 then places the finished panels in a host panel. SetControlStrings gives
 * each input control a Tag path. Labels get no Tag, so only the tagged input controls map to saved
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace FenvaNix
{
    /// <summary>
    /// The empty designer category keeps Visual Studio from opening this class in the form
    /// designer; every control is built in code.
    /// </summary>
    [System.ComponentModel.DesignerCategory("")]
    [XmlRoot("FT_EEPROM")]
    public class FT232H_Form : FT_Common_Form
    {
        /// <summary>
        /// Kept so the controls built here can be wired to the parent's shared handler.
        /// </summary>
        private FTDIreprogrammer parent;

        /// <summary>
        /// Input controls are public and labels and layout tables are private, so other classes can
        /// reach only the values, not the layout.
        /// </summary>
        public Panel p_FT232H;
        private AutoScrollTableLayoutPanel tl_FT232H;
        public CheckBox chb_FT232H_Suspend;
        private Label lbl_FT232H_Suspend;

        /// <summary>
        /// Holds one label and combo box row for each of C0 to C9.
        /// </summary>
        public Panel p_FT232H_CBUS;
        private AutoScrollTableLayoutPanel tl_FT232H_CBUS;
        private Label lbl_FT232H_IO_C9;
        private Label lbl_FT232H_IO_C8;
        private Label lbl_FT232H_IO_C7;
        private Label lbl_FT232H_IO_C6;
        private Label lbl_FT232H_IO_C5;
        public ComboBox cb_FT232H_IO_C9;
        public ComboBox cb_FT232H_IO_C8;
        /// <summary>
        /// C6 is declared before C7 and C1 before C2, but that has no effect: rows appear in the
        /// order of the TableAdd calls, which run C0 to C9.
        /// </summary>
        public ComboBox cb_FT232H_IO_C6;
        public ComboBox cb_FT232H_IO_C7;
        public ComboBox cb_FT232H_IO_C5;
        private Label lbl_FT232H_IO_C4;
        private Label lbl_FT232H_IO_C3;
        private Label lbl_FT232H_IO_C2;
        private Label lbl_FT232H_IO_C1;
        private Label lbl_FT232H_IO_C0;
        public ComboBox cb_FT232H_IO_C4;
        public ComboBox cb_FT232H_IO_C3;
        public ComboBox cb_FT232H_IO_C1;
        public ComboBox cb_FT232H_IO_C2;
        public ComboBox cb_FT232H_IO_C0;

        /// <summary>
        /// Holds the three FT1248 check boxes. Each label names the meaning of the checked state,
        /// for example "Clock Polarity High".
        /// </summary>
        public Panel p_FT232H_1248;
        private AutoScrollTableLayoutPanel tl_FT232H_1248;
        public CheckBox chb_FT232H_1248_FCTRL;
        public CheckBox chb_FT232H_1248_BORD;
        public CheckBox chb_FT232H_1248_CPOL;
        private Label lbl_FT232H_1248_FCTRL;
        private Label lbl_FT232H_1248_BORD;
        private Label lbl_FT232H_1248_CPOL;

        public Panel p_FT232H_PortA;
        private AutoScrollTableLayoutPanel tl_FT232H_PortA;
        private Label lbl_FT232H_D2XX;
        private Label lbl_FT232H_VCP;
        public RadioButton rb_FT232H_VCP;
        public RadioButton rb_FT232H_D2XX;

        public Panel p_FT232H_Hardware_PortA;
        private AutoScrollTableLayoutPanel tl_FT232H_Hardware_PortA;
        private Label lbl_FT232H_Hardware_PortA_1248;
        public RadioButton rb_FT232H_Hardware_PortA_1248;
        private Label lbl_FT232H_Hardware_PortA_OPTO;
        private Label lbl_FT232H_Hardware_PortA_CPUFIFO;
        private Label lbl_FT232H_Hardware_PortA_245FIFO;
        private Label lbl_FT232H_Hardware_PortA_UART;
        public RadioButton rb_FT232H_Hardware_PortA_OPTO;
        public RadioButton rb_FT232H_Hardware_PortA_UART;
        public RadioButton rb_FT232H_Hardware_PortA_CPUFIFO;
        public RadioButton rb_FT232H_Hardware_PortA_245FIFO;

        /// <summary>
        /// The Port A and Port C IO panels are built the same way. They differ only in their Tag
        /// group (Group_AD or Group_AC), so when one block is copied to make the other, the group
        /// in each Tag must be changed too.
        /// </summary>
        public Panel p_FT232H_IO_PortA;
        private AutoScrollTableLayoutPanel tl_FT232H_IO_PortA;
        private Label lbl_FT232H_IO_PortA_Slew;
        public ComboBox cb_FT232H_IO_PortA_Drive;
        public CheckBox chb_FT232H_IO_PortA_Schmitt;
        public CheckBox chb_FT232H_IO_PortA_Slew;
        private Label lbl_FT232H_IO_PortA_Drive;
        private Label lbl_FT232H_IO_PortA_Schmitt;

        public Panel p_FT232H_IO_PortC;
        private AutoScrollTableLayoutPanel tl_FT232H_IO_PortC;
        private Label lbl_FT232H_IO_PortC_Slew;
        public ComboBox cb_FT232H_IO_PortC_Drive;
        public CheckBox chb_FT232H_IO_PortC_Schmitt;
        public CheckBox chb_FT232H_IO_PortC_Slew;
        private Label lbl_FT232H_IO_PortC_Drive;
        private Label lbl_FT232H_IO_PortC_Schmitt;

        /// <summary>
        /// Only stores the parent; no control exists until InitializeComponent runs.
        /// </summary>
        public FT232H_Form(FTDIreprogrammer p) : base(p) { parent = p; }

        /// <summary>
        /// Must run before InitializeComponent2 and SetControlStrings, which use the fields created
        /// here and would hit null references otherwise.
        /// </summary>
        public void InitializeComponent()
        {
            // Use a tabindex in the 1000's so it doesn't interfere with the form tabs
            setTabIndex(1000);

            p_FT232H = new Panel();
            tl_FT232H = new AutoScrollTableLayoutPanel();
            chb_FT232H_Suspend = new CheckBox();
            lbl_FT232H_Suspend = new Label();

            p_FT232H_1248 = new Panel();
            tl_FT232H_1248 = new AutoScrollTableLayoutPanel();
            chb_FT232H_1248_FCTRL = new CheckBox();
            chb_FT232H_1248_BORD = new CheckBox();
            chb_FT232H_1248_CPOL = new CheckBox();
            lbl_FT232H_1248_FCTRL = new Label();
            lbl_FT232H_1248_BORD = new Label();
            lbl_FT232H_1248_CPOL = new Label();

            p_FT232H_PortA = new Panel();
            tl_FT232H_PortA = new AutoScrollTableLayoutPanel();
            lbl_FT232H_D2XX = new Label();
            lbl_FT232H_VCP = new Label();
            rb_FT232H_VCP = new RadioButton();
            rb_FT232H_D2XX = new RadioButton();

            p_FT232H_Hardware_PortA = new Panel();
            tl_FT232H_Hardware_PortA = new AutoScrollTableLayoutPanel();
            lbl_FT232H_Hardware_PortA_1248 = new Label();
            rb_FT232H_Hardware_PortA_1248 = new RadioButton();
            lbl_FT232H_Hardware_PortA_OPTO = new Label();
            lbl_FT232H_Hardware_PortA_CPUFIFO = new Label();
            lbl_FT232H_Hardware_PortA_245FIFO = new Label();
            lbl_FT232H_Hardware_PortA_UART = new Label();
            rb_FT232H_Hardware_PortA_OPTO = new RadioButton();
            rb_FT232H_Hardware_PortA_UART = new RadioButton();
            rb_FT232H_Hardware_PortA_CPUFIFO = new RadioButton();
            rb_FT232H_Hardware_PortA_245FIFO = new RadioButton();

            p_FT232H_IO_PortA = new Panel();
            tl_FT232H_IO_PortA = new AutoScrollTableLayoutPanel();
            lbl_FT232H_IO_PortA_Slew = new Label();
            cb_FT232H_IO_PortA_Drive = new ComboBox();
            chb_FT232H_IO_PortA_Schmitt = new CheckBox();
            chb_FT232H_IO_PortA_Slew = new CheckBox();
            lbl_FT232H_IO_PortA_Drive = new Label();
            lbl_FT232H_IO_PortA_Schmitt = new Label();

            p_FT232H_IO_PortC = new Panel();
            tl_FT232H_IO_PortC = new AutoScrollTableLayoutPanel();
            lbl_FT232H_IO_PortC_Slew = new Label();
            cb_FT232H_IO_PortC_Drive = new ComboBox();
            chb_FT232H_IO_PortC_Schmitt = new CheckBox();
            chb_FT232H_IO_PortC_Slew = new CheckBox();
            lbl_FT232H_IO_PortC_Drive = new Label();
            lbl_FT232H_IO_PortC_Schmitt = new Label();

            p_FT232H_CBUS = new Panel();
            tl_FT232H_CBUS = new AutoScrollTableLayoutPanel();
            lbl_FT232H_IO_C9 = new Label();
            lbl_FT232H_IO_C8 = new Label();
            lbl_FT232H_IO_C7 = new Label();
            lbl_FT232H_IO_C6 = new Label();
            lbl_FT232H_IO_C5 = new Label();
            lbl_FT232H_IO_C4 = new Label();
            lbl_FT232H_IO_C3 = new Label();
            lbl_FT232H_IO_C2 = new Label();
            lbl_FT232H_IO_C1 = new Label();
            lbl_FT232H_IO_C0 = new Label();
            cb_FT232H_IO_C9 = new ComboBox();
            cb_FT232H_IO_C8 = new ComboBox();
            cb_FT232H_IO_C7 = new ComboBox();
            cb_FT232H_IO_C6 = new ComboBox();
            cb_FT232H_IO_C5 = new ComboBox();
            cb_FT232H_IO_C4 = new ComboBox();
            cb_FT232H_IO_C3 = new ComboBox();
            cb_FT232H_IO_C1 = new ComboBox();
            cb_FT232H_IO_C2 = new ComboBox();
            cb_FT232H_IO_C0 = new ComboBox();


            PanelStart(p_FT232H, tl_FT232H, 2);
            CheckBox(chb_FT232H_Suspend, new EventHandler(parent.control_Common_Handler));
            Label(lbl_FT232H_Suspend, "Suspend on ACBus7 Low");
            TableAdd(tl_FT232H, lbl_FT232H_Suspend, chb_FT232H_Suspend);
            PanelEnd(p_FT232H, tl_FT232H);

            PanelStart(p_FT232H_1248, tl_FT232H_1248, 2);
            CheckBox(chb_FT232H_1248_CPOL, new EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232H_1248_BORD, new EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232H_1248_FCTRL, new EventHandler(parent.control_Common_Handler));
            Label(lbl_FT232H_1248_CPOL, "Clock Polarity High");
            Label(lbl_FT232H_1248_BORD, "Bit Order LSB");
            Label(lbl_FT232H_1248_FCTRL, "Flow Ctrl not selected");
            TableAdd(tl_FT232H_1248, lbl_FT232H_1248_CPOL, chb_FT232H_1248_CPOL);
            TableAdd(tl_FT232H_1248, lbl_FT232H_1248_BORD, chb_FT232H_1248_BORD);
            TableAdd(tl_FT232H_1248, lbl_FT232H_1248_FCTRL, chb_FT232H_1248_FCTRL);
            PanelEnd(p_FT232H_1248, tl_FT232H_1248);

            PanelStart(p_FT232H_PortA, tl_FT232H_PortA, 2);
            Label(lbl_FT232H_D2XX, "D2XX Direct");
            Label(lbl_FT232H_VCP, "Virtual COM Port");
            Radio(rb_FT232H_D2XX, false, new EventHandler(parent.control_Common_Handler));
            Radio(rb_FT232H_VCP, true, new EventHandler(parent.control_Common_Handler));
            TableAdd(tl_FT232H_PortA, lbl_FT232H_D2XX, rb_FT232H_D2XX);
            TableAdd(tl_FT232H_PortA, lbl_FT232H_VCP, rb_FT232H_VCP);
            PanelEnd(p_FT232H_PortA, tl_FT232H_PortA);

            PanelStart(p_FT232H_Hardware_PortA, tl_FT232H_Hardware_PortA, 2);
            Label(lbl_FT232H_Hardware_PortA_245FIFO, "245 FIFO");
            Label(lbl_FT232H_Hardware_PortA_CPUFIFO, "CPU FIFO");
            Label(lbl_FT232H_Hardware_PortA_UART, "RS232 UART");
            Label(lbl_FT232H_Hardware_PortA_OPTO, "OPTO Isolate");
            Label(lbl_FT232H_Hardware_PortA_1248, "FT1248");
            Radio(rb_FT232H_Hardware_PortA_245FIFO, false, new EventHandler(parent.control_Common_Handler));
            Radio(rb_FT232H_Hardware_PortA_CPUFIFO, false, new EventHandler(parent.control_Common_Handler));
            Radio(rb_FT232H_Hardware_PortA_UART, true, new EventHandler(parent.control_Common_Handler));
            Radio(rb_FT232H_Hardware_PortA_OPTO, false, new EventHandler(parent.control_Common_Handler));
            Radio(rb_FT232H_Hardware_PortA_1248, false, new EventHandler(parent.control_Common_Handler));
            TableAdd(tl_FT232H_Hardware_PortA, lbl_FT232H_Hardware_PortA_245FIFO, rb_FT232H_Hardware_PortA_245FIFO);
            TableAdd(tl_FT232H_Hardware_PortA, lbl_FT232H_Hardware_PortA_CPUFIFO, rb_FT232H_Hardware_PortA_CPUFIFO);
            TableAdd(tl_FT232H_Hardware_PortA, lbl_FT232H_Hardware_PortA_UART, rb_FT232H_Hardware_PortA_UART);
            TableAdd(tl_FT232H_Hardware_PortA, lbl_FT232H_Hardware_PortA_OPTO, rb_FT232H_Hardware_PortA_OPTO);
            TableAdd(tl_FT232H_Hardware_PortA, lbl_FT232H_Hardware_PortA_1248, rb_FT232H_Hardware_PortA_1248);
            PanelEnd(p_FT232H_Hardware_PortA, tl_FT232H_Hardware_PortA);

            PanelStart(p_FT232H_IO_PortA, tl_FT232H_IO_PortA, 2);
            Label(lbl_FT232H_IO_PortA_Slew, "Slow Slew");
            Label(lbl_FT232H_IO_PortA_Drive, "Drive");
            Label(lbl_FT232H_IO_PortA_Schmitt, "Schmitt Input");
            CheckBox(chb_FT232H_IO_PortA_Slew, new EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232H_IO_PortA_Drive, new EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232H_IO_PortA_Schmitt, new EventHandler(parent.control_Common_Handler));
            TableAdd(tl_FT232H_IO_PortA, lbl_FT232H_IO_PortA_Slew, chb_FT232H_IO_PortA_Slew);
            TableAdd(tl_FT232H_IO_PortA, lbl_FT232H_IO_PortA_Drive, cb_FT232H_IO_PortA_Drive);
            TableAdd(tl_FT232H_IO_PortA, lbl_FT232H_IO_PortA_Schmitt, chb_FT232H_IO_PortA_Schmitt);
            PanelEnd(p_FT232H_IO_PortA, tl_FT232H_IO_PortA);

            PanelStart(p_FT232H_IO_PortC, tl_FT232H_IO_PortC, 2);
            Label(lbl_FT232H_IO_PortC_Slew, "Slow Slew");
            Label(lbl_FT232H_IO_PortC_Drive, "Drive");
            Label(lbl_FT232H_IO_PortC_Schmitt, "Schmitt Input");
            CheckBox(chb_FT232H_IO_PortC_Slew, new EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232H_IO_PortC_Drive, new EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232H_IO_PortC_Schmitt, new EventHandler(parent.control_Common_Handler));
            TableAdd(tl_FT232H_IO_PortC, lbl_FT232H_IO_PortC_Slew, chb_FT232H_IO_PortC_Slew);
            TableAdd(tl_FT232H_IO_PortC, lbl_FT232H_IO_PortC_Drive, cb_FT232H_IO_PortC_Drive);
            TableAdd(tl_FT232H_IO_PortC, lbl_FT232H_IO_PortC_Schmitt, chb_FT232H_IO_PortC_Schmitt);
            PanelEnd(p_FT232H_IO_PortC, tl_FT232H_IO_PortC);

            PanelStart(p_FT232H_CBUS, tl_FT232H_CBUS, 2);
            Label(lbl_FT232H_IO_C0, "C0");
            Label(lbl_FT232H_IO_C1, "C1");
            Label(lbl_FT232H_IO_C2, "C2");
            Label(lbl_FT232H_IO_C3, "C3");
            Label(lbl_FT232H_IO_C4, "C4");
            Label(lbl_FT232H_IO_C5, "C5");
            Label(lbl_FT232H_IO_C6, "C6");
            Label(lbl_FT232H_IO_C7, "C7");
            Label(lbl_FT232H_IO_C8, "C8");
            Label(lbl_FT232H_IO_C9, "C9");
            ComboBox(cb_FT232H_IO_C0, new EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232H_IO_C1, new EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232H_IO_C2, new EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232H_IO_C3, new EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232H_IO_C4, new EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232H_IO_C5, new EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232H_IO_C6, new EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232H_IO_C7, new EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232H_IO_C8, new EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232H_IO_C9, new EventHandler(parent.control_Common_Handler));
            TableAdd(tl_FT232H_CBUS, lbl_FT232H_IO_C0, cb_FT232H_IO_C0);
            TableAdd(tl_FT232H_CBUS, lbl_FT232H_IO_C1, cb_FT232H_IO_C1);
            TableAdd(tl_FT232H_CBUS, lbl_FT232H_IO_C2, cb_FT232H_IO_C2);
            TableAdd(tl_FT232H_CBUS, lbl_FT232H_IO_C3, cb_FT232H_IO_C3);
            TableAdd(tl_FT232H_CBUS, lbl_FT232H_IO_C4, cb_FT232H_IO_C4);
            TableAdd(tl_FT232H_CBUS, lbl_FT232H_IO_C5, cb_FT232H_IO_C5);
            TableAdd(tl_FT232H_CBUS, lbl_FT232H_IO_C6, cb_FT232H_IO_C6);
            TableAdd(tl_FT232H_CBUS, lbl_FT232H_IO_C7, cb_FT232H_IO_C7);
            TableAdd(tl_FT232H_CBUS, lbl_FT232H_IO_C8, cb_FT232H_IO_C8);
            TableAdd(tl_FT232H_CBUS, lbl_FT232H_IO_C9, cb_FT232H_IO_C9);
            PanelEnd(p_FT232H_CBUS, tl_FT232H_CBUS);

        }

        /// <summary>
        /// Adds the panels already built by InitializeComponent to the host panel; the same panel
        /// object cannot be shown in two hosts at once.
        /// </summary>
        public void InitializeComponent2(Panel p)
        {
            // Each Add call sets the panel's index in p.Controls, which Windows Forms uses for
            // z-order and docking. Reordering these lines can therefore change how the host
            // arranges the panels.
            p.Controls.Add(p_FT232H_CBUS);
            p.Controls.Add(p_FT232H);

            p.Controls.Add(p_FT232H_1248);
            p.Controls.Add(p_FT232H_PortA);
            p.Controls.Add(p_FT232H_Hardware_PortA);

            p.Controls.Add(p_FT232H_IO_PortA);
            p.Controls.Add(p_FT232H_IO_PortC);

        }

        /// <summary>
        /// Each Tag lists the settings path beneath the FT_EEPROM root, outermost element first;
        /// the names must match the saved XML element names exactly.
        /// </summary>
        public void SetControlStrings()
        {

            // C0 to C9 share one IO_Controls parent, so the last segment alone tells the pins
            // apart.
            cb_FT232H_IO_C0.Tag = (new List<string>() { "Hardware_Specific", "IO_Controls", "C0" });
            // For C1 the path is FT_EEPROM, Hardware_Specific, IO_Controls, C1. That is one level
            // shallower than the IO_Pins tags below, which add a group element.
            cb_FT232H_IO_C1.Tag = (new List<string>() { "Hardware_Specific", "IO_Controls", "C1" });
            cb_FT232H_IO_C2.Tag = (new List<string>() { "Hardware_Specific", "IO_Controls", "C2" });
            cb_FT232H_IO_C3.Tag = (new List<string>() { "Hardware_Specific", "IO_Controls", "C3" });
            cb_FT232H_IO_C4.Tag = (new List<string>() { "Hardware_Specific", "IO_Controls", "C4" });
            cb_FT232H_IO_C5.Tag = (new List<string>() { "Hardware_Specific", "IO_Controls", "C5" });
            cb_FT232H_IO_C6.Tag = (new List<string>() { "Hardware_Specific", "IO_Controls", "C6" });
            cb_FT232H_IO_C7.Tag = (new List<string>() { "Hardware_Specific", "IO_Controls", "C7" });
            cb_FT232H_IO_C8.Tag = (new List<string>() { "Hardware_Specific", "IO_Controls", "C8" });
            cb_FT232H_IO_C9.Tag = (new List<string>() { "Hardware_Specific", "IO_Controls", "C9" });


            // Port A pins are saved under Group_AD and Port C pins under Group_AC; keep each
            // Drive, Schmitt and SlowSlew tag in the matching group.
            cb_FT232H_IO_PortA_Drive.Tag = (new List<string>() { "Hardware_Specific", "IO_Pins", "Group_AD", "Drive" });
            // Both Drive tags end in "Drive", so the group segment is the only thing that
            // separates the Port A setting from the Port C setting.
            cb_FT232H_IO_PortC_Drive.Tag = (new List<string>() { "Hardware_Specific", "IO_Pins", "Group_AC", "Drive" });

            // Saved element names come only from these strings, not from the field names. Renaming
            // a field leaves the XML unchanged, but editing a string here breaks the match with
            // files already saved.
            chb_FT232H_1248_BORD.Tag = (new List<string>() { "Hardware_Specific", "FT1248_Settings", "Bit_Order" });
            chb_FT232H_1248_CPOL.Tag = (new List<string>() { "Hardware_Specific", "FT1248_Settings", "Clock_Polarity" });
            chb_FT232H_1248_FCTRL.Tag = (new List<string>() { "Hardware_Specific", "FT1248_Settings", "Flow_Control" });

            // The element is "SlowSlew" while the label reads "Slow Slew": label text and element
            // names are set separately and need not match.
            chb_FT232H_IO_PortA_Schmitt.Tag = (new List<string>() { "Hardware_Specific", "IO_Pins", "Group_AD", "Schmitt" });
            chb_FT232H_IO_PortC_Schmitt.Tag = (new List<string>() { "Hardware_Specific", "IO_Pins", "Group_AC", "Schmitt" });
            chb_FT232H_IO_PortA_Slew.Tag = (new List<string>() { "Hardware_Specific", "IO_Pins", "Group_AD", "SlowSlew" });
            chb_FT232H_IO_PortC_Slew.Tag = (new List<string>() { "Hardware_Specific", "IO_Pins", "Group_AC", "SlowSlew" });

            // Unlike the others, this setting sits directly under Hardware_Specific with no group
            // element.
            chb_FT232H_Suspend.Tag = (new List<string>() { "Hardware_Specific", "Suspend_ACBus7" });

            // These five radios share a panel, so Windows Forms lets only one be checked; UART
            // starts checked, so a fresh form always has exactly one hardware mode.
            rb_FT232H_Hardware_PortA_UART.Tag = (new List<string>() { "Hardware_Specific", "Port_A", "Hardware", "UART" });
            // XML element names cannot start with a digit, hence the leading underscore on
            // _245FIFO.
            rb_FT232H_Hardware_PortA_245FIFO.Tag = (new List<string>() { "Hardware_Specific", "Port_A", "Hardware", "_245FIFO" });
            // CPUFIFO and OPTO start with letters, so they need no leading underscore.
            rb_FT232H_Hardware_PortA_CPUFIFO.Tag = (new List<string>() { "Hardware_Specific", "Port_A", "Hardware", "CPUFIFO" });
            rb_FT232H_Hardware_PortA_OPTO.Tag = (new List<string>() { "Hardware_Specific", "Port_A", "Hardware", "OPTO" });
            // The element is "FT1248" and the label is "FT1248", while the field name uses only
            // 1248. Because the element starts with a letter, it needs no underscore, unlike
            // _245FIFO.
            rb_FT232H_Hardware_PortA_1248.Tag = (new List<string>() { "Hardware_Specific", "Port_A", "Hardware", "FT1248" });
            // The driver radios live in a separate panel from the hardware radios, so the driver
            // choice is grouped independently of the hardware mode; VCP starts checked.
            rb_FT232H_D2XX.Tag = (new List<string>() { "Hardware_Specific", "Port_A", "Driver", "D2XX" });
            // Both driver tags share Port_A and then Driver, which is a sibling of the Port_A
            // Hardware element the five hardware radios use.
            rb_FT232H_VCP.Tag = (new List<string>() { "Hardware_Specific", "Port_A", "Driver", "VCP" });
        }





    }
}
