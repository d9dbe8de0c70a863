/*
 * Extends the FT4232H EEPROM form under the FT_EEPROM XML root, passing setup and control strings
 * to the base form and adding its own panel and table layout.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;

namespace FenvaNix
{
    [DesignerCategory("")]
    [XmlRoot("FT_EEPROM")]
    public class FT4232HA_Form : FT4232H_Form
    {
        private FTDIreprogrammer parent = null;

        public Panel p_FT4232HA;
        private FT_Common_Form.AutoScrollTableLayoutPanel tl_FT4232HA;

        public FT4232HA_Form(FTDIreprogrammer p)
            : base(p)
        {
            parent = p;
        }

        /// <summary>
        /// Declared with new, so it hides the base method rather than overriding it: a call made
        /// through an FT4232H_Form reference runs only the base version.
        /// </summary>
        public new void InitializeComponent()
        {
            base.InitializeComponent();

            this.p_FT4232HA = new Panel();
            this.tl_FT4232HA = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.p_FT4232HA.ResumeLayout(false);
            this.p_FT4232HA.PerformLayout();
        }

        public new void InitializeComponent2(Panel p)
        {
            base.InitializeComponent2(p); 
        }

        public new void SetControlStrings()
        {
            base.SetControlStrings();
        }
    }
}
