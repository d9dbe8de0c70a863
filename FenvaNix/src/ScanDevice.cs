using System;
using System.Collections.Generic;
using FTD2XX_NET;

namespace FenvaNix
{
    /// <summary>
    /// Finds the connected chips and reads, programs, erases and cycles them. It holds no GUI
    /// fields and keeps no state between calls, because the main window also builds it in console
    /// mode and makes a fresh one for every rescan and erase. Driver objects are created inside
    /// each method for the same reason.
    /// </summary>
    public class ScanDevice
    {
        // Descriptions of the programming boards. A board is not listed as a device; its node is
        // handed to the chips that are programmed through it.
        private const string FT4222_PROG_BOARD = "UMFT4222PROG";
        private const string PD3A_PROG_BOARD = "UMFTPD3A";

        /// <summary>
        /// Enumerates the D2XX chips and then the FT260 HID chips, builds the device class of each
        /// type, reads its memory into DeviceData and parses it. The devices are appended after
        /// the templates already in the list; the return value is the number appended. A chip
        /// that cannot be read is skipped and a line is added to message.
        /// </summary>
        /// <param name="deviceList">the list to append to</param>
        /// <param name="progress">called with the words read so far out of the memory size</param>
        /// <param name="message">collects one line per chip that was skipped</param>
        public uint ScanForDevices(ref List<FTDevice> deviceList, FTDIreprogrammer.UpdateReadProgressDelegate progress, ref string message)
        {
            uint deviceCnt = 0;
            uint numDevices = 0;
            CALVOLOR d2xx = new CALVOLOR();
            CALVOLOR.FT_DEVICE_INFO_NODE[] nodes;
            CALVOLOR.FT_DEVICE_INFO_NODE ft4222Prog = null;
            CALVOLOR.FT_DEVICE_INFO_NODE pd3aProg = null;

            d2xx.GetNumberOfDevices(ref numDevices);
            nodes = new CALVOLOR.FT_DEVICE_INFO_NODE[numDevices];
            if (numDevices > 0)
                d2xx.GetDeviceList(nodes);

            // The boards are picked out first, so a chip listed before its board still gets it.
            foreach (CALVOLOR.FT_DEVICE_INFO_NODE node in nodes)
            {
                if (node.Description == FT4222_PROG_BOARD)
                    ft4222Prog = node;
                else if (node.Description == PD3A_PROG_BOARD)
                    pd3aProg = node;
            }

            foreach (CALVOLOR.FT_DEVICE_INFO_NODE node in nodes)
            {
                if ((node.Description == FT4222_PROG_BOARD) || (node.Description == PD3A_PROG_BOARD))
                    continue;

                try
                {
                    // The FT4222H can be written through either board.
                    FTDevice ft = NewDevice(node, (ft4222Prog != null) ? ft4222Prog : pd3aProg);

                    if (ft == null)
                    {
                        message += String.Format("\nUnknown device type at location 0x{0:X} ({1}) skipped.", node.LocId, node.Description);
                    }
                    else if (ReadandParseDevice(ft, progress))
                    {
                        deviceList.Add(ft);
                        deviceCnt++;
                    }
                    else
                    {
                        message += String.Format("\nFailed to read the {0} at location 0x{1:X}.", ft.Chip_Details.Type, node.LocId);
                    }
                }
                catch (Exception ex)
                {
                    message += String.Format("\nFailed to read the device at location 0x{0:X}: {1}", node.LocId, ex.Message);
                }
            }

            deviceCnt += ScanForFT260(deviceList, pd3aProg, progress, ref message);

            return deviceCnt;
        }

