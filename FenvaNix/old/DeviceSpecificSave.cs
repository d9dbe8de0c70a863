/*
 * Turns a flat array of strings into a per-device "Hardware_Specific" XML subtree. Each public
 * method handles one device family. It creates an element, appends it under the supplied root
 * node, fills child elements from fixed positions of xmlInnerText, and returns the same document
 * it was given. The methods share no state and do not depend on call order. Every method starts
 * reading at index 17, so the caller must put the common entries at 0–16 and the device entries
 * after them in exactly the order used here.
 */
using System.Windows.Forms;
using System.Xml;

namespace FenvaNix
{
/// <summary>
/// Holds no fields, so one instance can be reused for any number of saves.
/// </summary>
class DeviceSpecificSave
{

    /// <summary>
    /// Writes the four-port layout. It reads index 17 for TPRDRV, three driver values per port at
    /// 18–29, and three pin settings per IO group at 30–41, so xmlInnerText needs at least 42
    /// entries or an IndexOutOfRangeException is thrown. Nodes are created with xmldoc, so root
    /// must belong to that same document for AppendChild to accept them. Each call appends another
    /// Hardware_Specific element, and earlier ones are not replaced.
    /// </summary>
    public XmlDocument saveFT4232H(XmlDocument xmldoc, XmlNode root, FTDIreprogrammer form, string[] xmlInnerText)
    {
        XmlNode specific = xmldoc.CreateElement("Hardware_Specific");

        XmlNode TPRDRV = xmldoc.CreateElement("TPRDRV");
        TPRDRV.InnerText = xmlInnerText[17];

        specific.AppendChild(TPRDRV);

        // Attaching the container before its children is fine because later AppendChild calls on
        // specific still show up under root.
        root.AppendChild(specific);

        XmlNode devA = xmldoc.CreateElement("Port_A");
        XmlNode devB = xmldoc.CreateElement("Port_B");
        XmlNode devC = xmldoc.CreateElement("Port_C");
        XmlNode devD = xmldoc.CreateElement("Port_D");
        // Port order A–D here fixes the element order in the saved XML.
        specific.AppendChild(devA);
        specific.AppendChild(devB);
        specific.AppendChild(devC);
        specific.AppendChild(devD);

        //Port A
        XmlNode A_VCP = xmldoc.CreateElement("Virtual_Com_Port");
        A_VCP.InnerText = xmlInnerText[18];
        XmlNode A_D2XX = xmldoc.CreateElement("D2XX_Direct");
        A_D2XX.InnerText = xmlInnerText[19];
        XmlNode A_RIRS485 = xmldoc.CreateElement("RI_RS485_enable");
        A_RIRS485.InnerText = xmlInnerText[20];
        devA.AppendChild(A_VCP);
        devA.AppendChild(A_D2XX);
        devA.AppendChild(A_RIRS485);

        //Port B
        XmlNode B_VCP = xmldoc.CreateElement("Virtual_Com_Port");
        B_VCP.InnerText = xmlInnerText[21];
        XmlNode B_D2XX = xmldoc.CreateElement("D2XX_Direct");
        B_D2XX.InnerText = xmlInnerText[22];
        XmlNode B_RIRS485 = xmldoc.CreateElement("RI_RS485_enable");
        B_RIRS485.InnerText = xmlInnerText[23];
        devB.AppendChild(B_VCP);
        devB.AppendChild(B_D2XX);
        devB.AppendChild(B_RIRS485);

        //port C
        XmlNode C_VCP = xmldoc.CreateElement("Virtual_Com_Port");
        C_VCP.InnerText = xmlInnerText[24];
        XmlNode C_D2XX = xmldoc.CreateElement("D2XX_Direct");
        C_D2XX.InnerText = xmlInnerText[25];
        XmlNode C_RIRS485 = xmldoc.CreateElement("RI_RS485_enable");
        C_RIRS485.InnerText = xmlInnerText[26];
        devC.AppendChild(C_VCP);
        devC.AppendChild(C_D2XX);
        devC.AppendChild(C_RIRS485);

        //port D
        XmlNode D_VCP = xmldoc.CreateElement("Virtual_Com_Port");
        D_VCP.InnerText = xmlInnerText[27];
        XmlNode D_D2XX = xmldoc.CreateElement("D2XX_Direct");
        D_D2XX.InnerText = xmlInnerText[28];
        XmlNode D_RIRS485 = xmldoc.CreateElement("RI_RS485_enable");
        D_RIRS485.InnerText = xmlInnerText[29];
        devD.AppendChild(D_VCP);
        devD.AppendChild(D_D2XX);
        devD.AppendChild(D_RIRS485);

        //do IOpins
        XmlNode IO_Pins = xmldoc.CreateElement("IO_Pins");
        XmlNode IO_A = xmldoc.CreateElement("Group_A");
        XmlNode IO_B = xmldoc.CreateElement("Group_B");
        XmlNode IO_C = xmldoc.CreateElement("Group_C");
        XmlNode IO_D = xmldoc.CreateElement("Group_D");

        specific.AppendChild(IO_Pins);
        IO_Pins.AppendChild(IO_A);
        IO_Pins.AppendChild(IO_B);
        IO_Pins.AppendChild(IO_C);
        IO_Pins.AppendChild(IO_D);

        // Group g (A=0 … D=3) reads 30+3g to 32+3g; for group D, g=3 gives 39, 40 and 41, which is
        // the highest index this method touches.
        XmlNode aSlew = xmldoc.CreateElement("SlowSlew");
        XmlNode aSchmitt = xmldoc.CreateElement("Schmitt");
        XmlNode aDrive = xmldoc.CreateElement("Drive");
        aSlew.InnerText = xmlInnerText[30];
        aSchmitt.InnerText = xmlInnerText[31];
        aDrive.InnerText = xmlInnerText[32];
        IO_A.AppendChild(aSlew);
        IO_A.AppendChild(aSchmitt);
        IO_A.AppendChild(aDrive);

        XmlNode bSlew = xmldoc.CreateElement("SlowSlew");
        XmlNode bSchmitt = xmldoc.CreateElement("Schmitt");
        XmlNode bDrive = xmldoc.CreateElement("Drive");
        bSlew.InnerText = xmlInnerText[33];
        bSchmitt.InnerText = xmlInnerText[34];
        bDrive.InnerText = xmlInnerText[35];
        IO_B.AppendChild(bSlew);
        IO_B.AppendChild(bSchmitt);
        IO_B.AppendChild(bDrive);

        XmlNode cSlew = xmldoc.CreateElement("SlowSlew");
        XmlNode cSchmitt = xmldoc.CreateElement("Schmitt");
        XmlNode cDrive = xmldoc.CreateElement("Drive");
        cSlew.InnerText = xmlInnerText[36];
        cSchmitt.InnerText = xmlInnerText[37];
        cDrive.InnerText = xmlInnerText[38];
        IO_C.AppendChild(cSlew);
        IO_C.AppendChild(cSchmitt);
        IO_C.AppendChild(cDrive);

        XmlNode dSlew = xmldoc.CreateElement("SlowSlew");
        XmlNode dSchmitt = xmldoc.CreateElement("Schmitt");
        XmlNode dDrive = xmldoc.CreateElement("Drive");
        dSlew.InnerText = xmlInnerText[39];
        dSchmitt.InnerText = xmlInnerText[40];
        dDrive.InnerText = xmlInnerText[41];
        IO_D.AppendChild(dSlew);
        IO_D.AppendChild(dSchmitt);
        IO_D.AppendChild(dDrive);

        return xmldoc;
    }

