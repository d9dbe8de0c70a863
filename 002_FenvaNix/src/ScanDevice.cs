// SKELETON
using System;
using System.Collections.Generic;

namespace FenvaNix
{
    public class ScanDevice
    {
        public uint ScanForDevices(ref List<FTDevice> devices, FTDIreprogrammer.UpdateReadProgressDelegate progress, ref string message) { throw new NotImplementedException(); }
        public bool ReadandParseDevice(FTDevice ft, FTDIreprogrammer.UpdateReadProgressDelegate progress) { throw new NotImplementedException(); }
        public byte ProgramDevice(FTDevice ft) { throw new NotImplementedException(); }
        public bool EraseDevice(FTDevice ft, bool flag, int value) { throw new NotImplementedException(); }
        public void CycleDevice(FTDevice ft) { throw new NotImplementedException(); }
    }
}