        /// <summary>
        /// Builds the device class for the node's chip type through its hardware constructor. Each
        /// constructor is given a new, unopened driver object and opens it itself. Returns null for
        /// a type with no device class.
        /// </summary>
        private FTDevice NewDevice(CALVOLOR.FT_DEVICE_INFO_NODE node, CALVOLOR.FT_DEVICE_INFO_NODE progBoard)
        {
            CALVOLOR d2xx = new CALVOLOR();
            FTDevice ft = null;

            switch (node.Type)
            {
                case CALVOLOR.FT_DEVICE.FT_DEVICE_AM:
                    ft = new FT232A(d2xx, node.LocId);
                    break;
                case CALVOLOR.FT_DEVICE.FT_DEVICE_BM:
                    ft = new FT232B(d2xx, node.LocId);
                    break;
                case CALVOLOR.FT_DEVICE.FT_DEVICE_232R:
                    ft = new FT232R(d2xx, node.LocId);
                    break;
                case CALVOLOR.FT_DEVICE.FT_DEVICE_245R:
                    ft = new FT245R(d2xx, node.LocId);
                    break;
                case CALVOLOR.FT_DEVICE.FT_DEVICE_2232:
                    ft = new FT2232D(d2xx, node.LocId);
                    break;
                case CALVOLOR.FT_DEVICE.FT_DEVICE_2232H:
                    ft = new FT2232H(d2xx, node.LocId);
                    break;
                case CALVOLOR.FT_DEVICE.FT_DEVICE_4232H:
                    ft = new FT4232H(d2xx, node.LocId);
                    break;
                case CALVOLOR.FT_DEVICE.FT_DEVICE_232H:
                    ft = new FT232H(d2xx, node.LocId);
                    break;
                case CALVOLOR.FT_DEVICE.FT_DEVICE_X_SERIES:
                    ft = new FT232X(d2xx, node.LocId);
                    break;
                case CALVOLOR.FT_DEVICE.FT_DEVICE_4222H:
                    ft = new FT4222H(d2xx, node.LocId, progBoard);
                    break;
                case CALVOLOR.FT_DEVICE.FT_DEVICE_2233HP:
                    ft = new FT2233HP(d2xx, node.LocId);
                    break;
                case CALVOLOR.FT_DEVICE.FT_DEVICE_4233HP:
                    ft = new FT4233HP(d2xx, node.LocId);
                    break;
                case CALVOLOR.FT_DEVICE.FT_DEVICE_2232HP:
                    ft = new FT2232HP(d2xx, node.LocId);
                    break;
                case CALVOLOR.FT_DEVICE.FT_DEVICE_4232HP:
                    ft = new FT4232HP(d2xx, node.LocId);
                    break;
                case CALVOLOR.FT_DEVICE.FT_DEVICE_233HP:
                    ft = new FT233HP(d2xx, node.LocId);
                    break;
                case CALVOLOR.FT_DEVICE.FT_DEVICE_232HP:
                    ft = new FT232HP(d2xx, node.LocId);
                    break;
                case CALVOLOR.FT_DEVICE.FT_DEVICE_2232HA:
                    ft = new FT2232HA(d2xx, node.LocId);
                    break;
                case CALVOLOR.FT_DEVICE.FT_DEVICE_4232HA:
                    ft = new FT4232HA(d2xx, node.LocId);
                    break;
            }

            // Some constructors leave the handle open; the memory is read through a new one.
            if (d2xx.IsOpen)
                d2xx.Close();

            return ft;
        }

        /// <summary>
        /// Enumerates the FT260 HID chips. A chip that reports an I2C EEPROM becomes an FT260, one
        /// without becomes an FT260eFUSE written through the UMFTPD3A board. The HID wrapper gives
        /// no location ID, so the HID index stands in for it. Returns the number appended.
        /// </summary>
        private uint ScanForFT260(List<FTDevice> deviceList, CALVOLOR.FT_DEVICE_INFO_NODE pd3aProg, FTDIreprogrammer.UpdateReadProgressDelegate progress, ref string message)
        {
            uint deviceCnt = 0;
            uint numDevices = 0;
            FT260_NET.CALVOLOR hid;

            // Without the FT260 library (its loader is not found) there are no HID chips to list.
            try
            {
                hid = new FT260_NET.CALVOLOR();
            }
            catch (Exception)
            {
                return 0;
            }

            if (hid.GetNumberOfHIDDevices(ref numDevices) != FT260_NET.CALVOLOR.FT260PROG_STATUS.FT260PROG_OK)
                return 0;

            for (uint i = 0; i < numDevices; i++)
            {
                string path = "";
                byte address = 0;
                FT260_NET.CALVOLOR.FT260PROG_EEPROM_TYPE eeType = FT260_NET.CALVOLOR.FT260PROG_EEPROM_TYPE.ONE_BYTE_ADDR_EEPROM;
                FT260_NET.CALVOLOR probe = new FT260_NET.CALVOLOR();
                FTDevice ft;

                try
                {
                    hid.GetDevicePath(ref path, i);
                    if (probe.OpenByDevicePath(path) != FT260_NET.CALVOLOR.FT260PROG_STATUS.FT260PROG_OK)
                    {
                        message += String.Format("\nFailed to open the FT260 HID device {0}.", i);
                        continue;
                    }
                    bool hasEEPROM = (probe.EEPROM_GetStatus(ref address, ref eeType) == FT260_NET.CALVOLOR.FT260PROG_STATUS.FT260PROG_OK);
                    probe.Close();

                    if (hasEEPROM)
                        ft = new FT260(new FT260_NET.CALVOLOR(), path, i, address, eeType);
                    else
                        ft = new FT260eFUSE(new FT260_NET.CALVOLOR(), path, i, pd3aProg);

                    if (ReadandParseDevice(ft, progress))
                    {
                        deviceList.Add(ft);
                        deviceCnt++;
                    }
                    else
                    {
                        message += String.Format("\nFailed to read the {0} HID device {1}.", ft.Chip_Details.Type, i);
                    }
                }
                catch (Exception ex)
                {
                    message += String.Format("\nFailed to read the FT260 HID device {0}: {1}", i, ex.Message);
                }
            }

            return deviceCnt;
        }