    /// <summary>
    /// Writes the two-port layout with split IO groups. Index 17 is Suspend_DBUS7 and 18 is TPRDRV.
    /// Port A uses 19–24 and port B uses 25–30, with four hardware modes then two driver values
    /// each. The four IO groups use 31–42, so xmlInnerText needs at least 43 entries.
    /// </summary>
    public XmlDocument saveFT2232H(XmlDocument xmldoc, XmlNode xmlRoot, FTDIreprogrammer form, string[] xmlInnerText)
    {
        XmlNode specific = xmldoc.CreateElement("Hardware_Specific");
        XmlNode devA;
        XmlNode aHardware;
        XmlNode aDriver;
        XmlNode devB;
        XmlNode bHardware;
        XmlNode bDriver;

        // Suspend_DBUS7 is appended before TPRDRV, matching index order 17 then 18.
        XmlNode suspendDBUS7 = xmldoc.CreateElement("Suspend_DBUS7");
        suspendDBUS7.InnerText = xmlInnerText[17];

        XmlNode TPRDRV = xmldoc.CreateElement("TPRDRV");
        TPRDRV.InnerText = xmlInnerText[18];

        specific.AppendChild(suspendDBUS7);
        specific.AppendChild(TPRDRV);

        // Each port gets a Hardware child and a Driver child, in that order, so every port subtree
        // has the same shape.
        devA = xmldoc.CreateElement("Port_A");
        aHardware = xmldoc.CreateElement("Hardware");
        aDriver = xmldoc.CreateElement("Driver");

        devB = xmldoc.CreateElement("Port_B");
        bHardware = xmldoc.CreateElement("Hardware");
        bDriver = xmldoc.CreateElement("Driver");

        xmlRoot.AppendChild(specific);
        specific.AppendChild(devA);
        devA.AppendChild(aHardware);
        devA.AppendChild(aDriver);

        specific.AppendChild(devB);
        devB.AppendChild(bHardware);
        devB.AppendChild(bDriver);

        //do A
        XmlNode A_uart = xmldoc.CreateElement("UART");
        XmlNode A_fifo = xmldoc.CreateElement("_245FIFO");
        XmlNode A_cpu = xmldoc.CreateElement("CPUFIFO");
        XmlNode A_opto = xmldoc.CreateElement("OPTO");

        A_uart.InnerText = xmlInnerText[19];
        A_fifo.InnerText = xmlInnerText[20];
        A_cpu.InnerText = xmlInnerText[21];
        A_opto.InnerText = xmlInnerText[22];

        aHardware.AppendChild(A_uart);
        aHardware.AppendChild(A_fifo);
        aHardware.AppendChild(A_cpu);
        aHardware.AppendChild(A_opto);

        // Driver element names here are VirtualCOM and D2XX, unlike Virtual_Com_Port and
        // D2XX_Direct in the FT4232H and FT2232D methods. Any reader of the file has to match the
        // name used for each device.
        XmlNode A_VCP = xmldoc.CreateElement("VirtualCOM");
        XmlNode A_D2XX = xmldoc.CreateElement("D2XX");

        A_VCP.InnerText = xmlInnerText[23];
        A_D2XX.InnerText = xmlInnerText[24];

        aDriver.AppendChild(A_VCP);
        aDriver.AppendChild(A_D2XX);

        //do B
        XmlNode B_uart = xmldoc.CreateElement("UART");
        XmlNode B_fifo = xmldoc.CreateElement("_245FIFO");
        XmlNode B_cpu = xmldoc.CreateElement("CPUFIFO");
        XmlNode B_opto = xmldoc.CreateElement("OPTO");

        B_uart.InnerText = xmlInnerText[25];
        B_fifo.InnerText = xmlInnerText[26];
        B_cpu.InnerText = xmlInnerText[27];
        B_opto.InnerText = xmlInnerText[28];

        bHardware.AppendChild(B_uart);
        bHardware.AppendChild(B_fifo);
        bHardware.AppendChild(B_cpu);
        bHardware.AppendChild(B_opto);

        XmlNode B_VCP = xmldoc.CreateElement("VirtualCOM");
        XmlNode B_D2XX = xmldoc.CreateElement("D2XX");

        B_VCP.InnerText = xmlInnerText[29];
        B_D2XX.InnerText = xmlInnerText[30];

        bDriver.AppendChild(B_VCP);
        bDriver.AppendChild(B_D2XX);


        //do IOpins
        XmlNode IO_Pins = xmldoc.CreateElement("IO_Pins");
        XmlNode IO_AL = xmldoc.CreateElement("Group_AL");
        XmlNode IO_AH = xmldoc.CreateElement("Group_AH");
        XmlNode IO_BL = xmldoc.CreateElement("Group_BL");
        XmlNode IO_BH = xmldoc.CreateElement("Group_BH");

        specific.AppendChild(IO_Pins);
        IO_Pins.AppendChild(IO_AL);
        IO_Pins.AppendChild(IO_AH);
        IO_Pins.AppendChild(IO_BL);
        IO_Pins.AppendChild(IO_BH);

        XmlNode aAL_Slew = xmldoc.CreateElement("SlowSlew");
        XmlNode aAL_Schmitt = xmldoc.CreateElement("Schmitt");
        XmlNode aAL_Drive = xmldoc.CreateElement("Drive");

        aAL_Slew.InnerText = xmlInnerText[31];
        aAL_Schmitt.InnerText = xmlInnerText[32];
        aAL_Drive.InnerText = xmlInnerText[33];

        IO_AL.AppendChild(aAL_Slew);
        IO_AL.AppendChild(aAL_Schmitt);
        IO_AL.AppendChild(aAL_Drive);

        // The aHW_/bHW_ locals fill the high groups (Group_AH and Group_BH), despite the HW
        // spelling.
        XmlNode aHW_Slew = xmldoc.CreateElement("SlowSlew");
        XmlNode aHW_Schmitt = xmldoc.CreateElement("Schmitt");
        XmlNode aHW_Drive = xmldoc.CreateElement("Drive");

        aHW_Slew.InnerText = xmlInnerText[34];
        aHW_Schmitt.InnerText = xmlInnerText[35];
        aHW_Drive.InnerText = xmlInnerText[36];

        IO_AH.AppendChild(aHW_Slew);
        IO_AH.AppendChild(aHW_Schmitt);
        IO_AH.AppendChild(aHW_Drive);

        XmlNode bAL_Slew = xmldoc.CreateElement("SlowSlew");
        XmlNode bAL_Schmitt = xmldoc.CreateElement("Schmitt");
        XmlNode bAL_Drive = xmldoc.CreateElement("Drive");

        bAL_Slew.InnerText = xmlInnerText[37];
        bAL_Schmitt.InnerText = xmlInnerText[38];
        bAL_Drive.InnerText = xmlInnerText[39];

        IO_BL.AppendChild(bAL_Slew);
        IO_BL.AppendChild(bAL_Schmitt);
        IO_BL.AppendChild(bAL_Drive);

        XmlNode bHW_Slew = xmldoc.CreateElement("SlowSlew");
        XmlNode bHW_Schmitt = xmldoc.CreateElement("Schmitt");
        XmlNode bHW_Drive = xmldoc.CreateElement("Drive");

        bHW_Slew.InnerText = xmlInnerText[40];
        bHW_Schmitt.InnerText = xmlInnerText[41];
        bHW_Drive.InnerText = xmlInnerText[42];

        IO_BH.AppendChild(bHW_Slew);
        IO_BH.AppendChild(bHW_Schmitt);
        IO_BH.AppendChild(bHW_Drive);

        return xmldoc;
    }

