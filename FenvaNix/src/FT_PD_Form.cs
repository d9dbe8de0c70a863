using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace FenvaNix
{
    /// <summary>
    /// Power delivery page of the HP chip forms (their pd1 or pd2). It shows the settings of the
    /// chip's FT_Power_Delivery_1chan; SPDP_PROPERTIES is the same flag that object is built with:
    /// true gives the Port 1 rows only, false adds the Port 2 rows.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("")]
    [XmlRoot("FT_EEPROM")]
    public class FT_PD_Form : FT_Common_Form
    {
        FTDIreprogrammer parent;

        /// <summary>
        /// True for one power delivery port, false for two.
        /// </summary>
        bool singlePort;

        public Panel p_PD;

        AutoScrollTableLayoutPanel tl_PD;
        Label
            lbl_PD_Port1,
            lbl_PD_Port1_Enable,
            lbl_PD_Port1_Voltage,
            lbl_PD_Port1_Current;
        public CheckBox chb_PD_Port1_Enable;
        public NumericUpDown
            nud_PD_Port1_Voltage,
            nud_PD_Port1_Current;

        /// <summary>
        /// The Port 2 controls are made only when SPDP_PROPERTIES is false, and stay null otherwise.
        /// </summary>
        Label
            lbl_PD_Port2,
            lbl_PD_Port2_Enable,
            lbl_PD_Port2_Voltage,
            lbl_PD_Port2_Current;
        public CheckBox chb_PD_Port2_Enable;
        public NumericUpDown
            nud_PD_Port2_Voltage,
            nud_PD_Port2_Current;

        /// <summary>
        /// The constructor runs inside the HP form's constructor and builds no controls. Call
        /// InitializeComponent first, then InitializeComponent2 and SetControlStrings.
        /// </summary>
        public FT_PD_Form(FTDIreprogrammer p, bool SPDP_PROPERTIES)
            : base(p)
        {
            parent = p;
            singlePort = SPDP_PROPERTIES;
        }

        /// <summary>
        /// Creates and lays out the power delivery panel. The voltage and current boxes take a
        /// whole EEPROM word (0 to 65535), so any value read from a chip can be shown.
        /// </summary>
        public void InitializeComponent()
        {
            setTabIndex(1000);
            #region controls
            this.p_PD = new System.Windows.Forms.Panel();
            this.tl_PD = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.lbl_PD_Port1 = new System.Windows.Forms.Label();
            this.lbl_PD_Port1_Enable = new System.Windows.Forms.Label();
            this.lbl_PD_Port1_Voltage = new System.Windows.Forms.Label();
            this.lbl_PD_Port1_Current = new System.Windows.Forms.Label();
            this.chb_PD_Port1_Enable = new System.Windows.Forms.CheckBox();
            this.nud_PD_Port1_Voltage = new System.Windows.Forms.NumericUpDown();
            this.nud_PD_Port1_Current = new System.Windows.Forms.NumericUpDown();
            if (!singlePort)
            {
                this.lbl_PD_Port2 = new System.Windows.Forms.Label();
                this.lbl_PD_Port2_Enable = new System.Windows.Forms.Label();
                this.lbl_PD_Port2_Voltage = new System.Windows.Forms.Label();
                this.lbl_PD_Port2_Current = new System.Windows.Forms.Label();
                this.chb_PD_Port2_Enable = new System.Windows.Forms.CheckBox();
                this.nud_PD_Port2_Voltage = new System.Windows.Forms.NumericUpDown();
                this.nud_PD_Port2_Current = new System.Windows.Forms.NumericUpDown();
            }
            #endregion

            #region Power Delivery
            PanelStart(p_PD, tl_PD, 2);

            HeaderLabel(lbl_PD_Port1, "Port 1");
            Label(lbl_PD_Port1_Enable, "Enable");
            CheckBox(chb_PD_Port1_Enable, new System.EventHandler(parent.control_Common_Handler));
            Label(lbl_PD_Port1_Voltage, "Voltage (mV)");
            Nud(nud_PD_Port1_Voltage, 0, 65535, false, new System.EventHandler(parent.control_Common_Handler));
            Label(lbl_PD_Port1_Current, "Current (mA)");
            Nud(nud_PD_Port1_Current, 0, 65535, false, new System.EventHandler(parent.control_Common_Handler));
            // Wide enough for five digits.
            nud_PD_Port1_Voltage.Width = 60;
            nud_PD_Port1_Current.Width = 60;

            TableAdd(tl_PD,
                lbl_PD_Port1);
            TableAdd(tl_PD,
                lbl_PD_Port1_Enable,
                chb_PD_Port1_Enable);
            TableAdd(tl_PD,
                lbl_PD_Port1_Voltage,
                nud_PD_Port1_Voltage);
            TableAdd(tl_PD,
                lbl_PD_Port1_Current,
                nud_PD_Port1_Current);

            if (!singlePort)
            {
                HeaderLabel(lbl_PD_Port2, "Port 2");
                Label(lbl_PD_Port2_Enable, "Enable");
                CheckBox(chb_PD_Port2_Enable, new System.EventHandler(parent.control_Common_Handler));
                Label(lbl_PD_Port2_Voltage, "Voltage (mV)");
                Nud(nud_PD_Port2_Voltage, 0, 65535, false, new System.EventHandler(parent.control_Common_Handler));
                Label(lbl_PD_Port2_Current, "Current (mA)");
                Nud(nud_PD_Port2_Current, 0, 65535, false, new System.EventHandler(parent.control_Common_Handler));
                // Wide enough for five digits.
                nud_PD_Port2_Voltage.Width = 60;
                nud_PD_Port2_Current.Width = 60;

                TableAdd(tl_PD,
                    lbl_PD_Port2);
                TableAdd(tl_PD,
                    lbl_PD_Port2_Enable,
                    chb_PD_Port2_Enable);
                TableAdd(tl_PD,
                    lbl_PD_Port2_Voltage,
                    nud_PD_Port2_Voltage);
                TableAdd(tl_PD,
                    lbl_PD_Port2_Current,
                    nud_PD_Port2_Current);
            }

            PanelEnd(p_PD, tl_PD);
            #endregion

            ((System.ComponentModel.ISupportInitialize)(this.nud_PD_Port1_Voltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PD_Port1_Current)).EndInit();
            if (!singlePort)
            {
                ((System.ComponentModel.ISupportInitialize)(this.nud_PD_Port2_Voltage)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.nud_PD_Port2_Current)).EndInit();
            }
        }

        public void InitializeComponent2(Panel p)
        {
            // The panel is added hidden; the parent shows it when a power delivery tree node is
            // selected.
            p.Controls.Add(p_PD);
        }

        public void SetControlStrings()
        {
            #region Tags
            // Each tag is the path Power_Delivery.Port_N.Value of the HP device, with the names
            // taken from FT_Power_Delivery_1chan so that they match its properties.
            chb_PD_Port1_Enable.Tag = new List<string> { FT_Power_Delivery_1chan.POWER_DELIVERY, nameof(FT_Power_Delivery_1chan.Port_1), nameof(FT_Power_Delivery_1chan.FT_PD_Port.Enable) };
            nud_PD_Port1_Voltage.Tag = new List<string> { FT_Power_Delivery_1chan.POWER_DELIVERY, nameof(FT_Power_Delivery_1chan.Port_1), nameof(FT_Power_Delivery_1chan.FT_PD_Port.Voltage) };
            nud_PD_Port1_Current.Tag = new List<string> { FT_Power_Delivery_1chan.POWER_DELIVERY, nameof(FT_Power_Delivery_1chan.Port_1), nameof(FT_Power_Delivery_1chan.FT_PD_Port.Current) };
            if (!singlePort)
            {
                chb_PD_Port2_Enable.Tag = new List<string> { FT_Power_Delivery_1chan.POWER_DELIVERY, nameof(FT_Power_Delivery_1chan.Port_2), nameof(FT_Power_Delivery_1chan.FT_PD_Port.Enable) };
                nud_PD_Port2_Voltage.Tag = new List<string> { FT_Power_Delivery_1chan.POWER_DELIVERY, nameof(FT_Power_Delivery_1chan.Port_2), nameof(FT_Power_Delivery_1chan.FT_PD_Port.Voltage) };
                nud_PD_Port2_Current.Tag = new List<string> { FT_Power_Delivery_1chan.POWER_DELIVERY, nameof(FT_Power_Delivery_1chan.Port_2), nameof(FT_Power_Delivery_1chan.FT_PD_Port.Current) };
            }
            #endregion
        }
    }
}