        /// <summary>
        /// Opens the chip again, by LocationPath for FT260 chips and by LocationID otherwise,
        /// re-reads its memory into the same object and parses it, so settings kept only on the
        /// object (programming board, default PID) survive. Returns false when the chip cannot be
        /// opened or read, that is when it is no longer connected. A false from ParseEEPROM does
        /// not count: a blank FT260 parses as false but is still there.
        /// </summary>
        public bool ReadandParseDevice(FTDevice ft, FTDIreprogrammer.UpdateReadProgressDelegate progress)
        {
            ushort[] data = new ushort[ft.EEPROMSize];
            bool result = true;

            if (ft.LocationPath != "")
            {
                FT260_NET.CALVOLOR ft260 = new FT260_NET.CALVOLOR();

                if (ft260.OpenByDevicePath(ft.LocationPath) != FT260_NET.CALVOLOR.FT260PROG_STATUS.FT260PROG_OK)
                    return false;

                if (ft.EEPROMType != FTDevice.EEPROM.TYPE_FT260EFUSE)
                {
                    // The I2C EEPROM is reached through the address and width the chip reports.
                    byte address = 0;
                    FT260_NET.CALVOLOR.FT260PROG_EEPROM_TYPE eeType = FT260_NET.CALVOLOR.FT260PROG_EEPROM_TYPE.ONE_BYTE_ADDR_EEPROM;
                    ft260.EEPROM_GetStatus(ref address, ref eeType);
                    ft260.EEPROM_Init(address, eeType);
                }

                for (uint i = 0; (i < ft.EEPROMSize) && result; i++)
                {
                    if (ft.EEPROMType == FTDevice.EEPROM.TYPE_FT260EFUSE)
                        result = (ft260.ReadEFUSELocation(i, ref data[i]) == FT260_NET.CALVOLOR.FT260PROG_STATUS.FT260PROG_OK);
                    else
                        result = (ft260.ReadEEPROMLocation(i, ref data[i]) == FT260_NET.CALVOLOR.FT260PROG_STATUS.FT260PROG_OK);
                    if (progress != null)
                        progress(i + 1, ft.EEPROMSize);
                }
                ft260.Close();
            }
            else
            {
                CALVOLOR d2xx = new CALVOLOR();

                if (d2xx.OpenByLocation(ft.LocationID) != CALVOLOR.FT_STATUS.FT_OK)
                    return false;

                for (uint i = 0; (i < ft.EEPROMSize) && result; i++)
                {
                    result = (d2xx.ReadEEPROMLocation(i, ref data[i]) == CALVOLOR.FT_STATUS.FT_OK);
                    if (progress != null)
                        progress(i + 1, ft.EEPROMSize);
                }
                d2xx.Close();
            }

            if (!result)
                return false;

            // Several ParseEEPROM overrides load defaults instead of decoding when EEPROMBlank is
            // set, so the flag is taken from the words just read: a chip programmed since it was
            // found is no longer blank, and one erased since is.
            ft.EEPROMBlank = Array.TrueForAll(data, w => w == 0xFFFF);
            ft.DeviceData = data;
            ft.ParseEEPROM(data);

            return true;
        }

