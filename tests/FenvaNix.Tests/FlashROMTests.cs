using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace FenvaNix.Tests
{
    public class FlashROMTests
    {
        static FlashROM_Form Program(FTDIreprogrammer form, string file, string hwif)
        {
            FlashROM_Form f = form.f_FlashROM;
            f.tb_FlashROM_File.Text = file;
            f.tb_FlashROM_Interface.Text = hwif;
            // The handler is private, so it is looked up by name with NonPublic | Instance and
            // invoked with the button as sender.
            typeof(FlashROM_Form).GetMethod("btn_FlashROM_Program_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { f.btn_FlashROM_Program, EventArgs.Empty });
            return f;
        }

        [Fact]
        public void ProgramLoadsTheRomFileThroughTheDebugger()
        {
            TestSupport.UseDevices("VNC2DBG | VNC2 Debugger A");
            // A unique temp name per run, written as 10000 zero bytes and deleted in finally.
            string rom = Path.Combine(Path.GetTempPath(), "fenvanix-" + Guid.NewGuid().ToString("N") + ".rom");
            File.WriteAllBytes(rom, new byte[10000]);
            FTDIreprogrammer form = TestSupport.ShowMainWindow();
            try
            {
                FlashROM_Form f = Program(form, rom, "VNC2 Debugger A");
                Assert.Equal("Flash programmed successfully", f.lbl_FlashROM_Status.Text);
                Assert.Equal(100, f.pb_FlashROM_Progress.Value);
            }
            finally
            {
                form.Close();
                File.Delete(rom);
            }
        }

        [Fact]
        public void ProgramRejectsAMissingFile()
        {
            TestSupport.UseDevices("VNC2DBG | VNC2 Debugger A");
            FTDIreprogrammer form = TestSupport.ShowMainWindow();
            try
            {
                // This path is never created, so the handler finds no file.
                FlashROM_Form f = Program(form, Path.Combine(Path.GetTempPath(), "fenvanix-missing.rom"), "VNC2 Debugger A");
                Assert.Equal("Invalid file name", f.lbl_FlashROM_Status.Text);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
