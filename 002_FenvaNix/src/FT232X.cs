// SKELETON
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace FenvaNix
{
    [XmlRoot("FT_EEPROM")]
    public class FT232X : FTDevice
    {
        public class FT_Hardware { public byte DeviceTypeValue { get; set; } }
        public class FT_Port { public FT_Hardware Hardware { get; set; } = new FT_Hardware(); }
        public class FT_CBUS_Signals { public string C0 { get; set; } public string C1 { get; set; } public string C2 { get; set; } public string C3 { get; set; } public string C4 { get; set; } public string C5 { get; set; } public string C6 { get; set; } }
        public class FT_Hardware_Specific { public FT_Port Port_A { get; set; } = new FT_Port(); public FT_CBUS_Signals CBUS_Signals { get; set; } = new FT_CBUS_Signals(); }
        public FT_Hardware_Specific Hardware_Specific { get; set; } = new FT_Hardware_Specific();
        public FT232X() { }
        public FT232X(FTDevice ft) { }
        public FT232X(FTD2XX_NET.CALVOLOR d2xx, uint locID) { }
        public void UpdateCBUS(byte deviceType) { throw new NotImplementedException(); }
        public void UpdateCBUSCombo(ComboBox cb) { throw new NotImplementedException(); }
        public void HideCBUS(FTDIreprogrammer form) { throw new NotImplementedException(); }
    }
}
