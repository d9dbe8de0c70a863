/*
 * Checks how FTDevice and its chip classes turn settings into EEPROM words and back. Most tests
 * build a word image with DataEEPROM, check single words or bit masks in it, then parse it into a
 * fresh object and compare the settings. The last two tests run against in-memory chips listed
 * through TestSupport.UseDevices and read or written through a CALVOLOR handle. Those tests also
 * depend on how CALVOLOR handles its image files and handles.
 */
using System;
using System.IO;
using FTD2XX_NET;
using Xunit;

namespace FenvaNix.Tests
{
    /// <summary>
    /// The EEPROM rules of FTDevice that reading and programming a chip rest on.
    /// </summary>
    public class FTDeviceEepromTests
    {
        /// <summary>
        /// Subclassing gives the test a way to run CalculateChecksum on a bare FTDevice with no
        /// chip settings around it.
        /// </summary>
        private class Image : FTDevice
        {
            public void Checksum(ushort[] data) { CalculateChecksum(data); }
        }

        [Fact]
        public void Checksum_RotatesFromSeedUpToChecksumLocation()
        {
            // 0xAAAA ^ 0x0001 = 0xAAAB, rotated 0x5557; ^ 0x0000, rotated 0xAAAE.
            Image image = new Image { ChecksumLocation = 2 };
            // The checksum goes into index 2, so word 3 lies past ChecksumLocation and must come
            // through unchanged.
            ushort[] data = { 0x0001, 0x0000, 0x0000, 0x1234 };

            image.Checksum(data);

            Assert.Equal(0xAAAE, data[2]);
            Assert.Equal(0x1234, data[3]);
        }

        /// <summary>
        /// The same strings are written and parsed once for each EEPROM type: 64 words for TYPE_46
        /// and 128 words for TYPE_56.
        /// </summary>
        [Theory]
        [InlineData(FTDevice.EEPROM.TYPE_46, 64u)]
        [InlineData(FTDevice.EEPROM.TYPE_56, 128u)]
        public void StringDescriptors_RoundTripThroughBothPointerLayouts(int type, uint size)
        {
            // The checksum goes in the last word: 63 or 127.
            FT2232H chip = new FT2232H { EEPROMType = type, EEPROMSize = size, ChecksumLocation = size - 1 };
            chip.USB_String_Descriptors.Manufacturer = "CALVOLOR";
            chip.USB_String_Descriptors.Product_Description = "Dual Port";
            chip.USB_String_Descriptors.SerialNumber = "AB123456";

            // The high byte 0x12 is the descriptor length: 8 characters of 2 bytes each, plus a
            // 2-byte header, makes 18.
            ushort[] data = chip.DataEEPROM(true);
            // "CALVOLOR" is 18 bytes at word 0x0D (0x1A + 0x80) or 0x4D (0x9A).
            Assert.Equal(0x129A, data[7]);

            // The reader gets the same type and size, because the same pointer byte 0x9A names
            // word 0x0D on one type and word 0x4D on the other.
            FT2232H read = new FT2232H { EEPROMType = type, EEPROMSize = size };
            Assert.True(read.ParseEEPROM(data));
            Assert.Equal("CALVOLOR", read.USB_String_Descriptors.Manufacturer);
            Assert.Equal("Dual Port", read.USB_String_Descriptors.Product_Description);
            Assert.Equal("AB123456", read.USB_String_Descriptors.SerialNumber);
            // The prefix is expected to come back as the first two characters of the stored serial
            // number.
            Assert.Equal("AB", read.USB_String_Descriptors.SerialNumberPrefix);
            Assert.True(read.USB_String_Descriptors.SerialNumber_Enabled);
        }

        [Fact]
        public void UsbConfigWord_RoundTrips()
        {
            FT232A chip = new FT232A();
            chip.USB_Config_Descriptor.bmAttributes.SelfPowered = true;
            chip.USB_Config_Descriptor.bmAttributes.BusPowered = false;
            chip.USB_Config_Descriptor.bmAttributes.RemoteWakeupEnabled = true;
            chip.USB_Config_Descriptor.MaxPower = 200;

            ushort[] data = chip.DataEEPROM(true);
            // The high byte 0x64 is 100, which is 200 mA in USB's 2 mA units. The low byte 0xE0
            // sets bit 7 (always one in a USB configuration descriptor), bit 6 (self-powered) and
            // bit 5 (remote wakeup).
            Assert.Equal(0x64E0, data[4]);

            FT232A read = new FT232A();
            read.ParseEEPROM(data);
            Assert.True(read.USB_Config_Descriptor.bmAttributes.SelfPowered);
            Assert.False(read.USB_Config_Descriptor.bmAttributes.BusPowered);
            Assert.True(read.USB_Config_Descriptor.bmAttributes.RemoteWakeupEnabled);
            Assert.Equal(200u, read.USB_Config_Descriptor.MaxPower);
        }
    

