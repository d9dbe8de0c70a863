// SKELETON - to be replaced by the D2XX stand-in.
using System;

namespace FTD2XX_NET
{
    public class CALVOLOR
    {
        public enum FT_STATUS { FT_OK = 0, FT_INVALID_HANDLE, FT_DEVICE_NOT_FOUND, FT_DEVICE_NOT_OPENED, FT_IO_ERROR, FT_EEPROM_READ_FAILED, FT_EEPROM_WRITE_FAILED, FT_EEPROM_ERASE_FAILED, FT_INVALID_PARAMETER, FT_OTHER_ERROR }
        public enum FT_DEVICE { FT_DEVICE_AM, FT_DEVICE_BM, FT_DEVICE_232R, FT_DEVICE_245R, FT_DEVICE_2232, FT_DEVICE_2232H, FT_DEVICE_4232H, FT_DEVICE_232H, FT_DEVICE_X_SERIES, FT_DEVICE_4222H, FT_DEVICE_2233HP, FT_DEVICE_4233HP, FT_DEVICE_2232HP, FT_DEVICE_4232HP, FT_DEVICE_233HP, FT_DEVICE_232HP, FT_DEVICE_2232HA, FT_DEVICE_4232HA, FT_DEVICE_UNKNOWN }
        public class FT_DEVICE_INFO_NODE
        {
            public FT_DEVICE Type;
            public uint LocId;
            public string SerialNumber;
            public string Description;
        }
        public bool IsOpen { get { throw new NotImplementedException(); } }
        public FT_STATUS GetNumberOfDevices(ref uint devcount) { throw new NotImplementedException(); }
        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist) { throw new NotImplementedException(); }
        public FT_STATUS OpenByLocation(uint location) { throw new NotImplementedException(); }
        public FT_STATUS OpenByDescription(string description) { throw new NotImplementedException(); }
        public FT_STATUS Close() { throw new NotImplementedException(); }
        public FT_STATUS ReadEEPROMLocation(uint Address, ref ushort EEValue) { throw new NotImplementedException(); }
        public FT_STATUS WriteEEPROMLocation(uint Address, ushort EEValue) { throw new NotImplementedException(); }
        public FT_STATUS EraseEEPROM() { throw new NotImplementedException(); }
        public FT_STATUS CyclePort() { throw new NotImplementedException(); }
        public FT_STATUS GetLatency(ref byte Latency) { throw new NotImplementedException(); }
        public FT_STATUS SetLatency(byte Latency) { throw new NotImplementedException(); }
        public FT_STATUS VendorCmdGet(ushort request, byte[] buf, ushort len) { throw new NotImplementedException(); }
        public FT_STATUS VendorCmdSet(ushort request, byte[] buf, ushort len) { throw new NotImplementedException(); }
    }
}
