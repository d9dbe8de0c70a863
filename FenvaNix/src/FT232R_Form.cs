/*
 * Builds the FT232R settings page out of three panels: general options, RS232 signal inversion
 * checkboxes, and C0–C4 I/O combo boxes. InitializeComponent creates each control, fills the
 * panels through the inherited PanelStart, Label, CheckBox, TableAdd and PanelEnd helpers, and
 * wires every checkbox and combo box to the parent's shared handler. InitializeComponent2 then
 * puts the finished panels into a host panel. SetControlStrings gives each control its
 * property-path Tag. Both later steps read the control fields, so InitializeComponent must run
 * first or they hit null references.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace FenvaNix
{
    /// <summary>
    /// Form used to program the FT232R device
    /// </summary>
    [XmlRoot("FT_EEPROM")]
    [System.ComponentModel.DesignerCategoryAttribute("")]
    public class FT232R_Form : FT_Common_Form
    {
        /// <summary>
        /// Holds the same reference that the constructor also hands to the base class.
        /// InitializeComponent needs it to get parent.control_Common_Handler, so the parent must be
        /// set before that method runs.
        /// </summary>
        private FTDIreprogrammer parent;

        /// <summary>Panel</summary>
        public Panel p_FT232R;
        /// <summary>
        /// Table for the general settings panel. PanelStart sets it up with the argument 2, and
        /// each TableAdd call adds one row holding a label and its control.
        /// </summary>
        private AutoScrollTableLayoutPanel tl_FT232R;
        public System.Windows.Forms.CheckBox chb_FT232R_ExtOsc;
        private System.Windows.Forms.Label lbl_FT232R_ExtOsc;
        private System.Windows.Forms.Label lbl_FT232R_D2XX;
        private System.Windows.Forms.Label lbl_FT232R_HighIO;
        public System.Windows.Forms.CheckBox chb_FT232R_D2XX;
        public System.Windows.Forms.CheckBox chb_FT232R_HighIO;
        private System.Windows.Forms.Label lbl_FT232R_RegulatorOnDuringSuspend;
        public System.Windows.Forms.CheckBox chb_FT232R_RegulatorOnDuringSuspend;
        /// <summary>
        /// Holds the eight inversion checkboxes. Their Tags all share the Invert_RS232_Signals
        /// branch, so adding a signal means adding a field, a row and a three-part Tag.
        /// </summary>
        public Panel p_FT232R_RS232;
        private AutoScrollTableLayoutPanel tl_FT232R_RS232;
        private System.Windows.Forms.Label lbl_FT232R_RS232_DSR;
        private System.Windows.Forms.Label lbl_FT232R_RS232_DCD;
        private System.Windows.Forms.Label lbl_FT232R_RS232_RI;
        private System.Windows.Forms.Label lbl_FT232R_RS232_DTR;
        private System.Windows.Forms.Label lbl_FT232R_RS232_CTS;
        private System.Windows.Forms.Label lbl_FT232R_RS232_RTS;
        private System.Windows.Forms.Label lbl_FT232R_RS232_RXD;
        private System.Windows.Forms.Label lbl_FT232R_RS232_TXD;
        public System.Windows.Forms.CheckBox chb_FT232R_RS232_DTR;
        public System.Windows.Forms.CheckBox chb_FT232R_RS232_DSR;
        public System.Windows.Forms.CheckBox chb_FT232R_RS232_DCD;
        public System.Windows.Forms.CheckBox chb_FT232R_RS232_RI;
        public System.Windows.Forms.CheckBox chb_FT232R_RS232_TXD;
        public System.Windows.Forms.CheckBox chb_FT232R_RS232_RXD;
        public System.Windows.Forms.CheckBox chb_FT232R_RS232_RTS;
        public System.Windows.Forms.CheckBox chb_FT232R_RS232_CTS;
        /// <summary>
        /// Holds the five C0–C4 combo boxes. The fields are declared and created in the order C4,
        /// C3, C1, C2, C0, but TableAdd rows run C0 to C4, so the table shows them in ascending
        /// order.
        /// </summary>
        public Panel p_FT232R_IO;
        private AutoScrollTableLayoutPanel tl_FT232R_IO;
        private System.Windows.Forms.Label lbl_FT232R_IO_C4;
        private System.Windows.Forms.Label lbl_FT232R_IO_C3;
        private System.Windows.Forms.Label lbl_FT232R_IO_C2;
        private System.Windows.Forms.Label lbl_FT232R_IO_C1;
        private System.Windows.Forms.Label lbl_FT232R_IO_C0;
        public System.Windows.Forms.ComboBox cb_FT232R_IO_C4;
        public System.Windows.Forms.ComboBox cb_FT232R_IO_C3;
        public System.Windows.Forms.ComboBox cb_FT232R_IO_C1;
        public System.Windows.Forms.ComboBox cb_FT232R_IO_C2;
        public System.Windows.Forms.ComboBox cb_FT232R_IO_C0;

        /// <param name="p">referance to the MainForm</param>
        public FT232R_Form(FTDIreprogrammer p)
            : base(p)
        {
            // The parent's control_Common_Handler is attached to every checkbox and combo box, so
            // all changes go through one handler.
            parent = p;
        }

        /// <summary>
        /// Create the tree view.
        /// </summary>
        public void InitializeComponent()
        {
            setTabIndex(1000);

            p_FT232R = new Panel();
            tl_FT232R = new AutoScrollTableLayoutPanel();
            chb_FT232R_ExtOsc = new System.Windows.Forms.CheckBox();
            lbl_FT232R_ExtOsc = new System.Windows.Forms.Label();
            lbl_FT232R_D2XX = new System.Windows.Forms.Label();
            lbl_FT232R_HighIO = new System.Windows.Forms.Label();
            chb_FT232R_D2XX = new System.Windows.Forms.CheckBox();
            chb_FT232R_HighIO = new System.Windows.Forms.CheckBox();
            lbl_FT232R_RegulatorOnDuringSuspend = new System.Windows.Forms.Label();
            chb_FT232R_RegulatorOnDuringSuspend = new System.Windows.Forms.CheckBox();

            p_FT232R_RS232 = new Panel();
            tl_FT232R_RS232 = new AutoScrollTableLayoutPanel();
            chb_FT232R_RS232_RI = new System.Windows.Forms.CheckBox();
            lbl_FT232R_RS232_RI = new System.Windows.Forms.Label();
            chb_FT232R_RS232_DCD = new System.Windows.Forms.CheckBox();
            lbl_FT232R_RS232_DCD = new System.Windows.Forms.Label();
            chb_FT232R_RS232_DSR = new System.Windows.Forms.CheckBox();
            lbl_FT232R_RS232_DSR = new System.Windows.Forms.Label();
            chb_FT232R_RS232_DTR = new System.Windows.Forms.CheckBox();
            lbl_FT232R_RS232_DTR = new System.Windows.Forms.Label();
            chb_FT232R_RS232_CTS = new System.Windows.Forms.CheckBox();
            lbl_FT232R_RS232_CTS = new System.Windows.Forms.Label();
            chb_FT232R_RS232_RTS = new System.Windows.Forms.CheckBox();
            lbl_FT232R_RS232_RTS = new System.Windows.Forms.Label();
            chb_FT232R_RS232_RXD = new System.Windows.Forms.CheckBox();
            lbl_FT232R_RS232_RXD = new System.Windows.Forms.Label();
            chb_FT232R_RS232_TXD = new System.Windows.Forms.CheckBox();
            lbl_FT232R_RS232_TXD = new System.Windows.Forms.Label();

            p_FT232R_IO = new Panel();
            tl_FT232R_IO = new AutoScrollTableLayoutPanel();

            lbl_FT232R_IO_C4 = new System.Windows.Forms.Label();
            lbl_FT232R_IO_C3 = new System.Windows.Forms.Label();
            lbl_FT232R_IO_C2 = new System.Windows.Forms.Label();
            lbl_FT232R_IO_C1 = new System.Windows.Forms.Label();
            lbl_FT232R_IO_C0 = new System.Windows.Forms.Label();

            cb_FT232R_IO_C4 = new System.Windows.Forms.ComboBox();
            cb_FT232R_IO_C3 = new System.Windows.Forms.ComboBox();
            cb_FT232R_IO_C1 = new System.Windows.Forms.ComboBox();
            cb_FT232R_IO_C2 = new System.Windows.Forms.ComboBox();
            cb_FT232R_IO_C0 = new System.Windows.Forms.ComboBox();

            // Settings
            //
            PanelStart(p_FT232R, tl_FT232R, 2);

            Label(lbl_FT232R_ExtOsc, "Use External Oscillator:");
            Label(lbl_FT232R_D2XX, "Load D2XX Driver:");
            Label(lbl_FT232R_HighIO, "High Current I/O:");
            CheckBox(chb_FT232R_ExtOsc, new EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232R_D2XX, new EventHandler(parent.control_Common_Handler));
            CheckBox(chb_FT232R_HighIO, new EventHandler(parent.control_Common_Handler));

            Label(lbl_FT232R_RegulatorOnDuringSuspend, "3V3OUT power supply to external circuit at USB suspend");
            CheckBox(chb_FT232R_RegulatorOnDuringSuspend, new EventHandler(parent.control_Common_Handler));

            // This control is irrelevant to FT232RQ (not package)
            lbl_FT232R_RegulatorOnDuringSuspend.Visible = false;
            chb_FT232R_RegulatorOnDuringSuspend.Visible = false;

            TableAdd(tl_FT232R, lbl_FT232R_ExtOsc, chb_FT232R_ExtOsc);
            TableAdd(tl_FT232R, lbl_FT232R_HighIO, chb_FT232R_HighIO);
            TableAdd(tl_FT232R, lbl_FT232R_D2XX, chb_FT232R_D2XX);

            TableAdd(tl_FT232R, lbl_FT232R_RegulatorOnDuringSuspend, chb_FT232R_RegulatorOnDuringSuspend);

            PanelEnd(p_FT232R, tl_FT232R);

            // Invert RS232 signal
            //
            PanelStart(p_FT232R_RS232, tl_FT232R_RS232, 2);

            CheckBox(chb_FT232R_RS232_TXD, new EventHandler(parent.control_Common_Handler)); Label(lbl_FT232R_RS232_TXD, "Invert TXD");
            CheckBox(chb_FT232R_RS232_RXD, new EventHandler(parent.control_Common_Handler)); Label(lbl_FT232R_RS232_RXD, "Invert RXD");
            CheckBox(chb_FT232R_RS232_RTS, new EventHandler(parent.control_Common_Handler)); Label(lbl_FT232R_RS232_RTS, "Invert RTS#");
            CheckBox(chb_FT232R_RS232_CTS, new EventHandler(parent.control_Common_Handler)); Label(lbl_FT232R_RS232_CTS, "Invert CTS#");
            CheckBox(chb_FT232R_RS232_DTR, new EventHandler(parent.control_Common_Handler)); Label(lbl_FT232R_RS232_DTR, "Invert DTR#");
            CheckBox(chb_FT232R_RS232_DSR, new EventHandler(parent.control_Common_Handler)); Label(lbl_FT232R_RS232_DSR, "Invert DSR#");
            CheckBox(chb_FT232R_RS232_DCD, new EventHandler(parent.control_Common_Handler)); Label(lbl_FT232R_RS232_DCD, "Invert DCD#");
            CheckBox(chb_FT232R_RS232_RI, new EventHandler(parent.control_Common_Handler)); Label(lbl_FT232R_RS232_RI, "Invert RI#");

            TableAdd(tl_FT232R_RS232, lbl_FT232R_RS232_TXD, chb_FT232R_RS232_TXD);
            TableAdd(tl_FT232R_RS232, lbl_FT232R_RS232_RXD, chb_FT232R_RS232_RXD);
            TableAdd(tl_FT232R_RS232, lbl_FT232R_RS232_RTS, chb_FT232R_RS232_RTS);
            TableAdd(tl_FT232R_RS232, lbl_FT232R_RS232_CTS, chb_FT232R_RS232_CTS);
            TableAdd(tl_FT232R_RS232, lbl_FT232R_RS232_DTR, chb_FT232R_RS232_DTR);
            TableAdd(tl_FT232R_RS232, lbl_FT232R_RS232_DSR, chb_FT232R_RS232_DSR);
            TableAdd(tl_FT232R_RS232, lbl_FT232R_RS232_DCD, chb_FT232R_RS232_DCD);
            TableAdd(tl_FT232R_RS232, lbl_FT232R_RS232_RI, chb_FT232R_RS232_RI);

            PanelEnd(p_FT232R_RS232, tl_FT232R_RS232);

            // IO configuration
            //
            PanelStart(p_FT232R_IO, tl_FT232R_IO, 2);

            Label(lbl_FT232R_IO_C4, "C4");
            Label(lbl_FT232R_IO_C3, "C3");
            Label(lbl_FT232R_IO_C2, "C2");
            Label(lbl_FT232R_IO_C1, "C1");
            Label(lbl_FT232R_IO_C0, "C0");

            ComboBox(cb_FT232R_IO_C4, new EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232R_IO_C3, new EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232R_IO_C1, new EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232R_IO_C2, new EventHandler(parent.control_Common_Handler));
            ComboBox(cb_FT232R_IO_C0, new EventHandler(parent.control_Common_Handler));

            TableAdd(tl_FT232R_IO, lbl_FT232R_IO_C0, cb_FT232R_IO_C0);
            TableAdd(tl_FT232R_IO, lbl_FT232R_IO_C1, cb_FT232R_IO_C1);
            TableAdd(tl_FT232R_IO, lbl_FT232R_IO_C2, cb_FT232R_IO_C2);
            TableAdd(tl_FT232R_IO, lbl_FT232R_IO_C3, cb_FT232R_IO_C3);
            TableAdd(tl_FT232R_IO, lbl_FT232R_IO_C4, cb_FT232R_IO_C4);

            PanelEnd(p_FT232R_IO, tl_FT232R_IO);
        }

        /// <summary>
        /// Create the form.
        /// </summary>
        public void InitializeComponent2(Panel p)
        {
            // The panels are added in this order, with the general settings panel last, and the
            // layout order on the page depends on it.
            p.Controls.Add(p_FT232R_RS232);
            p.Controls.Add(p_FT232R_IO);

            p.Controls.Add(p_FT232R);
        }


        /// <summary>
        /// Set all the Control labels.
        /// These can be used to pass information to the user and should
        /// be tailored to the device being presented
        /// </summary>
        public void SetControlStrings()
        {
            // Each Tag lists the path of property names, starting at Hardware_Specific, that the
            // shared handler uses to reach the setting this control edits.
            chb_FT232R_RS232_TXD.Tag = new List<string> 
                {"Hardware_Specific", 
                 "Invert_RS232_Signals", 
                 "TXD"};

            chb_FT232R_RS232_RXD.Tag = new List<string> 
                {"Hardware_Specific", 
                 "Invert_RS232_Signals", 
                 "RXD"};

            chb_FT232R_RS232_RTS.Tag = new List<string> 
                {"Hardware_Specific", 
                 "Invert_RS232_Signals", 
                 "RTS"};

            chb_FT232R_RS232_CTS.Tag = new List<string> 
                {"Hardware_Specific", 
                 "Invert_RS232_Signals", 
                 "CTS"};

            chb_FT232R_RS232_DTR.Tag = new List<string> 
                {"Hardware_Specific", 
                 "Invert_RS232_Signals", 
                 "DTR"};

            chb_FT232R_RS232_DSR.Tag = new List<string> 
                {"Hardware_Specific", 
                 "Invert_RS232_Signals", 
                 "DSR"};

            chb_FT232R_RS232_DCD.Tag = new List<string> 
                {"Hardware_Specific", 
                 "Invert_RS232_Signals", 
                 "DCD"};

            chb_FT232R_RS232_RI.Tag = new List<string> 
                {"Hardware_Specific", 
                 "Invert_RS232_Signals", 
                 "RI"};



            // The combo box Tags follow the same three-level pattern as the RS232 checkboxes, but
            // under IO_Controls. The last entry names the pin, matching the label text.
            cb_FT232R_IO_C0.Tag = new List<string> 
                { "Hardware_Specific", 
                  "IO_Controls", 
                  "C0" };

            cb_FT232R_IO_C1.Tag = new List<string> 
                { "Hardware_Specific", 
                  "IO_Controls", 
                  "C1" };

            cb_FT232R_IO_C2.Tag = new List<string> 
                { "Hardware_Specific", 
                  "IO_Controls", 
                  "C2" };

            cb_FT232R_IO_C3.Tag = new List<string> 
                { "Hardware_Specific", 
                  "IO_Controls", 
                  "C3" };

            cb_FT232R_IO_C4.Tag = new List<string> 
                { "Hardware_Specific", 
                  "IO_Controls", 
                  "C4" };

            // The remaining Tags have only two entries because these settings sit directly under
            // Hardware_Specific, not under a nested group.
            chb_FT232R_HighIO.Tag = new List<string>
                {"Hardware_Specific", 
                 "HighIO"};

            chb_FT232R_D2XX.Tag = new List<string>
                {"Hardware_Specific",
                "D2XX"};

            // The path entry is "ExternalOscillator", not the field's "ExtOsc". The strings must
            // match the setting's property names, not the control names, so renaming a field needs
            // no Tag change.
            chb_FT232R_ExtOsc.Tag = new List<string>
                {"Hardware_Specific",
                "ExternalOscillator"};

            // This Tag is set even though the control is hidden, so the setting keeps a path in
            // the property tree.
            chb_FT232R_RegulatorOnDuringSuspend.Tag = new List<string>
                {"Hardware_Specific",
                 "RegulatorOnDuringSuspend"};
        }
    }
}
