using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The tests share the process-wide emulated chips, the devices file setting and the windows: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenvaNix.Tests
{
    /// <summary>
    /// Helpers shared by the tests: the devices file of the stand-ins and the main window as Main builds it.
    /// </summary>
    public static class TestSupport
    {
        /// <summary>
        /// Writes the given lines as the stand-ins' devices file and points FTD2XX_STUB_DEVICES at it.
        /// </summary>
        public static string UseDevices(params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), "fenvanix-devices-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(path, lines);
            Environment.SetEnvironmentVariable("FTD2XX_STUB_DEVICES", path);
            return path;
        }

        /// <summary>
        /// Creates the main window the way Main does, shows it and lets its Load run. The windows of earlier tests are
        /// finalized first, while no window draws (see test.runsettings).
        /// </summary>
        public static FTDIreprogrammer ShowMainWindow()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            FTDIreprogrammer form = new FTDIreprogrammer(false);
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