    /// <summary>
    /// The smallest layout, with three flags read from indices 17–19 straight under
    /// Hardware_Specific, so xmlInnerText needs at least 20 entries. Here the container is attached
    /// to xmlRoot before any child exists, and the result is the same as attaching it last.
    /// </summary>
    public XmlDocument saveFT245R(XmlDocument xmldoc, XmlNode xmlRoot, FTDIreprogrammer form, string[] xmlInnerText)
    {
        XmlNode specific = xmldoc.CreateElement("Hardware_Specific");
        xmlRoot.AppendChild(specific);

        // Element order HighIO, D2XXDriver, ExternalOscillator matches index order 17, 18, 19. The
        // same three elements begin the FT232R layout.
        XmlNode ioType = xmldoc.CreateElement("HighIO");
        XmlNode d2xxType = xmldoc.CreateElement("D2XXDriver");
        XmlNode externalOSC = xmldoc.CreateElement("ExternalOscillator");

        ioType.InnerText = xmlInnerText[17];
        d2xxType.InnerText = xmlInnerText[18];
        externalOSC.InnerText = xmlInnerText[19];

        specific.AppendChild(ioType);
        specific.AppendChild(d2xxType);
        specific.AppendChild(externalOSC);

        return xmldoc;
    }

    /// <summary>
    /// Starts with the same three elements as the FT245R layout (indices 17–19). It then adds eight
    /// RS232 inversion flags at 20–27 and five control-pin entries at 28–32, so xmlInnerText needs
    /// at least 33 entries.
    /// </summary>
    public XmlDocument saveFT232R(XmlDocument xmldoc, XmlNode xmlRoot, FTDIreprogrammer form, string[] xmlInnerText)
    {
        XmlNode specific = xmldoc.CreateElement("Hardware_Specific");
        xmlRoot.AppendChild(specific);

        XmlNode ioType = xmldoc.CreateElement("HighIO");
        XmlNode d2xxType = xmldoc.CreateElement("D2XXDriver");
        XmlNode externalOSC = xmldoc.CreateElement("ExternalOscillator");

        ioType.InnerText = xmlInnerText[17];
        d2xxType.InnerText = xmlInnerText[18];
        externalOSC.InnerText = xmlInnerText[19];

        specific.AppendChild(ioType);
        specific.AppendChild(d2xxType);
        specific.AppendChild(externalOSC);

        // The signal nodes are declared in a different order from their index order. What fixes
        // the XML order is the assignment and AppendChild sequence below: TXD, RXD, RTS, CTS, DTR,
        // DSR, DCD, RI for indices 20 to 27.
        XmlNode invert = xmldoc.CreateElement("Invert_RS232_Signals");
        specific.AppendChild(invert);
        XmlNode i_TXD = xmldoc.CreateElement("TXD");
        XmlNode i_RTS;
        XmlNode i_RXD = xmldoc.CreateElement("RXD");
        XmlNode i_DTR;
        XmlNode i_CTS = xmldoc.CreateElement("CTS");
        XmlNode i_DSR;
        XmlNode i_DCD;
        XmlNode i_RI = xmldoc.CreateElement("RI");
        i_RTS = xmldoc.CreateElement("RTS");
        i_DTR = xmldoc.CreateElement("DTR");
        i_DSR = xmldoc.CreateElement("DSR");
        i_DCD = xmldoc.CreateElement("DCD");

        // Each signal reads index 20 plus its position in the append list, so DTR, fifth in the
        // list, reads 24.
        i_TXD.InnerText = xmlInnerText[20];
        i_RXD.InnerText = xmlInnerText[21];
        i_RTS.InnerText = xmlInnerText[22];
        i_CTS.InnerText = xmlInnerText[23];
        i_DTR.InnerText = xmlInnerText[24];
        i_DSR.InnerText = xmlInnerText[25];
        i_DCD.InnerText = xmlInnerText[26];
        i_RI.InnerText = xmlInnerText[27];

        invert.AppendChild(i_TXD);
        invert.AppendChild(i_RXD);
        invert.AppendChild(i_RTS);
        invert.AppendChild(i_CTS);
        invert.AppendChild(i_DTR);
        invert.AppendChild(i_DSR);
        invert.AppendChild(i_DCD);
        invert.AppendChild(i_RI);

        // Cn reads index 28+n, so C4 reads 32, the highest index this method uses.
        XmlNode controls = xmldoc.CreateElement("IO_Controls");
        XmlNode c_c0 = xmldoc.CreateElement("C0");
        XmlNode c_c1 = xmldoc.CreateElement("C1");
        XmlNode c_c2 = xmldoc.CreateElement("C2");
        XmlNode c_c3 = xmldoc.CreateElement("C3");
        XmlNode c_c4 = xmldoc.CreateElement("C4");

        // IO_Controls is appended after Invert_RS232_Signals, so it is the last child of
        // Hardware_Specific.
        specific.AppendChild(controls);
        c_c0.InnerText = xmlInnerText[28];
        c_c1.InnerText = xmlInnerText[29];
        c_c2.InnerText = xmlInnerText[30];
        c_c3.InnerText = xmlInnerText[31];
        c_c4.InnerText = xmlInnerText[32];
        controls.AppendChild(c_c0);
        controls.AppendChild(c_c1);
        controls.AppendChild(c_c2);
        controls.AppendChild(c_c3);
        controls.AppendChild(c_c4);

        return xmldoc;
    }

