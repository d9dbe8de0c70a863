using System;
using System.Windows.Forms;
using System.Xml;

namespace FenvaNix
{
    /// <summary>
    /// Power delivery settings of the HP chips, held by each of them as Power_Delivery and shown on
    /// their FT_PD_Form page. The constructor flag matches the page's SPDP_PROPERTIES: true ("1 chan")
    /// gives one power delivery port, false gives two.
    /// </summary>
    /// <remarks>
    /// EEPROM word layout. The words sit above word 127, so they are outside the checksum, and they
    /// are read and written only when the memory is larger than 128 words:
    ///   word 128  Port 1 flags, bit 0 = Enable
    ///   word 129  Port 1 voltage in mV (whole word)
    ///   word 130  Port 1 current in mA (whole word)
    ///   word 131  Port 2 flags, bit 0 = Enable       (two-port layout only)
    ///   word 132  Port 2 voltage in mV (whole word)  (two-port layout only)
    ///   word 133  Port 2 current in mA (whole word)  (two-port layout only)
    /// Other bits and words are written as 0.
    /// </remarks>
    public class FT_Power_Delivery_1chan
    {
        /// <summary>
        /// Name of the property that holds this object on every HP device. It is the first entry of
        /// the page's Tag paths and the name of the template element.
        /// </summary>
        public const string POWER_DELIVERY = "Power_Delivery";

        /// <summary>
        /// First word of each port's block, and the place of each value inside a block.
        /// </summary>
        const int PORT_1_WORD = 128;
        const int PORT_2_WORD = 131;
        const int FLAGS_WORD = 0;
        const int VOLTAGE_WORD = 1;
        const int CURRENT_WORD = 2;

        const ushort BIT_MASK_ENABLE = 0x0001;

        /// <summary>
        /// Defaults set by Default: disabled, 5 V at 3 A.
        /// </summary>
        const ushort DEFAULT_VOLTAGE = 5000;
        const ushort DEFAULT_CURRENT = 3000;

        /// <summary>
        /// The settings of one power delivery port. The voltage and current are the power the port
        /// requests as a sink or offers as a source.
        /// </summary>
        public class FT_PD_Port
        {
            public bool Enable { get; set; }

            /// <summary>
            /// Voltage in mV.
            /// </summary>
            public UInt16 Voltage { get; set; }

            /// <summary>
            /// Current in mA.
            /// </summary>
            public UInt16 Current { get; set; }
        }

        private FT_PD_Port port_1 = new FT_PD_Port();
        private FT_PD_Port port_2;

        /// <summary>
        /// Used by XmlSerializer when a template is read. It starts with Port 1 only; a template of a
        /// two-port chip holds a Port_2 element, which the serializer sets through Port_2.
        /// </summary>
        public FT_Power_Delivery_1chan()
        {
        }

        /// <summary>
        /// True gives one power delivery port; false adds Port 2.
        /// </summary>
        public FT_Power_Delivery_1chan(bool b)
        {
            if (!b)
                port_2 = new FT_PD_Port();
        }

        public FT_PD_Port Port_1
        {
            get { return port_1; }
            set { port_1 = value; }
        }

        /// <summary>
        /// Null in the one-port layout. A null property is left out of the template, so a one-port
        /// chip saves Port_1 only.
        /// </summary>
        public FT_PD_Port Port_2
        {
            get { return port_2; }
            set { port_2 = value; }
        }

        public void DeviceConstructor()
        {
            // Set default configuration
            Default();
        }

        public void Default()
        {
            DefaultPort(Port_1);
            if (Port_2 != null)
                DefaultPort(Port_2);
        }

        /// <summary>
        /// Copies the port values of a template of the same chip. Port 2 is copied only when both
        /// have it.
        /// </summary>
        public bool ApplyTemplate(FT_Power_Delivery_1chan t)
        {
            CopyPort(Port_1, t.Port_1);
            if (Port_2 != null && t.Port_2 != null)
                CopyPort(Port_2, t.Port_2);
            return true;
        }

        /// <summary>
        /// Fills the controls of the chip's power delivery page. The page has Port 2 controls when
        /// this object has Port 2, since both are built with the same flag.
        /// </summary>
        public void LoadCommon(FT_PD_Form form)
        {
            form.chb_PD_Port1_Enable.Checked = Port_1.Enable;
            form.nud_PD_Port1_Voltage.Value = Port_1.Voltage;
            form.nud_PD_Port1_Current.Value = Port_1.Current;

            if (Port_2 != null)
            {
                form.chb_PD_Port2_Enable.Checked = Port_2.Enable;
                form.nud_PD_Port2_Voltage.Value = Port_2.Voltage;
                form.nud_PD_Port2_Current.Value = Port_2.Current;
            }
        }

        /// <summary>
        /// Gives the Power_Delivery, Port_1 and Port_2 tree nodes the power delivery panel and help
        /// text. Other names leave tn.Tag unchanged.
        /// </summary>
        public void ParseXML(XmlNode xmlNode, ref TreeNode tn, FT_PD_Form form)
        {
            switch (xmlNode.Name)
            {
            case POWER_DELIVERY:
            case nameof(Port_1):
            case nameof(Port_2):
                tn.Tag = new Panels(form.p_PD,
                    "<b>Power Delivery</b><p>" +
                    "<b>Enable:</b><br>Turns USB Power Delivery on for the port.<br>" +
                    "<b>Voltage:</b><br>The voltage, in mV, that the port requests as a sink or offers as a source.<br>" +
                    "<b>Current:</b><br>The current, in mA, that the port requests as a sink or offers as a source.<br>" +
                    "<p>Power delivery settings are stored above word 127 and are programmed only into a 256 word EEPROM.<p>");
                break;
            }
        }

        public void ParseEEPROM(UInt16[] dataRead)
        {
            ParsePort(Port_1, dataRead, PORT_1_WORD);
            if (Port_2 != null)
                ParsePort(Port_2, dataRead, PORT_2_WORD);
        }

        /// <summary>
        /// Writes the port blocks into the image built by the chip. The chip computes its checksum
        /// afterwards, over words 0..126 only.
        /// </summary>
        public void DataEEPROM(UInt16[] data)
        {
            DataPort(Port_1, data, PORT_1_WORD);
            if (Port_2 != null)
                DataPort(Port_2, data, PORT_2_WORD);
        }

        private static void DefaultPort(FT_PD_Port port)
        {
            port.Enable = false;
            port.Voltage = DEFAULT_VOLTAGE;
            port.Current = DEFAULT_CURRENT;
        }

        private static void CopyPort(FT_PD_Port port, FT_PD_Port t)
        {
            port.Enable = t.Enable;
            port.Voltage = t.Voltage;
            port.Current = t.Current;
        }

        private static void ParsePort(FT_PD_Port port, UInt16[] dataRead, int word)
        {
            port.Enable = (dataRead[word + FLAGS_WORD] & BIT_MASK_ENABLE) == BIT_MASK_ENABLE;
            port.Voltage = dataRead[word + VOLTAGE_WORD];
            port.Current = dataRead[word + CURRENT_WORD];
        }

        private static void DataPort(FT_PD_Port port, UInt16[] data, int word)
        {
            data[word + FLAGS_WORD] = (UInt16)(port.Enable ? BIT_MASK_ENABLE : 0);
            data[word + VOLTAGE_WORD] = port.Voltage;
            data[word + CURRENT_WORD] = port.Current;
        }
    }
}
