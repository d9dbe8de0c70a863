/*
 * Builds the WinForms controls for editing FT4232H EEPROM settings. There is one chip-wide panel
 * with a TPRDRV number from 0 to 3, four port panels (an RI-as-RS485 checkbox and a D2XX/VCP radio
 * pair), and four IO panels (Slow Slew, Drive and Schmitt). The constructor only stores the owner.
 * InitializeComponent must run first: it creates and lays out every control through the base-class
 * helpers and hooks each one to the owner's control_Common_Handler. After that,
 * InitializeComponent2 places the nine panels in a host panel, and SetControlStrings tags each
 * editable control with a list of names.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace FenvaNix
{
	[System.ComponentModel.DesignerCategory("")]
	[XmlRootAttribute("FT_EEPROM")]
	public class FT4232H_Form : FT_Common_Form
	{
		/// <summary>
		/// The owner is kept so that InitializeComponent can wire every input control to its shared
		/// control_Common_Handler.
		/// </summary>
		FTDIreprogrammer parent;

		/// <summary>
		/// This field and the other control fields stay null until InitializeComponent runs, so
		/// both later setup methods depend on it having been called.
		/// </summary>
		public Panel p_FT4232H;

		AutoScrollTableLayoutPanel tl_FT4232H;

		/// <summary>
		/// InitializeComponent limits this to 0 through 3.
		/// </summary>
		public NumericUpDown nud_FT4232H_TPRDRV;
		Label lbl_FT4232H_TPRDRV;
		///////////////////////////////////////////////////////////////////////////////
		public Panel p_FT4232H_PortA;
		AutoScrollTableLayoutPanel tl_FT4232H_PortA;

		Label lbl_FT4232H_PortA_RI;
		Label lbl_FT4232H_PortA_D2XX;
		Label lbl_FT4232H_PortA_VCP;

		public CheckBox chb_FT4232H_PortA_RI;
		/// <summary>
		/// In each port panel this radio is set up with false and the VCP radio with true, and the
		/// two sit in the same table.
		/// </summary>
		public RadioButton rb_FT4232H_PortA_D2XX;
		public RadioButton rb_FT4232H_PortA_VCP;
		///////////////////////////////////////////////////////////////////////////////
		public Panel p_FT4232H_PortB;
		AutoScrollTableLayoutPanel tl_FT4232H_PortB;

		Label lbl_FT4232H_PortB_RI;
		Label lbl_FT4232H_PortB_D2XX;
		Label lbl_FT4232H_PortB_VCP;

		public CheckBox chb_FT4232H_PortB_RI;
		public RadioButton rb_FT4232H_PortB_D2XX;
		public RadioButton rb_FT4232H_PortB_VCP;
		///////////////////////////////////////////////////////////////////////////////
		public Panel p_FT4232H_PortC;
		AutoScrollTableLayoutPanel tl_FT4232H_PortC;

		Label lbl_FT4232H_PortC_RI;
		Label lbl_FT4232H_PortC_D2XX;
		Label lbl_FT4232H_PortC_VCP;

		public CheckBox chb_FT4232H_PortC_RI;
		public RadioButton rb_FT4232H_PortC_D2XX;
		public RadioButton rb_FT4232H_PortC_VCP;
		///////////////////////////////////////////////////////////////////////////////
		public Panel p_FT4232H_PortD;
		AutoScrollTableLayoutPanel tl_FT4232H_PortD;

		Label lbl_FT4232H_PortD_RI;
		Label lbl_FT4232H_PortD_D2XX;
		Label lbl_FT4232H_PortD_VCP;

		public CheckBox chb_FT4232H_PortD_RI;
		public RadioButton rb_FT4232H_PortD_D2XX;
		public RadioButton rb_FT4232H_PortD_VCP;
		///////////////////////////////////////////////////////////////////////////////
		public Panel p_FT4232H_PortA_IO;
		/// <summary>
		/// Each IO panel holds the Slow Slew, Drive and Schmitt rows for one group, and
		/// SetControlStrings tags them with Group_A through Group_D.
		/// </summary>
		AutoScrollTableLayoutPanel tl_FT4232H_PortA_IO;

		Label lbl_FT4232H_PortA_Slew;

		public ComboBox cb_FT4232H_PortA_Drive;
		public CheckBox chb_FT4232H_PortA_Schmitt;
		public CheckBox chb_FT4232H_PortA_Slew;
		Label lbl_FT4232H_PortA_Drive;
		Label lbl_FT4232H_PortA_Schmitt;
		///////////////////////////////////////////////////////////////////////////////
		public Panel p_FT4232H_PortB_IO;
		AutoScrollTableLayoutPanel tl_FT4232H_PortB_IO;

		public ComboBox cb_FT4232H_PortB_Drive;
		public CheckBox chb_FT4232H_PortB_Schmitt;
		public CheckBox chb_FT4232H_PortB_Slew;
		Label lbl_FT4232H_PortB_Drive;
		Label lbl_FT4232H_PortB_Schmitt;
		Label lbl_FT4232H_PortB_Slew;
		///////////////////////////////////////////////////////////////////////////////
		public Panel p_FT4232H_PortC_IO;
		AutoScrollTableLayoutPanel tl_FT4232H_PortC_IO;

		Label lbl_FT4232H_PortC_Slew;
		Label lbl_FT4232H_PortC_Drive;
		Label lbl_FT4232H_PortC_Schmitt;

		public ComboBox cb_FT4232H_PortC_Drive;
		public CheckBox chb_FT4232H_PortC_Slew;
		public CheckBox chb_FT4232H_PortC_Schmitt;
		///////////////////////////////////////////////////////////////////////////////
		public Panel p_FT4232H_PortD_IO;
		AutoScrollTableLayoutPanel tl_FT4232H_PortD_IO;

		public ComboBox cb_FT4232H_PortD_Drive;
		public CheckBox chb_FT4232H_PortD_Schmitt;
		public CheckBox chb_FT4232H_PortD_Slew;
		Label lbl_FT4232H_PortD_Drive;
		Label lbl_FT4232H_PortD_Schmitt;
		Label lbl_FT4232H_PortD_Slew;



		/// <summary>
		/// The owner goes to the base class and is also stored locally. No controls are created
		/// here.
		/// </summary>
		public FT4232H_Form(FTDIreprogrammer p) : base(p)
		{
			parent = p;
		}

		///////////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////
		public void InitializeComponent()
		{
			setTabIndex(1000); //Let's start at 1,000, so that if we overrun 100, we don't stomp on anything important
			/////////////////////////////
			p_FT4232H = new Panel();
			tl_FT4232H = new AutoScrollTableLayoutPanel();

			nud_FT4232H_TPRDRV = new NumericUpDown();
			lbl_FT4232H_TPRDRV = new Label();

			p_FT4232H_PortA = new Panel();
			tl_FT4232H_PortA = new AutoScrollTableLayoutPanel();

			lbl_FT4232H_PortA_RI = new Label();
			lbl_FT4232H_PortA_D2XX = new Label();
			lbl_FT4232H_PortA_VCP = new Label();

			chb_FT4232H_PortA_RI = new CheckBox();
			rb_FT4232H_PortA_D2XX = new RadioButton();
			rb_FT4232H_PortA_VCP = new RadioButton();

			p_FT4232H_PortB = new Panel();
			tl_FT4232H_PortB = new AutoScrollTableLayoutPanel();

			lbl_FT4232H_PortB_RI = new Label();
			lbl_FT4232H_PortB_D2XX = new Label();
			lbl_FT4232H_PortB_VCP = new Label();

			chb_FT4232H_PortB_RI = new CheckBox();
			rb_FT4232H_PortB_D2XX = new RadioButton();
			rb_FT4232H_PortB_VCP = new RadioButton();

			p_FT4232H_PortC = new Panel();
			tl_FT4232H_PortC = new AutoScrollTableLayoutPanel();

			lbl_FT4232H_PortC_RI = new Label();
			lbl_FT4232H_PortC_D2XX = new Label();
			lbl_FT4232H_PortC_VCP = new Label();

			chb_FT4232H_PortC_RI = new CheckBox();
			rb_FT4232H_PortC_D2XX = new RadioButton();
			rb_FT4232H_PortC_VCP = new RadioButton();

			p_FT4232H_PortD = new Panel();
			tl_FT4232H_PortD = new AutoScrollTableLayoutPanel();

			lbl_FT4232H_PortD_RI = new Label();
			lbl_FT4232H_PortD_D2XX = new Label();
			lbl_FT4232H_PortD_VCP = new Label();

			chb_FT4232H_PortD_RI = new CheckBox();
			rb_FT4232H_PortD_D2XX = new RadioButton();
			rb_FT4232H_PortD_VCP = new RadioButton();

			p_FT4232H_PortA_IO = new Panel();
			tl_FT4232H_PortA_IO = new AutoScrollTableLayoutPanel();

			lbl_FT4232H_PortA_Slew = new Label();

			cb_FT4232H_PortA_Drive = new ComboBox();
			chb_FT4232H_PortA_Schmitt = new CheckBox();
			chb_FT4232H_PortA_Slew = new CheckBox();
			lbl_FT4232H_PortA_Drive = new Label();
			lbl_FT4232H_PortA_Schmitt = new Label();

			p_FT4232H_PortB_IO = new Panel();
			tl_FT4232H_PortB_IO = new AutoScrollTableLayoutPanel();

			cb_FT4232H_PortB_Drive = new ComboBox();
			chb_FT4232H_PortB_Schmitt = new CheckBox();
			chb_FT4232H_PortB_Slew = new CheckBox();
			lbl_FT4232H_PortB_Drive = new Label();
			lbl_FT4232H_PortB_Schmitt = new Label();
			lbl_FT4232H_PortB_Slew = new Label();

			p_FT4232H_PortC_IO = new Panel();
			tl_FT4232H_PortC_IO = new AutoScrollTableLayoutPanel();

			lbl_FT4232H_PortC_Slew = new Label();
			lbl_FT4232H_PortC_Drive = new Label();
			lbl_FT4232H_PortC_Schmitt = new Label();

			cb_FT4232H_PortC_Drive = new ComboBox();
			chb_FT4232H_PortC_Slew = new CheckBox();
			chb_FT4232H_PortC_Schmitt = new CheckBox();

			p_FT4232H_PortD_IO = new Panel();
			tl_FT4232H_PortD_IO = new AutoScrollTableLayoutPanel();

			cb_FT4232H_PortD_Drive = new ComboBox();
			chb_FT4232H_PortD_Schmitt = new CheckBox();
			chb_FT4232H_PortD_Slew = new CheckBox();
			lbl_FT4232H_PortD_Drive = new Label();
			lbl_FT4232H_PortD_Schmitt = new Label();
			lbl_FT4232H_PortD_Slew = new Label();
			/////////////////////////
			/////////////////////////
			PanelStart(p_FT4232H, tl_FT4232H, 2);
			/////////////////////////
			nud_FT4232H_TPRDRV.BeginInit();
			Nud(nud_FT4232H_TPRDRV, 0, 3, false, parent.control_Common_Handler);
			Label(lbl_FT4232H_TPRDRV, "TPRDRV");
			TableAdd(tl_FT4232H, lbl_FT4232H_TPRDRV, nud_FT4232H_TPRDRV);
			nud_FT4232H_TPRDRV.EndInit();
			/////////////////////////
			PanelEnd(p_FT4232H, tl_FT4232H);
			/////////////////////////
			///////////////////////////////////////////////////////////
			PanelStart(p_FT4232H_PortA, tl_FT4232H_PortA, 2);
			/////////////////////////
			Label(lbl_FT4232H_PortA_RI, "RI as RS485 Enable");
			Label(lbl_FT4232H_PortA_D2XX, "D2XX Direct");
			Label(lbl_FT4232H_PortA_VCP, "Virtual COM Port");

			CheckBox(chb_FT4232H_PortA_RI, parent.control_Common_Handler);
			Radio(rb_FT4232H_PortA_D2XX, false, parent.control_Common_Handler);
			Radio(rb_FT4232H_PortA_VCP, true, parent.control_Common_Handler);

			TableAdd(tl_FT4232H_PortA, lbl_FT4232H_PortA_RI, chb_FT4232H_PortA_RI);
			TableAdd(tl_FT4232H_PortA, lbl_FT4232H_PortA_D2XX, rb_FT4232H_PortA_D2XX);
			TableAdd(tl_FT4232H_PortA, lbl_FT4232H_PortA_VCP, rb_FT4232H_PortA_VCP);
			/////////////////////////
			PanelEnd(p_FT4232H_PortA, tl_FT4232H_PortA);
			/////////////////////////
			///////////////////////////////////////////////////////////
			PanelStart(p_FT4232H_PortB, tl_FT4232H_PortB, 2);
			/////////////////////////
			Label(lbl_FT4232H_PortB_RI, "RI as RS485 Enable");
			Label(lbl_FT4232H_PortB_D2XX, "D2XX Direct");
			Label(lbl_FT4232H_PortB_VCP, "Virtual COM Port");

			CheckBox(chb_FT4232H_PortB_RI, parent.control_Common_Handler);
			Radio(rb_FT4232H_PortB_D2XX, false, parent.control_Common_Handler);
			Radio(rb_FT4232H_PortB_VCP, true, parent.control_Common_Handler);

			TableAdd(tl_FT4232H_PortB, lbl_FT4232H_PortB_RI, chb_FT4232H_PortB_RI);
			TableAdd(tl_FT4232H_PortB, lbl_FT4232H_PortB_D2XX, rb_FT4232H_PortB_D2XX);
			TableAdd(tl_FT4232H_PortB, lbl_FT4232H_PortB_VCP, rb_FT4232H_PortB_VCP);
			/////////////////////////
			PanelEnd(p_FT4232H_PortB, tl_FT4232H_PortB);
			/////////////////////////
			///////////////////////////////////////////////////////////
			PanelStart(p_FT4232H_PortC, tl_FT4232H_PortC, 2);
			/////////////////////////
			Label(lbl_FT4232H_PortC_RI, "RI as RS485 Enable");
			Label(lbl_FT4232H_PortC_D2XX, "D2XX Direct");
			Label(lbl_FT4232H_PortC_VCP, "Virtual COM Port");

			CheckBox(chb_FT4232H_PortC_RI, parent.control_Common_Handler);
			Radio(rb_FT4232H_PortC_D2XX, false, parent.control_Common_Handler);
			Radio(rb_FT4232H_PortC_VCP, true, parent.control_Common_Handler);

			TableAdd(tl_FT4232H_PortC, lbl_FT4232H_PortC_RI, chb_FT4232H_PortC_RI);
			TableAdd(tl_FT4232H_PortC, lbl_FT4232H_PortC_D2XX, rb_FT4232H_PortC_D2XX);
			TableAdd(tl_FT4232H_PortC, lbl_FT4232H_PortC_VCP, rb_FT4232H_PortC_VCP);
			/////////////////////////
			PanelEnd(p_FT4232H_PortC, tl_FT4232H_PortC);
			/////////////////////////
			///////////////////////////////////////////////////////////
			PanelStart(p_FT4232H_PortD, tl_FT4232H_PortD, 2);
			/////////////////////////
			Label(lbl_FT4232H_PortD_RI, "RI as RS485 Enable");
			Label(lbl_FT4232H_PortD_D2XX, "D2XX Direct");
			Label(lbl_FT4232H_PortD_VCP, "Virtual COM Port");

			CheckBox(chb_FT4232H_PortD_RI, parent.control_Common_Handler);
			Radio(rb_FT4232H_PortD_D2XX, false, parent.control_Common_Handler);
			Radio(rb_FT4232H_PortD_VCP, true, parent.control_Common_Handler);

			TableAdd(tl_FT4232H_PortD, lbl_FT4232H_PortD_RI, chb_FT4232H_PortD_RI);
			TableAdd(tl_FT4232H_PortD, lbl_FT4232H_PortD_D2XX, rb_FT4232H_PortD_D2XX);
			TableAdd(tl_FT4232H_PortD, lbl_FT4232H_PortD_VCP, rb_FT4232H_PortD_VCP);
			/////////////////////////
			PanelEnd(p_FT4232H_PortD, tl_FT4232H_PortD);
			/////////////////////////
			///////////////////////////////////////////////////////////
			PanelStart(p_FT4232H_PortA_IO, tl_FT4232H_PortA_IO, 2);
			/////////////////////////
			CheckBox(chb_FT4232H_PortA_Slew, parent.control_Common_Handler);

			ComboBox(cb_FT4232H_PortA_Drive, parent.control_Common_Handler);
			CheckBox(chb_FT4232H_PortA_Schmitt, parent.control_Common_Handler);

			Label(lbl_FT4232H_PortA_Slew, "Slow Slew");
			Label(lbl_FT4232H_PortA_Drive, "Drive");
			Label(lbl_FT4232H_PortA_Schmitt, "Schmitt Input");

			TableAdd(tl_FT4232H_PortA_IO, lbl_FT4232H_PortA_Slew, chb_FT4232H_PortA_Slew);
			TableAdd(tl_FT4232H_PortA_IO, lbl_FT4232H_PortA_Drive, cb_FT4232H_PortA_Drive);
			TableAdd(tl_FT4232H_PortA_IO, lbl_FT4232H_PortA_Schmitt, chb_FT4232H_PortA_Schmitt);
			/////////////////////////
			PanelEnd(p_FT4232H_PortA_IO, tl_FT4232H_PortA_IO);
			/////////////////////////
			///////////////////////////////////////////////////////////
			PanelStart(p_FT4232H_PortB_IO, tl_FT4232H_PortB_IO, 2);
			/////////////////////////
			CheckBox(chb_FT4232H_PortB_Slew, parent.control_Common_Handler);

			ComboBox(cb_FT4232H_PortB_Drive, parent.control_Common_Handler);
			CheckBox(chb_FT4232H_PortB_Schmitt, parent.control_Common_Handler);

			Label(lbl_FT4232H_PortB_Slew, "Slow Slew");
			Label(lbl_FT4232H_PortB_Drive, "Drive");
			Label(lbl_FT4232H_PortB_Schmitt, "Schmitt Input");

			TableAdd(tl_FT4232H_PortB_IO, lbl_FT4232H_PortB_Slew, chb_FT4232H_PortB_Slew);
			TableAdd(tl_FT4232H_PortB_IO, lbl_FT4232H_PortB_Drive, cb_FT4232H_PortB_Drive);
			TableAdd(tl_FT4232H_PortB_IO, lbl_FT4232H_PortB_Schmitt, chb_FT4232H_PortB_Schmitt);
			/////////////////////////
			PanelEnd(p_FT4232H_PortB_IO, tl_FT4232H_PortB_IO);
			/////////////////////////
			///////////////////////////////////////////////////////////
			PanelStart(p_FT4232H_PortC_IO, tl_FT4232H_PortC_IO, 2);
			/////////////////////////
			CheckBox(chb_FT4232H_PortC_Slew, parent.control_Common_Handler);

			ComboBox(cb_FT4232H_PortC_Drive, parent.control_Common_Handler);
			CheckBox(chb_FT4232H_PortC_Schmitt, parent.control_Common_Handler);

			Label(lbl_FT4232H_PortC_Slew, "Slow Slew");
			Label(lbl_FT4232H_PortC_Drive, "Drive");
			Label(lbl_FT4232H_PortC_Schmitt, "Schmitt Input");

			TableAdd(tl_FT4232H_PortC_IO, lbl_FT4232H_PortC_Slew, chb_FT4232H_PortC_Slew);
			TableAdd(tl_FT4232H_PortC_IO, lbl_FT4232H_PortC_Drive, cb_FT4232H_PortC_Drive);
			TableAdd(tl_FT4232H_PortC_IO, lbl_FT4232H_PortC_Schmitt, chb_FT4232H_PortC_Schmitt);
			/////////////////////////
			PanelEnd(p_FT4232H_PortC_IO, tl_FT4232H_PortC_IO);
			/////////////////////////
			///////////////////////////////////////////////////////////
			PanelStart(p_FT4232H_PortD_IO, tl_FT4232H_PortD_IO, 2);
			/////////////////////////
			CheckBox(chb_FT4232H_PortD_Slew, parent.control_Common_Handler);

			ComboBox(cb_FT4232H_PortD_Drive, parent.control_Common_Handler);
			CheckBox(chb_FT4232H_PortD_Schmitt, parent.control_Common_Handler);

			Label(lbl_FT4232H_PortD_Slew, "Slow Slew");
			Label(lbl_FT4232H_PortD_Drive, "Drive");
			Label(lbl_FT4232H_PortD_Schmitt, "Schmitt Input");

			TableAdd(tl_FT4232H_PortD_IO, lbl_FT4232H_PortD_Slew, chb_FT4232H_PortD_Slew);
			TableAdd(tl_FT4232H_PortD_IO, lbl_FT4232H_PortD_Drive, cb_FT4232H_PortD_Drive);
			TableAdd(tl_FT4232H_PortD_IO, lbl_FT4232H_PortD_Schmitt, chb_FT4232H_PortD_Schmitt);
			/////////////////////////
			PanelEnd(p_FT4232H_PortD_IO, tl_FT4232H_PortD_IO);
			/////////////////////////
		}

		/// <summary>
		/// Adds the chip-wide panel and then the eight port and IO panels to p, and the call order
		/// fixes their order in p.Controls. If InitializeComponent has not run yet, the panel
		/// fields are still null.
		/// </summary>
		public void InitializeComponent2(Panel p)
		{
			p.Controls.Add(p_FT4232H);

			p.Controls.Add(p_FT4232H_PortA);
			p.Controls.Add(p_FT4232H_PortB);
			p.Controls.Add(p_FT4232H_PortC);
			p.Controls.Add(p_FT4232H_PortD);
			p.Controls.Add(p_FT4232H_PortA_IO);
			p.Controls.Add(p_FT4232H_PortB_IO);
			p.Controls.Add(p_FT4232H_PortC_IO);
			p.Controls.Add(p_FT4232H_PortD_IO);
		}

		/// <summary>
		/// Tags each input control with a fresh list of names that starts with Hardware_Specific.
		/// Port settings go under Port_A to Port_D, and pin settings go under IO_Pins with Group_A
		/// to Group_D. Running this before InitializeComponent throws a NullReferenceException,
		/// because the fields are still null.
		/// </summary>
		public void SetControlStrings()
		{
            // TPRDRV applies to the whole chip, so its path has two names rather than three or
            // four.
            nud_FT4232H_TPRDRV.Tag = new List<string>() { "Hardware_Specific", "TPRDRV" };

            // The VCP and D2XX radios of a port share the same path prefix and differ only in the
            // last name.
            rb_FT4232H_PortA_VCP.Tag = new List<string>() { "Hardware_Specific", "Port_A", "VCP" };
            rb_FT4232H_PortA_D2XX.Tag = new List<string>() { "Hardware_Specific", "Port_A", "D2XX" };
            chb_FT4232H_PortA_RI.Tag = new List<string>() { "Hardware_Specific", "Port_A", "RI_RS485" };

            rb_FT4232H_PortB_VCP.Tag = new List<string>() { "Hardware_Specific", "Port_B", "VCP" };
            rb_FT4232H_PortB_D2XX.Tag = new List<string>() { "Hardware_Specific", "Port_B", "D2XX" };
            chb_FT4232H_PortB_RI.Tag = new List<string>() { "Hardware_Specific", "Port_B", "RI_RS485" };

            rb_FT4232H_PortC_VCP.Tag = new List<string>() { "Hardware_Specific", "Port_C", "VCP" };
            rb_FT4232H_PortC_D2XX.Tag = new List<string>() { "Hardware_Specific", "Port_C", "D2XX" };
            chb_FT4232H_PortC_RI.Tag = new List<string>() { "Hardware_Specific", "Port_C", "RI_RS485" };

            rb_FT4232H_PortD_VCP.Tag = new List<string>() { "Hardware_Specific", "Port_D", "VCP" };
            rb_FT4232H_PortD_D2XX.Tag = new List<string>() { "Hardware_Specific", "Port_D", "D2XX" };
            chb_FT4232H_PortD_RI.Tag = new List<string>() { "Hardware_Specific", "Port_D", "RI_RS485" };

            // For example, port A's slow-slew checkbox gets Hardware_Specific, IO_Pins, Group_A,
            // SlowSlew. The Schmitt and Drive tags below differ only in that last name.
            chb_FT4232H_PortA_Slew.Tag = new List<string>() { "Hardware_Specific", "IO_Pins", "Group_A", "SlowSlew" };
            chb_FT4232H_PortB_Slew.Tag = new List<string>() { "Hardware_Specific", "IO_Pins", "Group_B", "SlowSlew" };
            chb_FT4232H_PortC_Slew.Tag = new List<string>() { "Hardware_Specific", "IO_Pins", "Group_C", "SlowSlew" };
            chb_FT4232H_PortD_Slew.Tag = new List<string>() { "Hardware_Specific", "IO_Pins", "Group_D", "SlowSlew" };

            chb_FT4232H_PortA_Schmitt.Tag = new List<string>() { "Hardware_Specific", "IO_Pins", "Group_A", "Schmitt" };
            chb_FT4232H_PortB_Schmitt.Tag = new List<string>() { "Hardware_Specific", "IO_Pins", "Group_B", "Schmitt" };
            chb_FT4232H_PortC_Schmitt.Tag = new List<string>() { "Hardware_Specific", "IO_Pins", "Group_C", "Schmitt" };
            chb_FT4232H_PortD_Schmitt.Tag = new List<string>() { "Hardware_Specific", "IO_Pins", "Group_D", "Schmitt" };

            cb_FT4232H_PortA_Drive.Tag = new List<string>() { "Hardware_Specific", "IO_Pins", "Group_A", "Drive" };
            cb_FT4232H_PortB_Drive.Tag = new List<string>() { "Hardware_Specific", "IO_Pins", "Group_B", "Drive" };
            cb_FT4232H_PortC_Drive.Tag = new List<string>() { "Hardware_Specific", "IO_Pins", "Group_C", "Drive" };
            cb_FT4232H_PortD_Drive.Tag = new List<string>() { "Hardware_Specific", "IO_Pins", "Group_D", "Drive" };
		}
	}
}
