/*
 * Extends the FT232H EEPROM form with a power-delivery sub-form, running each setup step on the
 * base form first and then on that sub-form.
 */
using System.ComponentModel;
using System.Xml.Serialization;


namespace FenvaNix
{
    [DesignerCategory("")]
    [XmlRootAttribute("FT_EEPROM")]
    public class FT232HP_Form : FT232H_Form
    {
        private FTDIreprogrammer parent;
        public System.Windows.Forms.Panel p_FT232HP;
        private FT_Common_Form.AutoScrollTableLayoutPanel tl_FT232HP;


        public FT_PD_Form pd1;


        public FT232HP_Form(FTDIreprogrammer p) : base(p)
        {
            parent = p;
            // Built here so it exists before any of the methods below call into it.
            pd1 = new FT_PD_Form(p, true);
        }

        /// <summary>
        /// These methods hide rather than override the base ones, so calls through an FT232H_Form
        /// reference skip pd1.
        /// </summary>
        public new void InitializeComponent()
        {
            base.InitializeComponent();
            p_FT232HP = new System.Windows.Forms.Panel();
            tl_FT232HP = new FT_Common_Form.AutoScrollTableLayoutPanel();
            pd1.InitializeComponent();
            p_FT232HP.ResumeLayout(false);
            p_FT232HP.PerformLayout();
        }

        public new void InitializeComponent2(System.Windows.Forms.Panel p)
        {
            base.InitializeComponent2(p);
            // The sub-form adds its controls to the same panel, after the base form's.
            pd1.InitializeComponent2(p);
        }

        public new void SetControlStrings()
        {
            base.SetControlStrings();
            pd1.SetControlStrings();
        }
    }
}
