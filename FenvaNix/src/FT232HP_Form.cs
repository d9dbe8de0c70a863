using System.Windows.Forms;
using System.Xml.Serialization;

namespace FenvaNix
{
    /// <summary>
    /// Form used to program the FT232HP device
    /// </summary>
    [XmlRoot("FT_EEPROM")]
    [System.ComponentModel.DesignerCategoryAttribute("")]
    public class FT232HP_Form : FT232H_Form
    {
        private FTDIreprogrammer parent;

        public Panel p_FT232HP;
        private AutoScrollTableLayoutPanel tl_FT232HP;
        public FT_PD_Form pd1;

        /// <param name="p">referance to the MainForm</param>
        public FT232HP_Form(FTDIreprogrammer p)
            : base(p)
        {
            parent = p;
            // The power delivery form is created here so that it exists before
            // InitializeComponent, InitializeComponent2 and SetControlStrings reach it.
            pd1 = new FT_PD_Form(p, true);
        }

        /// <summary>
        /// Create the tree view.
        /// </summary>
        public new void InitializeComponent()
        {
            base.InitializeComponent();

            p_FT232HP = new Panel();
            tl_FT232HP = new AutoScrollTableLayoutPanel();
            pd1.InitializeComponent();

            p_FT232HP.ResumeLayout(false);
            p_FT232HP.PerformLayout();
        }

        /// <summary>
        /// Create the form.
        /// </summary>
        public new void InitializeComponent2(Panel p)
        {
            base.InitializeComponent2(p);
            // The power delivery controls are added to the same panel as the FT232H controls,
            // after them, so both appear for this device.
            pd1.InitializeComponent2(p);
        }

        /// <summary>
        /// Set all the Control labels.
        /// These can be used to pass information to the user and should
        /// be tailored to the device being presented
        /// </summary>
        public new void SetControlStrings()
        {
            base.SetControlStrings();
            // The power delivery labels are set after the base labels, following the same order as
            // the two initialisation steps.
            pd1.SetControlStrings();
        }
    }
}
