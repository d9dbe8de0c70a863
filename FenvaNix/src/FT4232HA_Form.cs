using System.Xml.Serialization;
using System.Windows.Forms;
using FTD2XX_NET;

namespace FenvaNix
{
    /// <summary>
    /// Display sub class that supports the Device specific descriptors for FT4232HA
    /// </summary>
    [System.ComponentModel.DesignerCategory("")]
    [System.Xml.Serialization.XmlRootAttribute("FT_EEPROM")]
    public class FT4232HA_Form : FT4232H_Form
    {
        //Remove FT_PD_Form that is found in the FT4232H because an FT4232HA doesn't support power delivery

		private FTDIreprogrammer parent;

        /// <summary>
        /// Panel contains all controls needed for FT4232HA area.
        /// </summary>
        public Panel p_FT4232HA;
        /// <summary>
        /// The table layout is created in InitializeComponent but no controls are added to it, so
        /// this form shows only the controls of FT4232H_Form.
        /// </summary>
        private AutoScrollTableLayoutPanel tl_FT4232HA;
        //Removed PD code from the tablelayout specific to the FT4232HA.
        //FT4232HA does not support power delivery so no need to have this in the form

        #region Constructor
        /// <summary>
        /// Window class constructor
        /// </summary>
        public FT4232HA_Form(FTDIreprogrammer p) :
            base(p)
        {
            // The parent is kept in a private field of this class, separate from whatever the base
            // class stores.
            parent = p;
        }
        #endregion
        #region GUICode
        /// <summary>
        /// Initialize the FT4232HA specific panel components
        /// </summary>
        new public void InitializeComponent()
        {
            base.InitializeComponent();
            p_FT4232HA = new Panel();
            tl_FT4232HA = new AutoScrollTableLayoutPanel();
            
            p_FT4232HA.ResumeLayout(false);
            p_FT4232HA.PerformLayout();
        }

        /// <summary>
        /// Initialize the FT4232HA specific panel components, part 2
        /// </summary>
        /// <param name="p"></param>
        new public void InitializeComponent2(Panel p)
        {
            // These "new" members hide the base methods instead of overriding them, so a caller
            // holding an FT4232H_Form reference runs the base version. This call keeps the
            // inherited layout in place.
            base.InitializeComponent2(p);
            //Did not add PD code into the form since FT4232HA does not support Power Delivery.
        }
        /// <summary>
        /// Set the GUI control strings
        /// </summary>
        new public void SetControlStrings()
        {
            // Only the inherited control strings are set, because this form adds no controls of
            // its own.
            base.SetControlStrings();
            //Since FT4232HA is not using the PD code, removed the SetControlStrings in the form.
        }
        #endregion

    }//End of Display sub class
}
