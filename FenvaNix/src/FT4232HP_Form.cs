using System.Xml.Serialization;
using System.Windows.Forms;
using FTD2XX_NET;

namespace FenvaNix
{
    /// <summary>
    /// Display sub class that supports the Device specific descriptors for FT4232HP
    /// </summary>
    [System.ComponentModel.DesignerCategory("")]
    [System.Xml.Serialization.XmlRootAttribute("FT_EEPROM")]
    public class FT4232HP_Form : FT4232H_Form
    {
        /// <summary>
        /// The parent is kept in a private field of this class, separate from the base class.
        /// </summary>
        private FTDIreprogrammer parent;

        /// <summary>
        /// Panel contains all controls needed for FT4232HP area.
        /// </summary>
        public Panel p_FT4232HP;
        /// <summary>
        /// The panel and layout are created but filled with nothing, so the only added controls
        /// come from pd2.
        /// </summary>
        private AutoScrollTableLayoutPanel tl_FT4232HP;

        /// <summary>
        /// FT4232H_Form specific power delivery component for channel C and D.
        /// </summary>
        public FT_PD_Form pd2;

        #region Constructor
        /// <summary>
        /// Window class constructor
        /// </summary>
        /// <param name="p"></param>
        public FT4232HP_Form(FTDIreprogrammer p) :
            base(p)
        {
            parent = p;
            // The true flag matches the one passed to this variant's FT_Power_Delivery_1chan, so
            // the form and the data object refer to the same channel setup.
            pd2 = new FT_PD_Form(p, true);
        }
        #endregion
        #region GUICode
        /// <summary>
        /// Initialize the FT4232HP specific panel components
        /// </summary>
        new public void InitializeComponent()
        {
            base.InitializeComponent();
            //Different adjustments made for FT4232HP_Form	
            p_FT4232HP = new Panel();
            tl_FT4232HP = new AutoScrollTableLayoutPanel();
			
			pd2.InitializeComponent();
            p_FT4232HP.ResumeLayout(false);
            p_FT4232HP.PerformLayout();
        }

        /// <summary>
        /// Initialize the FT4232HP specific panel components, part 2
        /// </summary>
        /// <param name="p"></param>
        new public void InitializeComponent2(Panel p)
        {
            // The base controls go onto the panel first, then pd2 adds its controls to the same
            // panel.
            base.InitializeComponent2(p);
            pd2.InitializeComponent2(p);
        }
        /// <summary>
        /// Set the GUI control strings
        /// </summary>
        new public void SetControlStrings()
        {
            // Strings are set for pd2 as well, so its controls are labelled along with the base
            // ones.
            base.SetControlStrings();
			pd2.SetControlStrings();
        }
        #endregion

    }//End of Display sub class
}
