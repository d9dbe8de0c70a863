// SKELETON - common settings, templates and main-window part of FTDevice; folded into FTDevice.cs at the end.
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace FenvaNix
{
    public partial class FTDevice
    {
        protected void CopyDevice(FTDevice ft) { throw new NotImplementedException(); }
        protected bool applyTemplate(FTDevice template) { throw new NotImplementedException(); }
        protected void LoadCommon(FTDIreprogrammer form) { throw new NotImplementedException(); }
        public void DefaultDevice() { throw new NotImplementedException(); }
        public bool CheckStringLengths() { throw new NotImplementedException(); }
        public bool CheckSerialNumberLength() { throw new NotImplementedException(); }
        public bool GenerateXML() { throw new NotImplementedException(); }
        public void ParseXML(XmlNode xmlNode, ref TreeNode tn, FTDIreprogrammer f) { throw new NotImplementedException(); }
        public void SetDeviceTitle(uint num) { throw new NotImplementedException(); }
    }
}
