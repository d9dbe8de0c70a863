// Stand-in for the chip maker's managed D2XX driver wrapper and for the USB chips behind it.
// It holds no driver: the connected chips are emulated in memory. They are listed in the text file
// named by the environment variable FTD2XX_STUB_DEVICES (format below), and every value read back is
// one the program wrote, the chip's image file gave, or the erased state.
using System;
using System.Collections.Generic;
using System.IO;

namespace FTD2XX_NET
{
    /// <summary>
    /// Handle onto one emulated chip. All instances share one process-wide set of chips, so a chip
    /// opened by one instance cannot be opened by another until it is closed.
    /// </summary>
    /// <remarks>
    /// Devices file: '#' starts a comment line, blank lines are ignored, fields are separated by '|'
    /// and trimmed. A chip line is
    /// "type | location id (hex) | serial number | description | EEPROM size in words [| image file]".
    /// The image file holds the EEPROM words as whitespace separated hex text, its path relative to
    /// the devices file's folder. Lines starting with FT260 or VNC2DBG belong to the native
    /// stand-ins and are skipped. Programmer boards are chip lines whose description is
    /// "UMFT4222PROG" or "UMFTPD3A".
    /// </remarks>
    public class CALVOLOR
    {
        /// <summary>
        /// Result of every call. FT_OK is the only success.
        /// </summary>
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_INVALID_HANDLE,          // the handle is not open
            FT_DEVICE_NOT_FOUND,        // no connected chip has that location or description
            FT_DEVICE_NOT_OPENED,       // the chip, or this handle, is already open
            FT_IO_ERROR,                // the chip was unplugged while the handle was open
            FT_EEPROM_READ_FAILED,      // word address beyond the end of the memory
            FT_EEPROM_WRITE_FAILED,     // word address beyond the end, or one-time memory without VPP
            FT_EEPROM_ERASE_FAILED,     // one-time memory cannot be erased
            FT_INVALID_PARAMETER,       // a buffer shorter than the length given
            FT_OTHER_ERROR              // a vendor request the chip has no answer for
        }

        /// <summary>
        /// Chip family, one value per type token of the devices file.
        /// </summary>
        public enum FT_DEVICE
        {
            FT_DEVICE_AM,
            FT_DEVICE_BM,
            FT_DEVICE_232R,
            FT_DEVICE_245R,
            FT_DEVICE_2232,
            FT_DEVICE_2232H,
            FT_DEVICE_4232H,
            FT_DEVICE_232H,
            FT_DEVICE_X_SERIES,
            FT_DEVICE_4222H,
            FT_DEVICE_2233HP,
            FT_DEVICE_4233HP,
            FT_DEVICE_2232HP,
            FT_DEVICE_4232HP,
            FT_DEVICE_233HP,
            FT_DEVICE_232HP,
            FT_DEVICE_2232HA,
            FT_DEVICE_4232HA,
            FT_DEVICE_UNKNOWN
        }

        /// <summary>
        /// One connected chip as GetDeviceList reports it. A class, because callers compare it with
        /// null when no programmer board was found.
        /// </summary>
        public class FT_DEVICE_INFO_NODE
        {
            public FT_DEVICE Type;
            public uint LocId;
            public string SerialNumber;
            public string Description;
        }

