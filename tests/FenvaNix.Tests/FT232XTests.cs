/*
 * Checks the FT232X EEPROM handling two ways: an image built by DataEEPROM is parsed back into a
 * fresh object, and ProgramDevice runs against an emulated CALVOLOR chip whose words are read
 * before and after to show a refused setting leaves memory untouched.
 */
using System.Linq;
using FTD2XX_NET;
using Xunit;

namespace FenvaNix.Tests
{
    public class FT232XTests
    {
        /// <summary>
        /// The image DataEEPROM builds decodes back to the same pin functions and driver.
        /// </summary>
        [Fact]
        public void ImageRoundTripKeepsCbusAndDriver()
        {
            // Only C0, C3 and C6 are set; C1 is left alone, so the assert on it checks what an
            // unset pin decodes to.
            FT232X ft = new FT232X();
            ft.Hardware_Specific.Port_A.Driver.D2XX = true;
            ft.Hardware_Specific.Port_A.Driver.VCP = false;
            ft.Hardware_Specific.CBUS_Signals.C0 = "GPIO";
            ft.Hardware_Specific.CBUS_Signals.C3 = "VBUS_SENSE";
            ft.Hardware_Specific.CBUS_Signals.C6 = "Keep_Awake#";

            FT232X back = new FT232X();
            back.ParseEEPROM(ft.DataEEPROM(false));

            Assert.True(back.Hardware_Specific.Port_A.Driver.D2XX);
            Assert.False(back.Hardware_Specific.Port_A.Driver.VCP);
            Assert.Equal("GPIO", back.Hardware_Specific.CBUS_Signals.C0);
            Assert.Equal("Tristate", back.Hardware_Specific.CBUS_Signals.C1);
            Assert.Equal("VBUS_SENSE", back.Hardware_Specific.CBUS_Signals.C3);
            Assert.Equal("Keep_Awake#", back.Hardware_Specific.CBUS_Signals.C6);
        }

        /// <summary>
        /// USB Suspend VBus without a VBUS_SENSE pin is refused with 3 and the chip keeps its memory.
        /// </summary>
        [Fact]
        public void SuspendVBusWithoutSenseIsRefused()
        {
            // One FTX chip at location 0x1000 with 128 words and no image file, so its memory
            // starts with every word at 0xFFFF.
            TestSupport.UseDevices("FTX | 0x1000 | FTX001 | FT230X Basic UART | 128");
            CALVOLOR d2xx = new CALVOLOR();
            Assert.Equal(CALVOLOR.FT_STATUS.FT_OK, d2xx.OpenByLocation(0x1000));
            ushort[] before = ReadWords(d2xx);

            FT232X ft = new FT232X();
            ft.Hardware_Specific.USB_Suspend_VBus = true;
            byte result = ft.ProgramDevice(d2xx);

            // ProgramDevice reports the refusal as 3, and the word-by-word comparison checks that
            // the memory is unchanged afterwards.
            Assert.Equal(3, result);
            Assert.True(before.SequenceEqual(ReadWords(d2xx)));
            d2xx.Close();
        }

        private static ushort[] ReadWords(CALVOLOR d2xx)
        {
            // Sized to the 128-word EEPROM of the devices line, so every address is below the end
            // the stub checks against.
            ushort[] words = new ushort[128];
            for (uint i = 0; i < words.Length; i++)
                d2xx.ReadEEPROMLocation(i, ref words[i]);
            return words;
        }
    }
}
