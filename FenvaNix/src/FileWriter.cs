/*
 * Stores and restores arrays of 16-bit words as raw bytes, two per word, in high-byte-first or
 * low-byte-first order chosen by the msb flag. The binary methods report failure through their
 * bool result instead of throwing, and close the writer or reader, and with it the file, in a
 * finally block.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace FenvaNix
{
    public static class FileWriter
    {
        public static bool SaveXML(XmlDocument xml, string path)
        {
            return false;
        }

        public static bool SaveBinary(ushort[] data, string path, bool msb)
        {
            FileStream output = null;
            BinaryWriter bin = null;
            bool success = true;
            try
            {
                if (path=="")
                {
                    return false;
                }
                else
                {
                    // File.Create replaces any existing file, and data.Length only sets the stream
                    // buffer size; a null array throws here and the method returns false.
                    output = File.Create(path, data.Length);
                    bin = new BinaryWriter(output);
                }
                if (output == null || bin == null)
                    throw new IOException("Failed to open device streams");
                for (int i = 0; i < data.Length;++i)
                {
                    // With msb set, 0x1234 is written as 0x12 then 0x34.
                    if (msb)
                    {
                        bin.Write( (byte)(data[i] >> 8) );
                        bin.Write( (byte)(data[i]) );
                    }
                    else
                    {
                        // BinaryWriter writes a ushort little-endian, so 0x1234 becomes 0x34 then
                        // 0x12.
                        bin.Write(data[i]);
                    }
                }
                
            }
            catch
            {
                success = false;
            }
            finally
            {
                if (bin!=null)
                {
                    bin.Close();
                }
            }
            return success;
        }

        /// <summary>
        /// The caller's array is filled in place, and its length decides how many words are read;
        /// any bytes beyond that in the file are ignored.
        /// </summary>
        public static bool LoadBinary(ref ushort[] data, string path, bool msb)
        {
            FileStream input = null;
            BinaryReader bin = null;
            bool success = false;
            try
            {
                if (path == "")
                {
                    return false;
                }
                else
                {
                    input = File.OpenRead(path);
                    bin = new BinaryReader(input);
                }
                if (input == null || bin == null)
                    throw new IOException("Failed to open device streams");
                for (int i = 0; i < data.Length; ++i)
                {
                    // success turns true as soon as the loop starts, so an empty array returns
                    // false; a file that ends early throws on a later read, which is caught
                    // without resetting success, and the words not yet reached keep their old
                    // values.
                    success = true;
                    if (msb)
                    {
                        // Bytes 0x12, 0x34 give 0x1234 here; the low-byte-first branch below turns
                        // the same bytes into 0x3412.
                        data[i] = (ushort)(bin.ReadByte() << 8);
                        data[i] += (bin.ReadByte());
                    }
                    else
                    {
                        data[i] = (bin.ReadByte());
                        data[i] += (ushort)(bin.ReadByte() << 8);
                    }
                }

            }
            catch
            {
            }
            finally
            {
                if (bin != null)
                {
                    bin.Close();
                }
            }
            return success;
        }
    }
}
