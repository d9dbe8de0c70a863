/*
 * Loads the native VinDbg library at run time, looks up its dbgLoadROMFile and dbgReset exports,
 * and wraps them as stdcall delegates that the two public methods forward to. Loading tries the
 * normal DLL search first and then the folder holding this assembly. Each export is resolved on
 * its own, so a missing one leaves the other usable. Setup failures are only written to the
 * console and surface later as -99 from the call that needed the missing function, and the library
 * handle is released only by the finalizer.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

/* This class wraps the functionality of a cmd line debugger dll
 * used to control the VNC firmware. 
 * Relies on the environment having the VinDbg.dll file. 
 */

namespace VinDbg
{
    public class Debugger
    {
        /// <summary>
        /// These kernel32 imports resolve the debugger library by hand, so a missing VinDbg.dll
        /// does not stop construction.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary(string dllToLoad);
        [DllImport("kernel32.dll")]
        private static extern IntPtr GetProcAddress(
            IntPtr hModule,
            string procedureName);
        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(
            IntPtr hModule);
        // Function prototypes
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int t_dbgLoadROMFile(
            [MarshalAs(UnmanagedType.LPStr)]String romPath, // ROM image to be read by the debug interface
            [MarshalAs(UnmanagedType.LPStr)]String HWIFName, // Name of the debug interface instance
            Int32 unlock, // unlock code for the debug interface
            UInt32 offset,
            IntPtr cbStatus, // status update callback
            IntPtr cbPercent); // progress callback
        /// <summary>
        /// As in the load prototype, the name goes out as an ANSI pointer with stdcall, and run is
        /// passed through unchanged as a 32-bit integer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int t_dbgReset(
            [MarshalAs(UnmanagedType.LPStr)]String HWIFName, // Name of the debug interface instance
            Int32 run); // flag to start the VNC design running after reset
        // Private variables
        private IntPtr hVinDbg = IntPtr.Zero;
        /// <summary>
        /// Each pointer stays IntPtr.Zero and its delegate stays null when the export is not found.
        /// </summary>
        private IntPtr p_dbgLoadROMFile = IntPtr.Zero;
        private t_dbgLoadROMFile fn_dbgLoadROMFile;
        private IntPtr p_dbgReset = IntPtr.Zero;
        private t_dbgReset fn_dbgReset;

        public Debugger()
        {
            if (hVinDbg == IntPtr.Zero)
            {
                hVinDbg = LoadLibrary("VinDbg.dll");
                if (hVinDbg==IntPtr.Zero)
                {
                    System.Console.WriteLine("Attempting to load VinDbg.DLL from:\n"+
                        Path.GetDirectoryName(this.GetType().Assembly.Location));
                    // The second attempt uses the full path of the directory this assembly was
                    // loaded from.
                    hVinDbg = LoadLibrary(Path.GetDirectoryName(this.GetType().Assembly.Location)+"\\VinDbg.dll");
                    if (hVinDbg == IntPtr.Zero)
                    {
                        System.Console.WriteLine("Failed to load VinDbg.DLL.  Are the VNC2 tools installed?");
                    }
                }
            }
            if (hVinDbg != System.IntPtr.Zero)
            {
                p_dbgLoadROMFile = GetProcAddress(hVinDbg, "dbgLoadROMFile");
                if (p_dbgLoadROMFile != System.IntPtr.Zero)
                {
                    fn_dbgLoadROMFile = (t_dbgLoadROMFile)Marshal.GetDelegateForFunctionPointer(p_dbgLoadROMFile, typeof(t_dbgLoadROMFile));
                }
                else
                {
                    System.Console.WriteLine("Failed to load function dbgLoadROMFile.");
                }
                p_dbgReset = GetProcAddress(hVinDbg, "dbgReset");
                if (p_dbgReset != System.IntPtr.Zero)
                {
                    fn_dbgReset = (t_dbgReset)Marshal.GetDelegateForFunctionPointer(p_dbgReset, typeof(t_dbgReset));
                }
                else
                {
                    System.Console.WriteLine("Failed to load function dbgReset.");
                }
            }
        }
        /// <summary>
        /// Frees the module when the garbage collector finalizes the object; with no Dispose, the
        /// DLL stays loaded until then.
        /// </summary>
        ~Debugger()
        {
            FreeLibrary(hVinDbg);
            hVinDbg = IntPtr.Zero;
        }

        // Exposed functions
        public int dbgReset(string name, int run)
        {
            try
            {
                // A delegate left null by a failed lookup throws here, and any exception,
                // including one raised by the call itself, becomes -99.
                return fn_dbgReset(name, run);
            }
            catch
            {
                return -99;
            }
        }

        /// <summary>
        /// The callback pointers go to native code unchanged; if they come from managed delegates,
        /// those must stay referenced until the call returns.
        /// </summary>
        public int dbgLoadROMFile(string romPath, string name, int unlock, uint offset, IntPtr cbStatus, IntPtr cbPercent)
        {
            try
            {
                return fn_dbgLoadROMFile(romPath, name, unlock, offset, cbStatus, cbPercent);
            }
            catch
            {
                return -99;
            }
        }
    }
}
