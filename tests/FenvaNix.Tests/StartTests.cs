/*
 * Shows the main window as Main builds it and checks what its Load leaves behind: two tab pages,
 * the blank panel as last panel, the EEPROM tab's image index and a Ready status.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FenvaNix.Tests
{
    public class StartTests
    {
        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field fails here with a
        /// NullReferenceException.
        /// </summary>
        internal static object Field(FTDIreprogrammer form, string name)
        {
            return typeof(FTDIreprogrammer).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void MainWindowStartsAndFinishesItsLoad()
        {
            FTDIreprogrammer form = TestSupport.ShowMainWindow();
            try
            {
                TabControl tabs = (TabControl)Field(form, "tabControl");
                Assert.Equal(new[] { "EEPROM", "FLASH ROM" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                // Form1_Load sets p_Last after writing the help box, so this fails if the help box throws.
                Assert.Same(Field(form, "p_Blank"), Field(form, "p_Last"));
                Assert.Equal(14, ((TabPage)Field(form, "page_EEPROM")).ImageIndex);
                Assert.Equal("Ready", form.lblStatusStrip.Text);
            }
            finally
            {
                // Closing in finally keeps a failed assert from leaving the window open for later
                // tests in the same process.
                form.Close();
            }
        }
    }
}
