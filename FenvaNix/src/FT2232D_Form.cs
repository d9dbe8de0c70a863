// This file defines FT2232D Routines for FenvaNix

using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace FenvaNix
{
    //
    // Routines and definitions for FT_2232D specific settings for FT2232D device
    //
    [DesignerCategory("")]
    [XmlRootAttribute("FT_EEPROM")]
    public class FT2232D_Form : FT_Common_Form
    {
        /// <summary>
        /// Kept here because the base class keeps its copy private; InitializeComponent reads
        /// control_Common_Handler from it, so the form has to be built with this constructor before
        /// that call.
        /// </summary>
        private FTDIreprogrammer parent;
        /// <summary>
        /// Each port has two panels: one for the hardware mode, with four radio buttons and a check
        /// box, and one for the driver choice, with two radio buttons. The option controls and
        /// panels are public and their labels are private.
        /// </summary>
        public Panel p_FT2232D_Hardware_PortB;
        private AutoScrollTableLayoutPanel tl_FT2232D_Hardware_PortB;
        private Label lbl_FT2232D_PortB_HighIO;
        private Label lbl_FT2232D_PortB_OPTO;
        private Label lbl_FT2232D_PortB_FIFOCPU;
        private Label lbl_FT2232D_PortB_FIFO245;
        private Label lbl_FT2232D_PortB_UART;
        public CheckBox chb_FT2232D_PortB_HighIO;
        public RadioButton rb_FT2232D_PortB_OPTO;
        public RadioButton rb_FT2232D_PortB_UART;
        public RadioButton rb_FT2232D_PortB_FIFOCPU;
        public RadioButton rb_FT2232D_PortB_FIFO245;
        public Panel p_FT2232D_PortA;
        private AutoScrollTableLayoutPanel tl_FT2232D_PortA;
        private Label lbl_FT2232D_PortA_D2XX;
        private Label lbl_FT2232D_PortA_VCP;
        public RadioButton rb_FT2232D_PortA_VCP;
        public RadioButton rb_FT2232D_PortA_D2XX;
        public Panel p_FT2232D_Hardware_PortA;
        private AutoScrollTableLayoutPanel tl_FT2232D_Hardware_PortA;
        public RadioButton rb_FT2232D_PortA_FIFOCPU;
        private Label lbl_FT2232D_PortA_HighIO;
        private Label lbl_FT2232D_PortA_OPTO;
        private Label lbl_FT2232D_PortA_FIFOCPU;
        private Label lbl_FT2232D_PortA_FIFO245;
        private Label lbl_FT2232D_PortA_UART;
        public CheckBox chb_FT2232D_PortA_HighIO;
        public RadioButton rb_FT2232D_PortA_OPTO;
        public RadioButton rb_FT2232D_PortA_UART;
        public RadioButton rb_FT2232D_PortA_FIFO245;
        public Panel p_FT2232D_PortB;
        private AutoScrollTableLayoutPanel tl_FT2232D_PortB;
        private Label lbl_FT2232D_PortB_D2XX;
        private Label lbl_FT2232D_PortB_VCP;
        public RadioButton rb_FT2232D_PortB_VCP;
        public RadioButton rb_FT2232D_PortB_D2XX;

        public FT2232D_Form(FTDIreprogrammer p) :
            base(p)
        {
            parent = p;
        }

        /// <summary>
        /// Builds all four panels in one pass. Each helper takes the next number from the counter
        /// set to 1000 here, so Port A's hardware panel gets 1000, its five labels 1001 to 1005,
        /// its four radio buttons 1006 to 1009 and its check box 1010. Passing true to Radio checks
        /// UART and Virtual COM Port as the defaults. A panel's radio buttons share one table
        /// layout, so they exclude each other, and the High Current I/O check box toggles on its
        /// own. Rows follow TableAdd order, so D2XX Direct sits above Virtual COM Port.
        /// </summary>
        public void InitializeComponent()
        {
            setTabIndex(1000);

            //
            // FT2232D_Form
            //
            this.p_FT2232D_Hardware_PortA = new System.Windows.Forms.Panel();
            this.tl_FT2232D_Hardware_PortA = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.rb_FT2232D_PortA_FIFOCPU = new System.Windows.Forms.RadioButton();
            this.lbl_FT2232D_PortA_HighIO = new System.Windows.Forms.Label();
            this.lbl_FT2232D_PortA_OPTO = new System.Windows.Forms.Label();
            this.lbl_FT2232D_PortA_FIFOCPU = new System.Windows.Forms.Label();
            this.lbl_FT2232D_PortA_FIFO245 = new System.Windows.Forms.Label();
            this.lbl_FT2232D_PortA_UART = new System.Windows.Forms.Label();
            this.chb_FT2232D_PortA_HighIO = new System.Windows.Forms.CheckBox();
            this.rb_FT2232D_PortA_OPTO = new System.Windows.Forms.RadioButton();
            this.rb_FT2232D_PortA_UART = new System.Windows.Forms.RadioButton();
            this.rb_FT2232D_PortA_FIFO245 = new System.Windows.Forms.RadioButton();
            this.p_FT2232D_PortA = new System.Windows.Forms.Panel();
            this.tl_FT2232D_PortA = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.lbl_FT2232D_PortA_D2XX = new System.Windows.Forms.Label();
            this.lbl_FT2232D_PortA_VCP = new System.Windows.Forms.Label();
            this.rb_FT2232D_PortA_VCP = new System.Windows.Forms.RadioButton();
            this.rb_FT2232D_PortA_D2XX = new System.Windows.Forms.RadioButton();

            this.p_FT2232D_Hardware_PortB = new System.Windows.Forms.Panel();
            this.tl_FT2232D_Hardware_PortB = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.lbl_FT2232D_PortB_HighIO = new System.Windows.Forms.Label();
            this.lbl_FT2232D_PortB_OPTO = new System.Windows.Forms.Label();
            this.lbl_FT2232D_PortB_FIFOCPU = new System.Windows.Forms.Label();
            this.lbl_FT2232D_PortB_FIFO245 = new System.Windows.Forms.Label();
            this.lbl_FT2232D_PortB_UART = new System.Windows.Forms.Label();
            this.chb_FT2232D_PortB_HighIO = new System.Windows.Forms.CheckBox();
            this.rb_FT2232D_PortB_OPTO = new System.Windows.Forms.RadioButton();
            this.rb_FT2232D_PortB_UART = new System.Windows.Forms.RadioButton();
            this.rb_FT2232D_PortB_FIFOCPU = new System.Windows.Forms.RadioButton();
            this.rb_FT2232D_PortB_FIFO245 = new System.Windows.Forms.RadioButton();
            this.p_FT2232D_PortB = new System.Windows.Forms.Panel();
            this.tl_FT2232D_PortB = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.lbl_FT2232D_PortB_D2XX = new System.Windows.Forms.Label();
            this.lbl_FT2232D_PortB_VCP = new System.Windows.Forms.Label();
            this.rb_FT2232D_PortB_D2XX = new System.Windows.Forms.RadioButton();
            this.rb_FT2232D_PortB_VCP = new System.Windows.Forms.RadioButton();

            //
            // 'Port A' of FT2232D components
            //
            this.PanelStart(this.p_FT2232D_Hardware_PortA, this.tl_FT2232D_Hardware_PortA);

            this.Label(this.lbl_FT2232D_PortA_UART, "RS232 UART");
            this.Label(this.lbl_FT2232D_PortA_FIFO245, "245 FIFO");
            this.Label(this.lbl_FT2232D_PortA_FIFOCPU, "CPU FIFO");
            this.Label(this.lbl_FT2232D_PortA_OPTO, "OPTO Isolate");
            this.Label(this.lbl_FT2232D_PortA_HighIO, "High Current I/O:");

            this.Radio(this.rb_FT2232D_PortA_UART, true, parent.control_Common_Handler);
            this.Radio(this.rb_FT2232D_PortA_FIFO245, false, parent.control_Common_Handler);
            this.Radio(this.rb_FT2232D_PortA_FIFOCPU, false, parent.control_Common_Handler);
            this.Radio(this.rb_FT2232D_PortA_OPTO, false, parent.control_Common_Handler);
            this.CheckBox(this.chb_FT2232D_PortA_HighIO, parent.control_Common_Handler);

            this.TableAdd(this.tl_FT2232D_Hardware_PortA, this.lbl_FT2232D_PortA_UART, this.rb_FT2232D_PortA_UART);
            this.TableAdd(this.tl_FT2232D_Hardware_PortA, this.lbl_FT2232D_PortA_FIFO245, this.rb_FT2232D_PortA_FIFO245);
            this.TableAdd(this.tl_FT2232D_Hardware_PortA, this.lbl_FT2232D_PortA_FIFOCPU, this.rb_FT2232D_PortA_FIFOCPU);
            this.TableAdd(this.tl_FT2232D_Hardware_PortA, this.lbl_FT2232D_PortA_OPTO, this.rb_FT2232D_PortA_OPTO);
            this.TableAdd(this.tl_FT2232D_Hardware_PortA, this.lbl_FT2232D_PortA_HighIO, this.chb_FT2232D_PortA_HighIO);

            this.PanelEnd(this.p_FT2232D_Hardware_PortA, this.tl_FT2232D_Hardware_PortA);

            this.PanelStart(this.p_FT2232D_PortA, this.tl_FT2232D_PortA);

            this.Label(this.lbl_FT2232D_PortA_D2XX, "D2XX Direct");
            this.Label(this.lbl_FT2232D_PortA_VCP, "Virtual COM Port");

            this.Radio(this.rb_FT2232D_PortA_VCP, true, parent.control_Common_Handler);
            this.Radio(this.rb_FT2232D_PortA_D2XX, false, parent.control_Common_Handler);

            this.TableAdd(this.tl_FT2232D_PortA, this.lbl_FT2232D_PortA_D2XX, this.rb_FT2232D_PortA_D2XX);
            this.TableAdd(this.tl_FT2232D_PortA, this.lbl_FT2232D_PortA_VCP, this.rb_FT2232D_PortA_VCP);

            this.PanelEnd(this.p_FT2232D_PortA, this.tl_FT2232D_PortA);

            //
            // 'Port B' of FT2232D components
            //
            this.PanelStart(this.p_FT2232D_Hardware_PortB, this.tl_FT2232D_Hardware_PortB);

            this.Label(this.lbl_FT2232D_PortB_UART, "RS232 UART");
            this.Label(this.lbl_FT2232D_PortB_FIFO245, "245 FIFO");
            this.Label(this.lbl_FT2232D_PortB_FIFOCPU, "CPU FIFO");
            this.Label(this.lbl_FT2232D_PortB_OPTO, "OPTO Isolate");
            this.Label(this.lbl_FT2232D_PortB_HighIO, "High Current I/O:");

            this.Radio(this.rb_FT2232D_PortB_UART, true, parent.control_Common_Handler);
            this.Radio(this.rb_FT2232D_PortB_FIFO245, false, parent.control_Common_Handler);
            this.Radio(this.rb_FT2232D_PortB_FIFOCPU, false, parent.control_Common_Handler);
            this.Radio(this.rb_FT2232D_PortB_OPTO, false, parent.control_Common_Handler);
            this.CheckBox(this.chb_FT2232D_PortB_HighIO, parent.control_Common_Handler);

            this.TableAdd(this.tl_FT2232D_Hardware_PortB, this.lbl_FT2232D_PortB_UART, this.rb_FT2232D_PortB_UART);
            this.TableAdd(this.tl_FT2232D_Hardware_PortB, this.lbl_FT2232D_PortB_FIFO245, this.rb_FT2232D_PortB_FIFO245);
            this.TableAdd(this.tl_FT2232D_Hardware_PortB, this.lbl_FT2232D_PortB_FIFOCPU, this.rb_FT2232D_PortB_FIFOCPU);
            this.TableAdd(this.tl_FT2232D_Hardware_PortB, this.lbl_FT2232D_PortB_OPTO, this.rb_FT2232D_PortB_OPTO);
            this.TableAdd(this.tl_FT2232D_Hardware_PortB, this.lbl_FT2232D_PortB_HighIO, this.chb_FT2232D_PortB_HighIO);

            this.PanelEnd(this.p_FT2232D_Hardware_PortB, this.tl_FT2232D_Hardware_PortB);

            this.PanelStart(this.p_FT2232D_PortB, this.tl_FT2232D_PortB);

            this.Label(this.lbl_FT2232D_PortB_D2XX, "D2XX Direct");
            this.Label(this.lbl_FT2232D_PortB_VCP, "Virtual COM Port");

            this.Radio(this.rb_FT2232D_PortB_VCP, true, parent.control_Common_Handler);
            this.Radio(this.rb_FT2232D_PortB_D2XX, false, parent.control_Common_Handler);

            this.TableAdd(this.tl_FT2232D_PortB, this.lbl_FT2232D_PortB_D2XX, this.rb_FT2232D_PortB_D2XX);
            this.TableAdd(this.tl_FT2232D_PortB, this.lbl_FT2232D_PortB_VCP, this.rb_FT2232D_PortB_VCP);

            this.PanelEnd(this.p_FT2232D_PortB, this.tl_FT2232D_PortB);
        }

        /// <summary>
        /// Puts the four panels into a host panel supplied by the caller. The panels exist only
        /// after InitializeComponent has run, and they arrive hidden because PanelStart set Visible
        /// to false. All four are docked to fill, so they take up the same area of the host.
        /// </summary>
        public void InitializeComponent2(Panel p)
        {
            p.Controls.Add(this.p_FT2232D_Hardware_PortB);
            p.Controls.Add(this.p_FT2232D_PortA);
            p.Controls.Add(this.p_FT2232D_Hardware_PortA);
            p.Controls.Add(this.p_FT2232D_PortB);
        }

        /// <summary>
        /// Gives each option control a Tag of four strings: section, port, group (Driver or
        /// Hardware) and option value. Port A and Port B entries differ only in the second string.
        /// The High Current I/O check box shares the Hardware group with the mode radio buttons.
        /// </summary>
        public void SetControlStrings()
        {
            this.rb_FT2232D_PortA_VCP.Tag = new List<string> { "Hardware_Specific", "Port_A", "Driver", "VCP" };
            this.rb_FT2232D_PortA_D2XX.Tag = new List<string> { "Hardware_Specific", "Port_A", "Driver", "D2XX" };

            this.rb_FT2232D_PortA_UART.Tag = new List<string> { "Hardware_Specific", "Port_A", "Hardware", "UART" };
            this.rb_FT2232D_PortA_FIFO245.Tag = new List<string> { "Hardware_Specific", "Port_A", "Hardware", "_245FIFO" };
            this.rb_FT2232D_PortA_FIFOCPU.Tag = new List<string> { "Hardware_Specific", "Port_A", "Hardware", "CPUFIFO" };
            this.rb_FT2232D_PortA_OPTO.Tag = new List<string> { "Hardware_Specific", "Port_A", "Hardware", "OPTO" };
            this.chb_FT2232D_PortA_HighIO.Tag = new List<string> { "Hardware_Specific", "Port_A", "Hardware", "HighIO" };

            this.rb_FT2232D_PortB_VCP.Tag = new List<string> { "Hardware_Specific", "Port_B", "Driver", "VCP" };
            this.rb_FT2232D_PortB_D2XX.Tag = new List<string> { "Hardware_Specific", "Port_B", "Driver", "D2XX" };

            this.rb_FT2232D_PortB_UART.Tag = new List<string> { "Hardware_Specific", "Port_B", "Hardware", "UART" };
            this.rb_FT2232D_PortB_FIFO245.Tag = new List<string> { "Hardware_Specific", "Port_B", "Hardware", "_245FIFO" };
            this.rb_FT2232D_PortB_FIFOCPU.Tag = new List<string> { "Hardware_Specific", "Port_B", "Hardware", "CPUFIFO" };
            this.rb_FT2232D_PortB_OPTO.Tag = new List<string> { "Hardware_Specific", "Port_B", "Hardware", "OPTO" };
            this.chb_FT2232D_PortB_HighIO.Tag = new List<string> { "Hardware_Specific", "Port_B", "Hardware", "HighIO" };
        }
    }
}