        /// <summary>
        /// A GPIO drive lowered and a slave-select pull cleared after the read are what the FT4222H image carries.
        /// </summary>
        [Fact]
        public void FT4222H_LoweredDriveAndClearedPullAreWritten()
        {
            // The first image carries the high drive and the pull-up, so the parsed object starts
            // with both set.
            FT4222H chip = new FT4222H();
            chip.Hardware_Specific.GPIO.GPIO0_Drive = "16mA";
            chip.Hardware_Specific.QSPI.SlaveSelect_PullUp = true;
            FT4222H read = new FT4222H();
            read.ParseEEPROM(chip.DataEEPROM(false));

            read.Hardware_Specific.GPIO.GPIO0_Drive = "4mA";
            read.Hardware_Specific.QSPI.SlaveSelect_PullUp = false;
            // The mask covers bits 0, 1 and 12 of word 6; once the settings are lowered and
            // cleared, none of these bits may be left over from the parsed image.
            Assert.Equal(0, read.DataEEPROM(false)[6] & 0x1003);
        }

        /// <summary>
        /// The FT232H's AD-group drive sits in word 6's low bits (A_DRIVE_CURRENT), the AC group's in bits 4-5.
        /// </summary>
        [Fact]
        public void FT232H_GroupDrivesKeepTheirOwnBits()
        {
            FT232H chip = new FT232H();
            chip.Hardware_Specific.IO_Pins.Group_AD.Drive = "16mA";
            ushort[] data = chip.DataEEPROM(false);
            // The mask 0x0033 picks bits 0-1 (AD group) and bits 4-5 (AC group); 0x0003 means AD
            // holds code 3 and AC is still at its 4mA default, code 0.
            Assert.Equal(0x0003, data[6] & 0x0033);

            FT232H read = new FT232H();
            read.ParseEEPROM(data);
            Assert.Equal("16mA", read.Hardware_Specific.IO_Pins.Group_AD.Drive);
            Assert.Equal("4mA", read.Hardware_Specific.IO_Pins.Group_AC.Drive);
        }

        [Fact]
        public void NewFTDevice_SizesTheMemoryFromTheSizeCode()
        {
            // A 256-word chip whose size word (0x0C) says 0x56, and an erased 64-word chip.
            string image = "fenvanix-image-" + Guid.NewGuid().ToString("N") + ".txt";
            // The devices line gives the image name without a folder, and NewChip resolves it
            // against the devices file's folder. The GUID keeps each run's file apart.
            File.WriteAllText(Path.Combine(Path.GetTempPath(), image), "0808 0403 6010 0700 A080 0008 0000 0000 0000 0000 0000 0000 0056");
            TestSupport.UseDevices("FT2232H | 0x2001 | S1 | Dual | 256 | " + image, "FT2232H | 0x2002 | S2 | Dual | 64");
            CALVOLOR d2xx = new CALVOLOR();

            FT2232H coded = new FT2232H(d2xx, 0x2001);
            // The chip holds 256 words, but the expected size of 128 comes from the size code 0x56
            // in word 0x0C, not from the memory.
            Assert.Equal(128u, coded.EEPROMSize);
            Assert.Equal(FTDevice.EEPROM.TYPE_56, coded.EEPROMType);
            Assert.False(coded.EEPROMBlank);
            // The chip is closed again, so the scan can open it.
            Assert.Equal(CALVOLOR.FT_STATUS.FT_OK, d2xx.OpenByLocation(0x2001));
            d2xx.Close();

            // With no size code in the erased words, the expected size matches the 64 words given
            // in its devices line.
            FT2232H blank = new FT2232H(d2xx, 0x2002);
            Assert.Equal(64u, blank.EEPROMSize);
            Assert.Equal(FTDevice.EEPROM.TYPE_46, blank.EEPROMType);
            Assert.Equal(63u, blank.ChecksumLocation);
            Assert.True(blank.EEPROMBlank);
        }
    

        [Fact]
        public void ProgramDevice_WritesEveryWordAndFailsWithoutTheChip()
        {
            TestSupport.UseDevices("FT232AM | 0x2003 | S3 | Serial | 64");
            CALVOLOR d2xx = new CALVOLOR();
            // The constructor reads the chip at location 0x2003 through d2xx.
            FT232A chip = new FT232A(d2xx, 0x2003);
            chip.USB_String_Descriptors.SerialNumber = "AM000001";

            Assert.Equal(FTDIreprogrammer.PROGRAM_SUCCESS, chip.ProgramDevice(d2xx));
            ushort[] image = chip.DataEEPROM(true);
            // These reads go through the same d2xx handle, so the loop relies on ProgramDevice
            // leaving that handle open on the chip.
            for (uint i = 0; i < 64; i++)
            {
                ushort word = 0;
                d2xx.ReadEEPROMLocation(i, ref word);
                Assert.Equal(image[i], word);
            }

            d2xx.Close();
            // After Close, Check makes every read, write and erase on d2xx return
            // FT_INVALID_HANDLE; the test expects ProgramDevice to report this as EE_PROG_FAILED.
            Assert.Equal(FTDIreprogrammer.EE_PROG_FAILED, chip.ProgramDevice(d2xx));
        }
    }
}