        /// <summary>
        /// Type tokens of the devices file and the family each one reports.
        /// </summary>
        private static readonly Dictionary<string, FT_DEVICE> TYPE_TOKENS = new Dictionary<string, FT_DEVICE>
        {
            { "FT232AM", FT_DEVICE.FT_DEVICE_AM },
            { "FT232BM", FT_DEVICE.FT_DEVICE_BM },
            { "FT232R", FT_DEVICE.FT_DEVICE_232R },
            { "FT245R", FT_DEVICE.FT_DEVICE_245R },
            { "FT2232D", FT_DEVICE.FT_DEVICE_2232 },
            { "FT2232H", FT_DEVICE.FT_DEVICE_2232H },
            { "FT4232H", FT_DEVICE.FT_DEVICE_4232H },
            { "FT232H", FT_DEVICE.FT_DEVICE_232H },
            { "FTX", FT_DEVICE.FT_DEVICE_X_SERIES },
            { "FT4222H", FT_DEVICE.FT_DEVICE_4222H },
            { "FT2233HP", FT_DEVICE.FT_DEVICE_2233HP },
            { "FT4233HP", FT_DEVICE.FT_DEVICE_4233HP },
            { "FT2232HP", FT_DEVICE.FT_DEVICE_2232HP },
            { "FT4232HP", FT_DEVICE.FT_DEVICE_4232HP },
            { "FT233HP", FT_DEVICE.FT_DEVICE_233HP },
            { "FT232HP", FT_DEVICE.FT_DEVICE_232HP },
            { "FT2232HA", FT_DEVICE.FT_DEVICE_2232HA },
            { "FT4232HA", FT_DEVICE.FT_DEVICE_4232HA }
        };

        // Vendor requests with a meaning of their own. The FT4222H answers IS_PROGRAMMED from its
        // one-time memory; a programmer board switches the programming supply with VPP_SUPPORT.
        private const ushort VPP_SUPPORT = 1;
        private const ushort IS_PROGRAMMED = 2;

        /// <summary>
        /// Latency timer of a chip that has just been plugged in, in milliseconds.
        /// </summary>
        private const byte POWER_ON_LATENCY = 16;

        /// <summary>
        /// One emulated chip: what its devices-file line gives, plus the state the program changes.
        /// </summary>
        private class Chip
        {
            public FT_DEVICE Type;
            public uint LocId;
            public string SerialNumber;
            public string Description;
            public ushort[] Words;
            public byte Latency = POWER_ON_LATENCY;
            /// <summary>
            /// Last bytes set for each vendor request; a get returns them.
            /// </summary>
            public Dictionary<ushort, byte[]> Requests = new Dictionary<ushort, byte[]>();
            public bool Present;
            public bool Open;

            public bool IsBoard
            {
                get { return Description == "UMFT4222PROG" || Description == "UMFTPD3A"; }
            }

            /// <summary>
            /// An FT4222H target keeps its settings in one-time memory.
            /// </summary>
            public bool IsOneTime
            {
                get { return Type == FT_DEVICE.FT_DEVICE_4222H && !IsBoard; }
            }

            /// <summary>
            /// The one-time memory counts as written once any word has left the erased state.
            /// </summary>
            public bool IsProgrammed
            {
                get { return Array.Exists(Words, w => w != 0xFFFF); }
            }
        }

        // Every chip met so far, keyed by the devices file and its whole line, so an unchanged line
        // keeps its chip (and memory) from one reading to the next.
        private static Dictionary<string, Chip> known = new Dictionary<string, Chip>();
        // Chips listed at the last reading, in file order.
        private static List<Chip> connected = new List<Chip>();

        // The chip this handle has open, or null.
        private Chip chip;

        /// <summary>
        /// True between a successful open and Close (or CyclePort).
        /// </summary>
        public bool IsOpen
        {
            get { return chip != null; }
        }

        /// <summary>
        /// Reads the devices file again and gives the number of chips now connected.
        /// </summary>
        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            ReadDevicesFile();
            devcount = (uint)connected.Count;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Fills the list with the chips found by the last reading of the devices file, in file order.
        /// </summary>
        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            if (devicelist.Length < connected.Count)
                return FT_STATUS.FT_INVALID_PARAMETER;

            for (int i = 0; i < connected.Count; i++)
            {
                Chip c = connected[i];
                devicelist[i] = new FT_DEVICE_INFO_NODE();
                devicelist[i].Type = c.Type;
                devicelist[i].LocId = c.LocId;
                devicelist[i].SerialNumber = c.SerialNumber;
                devicelist[i].Description = c.Description;
            }
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Opens the connected chip at that location.
        /// </summary>
        public FT_STATUS OpenByLocation(uint location)
        {
            ReadDevicesFile();
            return Open(connected.Find(c => c.LocId == location));
        }

