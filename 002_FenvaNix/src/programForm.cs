// SKELETON
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvaNix
{
    public class programForm : Form
    {
        public void setup(List<FTDevice> devices, FTDIreprogrammer parent, ScanDevice scan) { throw new NotImplementedException(); }
    }
}
