using System.Xml.Serialization;
using System.Windows.Forms;
using FTD2XX_NET;

namespace FenvaNix
{
    /// <summary>
    /// Display sub class that supports the Device specific descriptors for FT4233HP
    /// </summary>
    [System.ComponentModel.DesignerCategory("")]
    [System.Xml.Serialization.XmlRootAttribute("FT_EEPROM")]
    public class FT4233HP_Form : FT4232H_Form
    {
        /// <summary>
        /// The parent is kept in a private field of this class, separate from the base class.
        /// </summary>
        private FTDIreprogrammer parent;

        /// <summary>
        /// Panel contains all controls needed for FT4233HP area.
        /// </summary>
        public Panel p_FT4233HP;
        /// <summary>
        /// The panel and layout are created but filled with nothing, so the only added controls
        /// come from pd1.
        /// </summary>
        private AutoScrollTableLayoutPanel tl_FT4233HP;


        /// <summary>
        /// FT4233HP_Form specific power delivery component for channel A and B.
        /// </summary>
        public FT_PD_Form pd1;

        #region Constructor
        /// <summary>
        /// Window class constructor
        /// </summary>
        public FT4233HP_Form(FTDIreprogrammer p) :
            base(p)
        {
            parent = p;
            // The false flag matches the one passed to this variant's FT_Power_Delivery_1chan, so
            // the form and the data object refer to the same channel setup.
            pd1 = new FT_PD_Form(p, false);
        }
        #endregion
        #region GUICode
        /// <summary>
        /// Initialize the FT4233HP specific panel components
        /// </summary>
        new public void InitializeComponent()
        {
            base.InitializeComponent();
            //Different adjustments made in FT4233HP_Form
            p_FT4233HP = new Panel();
            tl_FT4233HP = new AutoScrollTableLayoutPanel();
            
            pd1.InitializeComponent();
            p_FT4233HP.ResumeLayout(false);
            p_FT4233HP.PerformLayout();
        }

        /// <summary>
        /// Initialize the FT4233HP specific panel components, part 2
        /// </summary>
        /// <param name="p"></param>
        new public void InitializeComponent2(Panel p)
        {
            // The base controls go onto the panel first, then pd1 adds its controls to the same
            // panel.
            base.InitializeComponent2(p);
			
            pd1.InitializeComponent2(p);
        }
        /// <summary>
        /// Set the GUI control strings
        /// </summary>
        new public void SetControlStrings()
        {
            // Strings are set for pd1 as well, so its controls are labelled along with the base
            // ones.
            base.SetControlStrings();
            pd1.SetControlStrings();
        }
        #endregion

    }//End of Display sub class
}
