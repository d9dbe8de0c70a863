// SKELETON
using System;
using System.Windows.Forms;

namespace FenvaNix
{
    public class FT_PD_Form : FT_Common_Form
    {
        public FT_PD_Form(FTDIreprogrammer p, bool SPDP_PROPERTIES) { }
        public void InitializeComponent() { }
        public void InitializeComponent2(Panel p) { }
        public void SetControlStrings() { }
    }
}
