/*
 * Wraps a native FT260 programming library that is loaded at run time. A constructor loads the DLL
 * and FindFunctionPointers resolves each export by its decorated name into an IntPtr field; each
 * wrapper that reaches the native code first turns its pointer into a delegate with
 * Marshal.GetDelegateForFunctionPointer. One device handle, ftHandle, is shared by all device
 * calls: Open or OpenByDevicePath sets it, a successful Close clears it, and IsOpen only tests it
 * for non-zero. The intended order is to load the library, enumerate with GetNumberOfHIDDevices
 * and GetDevicePath, open a device, read or write EEPROM, current config data or eFuse, then
 * close. Wrappers start from FT260PROG_OTHER_ERROR and return it unchanged when the library is not
 * loaded, the export was not found, or, for calls that need a device, ftHandle is zero; data
 * crosses to native code through Marshal.AllocHGlobal buffers that are copied to or from managed
 * arrays and freed before the method returns.
 */
namespace FT260_NET
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.IO;

    /// <summary>
    /// Each instance holds its own library handle and its own device handle, so two instances each
    /// call LoadLibrary and each can have a different device open. Because Windows reference-counts
    /// loaded modules, the library stays mapped while any instance still holds its reference.
    /// </summary>
    public class CALVOLOR
    {
        #region Enumerations

        /// <summary>
        /// Wrapper class for the FT260PROG DLL.
        /// </summary>

        //
        // Structure containing all of the FT260PROG external functions.
        //
        private IntPtr ftHandle = IntPtr.Zero;
        /// <summary>
        /// Zero until a constructor loads the library. Every public status method checks this
        /// first, so an instance whose load failed, or that was built with an empty path, answers
        /// FT260PROG_OTHER_ERROR to every call.
        /// </summary>
        private IntPtr hFT260DLL = IntPtr.Zero;       //handle to DLL

        /// <summary>
        /// The export pointers stay zero until FindFunctionPointers fills them, and stay zero for
        /// any name GetProcAddress cannot find; each wrapper tests its own pointer and prints a
        /// console message instead of calling through a zero address.
        /// </summary>
        private IntPtr pFT260_GetNumberOfHIDDevices = IntPtr.Zero;      // function pointer
        private IntPtr pFT260_GetDevicePath = IntPtr.Zero;      // function pointer

        private IntPtr pFT260_OpenByDevicePath = IntPtr.Zero;      // function pointer
        private IntPtr pFT260_Open = IntPtr.Zero;      // function pointer
        private IntPtr pFT260_Close = IntPtr.Zero;      // function pointer

        private IntPtr pFT260_EEPROM_Init = IntPtr.Zero;      // function pointer
        private IntPtr pFT260_EEPROM_Write = IntPtr.Zero;      // function pointer
        private IntPtr pFT260_EEPROM_Read = IntPtr.Zero;      // function pointer
        private IntPtr pFT260_Get_CurrentConfigData = IntPtr.Zero;      // function pointer
        private IntPtr pFT260_EEPROM_GetStatus = IntPtr.Zero;      // function pointer

        private IntPtr pFT260_EFUSE_Write = IntPtr.Zero;      // function pointer
        private IntPtr pFT260_EFUSE_Read = IntPtr.Zero;      // function pointer

        private IntPtr pFT260_GetDriverVersion = IntPtr.Zero;      // function pointer
        private IntPtr pFT260_GetLibraryVersion = IntPtr.Zero;      // function pointer

        /// <summary>
        /// Native functions return a raw integer that is read as this enum, numbered from 0 upward
        /// in declaration order, so FT260PROG_OTHER_ERROR is 13.
        /// </summary>
        public enum FT260PROG_STATUS
        {
            FT260PROG_OK = 0,
            FT260PROG_INVALID_HANDLE,
            FT260PROG_DEVICE_OPEN_FAIL,
            FT260PROG_DEVICE_NOT_OPENED,
            FT260PROG_DEVICE_CLOSE_FAIL,
            FT260PROG_INVALID_OFFSET,
            FT260PROG_NULL_BUFFER_POINTER,
            FT260PROG_INVALID_BUFFER_SIZE,
            FT260PROG_INVALID_INDEX,
            FT260PROG_DEVICE_MANAGER_ERROR,
            FT260PROG_EEPROM_INVALID_ADDR,
            FT260PROG_EEPROM_IO_ERROR,
            FT260PROG_EEPROM_NOT_EXIST,
            /// <summary>
            /// The wrappers also return this value themselves when they cannot reach the native
            /// call, so a caller cannot tell a native FT260PROG_OTHER_ERROR apart from a missing
            /// library, a missing export or a closed device.
            /// </summary>
            FT260PROG_OTHER_ERROR
        };

        /// <summary>
        /// Passed unchanged to the native EEPROM_Init and produced by EEPROM_GetStatus through a
        /// cast of a raw status byte. A byte other than 1 or 2 therefore yields an unnamed enum
        /// value, not an error.
        /// </summary>
        public enum FT260PROG_EEPROM_TYPE
        {
            ONE_BYTE_ADDR_EEPROM = 0x1,
            TWO_BYTE_ADDR_EEPROM = 0x2
        }

        #endregion

        /// <summary>
        /// These kernel32 functions load the DLL at run time instead of binding it with DllImport.
        /// A missing DLL then leaves hFT260DLL zero instead of throwing at the first call.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary")]
        private static extern IntPtr LoadLibrary(string dllToLoad);

        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress")]
        private static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

        [DllImport("kernel32.dll", EntryPoint = "FreeLibrary")]
        private static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Tries the bare file name first, which Windows resolves through its normal DLL search
        /// order, then falls back to the directory that holds this assembly.
        /// </summary>
        public CALVOLOR()
        {

            if (hFT260DLL == IntPtr.Zero)
            {
                // Load dll
                hFT260DLL = LoadLibrary("FT260PROG.DLL");
                if (hFT260DLL == IntPtr.Zero)
                {
                    Console.WriteLine("Attempting to load FT260PROG.DLL from:\n" + Path.GetDirectoryName(GetType().Assembly.Location));
                    // The fallback joins the assembly's directory and the file name with a
                    // backslash, so an assembly in directory D loads D\FT260PROG.DLL.
                    hFT260DLL = LoadLibrary(Path.GetDirectoryName(GetType().Assembly.Location) + "\\" + "FT260PROG.DLL");
                }
            }

            if (hFT260DLL != IntPtr.Zero)
            {
                // Export lookup runs only once the library is loaded. Exports that are not found
                // are left zero here and are reported only when their wrapper is called.
                FindFunctionPointers();
            }
            else
            {
                Console.WriteLine("Failed to load FT260PROG.DLL.  " + "Are the CALVOLOR drivers installed?");
            }
        }

        /// <summary>
        /// Only the given path is passed to LoadLibrary. It can be a full path or a bare name that
        /// Windows resolves through its search order.
        /// </summary>
        public CALVOLOR(string path)
        {
            // An empty path returns before any load and leaves hFT260DLL zero, giving an instance
            // whose every call returns FT260PROG_OTHER_ERROR.
            if (path == "")
                return;

            if (hFT260DLL == IntPtr.Zero)
            {
                // Load dll
                hFT260DLL = LoadLibrary(path);
                if (hFT260DLL == IntPtr.Zero)
                {
                    Console.WriteLine("Attempting to load FT260PROG.DLL from:\n" + Path.GetDirectoryName(GetType().Assembly.Location));
                }
            }

            if (hFT260DLL != IntPtr.Zero)
            {
                FindFunctionPointers();
            }
            else
            {
                Console.WriteLine("Failed to load FT260PROG.DLL.  " + "Are the CALVOLOR drivers installed?");
            }
        }

        private void FindFunctionPointers()
        {
            // lookup function pointers
            pFT260_GetNumberOfHIDDevices = GetProcAddress(hFT260DLL, "_FT260_GetNumberOfHIDDevices@4");
            pFT260_GetDevicePath = GetProcAddress(hFT260DLL, "_FT260_GetDevicePath@12");
            pFT260_OpenByDevicePath = GetProcAddress(hFT260DLL, "_FT260_OpenByDevicePath@8");
            pFT260_Open = GetProcAddress(hFT260DLL, "_FT260_Open@8");
            pFT260_Close = GetProcAddress(hFT260DLL, "_FT260_Close@4");

            pFT260_EEPROM_Init = GetProcAddress(hFT260DLL, "_FT260_EEPROM_Init@12");
            pFT260_EEPROM_Write = GetProcAddress(hFT260DLL, "_FT260_EEPROM_Write@16");
            pFT260_EEPROM_Read = GetProcAddress(hFT260DLL, "_FT260_EEPROM_Read@16");
            pFT260_Get_CurrentConfigData = GetProcAddress(hFT260DLL, "_FT260_GetCurrentConfigData@16");
            pFT260_EEPROM_GetStatus = GetProcAddress(hFT260DLL, "_FT260_EEPROM_GetStatus@8");
            // Each argument takes a 4-byte stack slot even when it is a single byte, so the handle
            // plus two byte arguments give @12. EEPROM_Init's handle, byte address and enum type
            // give @12 the same way.
            pFT260_EFUSE_Write = GetProcAddress(hFT260DLL, "_FT260_EFUSE_Write@12");
            pFT260_EFUSE_Read = GetProcAddress(hFT260DLL, "_FT260_EFUSE_Read@8");
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the instance and releases this instance's
        /// LoadLibrary reference. Close is the only method that releases the device handle held in
        /// ftHandle.
        /// </summary>
        ~CALVOLOR()
        {
            FreeLibrary(hFT260DLL);
            hFT260DLL = IntPtr.Zero;
        }


        /// <summary>
        /// Needs only the loaded library, not an open device. devcount is written only by the
        /// native call, so on any early return it keeps the caller's value.
        /// </summary>
        public FT260PROG_STATUS GetNumberOfHIDDevices(ref uint devcount)
        {
            FT260PROG_STATUS ftStatus = FT260PROG_STATUS.FT260PROG_OTHER_ERROR;

            if (hFT260DLL == IntPtr.Zero)
            {
                return ftStatus;
            }

            if (pFT260_GetNumberOfHIDDevices != IntPtr.Zero)
            {
                // A new delegate is built on every call from the stored address, using the Winapi
                // calling convention declared on tFT260_GetNumberOfHIDDevices.
                tFT260_GetNumberOfHIDDevices myFT260_GetNumberOfHIDDevices = (tFT260_GetNumberOfHIDDevices)Marshal.GetDelegateForFunctionPointer(pFT260_GetNumberOfHIDDevices, typeof(tFT260_GetNumberOfHIDDevices));
                ftStatus = myFT260_GetNumberOfHIDDevices(ref devcount);
            }
            else
            {
                Console.WriteLine("Failed to load function FT260_GetNumberOfHIDDevices.");
            }

            return ftStatus;
        }

        public FT260PROG_STATUS GetDevicePath(ref string devicePath, UInt32 index)
        {
            FT260PROG_STATUS ftStatus = FT260PROG_STATUS.FT260PROG_OTHER_ERROR;

            if (hFT260DLL == IntPtr.Zero)
            {
                return ftStatus;
            }

            if (pFT260_GetDevicePath != IntPtr.Zero)
            {
                tFT260_GetDevicePath myFT260_GetDevicePath = (tFT260_GetDevicePath)Marshal.GetDelegateForFunctionPointer(pFT260_GetDevicePath, typeof(tFT260_GetDevicePath));
                // A 2048-byte buffer holds 1024 two-byte UTF-16 characters, which matches the
                // length of 1024 passed to the native call.
                IntPtr buffer = Marshal.AllocHGlobal(2048);
                ftStatus = myFT260_GetDevicePath(buffer, 1024, index);
                if (ftStatus == FT260PROG_STATUS.FT260PROG_OK)
                {
                    // devicePath is replaced only on success. PtrToStringUni reads up to the first
                    // null character, so the native code must terminate the string inside the
                    // buffer.
                    devicePath = Marshal.PtrToStringUni(buffer);
                }
                // The buffer is freed whether the call succeeded or not, after the string has been
                // copied out.
                Marshal.FreeHGlobal(buffer);
            }
            else
            {
                Console.WriteLine("Failed to load function FT260_GetDevicePath.");
            }

            return ftStatus;
        }

        /*
        FT260PROG_STATUS OpenByDevicePath(
          char *   devicePath,   // HID device path of the FT2060
          FT_HANDLE *handle       // Pointer to the device handle  
        );
        */

        //FT260PROG_STATUS OpenByDevicePath(char *devicePath, FT_HANDLE *ftHandle);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate FT260PROG_STATUS tFT260_OpenByDevicePath(IntPtr devicePath, ref IntPtr ftHandle);

        /// <summary>
        /// The path is copied into unmanaged memory as a null-terminated UTF-16 string, and the
        /// native code writes the new handle straight into the shared ftHandle field.
        /// </summary>
        public FT260PROG_STATUS OpenByDevicePath(string devicePath)
        {
            FT260PROG_STATUS ftStatus = FT260PROG_STATUS.FT260PROG_OTHER_ERROR;

            if (hFT260DLL == IntPtr.Zero)
            {
                return ftStatus;
            }

            if (pFT260_OpenByDevicePath != IntPtr.Zero)
            {
                tFT260_OpenByDevicePath myFT260_OpenByDevicePath = (tFT260_OpenByDevicePath)Marshal.GetDelegateForFunctionPointer(pFT260_OpenByDevicePath, typeof(tFT260_OpenByDevicePath));
                IntPtr unmanagedDevicePath = Marshal.StringToHGlobalUni(devicePath);
                ftStatus = myFT260_OpenByDevicePath(unmanagedDevicePath, ref ftHandle);
                // Any non-OK status resets ftHandle to zero, so IsOpen reports false after a
                // failed open.
                if (ftStatus != 0)
                    ftHandle = IntPtr.Zero;
                // The unmanaged path copy is only needed for the duration of the call and is freed
                // after it returns.
                Marshal.FreeHGlobal(unmanagedDevicePath);
            }
            else
            {
                Console.WriteLine("Failed to load function FT260_OpenByDevicePath.");
            }
            return ftStatus;
        }

        /*
         - For USB-HID device, the Index is the device index in drivers.
           For HID over I2C device, the Index is the device index in physical processor ports.
         -The caller application can call FT260_GetNumberOfDevices(), FT260_GetDeviceDetail(), and FT260_GetDevicePath()
          to get the index.
        */

        //FT260PROG_STATUS FT260_Open(int pIndex, FT260HANDLE *ftHandle);
#region open
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate FT260PROG_STATUS tFT260_Open(UInt32 index, ref IntPtr ftHandle);

        /// <summary>
        /// Opens by position instead of by path and writes the handle into the same ftHandle field,
        /// so the two open methods share one device slot.
        /// </summary>
        public FT260PROG_STATUS Open(UInt32 index)
        {
            FT260PROG_STATUS ftStatus = FT260PROG_STATUS.FT260PROG_OTHER_ERROR;

            if (hFT260DLL == IntPtr.Zero)
            {
                return ftStatus;
            }

            if (pFT260_Open != IntPtr.Zero)
            {
                tFT260_Open myFT260Open = (tFT260_Open)Marshal.GetDelegateForFunctionPointer(
                    pFT260_Open,
                    typeof(tFT260_Open));
                ftStatus = myFT260Open(index, ref ftHandle);
                // Any non-OK status resets ftHandle to zero, so later device calls return
                // FT260PROG_OTHER_ERROR without reaching native code.
                if (ftStatus != 0)
                    ftHandle = IntPtr.Zero;
            }
            else
            {
                Console.WriteLine("Failed to load function FT_Open.");
            }
            return ftStatus;
        }
#endregion

        // FT260PROG_STATUS FT260_Close(FT260HANDLE ftHandle);
#region _Close
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate FT260PROG_STATUS tFT260_Close(
            IntPtr ftHandle                     // Handle returned by FT_OpenEx
            );


        /// <summary>
        /// Closes the device held in ftHandle. With no device open it returns FT260PROG_OTHER_ERROR
        /// without calling native code.
        /// </summary>
        public FT260PROG_STATUS Close()
        {
            FT260PROG_STATUS ftStatus = FT260PROG_STATUS.FT260PROG_OTHER_ERROR;

            if (hFT260DLL == IntPtr.Zero)
            {
                return ftStatus;
            }

            if (pFT260_Close != IntPtr.Zero)
            {
                tFT260_Close myFT260_Close = (tFT260_Close)Marshal.GetDelegateForFunctionPointer(pFT260_Close, typeof(tFT260_Close));
                if (ftHandle != IntPtr.Zero)
                {
                    ftStatus = myFT260_Close(ftHandle);
                    // The handle is cleared only on success, so after a failed close IsOpen stays
                    // true and Close can be called again.
                    if (ftStatus == FT260PROG_STATUS.FT260PROG_OK)
                        ftHandle = IntPtr.Zero;
                }
            }
            else
            {
                Console.WriteLine("Failed to load function FT_Close.");
            }
            return ftStatus;
        }

#endregion

        // EEPROM Interface API
        //FT_STATUS FT260_Get_Current_Config_Data(FT260HANDLE ftHandle, UINT32 offset, PCHAR readBuffer,  UINT32 sizeOfBuf)

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate FT260PROG_STATUS tFT260_Get_CurrentConfigData(IntPtr ftHandle, UInt32 offset, IntPtr readBuffer, UInt32 sizeOfBuf);

        /// <summary>
        /// Reads sizeOfBuf bytes from the current config data at a byte offset into dataBuffer from
        /// index 0. The count is capped at the array length: asking for 64 bytes into a 10-byte
        /// array reads 10.
        /// </summary>
        public FT260PROG_STATUS Get_Current_Config_Data(UInt32 offset, ref Byte[] dataBuffer, UInt32 sizeOfBuf)
        {
            FT260PROG_STATUS ftStatus = FT260PROG_STATUS.FT260PROG_OTHER_ERROR;

            if (hFT260DLL == IntPtr.Zero)
            {
                return ftStatus;
            }

            if (pFT260_Get_CurrentConfigData != IntPtr.Zero)
            {
                tFT260_Get_CurrentConfigData myFT260_Get_Current_Config_Data = (tFT260_Get_CurrentConfigData)Marshal.GetDelegateForFunctionPointer(pFT260_Get_CurrentConfigData, typeof(tFT260_Get_CurrentConfigData));
                // A null dataBuffer throws here on the Length access, before any memory is
                // allocated or native code is called.
                if (dataBuffer.Length < sizeOfBuf)
                    sizeOfBuf = (UInt32)dataBuffer.Length;
                // The unmanaged buffer is allocated before the handle check and freed after it, so
                // a closed device wastes the allocation but does not leak it.
                IntPtr buffer = Marshal.AllocHGlobal((int)sizeOfBuf);
                if (ftHandle != IntPtr.Zero)
                {
                    ftStatus = myFT260_Get_Current_Config_Data(ftHandle, offset, buffer, sizeOfBuf);
                    // The array is filled only on success. On failure its contents are left as the
                    // caller passed them.
                    if (ftStatus == FT260PROG_STATUS.FT260PROG_OK)
                        Marshal.Copy(buffer, dataBuffer, 0, (int)sizeOfBuf);
                }
                Marshal.FreeHGlobal(buffer);
            }
            else
            {
                Console.WriteLine("Failed to load function FT260_Config_Data.");
            }
            return ftStatus;
        }

        /*
         * typedef struct __FT260_EEPROM_Status
         * {
         *  BYTE eeprom_addr;   // EEPROM size 00 = no valid size; 1 = 8 bit addressing; 2 = 16 bit addressing 
         *  BYTE eeprom_type; // @ref FT260_EEPROM_TYPE
         *  BYTE reserved[6];   // Reserved for future use
         * } FT260_EEPROM_Status;
         */
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        private class FT260_EEPROM_Status
        {
            public byte eeprom_addr;
            public byte eeprom_type;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] reserved;
        }

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate FT260PROG_STATUS tFT260_EEPROM_GetStatus(IntPtr ftHandle, IntPtr statusBuffer);

        /// <summary>
        /// Fills the EEPROM address byte and type from the native status structure. Both ref
        /// arguments keep their old values unless the native call returns FT260PROG_OK.
        /// </summary>
        public FT260PROG_STATUS EEPROM_GetStatus(ref byte address, ref FT260PROG_EEPROM_TYPE eepromType)
        {
            FT260PROG_STATUS ftStatus = FT260PROG_STATUS.FT260PROG_OTHER_ERROR;

            if (hFT260DLL == IntPtr.Zero)
            {
                return ftStatus;
            }

            if (pFT260_EEPROM_GetStatus != IntPtr.Zero)
            {
                tFT260_EEPROM_GetStatus myFT260_EEPROM_GetStatus = (tFT260_EEPROM_GetStatus)Marshal.GetDelegateForFunctionPointer(pFT260_EEPROM_GetStatus, typeof(tFT260_EEPROM_GetStatus));
                FT260_EEPROM_Status status = new FT260_EEPROM_Status();
                // Marshal.SizeOf of this packed class is 8 bytes, matching the full native
                // status structure including its reserved bytes.
                int size = Marshal.SizeOf(status);
                IntPtr buffer = Marshal.AllocHGlobal(size);
                if (ftHandle != IntPtr.Zero)
                {
                    ftStatus = myFT260_EEPROM_GetStatus(ftHandle, buffer);
                    if (ftStatus == FT260PROG_STATUS.FT260PROG_OK)
                    {
                        // PtrToStructure fills the existing status object from the unmanaged
                        // bytes. The packed layout puts eeprom_addr at byte 0 and eeprom_type at
                        // byte 1.
                        Marshal.PtrToStructure(buffer, status);
                        address = status.eeprom_addr;
                        eepromType = (FT260PROG_EEPROM_TYPE)status.eeprom_type;
                    }
                }
                Marshal.FreeHGlobal(buffer);
            }
            else
            {
                Console.WriteLine("Failed to load function FT260_EEPROM_GetStatus.");
            }
            return ftStatus;
        }

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate FT260PROG_STATUS tFT260_EEPROM_Init(IntPtr ftHandle, byte eepromAddr, FT260PROG_EEPROM_TYPE eepromType);

        /// <summary>
        /// Sends the EEPROM address and addressing type to the native init call. It needs an open
        /// device; otherwise FT260PROG_OTHER_ERROR is returned without a native call.
        /// </summary>
        public FT260PROG_STATUS EEPROM_Init(byte address, FT260PROG_EEPROM_TYPE eepromType)
        {
            FT260PROG_STATUS ftStatus = FT260PROG_STATUS.FT260PROG_OTHER_ERROR;

            if (hFT260DLL == IntPtr.Zero)
            {
                return ftStatus;
            }

            if (pFT260_EEPROM_Init != IntPtr.Zero)
            {
                tFT260_EEPROM_Init myFT260_TFT260_EEPROM_Init = (tFT260_EEPROM_Init)Marshal.GetDelegateForFunctionPointer(pFT260_EEPROM_Init, typeof(tFT260_EEPROM_Init));
                if (ftHandle != IntPtr.Zero)
                {
                    ftStatus = myFT260_TFT260_EEPROM_Init(ftHandle, address, eepromType);
                }
            }
            else
            {
                Console.WriteLine("Failed to load function FT260_EEPROM_Init.");
            }

            return ftStatus;
        }

        //FT_STATUS FT260_EEPROM_Write(FT260HANDLE ftHandle, UINT32 offset, PCHAR writeBuffer,  UINT32 sizeOfBuf)

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate FT260PROG_STATUS tFT260_EEPROM_Write(IntPtr ftHandle, UInt32 offset, IntPtr writeBuffer, UInt32 sizeOfBuf);

        /// <summary>
        /// Copies the managed bytes into an unmanaged buffer and writes them at the given byte
        /// offset. The count is capped at the array length, so asking for 64 bytes from a 10-byte
        /// array writes 10.
        /// </summary>
        public FT260PROG_STATUS EEPROM_Write(UInt32 offset, byte[] dataBuffer, UInt32 sizeOfBuf)
        {
            FT260PROG_STATUS ftStatus = FT260PROG_STATUS.FT260PROG_OTHER_ERROR;

            if (hFT260DLL == IntPtr.Zero)
            {
                return ftStatus;
            }

            if (pFT260_EEPROM_Write != IntPtr.Zero)
            {
                tFT260_EEPROM_Write myFT260_EEPROM_Write = (tFT260_EEPROM_Write)Marshal.GetDelegateForFunctionPointer(pFT260_EEPROM_Write, typeof(tFT260_EEPROM_Write));
                if (dataBuffer.Length < (int)sizeOfBuf)
                    sizeOfBuf = (UInt32)dataBuffer.Length;
                IntPtr buffer = Marshal.AllocHGlobal((int)sizeOfBuf);
                // The copy happens before the handle check, so the data is staged even when no
                // device is open and is then simply freed.
                Marshal.Copy(dataBuffer, 0, buffer, (int)sizeOfBuf); 
                if (ftHandle != IntPtr.Zero)
                {
                    ftStatus = myFT260_EEPROM_Write(ftHandle, offset, buffer, sizeOfBuf);
                }
                Marshal.FreeHGlobal(buffer);
            }
            else
            {
                Console.WriteLine("Failed to load function FT260_EEPROM_Write.");
            }
            return ftStatus;
        }

        //FT_STATUS FT260_EEPROM_Read(FT260_HANDLE ftHandle, UINT32 offset, PCHAR readBuffer,  UINT32 sizeOfBuf)

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate FT260PROG_STATUS tFT260_EEPROM_Read(IntPtr ftHandle, UInt32 offset, IntPtr readBuffer, UInt32 sizeOfBuf);

        /// <summary>
        /// Mirrors Get_Current_Config_Data but reads the EEPROM: the count is capped at the array
        /// length, and the array is filled from index 0 only when the native read succeeds.
        /// </summary>
        public FT260PROG_STATUS EEPROM_Read(UInt32 offset, ref Byte[] dataBuffer, UInt32 sizeOfBuf)
        {
            FT260PROG_STATUS ftStatus = FT260PROG_STATUS.FT260PROG_OTHER_ERROR;

            if (hFT260DLL == IntPtr.Zero)
            {
                return ftStatus;
            }

            if (pFT260_EEPROM_Read != IntPtr.Zero)
            {
                tFT260_EEPROM_Read myFT260_EEPROM_Read = (tFT260_EEPROM_Read)Marshal.GetDelegateForFunctionPointer(pFT260_EEPROM_Read, typeof(tFT260_EEPROM_Read));
                if (dataBuffer.Length < sizeOfBuf)
                    sizeOfBuf = (UInt32)dataBuffer.Length;

                IntPtr buffer = Marshal.AllocHGlobal((int)sizeOfBuf);
                if (ftHandle != IntPtr.Zero)
                {
                    ftStatus = myFT260_EEPROM_Read(ftHandle, offset, buffer, sizeOfBuf);
                    if (ftStatus == FT260PROG_STATUS.FT260PROG_OK)
                        Marshal.Copy(buffer, dataBuffer, 0, (int)sizeOfBuf);
                }
                Marshal.FreeHGlobal(buffer);
            }
            else
            {
                Console.WriteLine("Failed to load function FT260_EEPROM_Read.");
            }
            return ftStatus;
        }

        /// <summary>
        /// Sequential packing with Pack=1 lays the three 4-byte fields out back to back, 12 bytes
        /// with no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        private class FT260_ChipVersion
        {
            public UInt32 chipCode;    // Chip Version
            public UInt32 reserved0;    // Reserved, Hardware Version in previous design
            public UInt32 reserved1;    // Reserved, Firmware Version in previous design
        }

        public FT260PROG_STATUS GetDriverVersion(ref UInt32 DriverVersion)
        {
            FT260PROG_STATUS ftStatus = FT260PROG_STATUS.FT260PROG_OTHER_ERROR;

            if (hFT260DLL == IntPtr.Zero)
            {
                return ftStatus;
            }
            return ftStatus;
        }

        public FT260PROG_STATUS GetLibraryVersion(ref UInt32 LibraryVersion)
        {
            FT260PROG_STATUS ftStatus = FT260PROG_STATUS.FT260PROG_OTHER_ERROR;

            if (hFT260DLL == IntPtr.Zero)
            {
                return ftStatus;
            }
            return ftStatus;
        }

        /// <summary>
        /// Treats offset as an index of 16-bit words. It reads the two bytes at byte offset offset
        /// * 2, so offset 5 reads bytes 10 and 11.
        /// </summary>
        public FT260PROG_STATUS ReadEEPROMLocation(UInt32 offset, ref UInt16 value)
        {
            FT260PROG_STATUS ftStatus = FT260PROG_STATUS.FT260PROG_OTHER_ERROR;

            if (hFT260DLL == IntPtr.Zero)
            {
                return ftStatus;
            }

            if (pFT260_EEPROM_Read != IntPtr.Zero)
            {
                tFT260_EEPROM_Read myFT260_EEPROM_Read = (tFT260_EEPROM_Read)Marshal.GetDelegateForFunctionPointer(pFT260_EEPROM_Read, typeof(tFT260_EEPROM_Read));

                IntPtr buffer = Marshal.AllocHGlobal(2);

                if (ftHandle != IntPtr.Zero)
                {
                    // The doubling is done in unchecked UInt32 arithmetic, so word offsets of
                    // 0x80000000 and above wrap to a small byte offset.
                    ftStatus = myFT260_EEPROM_Read(ftHandle, offset * 2, buffer, 2);
                    if (ftStatus == FT260PROG_STATUS.FT260PROG_OK)
                        value = (UInt16)Marshal.ReadInt16(buffer);
                }
                Marshal.FreeHGlobal(buffer);
            }
            else if (pFT260_EEPROM_Read == IntPtr.Zero)
            {
                Console.WriteLine("Failed to load function FT260_EEPROM_Read.");
            }
            return ftStatus;
        }

        /// <summary>
        /// Writes one 16-bit word at word index offset, so byte offset offset * 2. For offset 4 and
        /// value 0x1234 on a little-endian host, byte 8 gets 0x34 and byte 9 gets 0x12.
        /// </summary>
        public FT260PROG_STATUS WriteEEPROMLocation(UInt32 offset, UInt16 value)
        {
            FT260PROG_STATUS ftStatus = FT260PROG_STATUS.FT260PROG_OTHER_ERROR;

            if (hFT260DLL == IntPtr.Zero)
            {
                return ftStatus;
            }

            if (pFT260_EEPROM_Write != IntPtr.Zero)
            {
                tFT260_EEPROM_Write myFT260_EEPROM_Write = (tFT260_EEPROM_Write)Marshal.GetDelegateForFunctionPointer(pFT260_EEPROM_Write, typeof(tFT260_EEPROM_Write));
                IntPtr buffer = Marshal.AllocHGlobal(2);
                // The value is placed in the buffer before the handle check; with no device open
                // the buffer is freed unused and FT260PROG_OTHER_ERROR is returned.
                Marshal.WriteInt16(buffer, (Int16)value);
                if (ftHandle != IntPtr.Zero)
                {
                    ftStatus = myFT260_EEPROM_Write(ftHandle, offset * 2, buffer, 2);
                }
                Marshal.FreeHGlobal(buffer);
            }
            else if (pFT260_EEPROM_Write == IntPtr.Zero)
            {
                Console.WriteLine("Failed to load function FT260_EEPROM_Write.");
            }
            return ftStatus;
        }

        /// <summary>
        /// Uses the same word addressing as ReadEEPROMLocation but reads through the native
        /// current-config call: word offset 3 reads bytes 6 and 7 of the config data.
        /// </summary>
        public FT260PROG_STATUS ReadConfigLocation(UInt32 offset, ref UInt16 value)
        {
            FT260PROG_STATUS ftStatus = FT260PROG_STATUS.FT260PROG_OTHER_ERROR;

            if (hFT260DLL == IntPtr.Zero)
            {
                return ftStatus;
            }

            if (pFT260_Get_CurrentConfigData != IntPtr.Zero)
            {
                tFT260_Get_CurrentConfigData myFT260_Get_Current_Config_Data = (tFT260_Get_CurrentConfigData)Marshal.GetDelegateForFunctionPointer(pFT260_Get_CurrentConfigData, typeof(tFT260_Get_CurrentConfigData));

                IntPtr buffer = Marshal.AllocHGlobal(2);

                if (ftHandle != IntPtr.Zero)
                {
                    ftStatus = myFT260_Get_Current_Config_Data(ftHandle, offset * 2, buffer, 2);
                    if (ftStatus == FT260PROG_STATUS.FT260PROG_OK)
                        value = (UInt16)Marshal.ReadInt16(buffer);
                }
                Marshal.FreeHGlobal(buffer);
            }
            else if (pFT260_Get_CurrentConfigData == IntPtr.Zero)
            {
                Console.WriteLine("Failed to load function FT260_Get_CurrentConfigData.");
            }
            return ftStatus;
        }

        /// <summary>
        /// sizeofEEPROM is a byte count. The EEPROM is filled with 0xFF in 32-byte blocks; for 256
        /// bytes there are 8 writes at byte offsets 0, 32, up to 224.
        /// </summary>
        public FT260PROG_STATUS EraseEEPROM(UInt32 sizeofEEPROM)
        {
            FT260PROG_STATUS ftStatus = FT260PROG_STATUS.FT260PROG_OTHER_ERROR;

            if (hFT260DLL == IntPtr.Zero)
            {
                return ftStatus;
            }
            if (pFT260_EEPROM_Write != IntPtr.Zero)
            {
                tFT260_EEPROM_Write myFT260_EEPROM_Write = (tFT260_EEPROM_Write)Marshal.GetDelegateForFunctionPointer(pFT260_EEPROM_Write, typeof(tFT260_EEPROM_Write));
                // One 32-byte block is prepared once and reused for every write.
                IntPtr buffer = Marshal.AllocHGlobal(32);
                for (int i = 0; i < 16; i++)
                {
                    // Writing -1 as a 16-bit value stores 0xFFFF, so 16 words fill all 32 bytes
                    // with 0xFF.
                    Marshal.WriteInt16(buffer, i * 2, -1);
                }
                if (ftHandle != IntPtr.Zero)
                {
                    // The counter walks 16-bit words in steps of 16 and is doubled into the byte
                    // offset, so each pass writes the next 32-byte block up to sizeofEEPROM.
                    for (UInt32 i = 0; i < sizeofEEPROM / 2; i += 16)
                    {
                        // Each write overwrites ftStatus, so the method returns only the last
                        // block's status. A size below 2 runs no writes and returns
                        // FT260PROG_OTHER_ERROR.
                        ftStatus = myFT260_EEPROM_Write(ftHandle, i * 2, buffer, 32);
                    }
                }
                Marshal.FreeHGlobal(buffer);
            }
            else if (pFT260_EEPROM_Write == IntPtr.Zero)
            {
                Console.WriteLine("Failed to load function FT260_EEPROM_Write.");
            }
            return ftStatus;
        }

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate FT260PROG_STATUS tFT260_EFUSE_Read(IntPtr ftHandle, IntPtr eFuseData);

        /// <summary>
        /// The native call returns the whole eFuse area in one read. This method allocates 128
        /// bytes for it, 64 words, and picks out the word at word index offset.
        /// </summary>
        public FT260PROG_STATUS ReadEFUSELocation(UInt32 offset, ref UInt16 value)
        {
            FT260PROG_STATUS ftStatus = FT260PROG_STATUS.FT260PROG_OTHER_ERROR;

            if (hFT260DLL == IntPtr.Zero)
            {
                return ftStatus;
            }

            if (pFT260_EFUSE_Read != IntPtr.Zero)
            {
                tFT260_EFUSE_Read myFT260_EFUSE_Read = (tFT260_EFUSE_Read)Marshal.GetDelegateForFunctionPointer(pFT260_EFUSE_Read, typeof(tFT260_EFUSE_Read));

                IntPtr buffer = Marshal.AllocHGlobal(64 * 2);

                if (ftHandle != IntPtr.Zero)
                {
                    ftStatus = myFT260_EFUSE_Read(ftHandle, buffer);
                    if (ftStatus == FT260PROG_STATUS.FT260PROG_OK)
                        value = (ushort)Marshal.ReadInt16(buffer, (int)offset * 2);
                }
                Marshal.FreeHGlobal(buffer);
            }
            else if (pFT260_EFUSE_Read == IntPtr.Zero)
            {
                Console.WriteLine("Failed to load function FT260_EFUSE_Read.");
            }
            return ftStatus;
        }

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate FT260PROG_STATUS tFT260_EFUSE_Write(IntPtr ftHandle, byte index, byte value);

        /// <summary>
        /// The native eFuse write takes one byte at a byte index, so a 16-bit word becomes two
        /// writes, low byte first.
        /// </summary>
        public FT260PROG_STATUS WriteEFUSELocation(UInt32 offset, UInt16 value)
        {
            FT260PROG_STATUS ftStatus = FT260PROG_STATUS.FT260PROG_OTHER_ERROR;

            if (hFT260DLL == IntPtr.Zero)
            {
                return ftStatus;
            }

            if (pFT260_EFUSE_Write != IntPtr.Zero)
            {
                tFT260_EFUSE_Write myFT260_EFUSE_Write = (tFT260_EFUSE_Write)Marshal.GetDelegateForFunctionPointer(pFT260_EFUSE_Write, typeof(tFT260_EFUSE_Write));
                if (ftHandle != IntPtr.Zero)
                {
                    // For offset 3 and value 0x1234, index 6 gets 0x34 and then index 7 gets 0x12.
                    // The casts keep only the low 8 bits of each index and value.
                    ftStatus = myFT260_EFUSE_Write(ftHandle, (byte)(offset * 2), (byte)(value & 0xFF));
                    if (ftStatus == FT260PROG_STATUS.FT260PROG_OK)
                        ftStatus = myFT260_EFUSE_Write(ftHandle, (byte)(offset * 2 + 1), (byte)((value >> 8) & 0xFF));
                }
            }
            else if (pFT260_EFUSE_Write == IntPtr.Zero)
            {
                Console.WriteLine("Failed to load function FT260_EFUSE_Write.");
            }
            return ftStatus;
        }

        /// <summary>
        /// True exactly while ftHandle is non-zero, which is after a successful Open or
        /// OpenByDevicePath and before a successful Close.
        /// </summary>
        public bool IsOpen { get { if (ftHandle == IntPtr.Zero) return false; return true; } }

        #region HELPER METHODS

        /// <summary>
        /// Handles error codes returned by the FT260 driver.
        /// </summary>
        /// <param name="ftStatus">Status returned by the FT260 driver method.</param>
        private void ErrorHandler(FT260PROG_STATUS ftStatus)
        {
            // Turns a status into an FT260_EXCEPTION with a fixed message. FT260PROG_OK returns
            // normally, and any value not listed, such as a native code above 13, also falls
            // through without throwing.
            switch (ftStatus)
            {
                case FT260PROG_STATUS.FT260PROG_OK:
                    break;
                case FT260PROG_STATUS.FT260PROG_INVALID_HANDLE:
                    throw new FT260_EXCEPTION("The device handle is invalid.");

                case FT260PROG_STATUS.FT260PROG_DEVICE_OPEN_FAIL:
                    throw new FT260_EXCEPTION("Failure when opening the device.");

                case FT260PROG_STATUS.FT260PROG_DEVICE_NOT_OPENED:
                    throw new FT260_EXCEPTION("Device not found.");

                case FT260PROG_STATUS.FT260PROG_DEVICE_CLOSE_FAIL:
                    throw new FT260_EXCEPTION("Device not closed.");

                case FT260PROG_STATUS.FT260PROG_INVALID_OFFSET:
                    throw new FT260_EXCEPTION("Invalid offset.");

                case FT260PROG_STATUS.FT260PROG_NULL_BUFFER_POINTER:
                    throw new FT260_EXCEPTION("NULL buffer pointer.");

                // FT260PROG_INVALID_BUFFER_SIZE is treated like FT260PROG_OK and returns without
                // an exception.
                case FT260PROG_STATUS.FT260PROG_INVALID_BUFFER_SIZE:
                    break;

                case FT260PROG_STATUS.FT260PROG_INVALID_INDEX:
                    throw new FT260_EXCEPTION("Invalid index.");

                case FT260PROG_STATUS.FT260PROG_DEVICE_MANAGER_ERROR:
                    throw new FT260_EXCEPTION("Device manager error.");

                case FT260PROG_STATUS.FT260PROG_EEPROM_INVALID_ADDR:
                    throw new FT260_EXCEPTION("Invalid EEPROM address.");

                case FT260PROG_STATUS.FT260PROG_EEPROM_IO_ERROR:
                    throw new FT260_EXCEPTION("EEPROM I/O error.");

                case FT260PROG_STATUS.FT260PROG_EEPROM_NOT_EXIST:
                    throw new FT260_EXCEPTION("EEPROM does not exist.");

                case FT260PROG_STATUS.FT260PROG_OTHER_ERROR:
                    throw new FT260_EXCEPTION("An unexpected error has occurred when trying to communicate with the FT260 device.");
            }
        }

        /// <summary>
        /// Marked Serializable with the standard four constructors, so it can carry a message and
        /// an inner exception and be rebuilt from serialized data.
        /// </summary>
        [Serializable]
        public class FT260_EXCEPTION : System.Exception
        {
            public FT260_EXCEPTION() { }
            public FT260_EXCEPTION(string message) : base(message) { }
            public FT260_EXCEPTION(string message, System.Exception inner) : base(message, inner) { }
            /// <summary>
            /// The serialization constructor lets the formatter restore message and stack data
            /// through the base Exception.
            /// </summary>
            protected FT260_EXCEPTION(
              System.Runtime.Serialization.SerializationInfo info,
              System.Runtime.Serialization.StreamingContext context)
                : base(info, context) { }
        }

#endregion
        /// <summary>
        /// On Windows, Winapi selects the platform default, which is StdCall, so this delegate
        /// matches the stdcall exports used by the other delegates.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Winapi)]
        private delegate FT260PROG_STATUS tFT260_GetNumberOfHIDDevices(ref UInt32 numDevices);
        /*
       typedef struct __FT260_EEPROM_Data
        {
            bool SelfPowered;       // True - When configured as self-powered. False - When configured as a bus-powered.
            bool RemoteWakeup;      // True - When configured to support remote wakeup. False - To disable remote wakeup.
            USHORT VendorID;        // Specifiy a custom Vendor ID.
            USHORT ProductID;       // Specifiy a custom Product ID.
            char Manufacturer[128];     // Specifiy a custom Manufacturer name, NULL terminated string.
            char ManufacturerID[128];   // Specifiy a custom ManufacturerID, NULL terminated string.
            char Description[128];  // Specifiy a custom Manufacturer name, NULL terminated string.
            char SerialNumber[128]; // Specifiy a custom serial number, NULL terminated string.
            USHORT MaxPower;        // Specifiy a custom maximum power, ranging from 0 to FFh.
        } FT260_EEPROM_DATA;

        typedef struct __FT260_EEPROM_STRUCTURE
        {
            FT260_EEPROM_DATA ftEepromData;
            BYTE CHIP_CF1;
                        BYTE UART_DS0;
                        BYTE UART_DS1;
                        BYTE UART_DS2;
                        BYTE UART_SR;
            BYTE HID_UART_I2C_ADDR;
            BYTE HID_UART_I2C_DEC_ADDR;
            BYTE HID_UART_I2C_OPTION;
            BYTE HID_UART_I2C_CLASS_REPORT;
            BYTE GPIO_PULL_UP;
            BYTE GPIO_PULL_DOWN;
                        BYTE GPIO_OPEN_DRAIN;
                        BYTE GPIO_SR;
                        BYTE GPIO_DS;
                        BYTE GPIO_SUSPENDOUT;
                        BYTE GPIONCS_SUSPENDOUT;
                        BYTE LOG_CAT;
                        BYTE LOG_LEVEL;
            BYTE reserved[NUM_OF_RESERVED_BYTES]; // Reserved for future use.
        } FT260_EEPROM_STRUCTURE;
         */
        public class FT260_EEPROM_DATA
        {
            public bool SelfPowered;        // True  - When configured as self-powered. False - When configured as a bus-powered.
            public bool RemoteWakeup;       // True - When configured to support remote wakeup. False - To disable remote wakeup.
            public UInt16 VendorID = 0x403; // FT260 VID by default.
            public UInt16 ProductID = 0x6001;  // FT260 PID by default.
            /// <summary>
            /// These defaults are only managed field values; nothing in the wrappers sends this
            /// object to the native library.
            /// </summary>
            public string Manufacturer = "CALVOLOR";
            public string ManufacturerID = "FT";
            public string Description = "USB-HID Converter";
            public string SerialNumber = "";
            public UInt16 MaxPower = 0x90;
        }

        /// <summary>
        /// Adds the per-byte configuration fields of the native structure described above to the
        /// descriptor fields it inherits. It has no StructLayout attribute and uses strings rather
        /// than fixed char arrays, so its memory layout does not follow the native structure.
        /// </summary>
        public class FT260_EEPROM_STRUCTURE : FT260_EEPROM_DATA
        {
            public byte CHIP_CF1;
            public byte UART_DS0;       // reserved in FT260
            public byte UART_DS1;       // reserved in FT260
            public byte UART_DS2;       // reserved in FT260
            public byte UART_SR;        // reserved in FT260
            public byte hid_overI2C_addr;
            public byte hid_overI2C_dec_addr;
            public byte hid_overI2C_option;
            public byte hid_overI2C_class_report;
            public byte gpio_pull_up;
            public byte gpio_pull_down;
            public byte gpio_open_drain;
            public byte gpio_sr;
            public byte gpio_ds;
            public byte gpio_suspend;
            public byte gpioN_suspend;      // It is same as gpio_suspend of FT260
            public byte log_cat;       // reserved in FT260
            public byte log_level;       // reserved in FT260
        }
		#region FT260PROG wrapper functions
		/// <summary>
		/// The buffer length is the character count of the caller's buffer; GetDevicePath passes
		/// 1024 for its 2048-byte allocation.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Winapi)]
		private delegate FT260PROG_STATUS tFT260_GetDevicePath(IntPtr buffer, UInt32 bufferLength, UInt32 deviceIndex);
        #endregion
    }
}