        /// <summary>
        /// Opens the first connected chip with that description.
        /// </summary>
        public FT_STATUS OpenByDescription(string description)
        {
            ReadDevicesFile();
            return Open(connected.Find(c => c.Description == description));
        }

        public FT_STATUS Close()
        {
            if (chip == null)
                return FT_STATUS.FT_INVALID_HANDLE;

            chip.Open = false;
            chip = null;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS ReadEEPROMLocation(uint Address, ref ushort EEValue)
        {
            FT_STATUS status = Check();
            if (status != FT_STATUS.FT_OK)
                return status;

            if (Address >= chip.Words.Length)
                return FT_STATUS.FT_EEPROM_READ_FAILED;

            EEValue = chip.Words[Address];
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Writes one word. The FT4222H's one-time memory takes a write only while a programmer board
        /// has its programming supply (VPP) switched on.
        /// </summary>
        public FT_STATUS WriteEEPROMLocation(uint Address, ushort EEValue)
        {
            FT_STATUS status = Check();
            if (status != FT_STATUS.FT_OK)
                return status;

            if (Address >= chip.Words.Length)
                return FT_STATUS.FT_EEPROM_WRITE_FAILED;

            if (chip.IsOneTime && !VppOn())
                return FT_STATUS.FT_EEPROM_WRITE_FAILED;

            chip.Words[Address] = EEValue;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Sets every word to the erased value 0xFFFF. One-time memory cannot be erased.
        /// </summary>
        public FT_STATUS EraseEEPROM()
        {
            FT_STATUS status = Check();
            if (status != FT_STATUS.FT_OK)
                return status;

            if (chip.IsOneTime)
                return FT_STATUS.FT_EEPROM_ERASE_FAILED;

            for (int i = 0; i < chip.Words.Length; i++)
                chip.Words[i] = 0xFFFF;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// The chip re-enumerates: it keeps its memory, and this handle is lost with the old
        /// connection, so the chip has to be opened again.
        /// </summary>
        public FT_STATUS CyclePort()
        {
            FT_STATUS status = Check();
            if (status != FT_STATUS.FT_OK)
                return status;

            chip.Open = false;
            chip = null;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetLatency(ref byte Latency)
        {
            FT_STATUS status = Check();
            if (status != FT_STATUS.FT_OK)
                return status;

            Latency = chip.Latency;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS SetLatency(byte Latency)
        {
            FT_STATUS status = Check();
            if (status != FT_STATUS.FT_OK)
                return status;

            chip.Latency = Latency;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Reads up to len reply bytes of a vendor request into buf. An FT4222H target answers
        /// IS_PROGRAMMED (2) with four bytes, byte 3 nonzero once its one-time memory has been
        /// written. Any other request returns the bytes last set for it on this chip (a board's VPP
        /// and DP_EN state, for example); a request never set has no answer and leaves buf as it was.
        /// </summary>
        public FT_STATUS VendorCmdGet(ushort request, byte[] buf, ushort len)
        {
            FT_STATUS status = Check();
            if (status != FT_STATUS.FT_OK)
                return status;

            if (buf.Length < len)
                return FT_STATUS.FT_INVALID_PARAMETER;

            byte[] reply;
            if (chip.IsOneTime && request == IS_PROGRAMMED)
            {
                reply = new byte[4];
                reply[3] = (byte)(chip.IsProgrammed ? 1 : 0);
            }
            else if (!chip.Requests.TryGetValue(request, out reply))
            {
                return FT_STATUS.FT_OTHER_ERROR;
            }

            Array.Copy(reply, buf, Math.Min(len, reply.Length));
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Sends len bytes of buf with a vendor request; the chip keeps them as that request's state.
        /// On a programmer board request 1 switches VPP (1 on, 0 off), request 2 is DP_EN and
        /// request 3 is the FT260 eFUSE programming select (0x7F before the fuse writes, 0 after).
        /// </summary>
        public FT_STATUS VendorCmdSet(ushort request, byte[] buf, ushort len)
        {
            FT_STATUS status = Check();
            if (status != FT_STATUS.FT_OK)
                return status;

            if (buf.Length < len)
                return FT_STATUS.FT_INVALID_PARAMETER;

            byte[] data = new byte[len];
            Array.Copy(buf, data, len);
            chip.Requests[request] = data;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Takes the chip for this handle. Fails for a chip not connected, a chip open elsewhere, or a
        /// handle that is already open.
        /// </summary>
        private FT_STATUS Open(Chip c)
        {
            if (chip != null)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            if (c == null)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            if (c.Open)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;

            c.Open = true;
            chip = c;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Every call on a chip needs an open handle onto a chip that is still connected.
        /// </summary>
        private FT_STATUS Check()
        {
            if (chip == null)
                return FT_STATUS.FT_INVALID_HANDLE;
            if (!chip.Present)
                return FT_STATUS.FT_IO_ERROR;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// True while a connected programmer board has its programming supply switched on.
        /// </summary>
        private static bool VppOn()
        {
            byte[] vpp;
            return connected.Exists(c => c.IsBoard && c.Requests.TryGetValue(VPP_SUPPORT, out vpp) && vpp.Length > 0 && vpp[0] != 0);
        }

        /// <summary>
        /// Reads the devices file named by FTD2XX_STUB_DEVICES: a line seen before keeps its chip, a
        /// new line plugs in a new chip (erased, or loaded from its image file), and a chip whose line
        /// is gone is unplugged. Unset or empty means nothing is connected.
        /// </summary>
        private static void ReadDevicesFile()
        {
            string path = Environment.GetEnvironmentVariable("FTD2XX_STUB_DEVICES");
            List<Chip> found = new List<Chip>();

            if (!string.IsNullOrEmpty(path))
            {
                path = Path.GetFullPath(path);

                foreach (string line in File.ReadAllLines(path))
                {
                    string[] fields = line.Split('|');
                    for (int i = 0; i < fields.Length; i++)
                        fields[i] = fields[i].Trim();

                    // Comments, blank lines and the lines of the native stand-ins.
                    if (fields[0] == "" || fields[0].StartsWith("#") || fields[0] == "FT260" || fields[0] == "VNC2DBG")
                        continue;

                    string key = path + "|" + string.Join("|", fields);
                    Chip c;
                    if (!known.TryGetValue(key, out c))
                    {
                        c = NewChip(fields, Path.GetDirectoryName(path), line);
                        known[key] = c;
                    }
                    found.Add(c);
                }
            }

            foreach (Chip c in connected)
                c.Present = false;
            foreach (Chip c in found)
                c.Present = true;
            connected = found;
        }

        /// <summary>
        /// Builds the chip of one devices-file line.
        /// </summary>
        private static Chip NewChip(string[] fields, string folder, string line)
        {
            if (fields.Length < 5)
                throw new InvalidDataException("FTD2XX_STUB_DEVICES: a chip line needs type, location, serial number, description and EEPROM size: " + line);

            Chip c = new Chip();
            FT_DEVICE type;
            c.Type = TYPE_TOKENS.TryGetValue(fields[0], out type) ? type : FT_DEVICE.FT_DEVICE_UNKNOWN;
            c.LocId = Convert.ToUInt32(fields[1], 16);
            c.SerialNumber = fields[2];
            c.Description = fields[3];
            c.Words = new ushort[uint.Parse(fields[4])];

            for (int i = 0; i < c.Words.Length; i++)
                c.Words[i] = 0xFFFF;

            if (fields.Length > 5 && fields[5] != "")
            {
                string[] image = File.ReadAllText(Path.Combine(folder, fields[5])).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (image.Length > c.Words.Length)
                    throw new InvalidDataException("FTD2XX_STUB_DEVICES: the image file holds more words than the EEPROM size: " + line);

                for (int i = 0; i < image.Length; i++)
                    c.Words[i] = Convert.ToUInt16(image[i], 16);
            }
            return c;
        }
    }
}
