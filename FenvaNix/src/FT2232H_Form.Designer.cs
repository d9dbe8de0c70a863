using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace FenvaNix
{
    [XmlRoot("FT_EEPROM")]
    [DesignerCategory("")]
    public class FT2232H_Form : FT_Common_Form
    {
        FTDIreprogrammer parent;
        public FT2232H_Form(FTDIreprogrammer p) : base(p)
        {
            parent = p;
        }

        public void InitializeComponent()
        {
            setTabIndex(1000);
            p_FT2232H = new Panel();
            tl_FT2232H = new AutoScrollTableLayoutPanel();
                nud_FT2232H_TPRDRV = new NumericUpDown();
                lbl_FT2232H_TPRDRV = new Label();
                chb_FT2232H_BusSuspend = new CheckBox();
                lbl_FT2232H_BusSuspend = new Label();
            p_FT2232H_PortA = new Panel();
            tl_FT2232H_PortA = new AutoScrollTableLayoutPanel();
                lbl_FT2232H_PortA_D2XX = new Label();
                lbl_FT2232H_PortA_VCP = new Label();
                rb_FT2232H_PortA_VCP = new RadioButton();
                rb_FT2232H_PortA_D2XX = new RadioButton();
            p_FT2232H_PortB = new Panel();
            tl_FT2232H_PortB = new AutoScrollTableLayoutPanel();
                lbl_FT2232H_PortB_D2XX = new Label();
                lbl_FT2232H_PortB_VCP = new Label();
                rb_FT2232H_PortB_VCP = new RadioButton();
                rb_FT2232H_PortB_D2XX = new RadioButton();
            p_FT2232H_Hardware_PortA = new Panel();
            tl_FT2232H_Hardware_PortA = new AutoScrollTableLayoutPanel();
                lbl_FT2232H_PortA_OPTO = new Label();
                lbl_FT2232H_PortA_FIFOCPU = new Label();
                lbl_FT2232H_PortA_FIFO245 = new Label();
                lbl_FT2232H_PortA_UART = new Label();
                rb_FT2232H_PortA_OPTO = new RadioButton();
                rb_FT2232H_PortA_UART = new RadioButton();
                rb_FT2232H_PortA_FIFOCPU = new RadioButton();
                rb_FT2232H_PortA_FIFO245 = new RadioButton();
            p_FT2232H_Hardware_PortB = new Panel();
            tl_FT2232H_Hardware_PortB = new AutoScrollTableLayoutPanel();
                lbl_FT2232H_PortB_OPTO = new Label();
                lbl_FT2232H_PortB_FIFOCPU = new Label();
                lbl_FT2232H_PortB_FIFO245 = new Label();
                lbl_FT2232H_PortB_UART = new Label();
                rb_FT2232H_PortB_OPTO = new RadioButton();
                rb_FT2232H_PortB_UART = new RadioButton();
                rb_FT2232H_PortB_FIFOCPU = new RadioButton();
                rb_FT2232H_PortB_FIFO245 = new RadioButton();
            p_FT2232H_IO_BL = new Panel();
            tl_FT2232H_IO_BL = new AutoScrollTableLayoutPanel();
                lbl_FT2232H_PortC_Slew = new Label();
                cb_FT2232H_PortC_Drive = new ComboBox();
                chb_FT2232H_PortC_Schmitt = new CheckBox();
                chb_FT2232H_PortC_Slew = new CheckBox();
                lbl_FT2232H_PortC_Drive = new Label();
                lbl_FT2232H_PortC_Schmitt = new Label();
            p_FT2232H_IO_BH = new Panel();
            tl_FT2232H_IO_BH = new AutoScrollTableLayoutPanel();
                lbl_FT2232H_PortD_Slew = new Label();
                cb_FT2232H_PortD_Drive = new ComboBox();
                chb_FT2232H_PortD_Schmitt = new CheckBox();
                chb_FT2232H_PortD_Slew = new CheckBox();
                lbl_FT2232H_PortD_Drive = new Label();
                lbl_FT2232H_PortD_Schmitt = new Label();
            p_FT2232H_IO_AL = new Panel();
            tl_FT2232H_IO_AL = new AutoScrollTableLayoutPanel();
                lbl_FT2232H_PortA_Slew = new Label();
                cb_FT2232H_PortA_Drive = new ComboBox();
                chb_FT2232H_PortA_Schmitt = new CheckBox();
                chb_FT2232H_PortA_Slew = new CheckBox();
                lbl_FT2232H_PortA_Drive = new Label();
                lbl_FT2232H_PortA_Schmitt = new Label();
            p_FT2232H_IO_AH = new Panel();
            tl_FT2232H_IO_AH = new AutoScrollTableLayoutPanel();
                lbl_FT2232H_PortB_Slew = new Label();
                cb_FT2232H_PortB_Drive = new ComboBox();
                chb_FT2232H_PortB_Schmitt = new CheckBox();
                chb_FT2232H_PortB_Slew = new CheckBox();
                lbl_FT2232H_PortB_Drive = new Label();
                lbl_FT2232H_PortB_Schmitt = new Label();


            PanelStart(p_FT2232H, tl_FT2232H, 2);
            ((ISupportInitialize)(nud_FT2232H_TPRDRV)).BeginInit();
            Nud(nud_FT2232H_TPRDRV, 0.0M, 3.0M, false, parent.control_Common_Handler);
            Label(lbl_FT2232H_TPRDRV, "TPRDRV");
            CheckBox(chb_FT2232H_BusSuspend, parent.control_Common_Handler);
            Label(lbl_FT2232H_BusSuspend, "Suspend on DBus7 Low");

            TableAdd(tl_FT2232H, lbl_FT2232H_TPRDRV, nud_FT2232H_TPRDRV);
            TableAdd(tl_FT2232H, lbl_FT2232H_BusSuspend, chb_FT2232H_BusSuspend);
            PanelEnd(p_FT2232H, tl_FT2232H);
// ============ Drivers ==================================
            PanelStart(p_FT2232H_PortA, tl_FT2232H_PortA, 2);
            Label(lbl_FT2232H_PortA_D2XX, "D2XX Direct");
            Label(lbl_FT2232H_PortA_VCP, "Virtual COM Port");
            Radio(rb_FT2232H_PortA_VCP, true, parent.control_Common_Handler);
            Radio(rb_FT2232H_PortA_D2XX, false, parent.control_Common_Handler);
            TableAdd(tl_FT2232H_PortA, lbl_FT2232H_PortA_D2XX, rb_FT2232H_PortA_D2XX);
            TableAdd(tl_FT2232H_PortA, lbl_FT2232H_PortA_VCP, rb_FT2232H_PortA_VCP);
            PanelEnd(p_FT2232H_PortA, tl_FT2232H_PortA);

            PanelStart(p_FT2232H_PortB, tl_FT2232H_PortB, 2);
            Label(lbl_FT2232H_PortB_D2XX, "D2XX Direct");
            Label(lbl_FT2232H_PortB_VCP, "Virtual COM Port");
            Radio(rb_FT2232H_PortB_VCP, true, parent.control_Common_Handler);
            Radio(rb_FT2232H_PortB_D2XX, false, parent.control_Common_Handler);
            TableAdd(tl_FT2232H_PortB, lbl_FT2232H_PortB_D2XX, rb_FT2232H_PortB_D2XX);
            TableAdd(tl_FT2232H_PortB, lbl_FT2232H_PortB_VCP, rb_FT2232H_PortB_VCP);
            PanelEnd(p_FT2232H_PortB, tl_FT2232H_PortB);
// ============ Hardware Settings =========================
            PanelStart(p_FT2232H_Hardware_PortA, tl_FT2232H_Hardware_PortA, 2);
            Label(lbl_FT2232H_PortA_UART, "RS232 UART");
            Label(lbl_FT2232H_PortA_FIFO245, "245 FIFO");
            Label(lbl_FT2232H_PortA_FIFOCPU, "CPU FIFO");
            Label(lbl_FT2232H_PortA_OPTO, "OPTO Isolate");
            Radio(rb_FT2232H_PortA_UART, true, parent.control_Common_Handler);
            Radio(rb_FT2232H_PortA_FIFO245, false, parent.control_Common_Handler);
            Radio(rb_FT2232H_PortA_FIFOCPU, false, parent.control_Common_Handler);
            Radio(rb_FT2232H_PortA_OPTO, false, parent.control_Common_Handler);
            TableAdd(tl_FT2232H_Hardware_PortA, lbl_FT2232H_PortA_UART, rb_FT2232H_PortA_UART);
            TableAdd(tl_FT2232H_Hardware_PortA, lbl_FT2232H_PortA_FIFO245, rb_FT2232H_PortA_FIFO245);
            TableAdd(tl_FT2232H_Hardware_PortA, lbl_FT2232H_PortA_FIFOCPU, rb_FT2232H_PortA_FIFOCPU);
            TableAdd(tl_FT2232H_Hardware_PortA, lbl_FT2232H_PortA_OPTO, rb_FT2232H_PortA_OPTO);
            PanelEnd(p_FT2232H_Hardware_PortA, tl_FT2232H_Hardware_PortA);

            PanelStart(p_FT2232H_Hardware_PortB, tl_FT2232H_Hardware_PortB, 2);
            Label(lbl_FT2232H_PortB_UART, "RS232 UART");
            Label(lbl_FT2232H_PortB_FIFO245, "245 FIFO");
            Label(lbl_FT2232H_PortB_FIFOCPU, "CPU FIFO");
            Label(lbl_FT2232H_PortB_OPTO, "OPTO Isolate");
            Radio(rb_FT2232H_PortB_UART, true, parent.control_Common_Handler);
            Radio(rb_FT2232H_PortB_FIFO245, false, parent.control_Common_Handler);
            Radio(rb_FT2232H_PortB_FIFOCPU, false, parent.control_Common_Handler);
            Radio(rb_FT2232H_PortB_OPTO, false, parent.control_Common_Handler);
            TableAdd(tl_FT2232H_Hardware_PortB, lbl_FT2232H_PortB_UART, rb_FT2232H_PortB_UART);
            TableAdd(tl_FT2232H_Hardware_PortB, lbl_FT2232H_PortB_FIFO245, rb_FT2232H_PortB_FIFO245);
            TableAdd(tl_FT2232H_Hardware_PortB, lbl_FT2232H_PortB_FIFOCPU, rb_FT2232H_PortB_FIFOCPU);
            TableAdd(tl_FT2232H_Hardware_PortB, lbl_FT2232H_PortB_OPTO, rb_FT2232H_PortB_OPTO);
            PanelEnd(p_FT2232H_Hardware_PortB, tl_FT2232H_Hardware_PortB);
// ============ IO Pins ======================================
            PanelStart(p_FT2232H_IO_AL, tl_FT2232H_IO_AL, 2);
            Label(lbl_FT2232H_PortC_Slew, "Slow Slew");
            Label(lbl_FT2232H_PortC_Drive, "Drive");
            Label(lbl_FT2232H_PortC_Schmitt, "Schmitt Input");
            ComboBox(cb_FT2232H_PortC_Drive, parent.control_Common_Handler);
            CheckBox(chb_FT2232H_PortC_Schmitt, parent.control_Common_Handler);
            CheckBox(chb_FT2232H_PortC_Slew, parent.control_Common_Handler);

            TableAdd(tl_FT2232H_IO_BL, lbl_FT2232H_PortC_Slew, chb_FT2232H_PortC_Slew);
            TableAdd(tl_FT2232H_IO_BL, lbl_FT2232H_PortC_Drive, cb_FT2232H_PortC_Drive);
            TableAdd(tl_FT2232H_IO_BL, lbl_FT2232H_PortC_Schmitt, chb_FT2232H_PortC_Schmitt);
            PanelEnd(p_FT2232H_IO_BL, tl_FT2232H_IO_BL);

            PanelStart(p_FT2232H_IO_AH, tl_FT2232H_IO_AH, 2);
            Label(lbl_FT2232H_PortD_Slew, "Slow Slew");
            Label(lbl_FT2232H_PortD_Drive, "Drive");
            Label(lbl_FT2232H_PortD_Schmitt, "Schmitt Input");
            CheckBox(chb_FT2232H_PortD_Slew, parent.control_Common_Handler);
            ComboBox(cb_FT2232H_PortD_Drive, parent.control_Common_Handler);
            CheckBox(chb_FT2232H_PortD_Schmitt, parent.control_Common_Handler);

            TableAdd(tl_FT2232H_IO_BH, lbl_FT2232H_PortD_Slew, chb_FT2232H_PortD_Slew);
            TableAdd(tl_FT2232H_IO_BH, lbl_FT2232H_PortD_Drive, cb_FT2232H_PortD_Drive);
            TableAdd(tl_FT2232H_IO_BH, lbl_FT2232H_PortD_Schmitt, chb_FT2232H_PortD_Schmitt);
            PanelEnd(p_FT2232H_IO_BH, tl_FT2232H_IO_BH);

            PanelStart(p_FT2232H_IO_BL, tl_FT2232H_IO_BL, 2);
            Label(lbl_FT2232H_PortA_Slew, "Slow Slew");
            Label(lbl_FT2232H_PortA_Drive, "Drive");
            Label(lbl_FT2232H_PortA_Schmitt, "Schmitt Input");
            CheckBox(chb_FT2232H_PortA_Slew, parent.control_Common_Handler);
            ComboBox(cb_FT2232H_PortA_Drive, parent.control_Common_Handler);
            CheckBox(chb_FT2232H_PortA_Schmitt, parent.control_Common_Handler);

            TableAdd(tl_FT2232H_IO_AL, lbl_FT2232H_PortA_Slew, chb_FT2232H_PortA_Slew);
            TableAdd(tl_FT2232H_IO_AL, lbl_FT2232H_PortA_Drive, cb_FT2232H_PortA_Drive);
            TableAdd(tl_FT2232H_IO_AL, lbl_FT2232H_PortA_Schmitt, chb_FT2232H_PortA_Schmitt);
            PanelEnd(p_FT2232H_IO_AL, tl_FT2232H_IO_AL);

            PanelStart(p_FT2232H_IO_BH, tl_FT2232H_IO_BH, 2);
            Label(lbl_FT2232H_PortB_Slew, "Slow Slew");
            Label(lbl_FT2232H_PortB_Drive, "Drive");
            Label(lbl_FT2232H_PortB_Schmitt, "Schmitt Input");
            CheckBox(chb_FT2232H_PortB_Slew, parent.control_Common_Handler);
            ComboBox(cb_FT2232H_PortB_Drive, parent.control_Common_Handler);
            CheckBox(chb_FT2232H_PortB_Schmitt, parent.control_Common_Handler);

            TableAdd(tl_FT2232H_IO_AH, lbl_FT2232H_PortB_Slew, chb_FT2232H_PortB_Slew);
            TableAdd(tl_FT2232H_IO_AH, lbl_FT2232H_PortB_Drive, cb_FT2232H_PortB_Drive);
            TableAdd(tl_FT2232H_IO_AH, lbl_FT2232H_PortB_Schmitt, chb_FT2232H_PortB_Schmitt);
            ((ISupportInitialize)(nud_FT2232H_TPRDRV)).EndInit();
            PanelEnd(p_FT2232H_IO_AH, tl_FT2232H_IO_AH);
        }

        public void InitializeComponent2(Panel p)
        {
            p.Controls.Add(p_FT2232H_PortB);
            p.Controls.Add(p_FT2232H_PortA);
            p.Controls.Add(p_FT2232H_Hardware_PortB);
            p.Controls.Add(p_FT2232H_Hardware_PortA);
            p.Controls.Add(p_FT2232H_IO_BL);
            p.Controls.Add(p_FT2232H_IO_BH);
            p.Controls.Add(p_FT2232H_IO_AL);
            p.Controls.Add(p_FT2232H_IO_AH);
            p.Controls.Add(p_FT2232H);
        }
    

        public void SetControlStrings()
        {
            nud_FT2232H_TPRDRV.Tag = new List<string> { "Hardware_Specific", "TPRDRV" };
            chb_FT2232H_BusSuspend.Tag = new List<string> { "Hardware_Specific", "Suspend_DBUS7" };
// ============ Hardware Settings =========================
            rb_FT2232H_PortA_UART.Tag = new List<string> { "Hardware_Specific", "Port_A", "Hardware", "UART" };
            rb_FT2232H_PortA_FIFO245.Tag = new List<string> { "Hardware_Specific", "Port_A", "Hardware", "_245FIFO" };
            rb_FT2232H_PortA_FIFOCPU.Tag = new List<string> { "Hardware_Specific", "Port_A", "Hardware", "CPUFIFO" };
            rb_FT2232H_PortA_OPTO.Tag = new List<string> { "Hardware_Specific", "Port_A", "Hardware", "OPTO" };
            rb_FT2232H_PortB_UART.Tag = new List<string> { "Hardware_Specific", "Port_B", "Hardware", "UART" };
            rb_FT2232H_PortB_FIFO245.Tag = new List<string> { "Hardware_Specific", "Port_B", "Hardware", "_245FIFO" };
            rb_FT2232H_PortB_FIFOCPU.Tag = new List<string> { "Hardware_Specific", "Port_B", "Hardware", "CPUFIFO" };
            rb_FT2232H_PortB_OPTO.Tag = new List<string> { "Hardware_Specific", "Port_B", "Hardware", "OPTO" };
            rb_FT2232H_PortA_VCP.Tag = new List<string> { "Hardware_Specific", "Port_A", "Driver", "VCP" };
            rb_FT2232H_PortA_D2XX.Tag = new List<string> { "Hardware_Specific", "Port_A", "Driver", "D2XX" };
            rb_FT2232H_PortB_VCP.Tag = new List<string> { "Hardware_Specific", "Port_B", "Driver", "VCP" };
            rb_FT2232H_PortB_D2XX.Tag = new List<string> { "Hardware_Specific", "Port_B", "Driver", "D2XX" };
            chb_FT2232H_PortA_Slew.Tag = new List<string> { "Hardware_Specific", "IO_Pins", "Group_AL", "SlowSlew" };
            chb_FT2232H_PortA_Schmitt.Tag = new List<string> { "Hardware_Specific", "IO_Pins", "Group_AL", "Schmitt" };
            cb_FT2232H_PortA_Drive.Tag = new List<string> { "Hardware_Specific", "IO_Pins", "Group_AL", "Drive" };
            chb_FT2232H_PortB_Slew.Tag = new List<string> { "Hardware_Specific", "IO_Pins", "Group_AH", "SlowSlew" };
            chb_FT2232H_PortB_Schmitt.Tag = new List<string> { "Hardware_Specific", "IO_Pins", "Group_AH", "Schmitt" };
            cb_FT2232H_PortB_Drive.Tag = new List<string> { "Hardware_Specific", "IO_Pins", "Group_AH", "Drive" };
            chb_FT2232H_PortC_Slew.Tag = new List<string> { "Hardware_Specific", "IO_Pins", "Group_BL", "SlowSlew" };
            chb_FT2232H_PortC_Schmitt.Tag = new List<string> { "Hardware_Specific", "IO_Pins", "Group_BL", "Schmitt" };
            cb_FT2232H_PortC_Drive.Tag = new List<string> { "Hardware_Specific", "IO_Pins", "Group_BL", "Drive" };
            chb_FT2232H_PortD_Slew.Tag = new List<string> { "Hardware_Specific", "IO_Pins", "Group_BH", "SlowSlew" };
            chb_FT2232H_PortD_Schmitt.Tag = new List<string> { "Hardware_Specific", "IO_Pins", "Group_BH", "Schmitt" };
            cb_FT2232H_PortD_Drive.Tag = new List<string> { "Hardware_Specific", "IO_Pins", "Group_BH", "Drive" };
        }

        #region Private Variable declarations

        public Panel p_FT2232H;
        AutoScrollTableLayoutPanel tl_FT2232H;

        public NumericUpDown nud_FT2232H_TPRDRV;
        Label lbl_FT2232H_TPRDRV;
        public CheckBox chb_FT2232H_BusSuspend;
        Label lbl_FT2232H_BusSuspend;

        public Panel p_FT2232H_PortA;
        AutoScrollTableLayoutPanel tl_FT2232H_PortA;
        Label lbl_FT2232H_PortA_D2XX, lbl_FT2232H_PortA_VCP;
        public RadioButton rb_FT2232H_PortA_VCP, rb_FT2232H_PortA_D2XX;

        public Panel p_FT2232H_PortB;
        AutoScrollTableLayoutPanel tl_FT2232H_PortB;
        Label lbl_FT2232H_PortB_D2XX, lbl_FT2232H_PortB_VCP;
        public RadioButton rb_FT2232H_PortB_VCP, rb_FT2232H_PortB_D2XX;

        public Panel p_FT2232H_Hardware_PortA;
        AutoScrollTableLayoutPanel tl_FT2232H_Hardware_PortA;
        Label lbl_FT2232H_PortA_OPTO, lbl_FT2232H_PortA_FIFOCPU, lbl_FT2232H_PortA_FIFO245, lbl_FT2232H_PortA_UART;
        public RadioButton rb_FT2232H_PortA_OPTO, rb_FT2232H_PortA_UART, rb_FT2232H_PortA_FIFOCPU, rb_FT2232H_PortA_FIFO245;

        public Panel p_FT2232H_Hardware_PortB;
        AutoScrollTableLayoutPanel tl_FT2232H_Hardware_PortB;
        Label lbl_FT2232H_PortB_OPTO, lbl_FT2232H_PortB_FIFOCPU, lbl_FT2232H_PortB_FIFO245, lbl_FT2232H_PortB_UART;
        public RadioButton rb_FT2232H_PortB_OPTO, rb_FT2232H_PortB_UART, rb_FT2232H_PortB_FIFOCPU, rb_FT2232H_PortB_FIFO245;

        public Panel p_FT2232H_IO_BL;
        AutoScrollTableLayoutPanel tl_FT2232H_IO_BL;
        Label lbl_FT2232H_PortC_Slew;
        public ComboBox cb_FT2232H_PortC_Drive;
        public CheckBox chb_FT2232H_PortC_Schmitt, chb_FT2232H_PortC_Slew;
        Label lbl_FT2232H_PortC_Drive, lbl_FT2232H_PortC_Schmitt;

        public Panel p_FT2232H_IO_BH;
        AutoScrollTableLayoutPanel tl_FT2232H_IO_BH;
        Label lbl_FT2232H_PortD_Slew;
        public ComboBox cb_FT2232H_PortD_Drive;
        public CheckBox chb_FT2232H_PortD_Schmitt, chb_FT2232H_PortD_Slew;
        Label lbl_FT2232H_PortD_Drive, lbl_FT2232H_PortD_Schmitt;

        public Panel p_FT2232H_IO_AL;
        AutoScrollTableLayoutPanel tl_FT2232H_IO_AL;
        Label lbl_FT2232H_PortA_Slew;
        public ComboBox cb_FT2232H_PortA_Drive;
        public CheckBox chb_FT2232H_PortA_Schmitt, chb_FT2232H_PortA_Slew;
        Label lbl_FT2232H_PortA_Drive, lbl_FT2232H_PortA_Schmitt;

        public Panel p_FT2232H_IO_AH;
        AutoScrollTableLayoutPanel tl_FT2232H_IO_AH;
        Label lbl_FT2232H_PortB_Slew;
        public ComboBox cb_FT2232H_PortB_Drive;
        public CheckBox chb_FT2232H_PortB_Schmitt, chb_FT2232H_PortB_Slew;
        Label lbl_FT2232H_PortB_Drive, lbl_FT2232H_PortB_Schmitt;

        #endregion
    }
}
