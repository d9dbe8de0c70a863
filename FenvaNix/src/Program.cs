using System;
using System.Windows.Forms;

namespace FenvaNix
{
    static class Program
    {
        /// <summary>
        /// Runs the main window in windowed mode (false: not the console program). The help box is
        /// a WebBrowser, which needs the single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new FTDIreprogrammer(false));
        }
    }
}