    /// <summary>
    /// Writes a two-port layout with no top-level flags and no IO_Pins section. Each port holds
    /// five hardware values then two driver values, seven indices in total. Port A covers 17–23 and
    /// port B 24–30, so xmlInnerText needs at least 31 entries.
    /// </summary>
    public XmlDocument saveFT2232D(XmlDocument xmldoc, XmlNode xmlRoot, FTDIreprogrammer form, string[] xmlInnerText)
    {
        XmlNode specific = xmldoc.CreateElement("Hardware_Specific");

        XmlNode devA = xmldoc.CreateElement("Port_A");
        XmlNode aHardware;
        XmlNode aDriver;
        XmlNode devB = xmldoc.CreateElement("Port_B");
        XmlNode bHardware;
        XmlNode bDriver;

        // Unlike the FT2232H method, Hardware_Specific holds only the two Port elements here.
        xmlRoot.AppendChild(specific);

        specific.AppendChild(devA);
        aHardware = xmldoc.CreateElement("Hardware");
        aDriver = xmldoc.CreateElement("Driver");
        devA.AppendChild(aHardware);
        devA.AppendChild(aDriver);

        specific.AppendChild(devB);
        bHardware = xmldoc.CreateElement("Hardware");
        bDriver = xmldoc.CreateElement("Driver");
        devB.AppendChild(bHardware);
        devB.AppendChild(bDriver);
        
        //do A
        XmlNode A_uart = xmldoc.CreateElement("UART");
        XmlNode A_fifo = xmldoc.CreateElement("_245FIFO");
        XmlNode A_cpu = xmldoc.CreateElement("CPUFIFO");
        XmlNode A_opto = xmldoc.CreateElement("OPTO");
        // HighIO sits inside each port's Hardware element in this layout, while the FT245R and
        // FT232R layouts place it directly under Hardware_Specific.
        XmlNode A_HighIO = xmldoc.CreateElement("HighIO");

        // Port p (A=0, B=1) reads hardware values from 17+7p to 21+7p; for port A that is 17 to
        // 21.
        A_uart.InnerText = xmlInnerText[17];
        A_fifo.InnerText = xmlInnerText[18];
        A_cpu.InnerText = xmlInnerText[19];
        A_opto.InnerText = xmlInnerText[20];
        A_HighIO.InnerText = xmlInnerText[21];

        aHardware.AppendChild(A_uart);
        aHardware.AppendChild(A_fifo);
        aHardware.AppendChild(A_cpu);
        aHardware.AppendChild(A_opto);
        aHardware.AppendChild(A_HighIO);

        // Driver names match the FT4232H layout (Virtual_Com_Port, D2XX_Direct), not the FT2232H
        // one.
        XmlNode A_VCP = xmldoc.CreateElement("Virtual_Com_Port");
        XmlNode A_D2XX = xmldoc.CreateElement("D2XX_Direct");

        A_VCP.InnerText = xmlInnerText[22];
        A_D2XX.InnerText = xmlInnerText[23];

        aDriver.AppendChild(A_VCP);
        aDriver.AppendChild(A_D2XX);

        //do B
        XmlNode B_uart = xmldoc.CreateElement("UART");
        XmlNode B_fifo = xmldoc.CreateElement("_245FIFO");
        XmlNode B_cpu = xmldoc.CreateElement("CPUFIFO");
        XmlNode B_opto = xmldoc.CreateElement("OPTO");
        XmlNode B_HighIO = xmldoc.CreateElement("HighIO");

        B_uart.InnerText = xmlInnerText[24];
        B_fifo.InnerText = xmlInnerText[25];
        B_cpu.InnerText = xmlInnerText[26];
        B_opto.InnerText = xmlInnerText[27];
        B_HighIO.InnerText = xmlInnerText[28];

        bHardware.AppendChild(B_uart);
        bHardware.AppendChild(B_fifo);
        bHardware.AppendChild(B_cpu);
        bHardware.AppendChild(B_opto);
        bHardware.AppendChild(B_HighIO);

        XmlNode B_VCP = xmldoc.CreateElement("Virtual_Com_Port");
        XmlNode B_D2XX = xmldoc.CreateElement("D2XX_Direct");

        B_VCP.InnerText = xmlInnerText[29];
        B_D2XX.InnerText = xmlInnerText[30];

        bDriver.AppendChild(B_VCP);
        bDriver.AppendChild(B_D2XX);
 
        // The returned document is the same object that was passed in, now with the subtree added,
        // so callers may ignore the return value.
        return xmldoc;
    }
}
}
