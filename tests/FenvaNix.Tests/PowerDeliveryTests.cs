using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FenvaNix.Tests
{
    /// <summary>
    /// Power delivery settings of an FT4232HP (256-word memory, one power delivery port).
    /// </summary>
    public class PowerDeliveryTests
    {
        [Fact]
        public void ValueSurvivesEepromImage()
        {
            FT4232HP ft = new FT4232HP();
            ft.Power_Delivery.Port_1.Enable = true;
            ft.Power_Delivery.Port_1.Voltage = 9000;

            ushort[] image = ft.DataEEPROM(true);

            FT4232HP read = new FT4232HP();
            read.ParseEEPROM(image);
            Assert.True(read.Power_Delivery.Port_1.Enable);
            Assert.Equal(9000, read.Power_Delivery.Port_1.Voltage);
        }

        [Fact]
        public void ValueSurvivesTemplate()
        {
            FT4232HP ft = new FT4232HP();
            ft.Power_Delivery.Port_1.Current = 1500;
            string path = Path.GetTempFileName();
            ft.GenerateXML();
            ft.XMLDocument.Save(path);

            FTDIreprogrammer main = TestSupport.ShowMainWindow();
            try
            {
                FT4232HP back = (FT4232HP)main.XMLtoDeviceDeserialize(FT4232HP.DEVICE_TYPE, path);
                Assert.Equal(1500, back.Power_Delivery.Port_1.Current);

                // Opening the template builds its tree, where the power delivery node shows the page.
                TreeNode root = new TreeNode();
                back.GenerateXML();
                main.ConvertXMLtoTreeView(back, back.XMLDocument, root.Nodes);
                Assert.Same(main.f_FT4232HP.pd2.p_PD, ((Panels)Find(root, "Power Delivery").Tag).Panel);
            }
            finally
            {
                main.Close();
            }
        }

        static TreeNode Find(TreeNode node, string text)
        {
            if (node.Text == text)
                return node;
            foreach (TreeNode child in node.Nodes)
            {
                TreeNode found = Find(child, text);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
