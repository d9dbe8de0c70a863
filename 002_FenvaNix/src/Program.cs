// SKELETON
using System;
using System.Windows.Forms;

namespace FenvaNix
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FTDIreprogrammer(false));
        }
    }
}
