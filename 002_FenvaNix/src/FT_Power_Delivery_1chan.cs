// SKELETON
using System;
using System.Windows.Forms;
using System.Xml;

namespace FenvaNix
{
    public class FT_Power_Delivery_1chan
    {
        public FT_Power_Delivery_1chan() { }
        public FT_Power_Delivery_1chan(bool b) { }
        public void DeviceConstructor() { throw new NotImplementedException(); }
        public void Default() { throw new NotImplementedException(); }
        public bool ApplyTemplate(FT_Power_Delivery_1chan t) { throw new NotImplementedException(); }
        public void LoadCommon(FT_PD_Form form) { throw new NotImplementedException(); }
        public void ParseXML(XmlNode xmlNode, ref TreeNode tn, FT_PD_Form form) { throw new NotImplementedException(); }
        public void ParseEEPROM(ushort[] dataRead) { throw new NotImplementedException(); }
        public void DataEEPROM(ushort[] data) { throw new NotImplementedException(); }
    }
}
