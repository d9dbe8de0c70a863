// SKELETON
using System;
using System.Windows.Forms;

namespace FenvaNix
{
    public class FlashROM_Form : FT_Common_Form
    {
        public FlashROM_Form(FTDIreprogrammer p) { }
        public void InitializeComponent() { }
        public void InitializeComponent2(Panel page) { }
        public void Form1_Load(object sender, EventArgs e) { }
        public void Form1_FormClosed(object sender, FormClosedEventArgs e) { }
    }
}