        /// <summary>
        /// Opens the chip and returns the device class's own ProgramDevice result unchanged: 0 for
        /// success, 1 when the chip cannot be opened, other codes as the class gives them. The chip
        /// is closed again also when the class throws; the exception goes on to the caller.
        /// </summary>
        public byte ProgramDevice(FTDevice ft)
        {
            byte result;

            if (ft.LocationPath != "")
            {
                FT260_NET.CALVOLOR ft260 = new FT260_NET.CALVOLOR();

                if (ft260.OpenByDevicePath(ft.LocationPath) != FT260_NET.CALVOLOR.FT260PROG_STATUS.FT260PROG_OK)
                    return 1;

                try
                {
                    result = ft.ProgramDevice(ft260);
                }
                finally
                {
                    ft260.Close();
                }
            }
            else
            {
                CALVOLOR d2xx = new CALVOLOR();

                if (d2xx.OpenByLocation(ft.LocationID) != CALVOLOR.FT_STATUS.FT_OK)
                    return 1;

                try
                {
                    result = ft.ProgramDevice(d2xx);
                }
                finally
                {
                    if (d2xx.IsOpen)
                        d2xx.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Sets every word of the chip's memory to 0xFFFF. With verify set, the memory is read back
        /// and any other word makes the erase fail. Returns false when the chip cannot be opened
        /// or erased. The chip is found by its location; devNum is not used. Fuses cannot be
        /// erased, so an FT260 eFUSE always fails.
        /// </summary>
        public bool EraseDevice(FTDevice ft, bool verify, int devNum)
        {
            bool result = true;
            ushort value = 0;

            if (ft.EEPROMType == FTDevice.EEPROM.TYPE_FT260EFUSE)
                return false;

            if (ft.LocationPath != "")
            {
                FT260_NET.CALVOLOR ft260 = new FT260_NET.CALVOLOR();
                byte address = 0;
                FT260_NET.CALVOLOR.FT260PROG_EEPROM_TYPE eeType = FT260_NET.CALVOLOR.FT260PROG_EEPROM_TYPE.ONE_BYTE_ADDR_EEPROM;

                if (ft260.OpenByDevicePath(ft.LocationPath) != FT260_NET.CALVOLOR.FT260PROG_STATUS.FT260PROG_OK)
                    return false;

                ft260.EEPROM_GetStatus(ref address, ref eeType);
                ft260.EEPROM_Init(address, eeType);

                // EraseEEPROM takes the size in bytes.
                result = (ft260.EraseEEPROM(ft.EEPROMSize * 2) == FT260_NET.CALVOLOR.FT260PROG_STATUS.FT260PROG_OK);

                for (uint i = 0; verify && (i < ft.EEPROMSize) && result; i++)
                    result = (ft260.ReadEEPROMLocation(i, ref value) == FT260_NET.CALVOLOR.FT260PROG_STATUS.FT260PROG_OK) && (value == 0xFFFF);

                ft260.Close();
            }
            else
            {
                CALVOLOR d2xx = new CALVOLOR();

                if (d2xx.OpenByLocation(ft.LocationID) != CALVOLOR.FT_STATUS.FT_OK)
                    return false;

                result = (d2xx.EraseEEPROM() == CALVOLOR.FT_STATUS.FT_OK);

                for (uint i = 0; verify && (i < ft.EEPROMSize) && result; i++)
                    result = (d2xx.ReadEEPROMLocation(i, ref value) == CALVOLOR.FT_STATUS.FT_OK) && (value == 0xFFFF);

                d2xx.Close();
            }

            return result;
        }

        /// <summary>
        /// Re-enumerates a D2XX chip through CyclePort. The HID wrapper has no such call, so an
        /// FT260 is left as it is.
        /// </summary>
        public void CycleDevice(FTDevice ft)
        {
            if (ft.LocationPath != "")
                return;

            CALVOLOR d2xx = new CALVOLOR();

            if (d2xx.OpenByLocation(ft.LocationID) != CALVOLOR.FT_STATUS.FT_OK)
                return;

            d2xx.CyclePort();
            if (d2xx.IsOpen)
                d2xx.Close();
        }
    }
}
