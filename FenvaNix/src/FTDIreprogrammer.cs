/*
 * Main window that lists scanned devices and opened templates in one tree and keeps the property
 * panels in step with the selected entry. ScanDevice fills deviceList, each FTDevice builds an XML
 * document, and ConvertXMLtoTreeView and InsertNewTreeNode turn that document into a root node
 * with its subtree. Edits flow back through control_Common_Handler, which follows each control's
 * Tag path to set a property on the selected entry by reflection. The central invariant is that
 * deviceList[i] belongs to root node i of tv_DeviceTree, so getRootNode's result indexes the list
 * and every add or remove changes both. Templates are entries with isTemplate set; they load from
 * and save to XML files and can be applied to scanned devices of the same chip type, while p_Last
 * tracks the visible panel and the timer resets the status strip after operations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;

namespace FenvaNix
{
    /// <summary>
    /// Provides the CALVOLOR reprogrammer form and GUI elements for the CALVOLOR Device
    /// Re-programmer application.
    /// </summary>
    public class FTDIreprogrammer : FT_Common_Form
    {
        public const byte COM_INTERFACE = 0;
        public const byte D2XX_INTERFACE = 1;

        public const byte SUCCESS = 0;
        public const byte INVALIDFILENAME = 1;
        public const byte READFAILED = 2;
        public const byte WRITEFAILED = 3;
        public const byte DATAMISMATCH = 4;
        public const byte BAUDSYNCFAILED = 5;
        public const byte INVALIDHANDLE = 6;
        public const byte COMMUNICATIONERROR = 7;
        public const byte WRONGPORT = 8;
        public const byte WRONGINTERFACE = 9;
        public const byte FLASHFAILED = 10;
        public const byte WRONGDEVICEVNC1L = 11;
        public const byte WRONGDEVICEVNC2 = 12;
        public const byte WRONGFIRMWARE = 13;
        public const byte PROGMODEFAILED = 14;

        // device ProgramDevice results: 0 is success; 1 and 3 keep their own messages in programDevice
        public const byte PROGRAM_SUCCESS = 0;
        public const byte EE_PROG_FAILED = 5;
        /// <summary>
        /// In Status, FATAL follows FAILED = 5 and so takes 6; in PROGRAM_STATUS, ERROR_USB1 and
        /// ERROR_EEPROM_SIZE take 6 and 7 by the same rule of counting on from the last explicit
        /// value.
        /// </summary>
        public enum Status { OK = 0, FAILED = 5, FATAL }
        public enum PROGRAM_STATUS { PASS = 0, FAIL = 5, ERROR_USB1, ERROR_EEPROM_SIZE }

        // these are the constants the strings are derived from
        public const int string_limit = 44;

        private delegate int ParseHardwareSpec(System.Xml.XmlNode xmlNode, ref string[] xmlInnerText);

        /// <summary>
        /// Progress callback type handed to ScanDevice.ScanForDevices and ReadandParseDevice; this
        /// form always binds it to UpdateReadProgress, which drives the status-strip bar and
        /// returns 0.
        /// </summary>
        public delegate int UpdateReadProgressDelegate(uint currentVal, uint maxVal);

        /// <summary>
        /// Scanner kept for the form's lifetime and used for the full scan, for single-device
        /// programming, for port cycling and, through programForm.setup, by the programming dialog;
        /// reScanDevice and eraseCall build their own ScanDevice instead.
        /// </summary>
        private ScanDevice pDev = new ScanDevice();

        /// <summary>
        /// Last path chosen in loadDialog, which writes this field as well as its ref argument;
        /// closeTemplate_Click clears it before saving. Locals named fileName in
        /// applyTemplate_Click and loadTemplate_Click hide this field inside those methods.
        /// </summary>
        private string fileName = "";

        private ToolTip tip = new ToolTip();

        /// <summary>
        /// Entry i belongs to root node i of tv_DeviceTree, which is how getRootNode's result
        /// indexes this list; each method that adds or removes an entry does the same to the tree
        /// at the same position. Templates and scanned devices share the list, told apart by
        /// isTemplate, and the whole list is handed to programForm.
        /// </summary>
        public List<FTDevice> deviceList = new List<FTDevice>();

        /// <summary>
        /// Root index handled by the last treeView1_AfterSelect call; the start value -1 matches no
        /// real index, so the first selection always reloads the panels. Later selections inside
        /// the same root's subtree skip the reload.
        /// </summary>
        int currentNodeIndex = -1;

        /// <summary>
        /// Layout measures filled at the start of InitializeComponent: spacer is 24 and
        /// tabControlSize is 890 by 702, so pageSize is 890 by 678, and the split containers take
        /// thirds of pageSize from there.
        /// </summary>
        private int spacer;
        private Size spacerSize;
        private Size tabControlSize;
        private Size pageSize;

        private System.ComponentModel.IContainer components;
        private TabControl tabControl;
        private TabPage page_FlashROM;
        private TabPage page_EEPROM;
        private ContextMenuStrip templateContextMenuStrip;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem closeTemplateToolStripMenuItem;
        private ImageList imageList1;
        public System.Windows.Forms.Timer timer;
        public StatusStrip statusStrip1;
        public ToolStripStatusLabel lblStatusStrip;
        public ToolStripProgressBar progressBarStatusStrip;
        private ToolStrip toolStrip1;
        private ToolStripButton newToolStripButton;
        private ToolStripButton openToolStripButton;
        private ToolStripButton saveToolStripButton;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton helpToolStripButton;
        private ToolStripButton scanButton;
        private ToolStripButton bProgram;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem saveToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem deviceToolStripMenuItem;
        private ToolStripMenuItem scanToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem viewInfoToolStripMenuItem;
        private ToolStripMenuItem viewDeviceToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ContextMenuStrip outputTextbox_contextStrip;
        private ToolStripMenuItem outputMenuCopy;
        private ToolStripMenuItem outputMenuMark;
        private ToolStripMenuItem outputMenuUnmark;
        private ContextMenuStrip deviceContextMenuStrip;
        private ToolStripMenuItem saveToolStripMenuItem2;
        private ToolStripMenuItem applyTemplateMenuItem1;
        private ToolStripMenuItem fromFileContextMenu;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem programStripMenuItem2;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem closeDeviceToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem eraseDeviceToolStripMenuItem;
        private ToolStripMenuItem reScanDeviceToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem programDeviceToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem clearToolStripMenuItem;
        private ToolStripMenuItem cyclePortToolStripMenuItem;
        private ToolStripSplitButton applyToolStripButton;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripButton btCommandLine;
        private ToolStripMenuItem loadBinaryToolStripMenuItem;
        private ToolStripMenuItem saveAsBinaryToolStripMenuItem;
        private ToolStripMenuItem saveAsBinaryToolStripMenuItemT;
        private ToolStripMenuItem bigEndianToolStripMenuItem;
        private ToolStripMenuItem littleEndianToolStripMenuItem;
        private ToolStripMenuItem bigEndianToolStripMenuItemL;
        private ToolStripMenuItem littleEndianToolStripMenuItemL;
        public Panel p_ChipDetails;
        public ComboBox cb_Chip_Type;
        private Label lbl_Chip_Type;
        public Panel p_Device_Descriptors;
        public ComboBox cb_USB_Version_No;
        public ComboBox cb_USB_CustomVIDPID;
        public TextBox tb_USB_PID;
        public TextBox tb_USB_VID;
        private Label lbl_USB_CustomVIDPID;
        private Label lbl_USB_Version_No;
        private Label lbl_USB_PID;
        private Label lbl_USB_VID;
        private SaveFileDialog saveFileDialog1;
        private SplitContainer splitcontainer_Top_Help;
        private SplitContainer splitcontainer_Device_Output;
        private SplitContainer splitcontainer_Tree_Device;
        public TreeView tv_DeviceTree;
        private Panel p_Device_Property;
        /// <summary>
        /// Per-chip sub-forms created only outside console mode; each places its own panels inside
        /// p_Device_Property, and f_FlashROM fills the flash tab page. In console mode they, like
        /// the controls, stay null.
        /// </summary>
        public FT4232H_Form f_FT4232H;
        public FT2232H_Form f_FT2232H;
        public FT232H_Form f_FT232H;
        public FT232X_Form f_FT232X;
        public FT2232D_Form f_FT2232D;
        public FT232R_Form f_FT232R;
        public FT245R_Form f_FT245R;
        public FT4222H_Form f_FT4222H;
        public FT260_Form f_FT260;
        public FT260eFUSE_Form f_FT260eFUSE;
        public FlashROM_Form f_FlashROM;
        public FT2233HP_Form f_FT2233HP;
        public FT4233HP_Form f_FT4233HP;
        public FT2232HP_Form f_FT2232HP;
        public FT4232HP_Form f_FT4232HP;
        public FT233HP_Form f_FT233HP;
        public FT232HP_Form f_FT232HP;
        public FT2232HA_Form f_FT2232HA;
        public FT4232HA_Form f_FT4232HA;
        /// <summary>
        /// The property panel now on show. Each switch hides p_Last, shows the new panel and stores
        /// it here, so panels replace each other instead of piling up; Form1_Load seeds it with
        /// p_Blank.
        /// </summary>
        private Panel p_Last;
        private Panel p_Blank;
        private FT_Common_Form.AutoScrollTableLayoutPanel tl_Blank;
        private Label lbl_Blank;
        public Panel p_Device_Overview;
        private Label lbl_Device_Overview_Val_USB_VID;
        private Label lbl_Device_Overview_Val_Serial_Number;
        private Label lbl_Device_Overview_Val_Product_Description;
        private Label lbl_Device_Overview_Val_USB_PID;
        private Label lbl_Device_Overview_Val_Chip_ID;
        private Label lbl_Device_Overview_Serial_Number;
        private Label lbl_Device_Overview_Product_Description;
        private Label lbl_Device_Overview_USB_PID;
        private Label lbl_Device_Overview_USB_VID;
        private Label lbl_Device_Overview_Chip_ID;
        public Panel p_Config_Descriptors;
        public CheckBox chb_Config_IO_Pulldown;
        private Label lbl_Config_PullDownSuspend;
        public NumericUpDown nud_Config_MaxPower;
        public CheckBox chb_Config_RemoteWakeUp;
        private Label lbl_Config_MaxPower_mAmps;
        public RadioButton rb_Config_SelfPower;
        public RadioButton rb_Config_BusPower;
        private Label lbl_Config_MaxPower;
        private Label lbl_Config_SelfPower;
        private Label lbl_Config_RemoteWakeup;
        private Label lbl_Config_BusPower;
        public Panel p_String_Descriptors;
        public CheckBox chbl_String_Desc_Auto_Generate;
        private Label lbl_String_Desc_Auto_Generate;
        private Label lbl_String_Desc_Serial_Number;
        public CheckBox chb_String_Desc_Enable_Serial_Number;
        public TextBox tb_String_Desc_Product_Desc;
        private Label lbl_String_Desc_Product_Desc;
        private Label lbl_String_Desc_Manufacturer_Desc;
        private Label lbl_String_Desc_Serial_Prefix;
        private Label lbl_String_Desc_Enable_Serial_Number;
        public TextBox tb_String_Desc_Serial_Number;
        public TextBox tb_String_Desc_Manufacturer_Desc;
        public TextBox tb_String_Desc_Serial_Prefix;
        private Label lbl_Device_Output;
        private Label lbl_Property_Help_Text;
        private Label lbl_Description_Property;
        private Label lbl_Description_Value;
        private Label lbl_DeviceTree;
        private Panel p_Property_Help_Text;
        /// <summary>
        /// Despite the prefix this is a WebBrowser; helpBoxUpdate writes the help text into it as
        /// an HTML document.
        /// </summary>
        public WebBrowser rtb_Property_Help_Text;
        private Panel p_Device_Output;
        /// <summary>
        /// Read-only hex dump of the selected entry's words, rebuilt by updateDeviceOutput; the
        /// fixed-width Courier New font keeps its columns aligned.
        /// </summary>
        public RichTextBox rtb_Device_Output;
        private ToolStripMenuItem outputMenuMsb;
        private Label lbl_Device_Overview_Val_LocId;
        private Label lbl_Device_Overview_LocId;
        private Label lbl_Device_Overview_Val_Manufacturer_Description;
        private Label lbl_Device_Overview_Manufacturer_Description;
        private Label lbl_Device_Overview_Eeprom_Type;
        private Label lbl_Device_Overview_Val_Eeprom_Type;
        private Label lbl_Device_Overview_Blank_Device;
        public Label lbl_Device_Overview_Val_Blank_Device;
        private FT_Common_Form.AutoScrollTableLayoutPanel tl_Device_Output;
        private FT_Common_Form.AutoScrollTableLayoutPanel tl_Property_Help_Text;
        private FT_Common_Form.AutoScrollTableLayoutPanel tl_Device_Tree;
        private FT_Common_Form.AutoScrollTableLayoutPanel tl_Device_Properties;
        private FT_Common_Form.AutoScrollTableLayoutPanel tl_Device_Descriptors;
        private FT_Common_Form.AutoScrollTableLayoutPanel tl_Config_Descriptors;
        private FT_Common_Form.AutoScrollTableLayoutPanel tl_Device_Property_Header;
        private FT_Common_Form.AutoScrollTableLayoutPanel tl_Device_Overview;
        private FT_Common_Form.AutoScrollTableLayoutPanel tl_String_Descriptors;
        private FT_Common_Form.AutoScrollTableLayoutPanel tl_Chip_Details;

        /// <summary>
        /// Plain pair of a class name and a property name with read-write accessors and no other
        /// logic.
        /// </summary>
        public struct ComponentInfo
        {
            private string classname;
            private string propertyname;

            public ComponentInfo(string cn, string pn)
            {
                this.classname = cn;
                this.propertyname = pn;
            }
            public string ClassName
            {
                get
                {
                    return this.classname;
                }
                set
                {
                    this.classname = value;
                }
            }

            public string PropertyName
            {
                get
                {
                    return this.propertyname;
                }
                set
                {
                    this.propertyname = value;
                }
            }
        }

        /// <summary>
        /// Constructor for the CALVOLOR re-programmer class.
        /// </summary>
        /// <param name="isConsoleApplication">Specifies whether this
        /// application object is part of a console application.</param>
        public FTDIreprogrammer(bool isConsoleApplication)
        {
            // The console flag is stored before anything else, and everything below is skipped in
            // console mode, so no control, sub-form or panel is built there and each such field
            // remains null.
            SafeMessageBox.setConsoleApplication(isConsoleApplication);

            if (!SafeMessageBox.isConsoleApplication())
            {
                // The sub-forms are built before this form's InitializeComponent because that
                // method wires f_FlashROM's Load and FormClosed events and would fail on a null
                // f_FlashROM.
                f_FT232H = new FT232H_Form(this);
                f_FT232H.InitializeComponent();

                f_FT232X = new FT232X_Form(this);
                f_FT232X.InitializeComponent();

                f_FT4232H = new FT4232H_Form(this);
                f_FT4232H.InitializeComponent();

                f_FT2232H = new FT2232H_Form(this);
                f_FT2232H.InitializeComponent();

                f_FT2232D = new FT2232D_Form(this);
                f_FT2232D.InitializeComponent();

                f_FT232R = new FT232R_Form(this);
                f_FT232R.InitializeComponent();

                f_FT245R = new FT245R_Form(this);
                f_FT245R.InitializeComponent();

                f_FT4222H = new FT4222H_Form(this);
                f_FT4222H.InitializeComponent();

                f_FT260 = new FT260_Form(this);
                f_FT260.InitializeComponent();

                f_FT260eFUSE = new FT260eFUSE_Form(this);
                f_FT260eFUSE.InitializeComponent();

                f_FT2233HP = new FT2233HP_Form(this);
                f_FT2233HP.InitializeComponent();

                f_FT4233HP = new FT4233HP_Form(this);
                f_FT4233HP.InitializeComponent();

                f_FT2232HP = new FT2232HP_Form(this);
                f_FT2232HP.InitializeComponent();

                f_FT4232HP = new FT4232HP_Form(this);
                f_FT4232HP.InitializeComponent();

                f_FT233HP = new FT233HP_Form(this);
                f_FT233HP.InitializeComponent();

                f_FT232HP = new FT232HP_Form(this);
                f_FT232HP.InitializeComponent();

                f_FT2232HA = new FT2232HA_Form(this);
                f_FT2232HA.InitializeComponent();

                f_FT4232HA = new FT4232HA_Form(this);
                f_FT4232HA.InitializeComponent();

                f_FlashROM = new FlashROM_Form(this);
                f_FlashROM.InitializeComponent();

                setTabIndex(100);

                InitializeComponent();

                // Each item text is later passed unchanged to NewDevice by cbType_DeviceChanged,
                // so it must match one of NewDevice's case labels character for character; a text
                // with no matching label yields a null device.
                cb_Chip_Type.Items.Clear();

                cb_Chip_Type.Items.AddRange(new object[] {
                    "FT232/245AM",
                    "FT232/245BM",
                    "FT232R",
                    "FT245R",
                    "FT2232D",
                    "FT2232H",
                    "FT4232H",
                    "FT232H",
                    "FT4222H",
                    "FT X Series",
                    "FT260 EEPROM",
                    "FT260 eFUSE",
                    "FT2233HP",
                    "FT4233HP",
                    "FT2232HP",
                    "FT4232HP",
                    "FT233HP",
                    "FT232HP",
                    "FT2232HA",
                    "FT4232HA" }
                );
                // Form1_Load blanks the combo box's text afterwards, so no chip type is shown
                // until a device or template fills the panels.
                cb_Chip_Type.SelectedIndex = 0;

                // InitializeComponent2 runs after InitializeComponent because p_Device_Property
                // and page_FlashROM only exist once this form's own controls are built; before
                // that the sub-forms would receive null parents.
                f_FT232H.InitializeComponent2(p_Device_Property);
                f_FT232X.InitializeComponent2(p_Device_Property);
                f_FT2232H.InitializeComponent2(p_Device_Property);
                f_FT4232H.InitializeComponent2(p_Device_Property);
                f_FT2232D.InitializeComponent2(p_Device_Property);
                f_FT232R.InitializeComponent2(p_Device_Property);
                f_FT245R.InitializeComponent2(p_Device_Property);
                f_FT4222H.InitializeComponent2(p_Device_Property);
                f_FT260.InitializeComponent2(p_Device_Property);
                f_FT260eFUSE.InitializeComponent2(p_Device_Property);
                f_FT2233HP.InitializeComponent2(p_Device_Property);
                f_FT4233HP.InitializeComponent2(p_Device_Property);
                f_FT2232HP.InitializeComponent2(p_Device_Property);
                f_FT4232HP.InitializeComponent2(p_Device_Property);
                f_FT233HP.InitializeComponent2(p_Device_Property);
                f_FT232HP.InitializeComponent2(p_Device_Property);
                f_FT2232HA.InitializeComponent2(p_Device_Property);
                f_FT4232HA.InitializeComponent2(p_Device_Property);
                f_FlashROM.InitializeComponent2(this.page_FlashROM);

                // Painting everything in WM_PAINT into an off-screen buffer cuts flicker while
                // panels are swapped and the tree is rebuilt.
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);

                // The tags can only be set now that InitializeComponent has created the controls
                // and the sub-forms hold theirs.
                SetControlStrings();
            }
        }

        /// <summary>
        /// Gives each shared descriptor control a Tag naming a property path from the device
        /// object: each name but the last selects a nested property and the last names the one to
        /// set. control_Common_Handler walks the path by reflection, so every name must match a
        /// property exactly; { "USB_Config_Descriptor", "MaxPower" } ends up setting
        /// device.USB_Config_Descriptor.MaxPower. The sub-forms then tag their own chip-specific
        /// controls the same way.
        /// </summary>
        private void SetControlStrings()
        {
            cb_Chip_Type.Tag = new List<string> { "Chip_Details", "Type" };
            tb_USB_VID.Tag = new List<string> { "USB_Device_Descriptor", "idVendor" };
            tb_USB_PID.Tag = new List<string> { "USB_Device_Descriptor", "idProduct" };
            cb_USB_Version_No.Tag = new List<string> { "USB_Device_Descriptor", "bcdUSB" };
            // Three-name paths step through bmAttributes as a second nested object, so this
            // checkbox sets device.USB_Config_Descriptor.bmAttributes.RemoteWakeupEnabled.
            chb_Config_RemoteWakeUp.Tag = new List<string> { "USB_Config_Descriptor", "bmAttributes", "RemoteWakeupEnabled" };
            rb_Config_BusPower.Tag = new List<string> { "USB_Config_Descriptor", "bmAttributes", "BusPowered" };
            rb_Config_SelfPower.Tag = new List<string> { "USB_Config_Descriptor", "bmAttributes", "SelfPowered" };
            chb_Config_IO_Pulldown.Tag = new List<string> { "USB_Config_Descriptor", "IOpullDown" };
            nud_Config_MaxPower.Tag = new List<string> { "USB_Config_Descriptor", "MaxPower" };
            tb_String_Desc_Manufacturer_Desc.Tag = new List<string> { "USB_String_Descriptors", "Manufacturer" };
            tb_String_Desc_Product_Desc.Tag = new List<string> { "USB_String_Descriptors", "Product_Description" };
            tb_String_Desc_Serial_Number.Tag = new List<string> { "USB_String_Descriptors", "SerialNumber" };
            tb_String_Desc_Serial_Prefix.Tag = new List<string> { "USB_String_Descriptors", "SerialNumberPrefix" };
            chb_String_Desc_Enable_Serial_Number.Tag = new List<string> { "USB_String_Descriptors", "SerialNumber_Enabled" };
            chbl_String_Desc_Auto_Generate.Tag = new List<string> { "USB_Device_Descriptor", "SerialNumber_AutoGenerate" };

            f_FT232H.SetControlStrings();
            f_FT232X.SetControlStrings();
            f_FT4232H.SetControlStrings();
            f_FT2232H.SetControlStrings();
            f_FT2232D.SetControlStrings();
            f_FT232R.SetControlStrings();
            f_FT245R.SetControlStrings();
            f_FT4222H.SetControlStrings();
            f_FT260.SetControlStrings();
            f_FT260eFUSE.SetControlStrings();
            f_FT2233HP.SetControlStrings();
            f_FT4233HP.SetControlStrings();
            f_FT2232HP.SetControlStrings();
            f_FT4232HP.SetControlStrings();
            f_FT233HP.SetControlStrings();
            f_FT232HP.SetControlStrings();
            f_FT2232HA.SetControlStrings();
            f_FT4232HA.SetControlStrings();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Tab icons are positions in imageList1, whose images are loaded and keyed in
            // InitializeComponent.
            page_FlashROM.ImageIndex = 10;
            page_EEPROM.ImageIndex = 14;

            DoubleBuffered = true;

            // Startup shows the blank panel and makes it p_Last, so the first panel switch has
            // something to hide.
            p_Blank.Visible = true;
            helpBoxUpdate("Press the \"Scan and Parse\" button to find devices");
            p_Last = p_Blank;

            // Clears the text left by the constructor's SelectedIndex = 0 so the property area
            // opens with no chip type.
            cb_Chip_Type.Text = "";
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void FTDIreprogrammer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OnClose returns true when the user cancels a save prompt, and setting Cancel then
            // keeps the window open.
            e.Cancel = OnClose();
        }

        /// <summary>
        /// Rebuilds the scanned part of the tree: every scanned device is dropped and templates
        /// stay, a fresh scan is run, and one root node per found device is appended after the
        /// templates. Scan and Program are disabled for the duration and turned back on both after
        /// success and after any exception.
        /// </summary>
        private void scanButton_Click(object sender, EventArgs ev)
        {
            // scan for devices and display what we have
            uint deviceCnt = 0;
            uint num = 0;
            string message = string.Empty;

            try
            {
                lblStatusStrip.Text = "Scanning For Connected Devices...";

                progressBarStatusStrip.Value = 0;
                progressBarStatusStrip.Visible = true;

                scanButton.Enabled = false;
                bProgram.Enabled = false;

                rtb_Device_Output.BringToFront();

                // Lets the status text, the reset bar and the disabled buttons paint before the
                // scan blocks the UI thread.
                Application.DoEvents();

                timer.Start();

                // After this call only templates remain, at root indices 0 up to their count minus
                // one, and each list entry still matches its node.
                RemoveDevices();
                rtb_Device_Output.SelectionLength = 0;
                rtb_Device_Output.Clear();
                Application.DoEvents();

                p_Last.Visible = false;
                p_Blank.Visible = true;
                p_Last = p_Blank;

                helpBoxUpdate("");

                UpdateReadProgressDelegate objCreate = new UpdateReadProgressDelegate(this.UpdateReadProgress);

                // The loop below reads the new devices from deviceList starting at pos, the number
                // of root nodes left after RemoveDevices, so it relies on ScanForDevices placing
                // them after the kept templates. The message string gathers warnings that are
                // shown once the tree is built.
                deviceCnt = pDev.ScanForDevices(ref deviceList, objCreate, ref message);

                if (deviceCnt == 0)
                {
                    rtb_Device_Output.Clear();
                    p_Last.Visible = false;
                    p_Blank.Visible = true;
                    p_Last = p_Blank;
                    helpBoxUpdate("Press the \"Scan and Parse\" button to find devices");
                    Text = "CALVOLOR - FT Prog";
                }
                else
                {
                    int i = 0;
                    // Example: two templates remain and three devices are found, so pos is 2, i
                    // runs 2, 3, 4, and SetDeviceTitle gets 0, 1, 2 from num, numbering devices
                    // apart from templates.
                    int pos = tv_DeviceTree.Nodes.Count;

                    // store the new index
                    i = pos;

                    // deviceList has all Devices, New and Old
                    for (; i < pos + deviceCnt; i++)
                    {
                        // get the root node TreeView for display
                        TreeNode newNode = new TreeNode();

                        // name it 0, 1, 2, 3... as per original design concept
                        deviceList[i].SetDeviceTitle(num++);

                        // parse device data and integrate into TreeView
                        deviceList[i].GenerateXML();
                        // GenerateXML must run first, since the subtree is built from XMLDocument.
                        // newNode is only a scratch parent: ConvertXMLtoTreeView puts the root
                        // under it and InsertNewTreeNode takes newNode.Nodes[0].
                        ConvertXMLtoTreeView(deviceList[i], deviceList[i].XMLDocument, newNode.Nodes);

                        // Image index 5 marks a scanned device; InsertNewTreeNode gives image
                        // index 0 the template help text and any other index the device text.
                        InsertNewTreeNode(tv_DeviceTree.Nodes.Count, newNode, deviceList[i], 5);

                        // Set the treeView to the newest node
                        tv_DeviceTree.SelectedNode = tv_DeviceTree.Nodes[i];

                        Application.DoEvents();
                    }

                    // update the info table
                    if (i > 0)
                    {
                        // When the loop ends, i equals pos + deviceCnt, so i - 1 is the last
                        // device added; it becomes the selection and its words go to the output
                        // pane.
                        tv_DeviceTree.SelectedNode = tv_DeviceTree.Nodes[i - 1];
                        updateDeviceOutput(deviceList[i - 1]);
                    }
                }

                // Any warning longer than one character is shown once, after the tree is complete,
                // with a Warning heading put in front of it.
                if (message.Length > 1)
                {
                    message = message.Insert(0, "\nWarning");
                    MessageBox.Show(message);
                }

                scanButton.Enabled = true;
                bProgram.Enabled = true;

                Application.DoEvents();
            }
            // error - reset GUI and output error
            catch
            {
                // Any exception during the scan ends here: buttons come back and the blank panel
                // shows, but no error text is displayed.
                scanButton.Enabled = true;
                bProgram.Enabled = true;
                ResetPanels();
                Application.DoEvents();
            }
        }

        private void reScanDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reScanDevice();
        }

        // this method is only used when clicking Scan and Parse.  It removes all non-template devices from the device list
        public void RemoveDevices()
        {
            // Removing entry i shifts the later entries down one place, so i-- makes the loop test
            // the same index again. Example: [template, device, device] removes at index 1 twice
            // and ends as [template]. The matching root node goes too, guarded for an entry that
            // has no node yet.
            for (int i = 0; i < deviceList.Count; i++)
            {
                if (!deviceList[i].isTemplate)
                {
                    deviceList.Remove(deviceList[i]);
                    if (tv_DeviceTree.GetNodeCount(false) > i)
                    {
                        tv_DeviceTree.Nodes[i].Remove();
                    }
                    ResetPanels();
                    i--;
                }
            }
            Application.DoEvents();
        }

        private int NumDevicesConnected(string deviceType)
        {
            // Counts scanned devices, not templates, whose Chip_Details.Type text equals
            // deviceType exactly; applyTemplate uses a count above 1 to offer applying to all of
            // them.
            int devicesFound = 0;

            for (int i = 0; i < deviceList.Count; i++)
            {
                if (!deviceList[i].isTemplate)  // ignore templates
                {
                    if (deviceList[i].Chip_Details.Type == deviceType)
                    {
                        devicesFound++;
                    }
                }
            }

            return devicesFound;
        }

        /// <summary>
        /// xmlDoc is the path of a template file, not XML text. The file's first Type element picks
        /// the device class, the file is deserialized into that class, and the result is applied
        /// either to the entry at index or, after a Yes/No/Cancel prompt, to every entry in the
        /// list.
        /// </summary>
        private void applyTemplate(string xmlDoc, int index)
        {
            FTDevice device = null;
            FTDevice template = null;
            int devicesAffected = 0;
            DialogResult result = DialogResult.Ignore;
            string devType = GetDeviceType(xmlDoc);

            // The entry at index is the selected root's entry, which applyTemplate_Click has
            // already checked is not a template.
            template = deviceList[index];

            if (template == null)
                return;

            if (devType == null)
            {
                SafeMessageBox.Show("Failed to load a valid template.  This is not a valid device type.", "Apply Template Failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            device = XMLtoDeviceDeserialize(devType, xmlDoc);

            if (device == null)
            {
                SafeMessageBox.Show("Failed to apply this template to the selected device.  Serialisation error.", "Apply Template Failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The prompt only appears when more than one scanned device shares the template's chip
            // type; otherwise the template goes straight to the selected entry.
            if (NumDevicesConnected(device.Chip_Details.Type) > 1)
            {
                result = SafeMessageBox.Show(string.Format("Apply this template to all {0} devices currently connected?", device.Chip_Details.Type),
                "Apply to All Devices", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);

                if (result == DialogResult.Yes)
                {
                    for (int i = 0; i < deviceList.Count; i++)
                    {
                        // Every entry is tried; applyTemplateToDevice returns 0 for templates and
                        // for other chip types and 1 for a success, so the sum is the number of
                        // devices changed.
                        devicesAffected += applyTemplateToDevice(device, deviceList[i]);
                    }

                    if (devicesAffected > 0)
                    {
                        lblStatusStrip.Text = string.Format("Template applied to {0} devices.", devicesAffected.ToString());
                        timer.Start();
                    }
                    else
                    {
                        SafeMessageBox.Show("The template was not applied to any of the connected devices.\nPlease check that the template matches the connected device type.",
                            "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (result == DialogResult.No)  // apply just to selected device
                {
                    if (applyTemplateToDevice(device, deviceList[index]) == 1)
                    {
                        SafeMessageBox.Show("The template was successfully applied.", "Operation Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            else if (applyTemplateToDevice(device, deviceList[index]) == 1)
            {
                SafeMessageBox.Show("The template was successfully applied.", "Operation Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            if (deviceList.Count > 0)
            {
                // Refreshes the panels for whichever root is selected once the changes are done,
                // since the Yes path may have changed the selected entry too.
                UpdatePanels(deviceList[getRootNode(tv_DeviceTree.SelectedNode)]);
            }
            timer.Start();
        }

        /// <summary>
        /// Returns 1 when the template was applied and 0 otherwise, so applyTemplate can add the
        /// results up. Templates are refused without a message; a chip-type mismatch shows one.
        /// </summary>
        private int applyTemplateToDevice(FTDevice template, FTDevice ft)
        {
            if (ft.isTemplate)   // can't apply to a template!
                return 0;

            // The device context menu is closed before any message box so it does not stay open
            // behind the dialog.
            deviceContextMenuStrip.Close();

            if (template.Chip_Details.Type != ft.Chip_Details.Type)
            {
                SafeMessageBox.Show("The template does not match the connected device type.", "Apply Template Failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 0;
            }

            if (ft.ApplyTemplate(template))
            {
                lblStatusStrip.Text = "The template was successfully applied.";
                UpdatePanels(ft);
                return 1;
            }
            else
                return 0;
        }

        /// <summary>
        /// Only a scanned device can receive a template; with a template selected nothing happens.
        /// loadDialog leaves the local fileName empty when the dialog is cancelled, which skips the
        /// apply.
        /// </summary>
        private void applyTemplate_Click(object sender, EventArgs e)
        {
            if (tv_DeviceTree.SelectedNode != null)
            {
                int selectedNode = getRootNode(tv_DeviceTree.SelectedNode);
                FTDevice ftdevice = deviceList[selectedNode];

                if (!ftdevice.isTemplate)
                {
                    string fileName = "";
                    loadDialog(ref fileName);

                    if (fileName != "")
                        applyTemplate(fileName, selectedNode);
                }
            }
            else
            {
                lblStatusStrip.Text = "No Device Selected.";
                timer.Start();
            }
        }

        private void applyToolStripButton_DropDownOpening(object sender, EventArgs e)
        {
            // getRootNode returns 0 for a null selection, and the null test below stops deviceList
            // being read in that case; the drop-down is rebuilt on every opening so it matches the
            // templates now open.
            int rootNodeIndex = getRootNode(tv_DeviceTree.SelectedNode);

            applyToolStripButton.DropDownItems.Clear();

            if (tv_DeviceTree.SelectedNode != null && (!deviceList[rootNodeIndex].isTemplate))
                fillApplyTemplateButton();
        }

        /// <summary>
        /// Adds template titles in root-node order, so a drop-down item's position equals its
        /// template's rank among templates, which applyToolStripButton_DropDownItemClicked turns
        /// back into a list index.
        /// </summary>
        private void fillApplyTemplateButton()
        {
            for (int i = 0; i < tv_DeviceTree.Nodes.Count; i++)
            {
                if (deviceList[i].isTemplate)
                    applyToolStripButton.DropDownItems.Add(deviceList[i].DeviceTitle);
            }
        }

        private void applyToolStripButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int itemIndex = applyToolStripButton.DropDownItems.IndexOf(e.ClickedItem);
            int templateIndex = -1;
            int i = 0;
            if (itemIndex == -1)
                return;

            // Walks the roots counting templates until the count reaches the clicked item's
            // position. Example: roots [template A, device, template B] and item 1 clicked: the
            // count reaches 1 at i = 2, so template B is applied to the selected device.
            for (; i < tv_DeviceTree.Nodes.Count; i++)
            {
                if (deviceList[i].isTemplate)
                    templateIndex++;

                if (templateIndex == itemIndex)
                    break;
            }

            int rootNodeIndex = getRootNode(tv_DeviceTree.SelectedNode);
            applyTemplateToDevice(deviceList[i], deviceList[rootNodeIndex]);
            timer.Start();
        }

        private void applyTemplateContextMenu(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int itemIndex = applyTemplateMenuItem1.DropDownItems.IndexOf((ToolStripItem)sender);

            // fillDeviceContextMenu adds template items after the two fixed entries, so the first
            // template item at drop-down position 2 becomes 0 and then maps to the first template
            // root by the same counting walk as the toolbar handler.
            itemIndex -= 2;   // minus the std items (From File, Separator)

            int templateIndex = -1;
            int i = 0;

            for (; i < tv_DeviceTree.Nodes.Count; i++)
            {
                if (deviceList[i].isTemplate)
                    templateIndex++;

                if (templateIndex == itemIndex)
                    break;
            }

            int rootNodeIndex = getRootNode(tv_DeviceTree.SelectedNode);
            applyTemplateToDevice(deviceList[i], deviceList[rootNodeIndex]);
            timer.Start();
        }

        /// <summary>
        /// Checks the descriptor string lengths before touching hardware, then programs through the
        /// shared scanner. Only result 0 counts as success and returns true; templates return false
        /// with no message. Result 3 shows a specific warning for one chip type, result 1 a handle
        /// warning, and anything else a generic failure.
        /// </summary>
        private bool programDevice(FTDevice ft)
        {
            byte result = 0xFF;

            if (!ft.isTemplate)
            {
                if (!ft.CheckStringLengths())
                {
                    SafeMessageBox.Show(string.Format("Product Description + Manufacturer + Serial Number cannot be more than {0} characters.", ft.stringDescriptorLength),
                        "Exceeded Maximum Descriptor Length", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                if (!ft.CheckSerialNumberLength())
                {
                    SafeMessageBox.Show("The maximum number of characters for the Serial Number is \n15 for single channel devices and 14 for multi channel devices.",
                        "Exceeded Maximum Descriptor Length", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // ProgramDevice returns a byte status; the initial 0xFF is overwritten here before
                // it is ever tested.
                result = pDev.ProgramDevice(ft);

                if (result == PROGRAM_SUCCESS)
                {
                    Application.DoEvents();
                    lblStatusStrip.Text = "Programming Successful.";
                    // After a successful write the device is read back, so the tree and panels
                    // show what is now stored on the chip rather than what was sent.
                    reScanDevice();
                    progressBarStatusStrip.Visible = false;
                    Application.DoEvents();
                    UpdatePanels(ft);
                    updateDeviceOutput(ft);

                    timer.Start();
                    return true;
                }
                else if ((result == 3) && (ft.Chip_Details.Type == "FT X Series"))
                {
                    SafeMessageBox.Show("Enabling USB Suspend VBus without VBUS Sense enabled\r\nin the CBus pins will render the device useless.\r\nThe device must also be in self powered mode for this \r\nmode to work.\r\n\r\nPlease enable VBUS_SENSE in the CBUS pins and put\r\nthe device in self powered mode before proceeding.",
                                "Programming Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (result == 1)
                {
                    SafeMessageBox.Show("Failed to program the device.\r\n\r\nPlease check the device handle is not currently in use.",
                                "Programming Failed - Invalid Handle", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    SafeMessageBox.Show("Failed to program the device.\r\n\r\nPlease check the device handle is not currently in use.",
                                "Program EEPROM FAILED - Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the selected root's device again with a fresh ScanDevice. If the read fails the
        /// device is treated as unplugged: its entry and root node are removed together, the panels
        /// reset, and the first remaining root is selected. Returns false in that case and true
        /// otherwise.
        /// </summary>
        public bool reScanDevice()
        {
            bool result = true;
            int nodeIndex = 0;

            nodeIndex = getRootNode(tv_DeviceTree.SelectedNode);

            FTDevice ftdevice = deviceList[nodeIndex];
            ScanDevice pScan = new ScanDevice();

            rtb_Device_Output.SelectionLength = 0;
            rtb_Device_Output.Clear();
            int devnum = GetDeviceNumber(nodeIndex);

            UpdateReadProgressDelegate objCreate = new UpdateReadProgressDelegate(this.UpdateReadProgress);

            // ReadandParseDevice is given the existing FTDevice object, and the success path then
            // refreshes the panels from that same list entry.
            if (!pScan.ReadandParseDevice(ftdevice, objCreate))
            {
                SafeMessageBox.Show("Failed to read data from the device.\r\nThe device is no longer connected to the host PC.", "Scan Failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                deviceList.Remove(ftdevice);
                tv_DeviceTree.Nodes[nodeIndex].Remove();
                ResetPanels();
                if (tv_DeviceTree.Nodes.Count > 0)
                {
                    tv_DeviceTree.SelectedNode = tv_DeviceTree.Nodes[0];
                    UpdatePanels(deviceList[0]);
                    panelChooser(tv_DeviceTree.Nodes[0]);
                }
                result = false;
            }
            else
            {
                UpdatePanels(deviceList[nodeIndex]);
            }

            // lastly update the output display w/ the device data - sometimes we read it and 
            // other times we read it, set it and then use it so just set it here; a removed entry
            // has nothing left to show (nodeIndex may now be past the end of deviceList)
            if (result)
                updateDeviceOutput(deviceList[nodeIndex]);

            timer.Start();

            return result;
        }

        // this function brings up the programming form
        private void program_Click(object sender, EventArgs e)
        {
            // Looks through the roots for at least one scanned device and at least one template; a
            // device enables the programming dialog, and either kind allows the refresh below.
            bool foundDevice = false;
            bool foundTemplate = false;

            for (int i = 0; i < tv_DeviceTree.Nodes.Count; i++)
            {
                if (!deviceList[i].isTemplate)
                {
                    foundDevice = true;
                }
                else
                {
                    foundTemplate = true;
                }
            }

            if (foundDevice)
            {
                // programForm receives the whole list, this form and the shared scanner;
                // ShowDialog blocks until that dialog closes, so the refresh below sees its
                // results.
                programForm progForm = new programForm();
                progForm.setup(this.deviceList, this, pDev);
                progForm.Location = new System.Drawing.Point(3000, 150);
                progForm.ShowDialog();
            }
            else if (!foundTemplate)  // if we only have a template open, ignore this message
            {
                SafeMessageBox.Show("You must first scan for connected devices before you can program.\n\nPlease click 'Scan and Parse' or press F5", "CALVOLOR - FT Prog", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // the new programForm takes care of all programming needs, the following is simply for finalising device
            // information updates for the primary GUI
            if (foundTemplate || foundDevice)
            {
                // Rebuilds DeviceData for the selected entry from DataEEPROM(false) and redraws
                // the dump, so the output pane reflects any programming done in the dialog.
                Cursor = Cursors.WaitCursor;

                int nodeIndex = 0;
                nodeIndex = getRootNode(tv_DeviceTree.SelectedNode);
                FTDevice ftdevice = deviceList[nodeIndex];

                if (ftdevice != null)
                {
                    if (ftdevice.EEPROMType != FTDevice.EEPROM.INVALID)    // no EEPROM (e.g. FT221X/FT231X)
                    {
                        ushort[] eeData = ftdevice.DataEEPROM(false);

                        ftdevice.DeviceData = eeData;
                    }
                }

                // update FT Prog GUI main display
                updateDeviceOutput(ftdevice);

                Cursor = Cursors.Default;
            }
        }

        /// <remarks> Invoked when the user presses the erase button.  Kicks off
        /// an erase in device call.
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void erase_Click(object sender, EventArgs e)
        {
            int nodeIndex = 0;
            nodeIndex = getRootNode(tv_DeviceTree.SelectedNode);
            // DoEvents lets the erasing message paint before the erase blocks the UI thread.
            lblStatusStrip.Text = String.Format("Erasing {0}.", deviceList[nodeIndex].DeviceTitle);
            Application.DoEvents();
            eraseCall(deviceList[nodeIndex]);

            // eraseCall ends with a full rescan, so the node at nodeIndex is whichever entry the
            // rebuilt list holds at that position.
            tv_DeviceTree.SelectedNode = tv_DeviceTree.Nodes[nodeIndex];
            updateDeviceOutput(deviceList[nodeIndex]);
            UpdatePanels(deviceList[nodeIndex]);
        }

        /// <summary>
        /// Refuses chips whose isErasable reports false. Otherwise it erases through a fresh
        /// scanner, resets the object with DefaultDevice even when the erase failed, and runs a
        /// full rescan so the tree shows what is on the hardware.
        /// </summary>
        private void eraseCall(FTDevice ft)
        {
            ScanDevice pScan = new ScanDevice();
            int nodeIndex = 0;
            nodeIndex = getRootNode(tv_DeviceTree.SelectedNode);

            int devnum = GetDeviceNumber(nodeIndex);

            // The title is saved here and written back after DefaultDevice, so the entry keeps the
            // name shown in its tree node.
            string temp = ft.DeviceTitle;

            if (ft.isErasable() == false)
            {
                SafeMessageBox.Show(String.Format("The {0} chip cannot be erased.", ft.Chip_Details.Type), "Erase Failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!pScan.EraseDevice(ft, true, 0))
                SafeMessageBox.Show("Failed to erase the device, check the device handle is valid.", "Erase Failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            ft.DefaultDevice();

            ft.DeviceTitle = temp;

            scanButton_Click(null, null);
            timer.Start();
        }

        /// <summary>
        /// Removes the selected entry and its root node together to keep indices aligned, then
        /// shows the first remaining root, or the blank state when none is left. No save prompt is
        /// shown here; closeTemplate_Click asks first.
        /// </summary>
        private void closeDevice()
        {
            try
            {
                int nodeIndex;

                nodeIndex = getRootNode(tv_DeviceTree.SelectedNode);

                deviceList.Remove(deviceList[nodeIndex]);
                tv_DeviceTree.Nodes[nodeIndex].Remove();

                p_Last.Visible = false;
                p_Device_Overview.Visible = true;
                p_Last = p_Device_Overview;

                if (deviceList.Count == 0)
                {
                    rtb_Device_Output.Clear();
                    Text = "CALVOLOR - FT Prog";
                    this.ResetPanels();
                }
                else
                {
                    tv_DeviceTree.SelectedNode = tv_DeviceTree.Nodes[0];
                    UpdatePanels(deviceList[0]);
                    panelChooser(tv_DeviceTree.Nodes[0]);
                }
            }
            catch
            {
                SafeMessageBox.Show("Failed to remove the device from the device list.", "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// An edited entry gets Yes/No/Cancel: Yes generates the XML, opens the save dialog and
        /// leaves the entry open, No closes it, Cancel does nothing. An unedited entry closes at
        /// once.
        /// </summary>
        private void closeTemplate_Click(object sender, EventArgs e)
        {
            int nodeIndex = getRootNode(tv_DeviceTree.SelectedNode);

            if (deviceList[nodeIndex].isEdited)
            {
                DialogResult button = SafeMessageBox.Show(string.Format("{0} may have changed.\n\nDo you want to save any changes?",
                tv_DeviceTree.Nodes[nodeIndex].Text), "CALVOLOR - FT Prog", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);

                fileName = "";

                // DialogResult.ToString gives the member name, so these compare against Yes and
                // No.
                if (button.ToString().Equals("Yes"))   // yes
                {

                    deviceList[nodeIndex].GenerateXML();
                    saveDialog(deviceList[nodeIndex].XMLDocument, ref fileName);
                }
                else if (button.ToString().Equals("No"))   // no
                {
                    closeDevice();
                }
            }
            else
            {
                closeDevice();
            }
        }

        /// <summary>
        /// Maps a chip-type string to its device subclass, passing oft to that class's constructor;
        /// XMLtoDeviceDeserialize passes null. An unknown string returns null, so callers must
        /// check. The labels must match both the cb_Chip_Type items and the Type text that
        /// GetDeviceType reads from template files.
        /// </summary>
        private FTDevice NewDevice(string devicetype, FTDevice oft)
        {
            FTDevice ft;
            switch (devicetype)
            {
                case "FT232/245AM":
                    ft = new FT232A(oft);
                    break;
                case "FT232/245BM":
                    ft = new FT232B(oft);
                    break;
                case "FT232R":
                    ft = new FT232R(oft);
                    break;
                case "FT245R":
                    ft = new FT245R(oft);
                    break;
                case "FT2232D":
                    ft = new FT2232D(oft);
                    break;
                case "FT2232H":
                    ft = new FT2232H(oft);
                    break;
                case "FT4232H":
                    ft = new FT4232H(oft);
                    break;
                case "FT232H":
                    ft = new FT232H(oft);
                    break;
                case "FT X Series":
                    ft = new FT232X(oft);
                    break;
                case "FT4222H":
                    ft = new FT4222H(oft);
                    break;
                case "FT260 EEPROM":
                    ft = new FT260(oft);
                    break;
                case "FT260 eFUSE":
                    ft = new FT260eFUSE(oft);
                    break;
                case "FT233HP":
                    ft = new FT233HP(oft);
                    break;
                case "FT232HP":
                    ft = new FT232HP(oft);
                    break;
                case "FT2233HP":
                    ft = new FT2233HP(oft);
                    break;
                case "FT4233HP":
                    ft = new FT4233HP(oft);
                    break;
                case "FT2232HP":
                    ft = new FT2232HP(oft);
                    break;
                case "FT4232HP":
                    ft = new FT4232HP(oft);
                    break;
                case "FT2232HA":
                    ft = new FT2232HA(oft);
                    break;
                case "FT4232HA":
                    ft = new FT4232HA(oft);
                    break;
                default:
                    ft = null;
                    break;
            }
            return ft;
        }

        /// <summary>
        /// Adds an untyped template: a base FTDevice appended to the end of the list and inserted
        /// as the last root node, so indices stay aligned. The chip type is left blank for the user
        /// to pick, which lets cbType_DeviceChanged replace the entry with a typed device.
        /// </summary>
        private void newTemplate_Click(object sender, EventArgs e)
        {
            FTDevice ft;

            TreeNode newNode = new TreeNode();

            ft = new FTDevice();    // default type

            int index = deviceList.Count;

            // just need a count of templates
            int templateCount = 0;
            // Titles count the templates that exist before the new one: with two templates open,
            // the new one is titled with 2.
            for (int i = 0; i < deviceList.Count; i++)
            {
                if (deviceList[i].isTemplate)
                {
                    templateCount++;
                }
            }

            deviceList.Add(ft);
            ft.DeviceTitle = "Template: " + templateCount.ToString();
            ft.isTemplate = true;

            cb_Chip_Type.SelectedIndex = -1;
            newToolStripButton.Enabled = true;

            ft.GenerateXML();

            ft.USB_String_Descriptors.SerialNumber_AutoGenerate = true;
            // isEdited makes OnClose and closeTemplate_Click offer to save this template.
            ft.isEdited = true;

            ConvertXMLtoTreeView(ft, ft.XMLDocument, newNode.Nodes);

            if (deviceList.Count > 0)
            {
                InsertNewTreeNode(index, newNode, ft, 0);
                tv_DeviceTree.SelectedNode = tv_DeviceTree.Nodes[index];
            }
        }

        /// <summary>
        /// A throwaway instance from NewDevice supplies the runtime type, since XmlSerializer must
        /// be built for the concrete subclass named in the file. Any failure, from an unknown type
        /// to a missing or malformed file, ends in null. The message box is skipped when the
        /// running assembly is the command-line tool, compared by name without extension.
        /// </summary>
        public FTDevice XMLtoDeviceDeserialize(string devicetype, string xmldocpath)
        {
            FTDevice ftOther = null;
            StreamReader file = null;

            try
            {
                ftOther = NewDevice(devicetype, null);
                if (ftOther == null)
                    throw new Exception();

                XmlSerializer srDevOther = new XmlSerializer(ftOther.GetType());
                file = new StreamReader(xmldocpath);
                ftOther = (FTDevice)srDevOther.Deserialize(file);

            }
            catch
            {
                string str = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name.ToString();
                if (!str.Equals(System.IO.Path.GetFileNameWithoutExtension("FenvaNix-CmdLine.exe")))
                {
                    SafeMessageBox.Show("This is not a valid EEPROM template.\r\nFailed to apply this template to the selected device.", "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                ftOther = null;
            }
            finally
            {
                // The reader is closed on both paths; it stays null when NewDevice failed before
                // the file was opened.
                if (file != null)
                    file.Close();
            }
            return ftOther;
        }

        // parses an XML node to create a TreeView
        /// <summary>
        /// Method for converting an XML document to a tree structure
        /// </summary>
        /// <param name="ft">The device containing the XMLDocument</param>
        /// <param name="xmlNode">Root node from which to build the tree</param>
        /// <returns>Zero on success</returns>
        public int ConvertXMLtoTreeView(FTDevice ft, XmlNode xmlNode, TreeNodeCollection tn)
        {
            // Recurses through the XML. The document node inserts an empty root at position 0 of
            // tn, which InsertNewTreeNode later takes and names; an element whose first child is
            // an element becomes a node named after it, underscores turned to spaces, and ParseXML
            // attaches its device data. Other nodes, text-only elements included, get a detached
            // TreeNode, so they and their children never reach the tree. Example:
            // USB_Config_Descriptor with child elements appears as USB Config Descriptor. Always
            // returns 0.
            TreeNode newTreeNode = new TreeNode();

            if (xmlNode.HasChildNodes)
            {
                if (!xmlNode.Name.Equals("#document"))
                {
                    if (xmlNode.FirstChild.NodeType == XmlNodeType.Element)
                    {
                        newTreeNode = tn.Add(xmlNode.Name);

                        ft.ParseXML(xmlNode, ref newTreeNode, this);
                    }
                }
                else
                {
                    newTreeNode = tn.Insert(0, "");
                }
            }

            switch (xmlNode.NodeType)
            {
                case XmlNodeType.Element:
                    newTreeNode.Text = xmlNode.Name.Replace('_', ' ');
                    break;
            }

            if (newTreeNode != null)
            {
                foreach (XmlNode childNode in xmlNode.ChildNodes)
                {
                    ConvertXMLtoTreeView(ft, childNode, newTreeNode.Nodes);
                }
            }

            return 0;
        }

        /// <summary>
        /// Opens a template file: its Type picks the class, it is deserialized, then GenerateXML
        /// builds the display XML for the tree. The entry is appended to deviceList and its root
        /// inserted at the end of the tree, so both share one index. Any exception only clears the
        /// help text.
        /// </summary>
        private void loadTemplate_Click(object sender, EventArgs e)
        {
            FTDevice ft;
            TreeNode newNode = new TreeNode();
            string fileName = "";

            XmlDocument xmldoc = new XmlDocument();

            try
            {
                lblStatusStrip.Text = "Opening Template...";

                loadDialog(ref fileName);
                // user cancel
                if (fileName == "")
                    return;

                string devType = GetDeviceType(fileName);

                if (devType == null)
                {
                    SafeMessageBox.Show("Failed to load a valid template.  This is not a valid device type.", "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                ft = XMLtoDeviceDeserialize(devType, fileName);

                if (ft == null)
                {
                    SafeMessageBox.Show("There was an internal error and the application failed to load the template file.", "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // generate xml document for displaying on the treeview
                ft.GenerateXML();

                ConvertXMLtoTreeView(ft, ft.XMLDocument, newNode.Nodes);

                // The title is set after the tree is built; InsertNewTreeNode copies DeviceTitle
                // into the root node's text, so this order still names the node.
                ft.DeviceTitle = "Template: " + Path.GetFileName(fileName);
                ft.isTemplate = true;

                deviceList.Add(ft);

                if (InsertNewTreeNode(tv_DeviceTree.Nodes.Count, newNode, ft, 0))
                {
                    tv_DeviceTree.SelectedNode = tv_DeviceTree.Nodes[tv_DeviceTree.Nodes.Count - 1];

                    UpdatePanels(ft);
                }

                timer.Start();
            }
            catch
            {
                helpBoxUpdate("");
            }
        }

        /// <summary>
        /// Returns a title of the form Template: plus the file name, or null when no file was
        /// chosen; callers use the ref path instead. It also writes the path into the fileName
        /// field. A cancelled dialog leaves FileName empty.
        /// </summary>
        private string loadDialog(ref string _fileName)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Filter = "XML Template Files (*.xml)|*.xml";

            dlg.ShowDialog();

            if (!dlg.FileName.Equals(""))
            {
                string title;
                FileInfo fileInfo = new FileInfo(dlg.FileName);

                fileName = dlg.FileName;
                title = "Template: " + fileInfo.Name;

                _fileName = dlg.FileName;

                return title;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns true to cancel closing. Each edited template asks in turn: Cancel stops at once
        /// and keeps the form open, and Yes selects that template and runs saveTemplate_Click,
        /// which saves the selected entry. An exception lets the form close.
        /// </summary>
        private bool OnClose()
        {
            try
            {
                for (int deviceIndex = 0; deviceIndex < deviceList.Count; deviceIndex++)
                {
                    if (deviceList[deviceIndex].isTemplate && deviceList[deviceIndex].isEdited)
                    {
                        DialogResult button = SafeMessageBox.Show(
                            String.Format("Do you want to save changes to {0}?", deviceList[deviceIndex].DeviceTitle), "CALVOLOR - FT Prog",
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);

                        if (button == DialogResult.Cancel)
                        {
                            return true;
                        }
                        else
                        {
                            if (button == DialogResult.Yes)
                            {
                                // saveTemplate_Click always saves the selected root, so each
                                // template is selected before its save.
                                tv_DeviceTree.SelectedNode = tv_DeviceTree.Nodes[deviceIndex];
                                saveTemplate_Click(null, null);
                            }
                        }
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Works on the selected root. With auto-generate on, the stored serial is blanked so each
        /// device later gets its own; with it off and the serial empty, one is generated now.
        /// saveDialog then returns -1 for a failed write, 1 for cancel, and 0 for a save, which
        /// clears isEdited and renames a template after the file.
        /// </summary>
        private void saveTemplate_Click(object sender, EventArgs e)
        {
            if (tv_DeviceTree.Nodes.Count != 0)
            {
                lblStatusStrip.Text = "Saving Template...";
                XmlDocument xmldoc;
                int nodeIndex = getRootNode(tv_DeviceTree.SelectedNode);

                if (deviceList[nodeIndex].USB_String_Descriptors.SerialNumber_AutoGenerate)
                    deviceList[nodeIndex].USB_String_Descriptors.SerialNumber = "";
                else if (deviceList[nodeIndex].USB_String_Descriptors.SerialNumber == "")
                    deviceList[nodeIndex].USB_String_Descriptors.SerialNumber = deviceList[nodeIndex].generateSerialNumber();

                deviceList[nodeIndex].GenerateXML();

                xmldoc = deviceList[nodeIndex].XMLDocument;

                string filename = "";
                int result = saveDialog(xmldoc, ref filename);

                if (result == -1)
                {
                    SafeMessageBox.Show("Failed to save the selected template.", "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (result == 0)
                {
                    deviceList[nodeIndex].isEdited = false;

                    if (deviceList[nodeIndex].isTemplate)
                    {
                        deviceList[nodeIndex].DeviceTitle = "Template: " + filename;
                        tv_DeviceTree.Nodes[nodeIndex].Text = deviceList[nodeIndex].DeviceTitle;
                    }

                    UpdatePanels(deviceList[nodeIndex]);
                }
            }
        }

        /// <summary>
        /// Returns 0 after a successful write, 1 when cancelled and -1 when the write throws. The
        /// status timer is stopped while the modal dialog is open so the status text is not reset
        /// under it.
        /// </summary>
        private int saveDialog(XmlDocument xmldoc, ref string filename)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            timer.Stop();

            dlg.Filter = "XML Template Files (*.xml)|*.xml";

            DialogResult result = dlg.ShowDialog();

            if (result == DialogResult.OK)
            {
                timer.Start();
                // filename holds the full path until Save succeeds, then only the file name, which
                // saveTemplate_Click puts into the template title.
                filename = dlg.FileName;

                try
                {
                    xmldoc.Save(dlg.FileName);

                    // don't know why we do this....
                    filename = Path.GetFileName(dlg.FileName);

                }
                catch
                {
                    result = DialogResult.No;  // triggers error below
                }
            }
            else if (result == DialogResult.Cancel)
            {
                return 1;
            }
            else if (result != DialogResult.OK)
            {
                return 0;
            }
            if (result == DialogResult.OK)
                return 0;
            else return -1;
        }

        private void applyToolStripButton_Click(object sender, EventArgs e)
        {
            applyTemplate_Click(sender, e);
        }

        /// <summary>
        /// Climbs Parent links until Level is 0 and returns that root's position, which is the
        /// node's deviceList index. Example: a third-level node under root 2 returns 2. A null node
        /// or any exception gives 0, so with nothing selected callers act on entry 0.
        /// </summary>
        public int getRootNode(TreeNode node)
        {
            try
            {
                bool result = false;
                if (node == null)
                    return 0;

                while (result == false)
                {
                    if (node.Level == 0)
                        result = true;
                    else
                        node = node.Parent;
                }
                return node.Index;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads only the text of the first element named Type anywhere in the file, or null when
        /// there is none or the file fails to load. With XmlResolver set to null the loader does
        /// not fetch external resources such as a DTD. The result is the key that NewDevice maps to
        /// a class.
        /// </summary>
        public string GetDeviceType(string doc)
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;

            try
            {
                xdoc.Load(doc);

                XmlNodeList xmlNodeList = xdoc.GetElementsByTagName("Type");

                if (xmlNodeList.Count > 0)
                    return xmlNodeList[0].InnerText;
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        /* Returns spacial device number in deviceList based on CALVOLOR device numbering (e.g. The first found device will equal 0) */
        private int GetDeviceNumber(int index)
        {
            // Counts scanned devices that sit before index, skipping templates. Example:
            // [template, device, device] and index 2 gives 1. An index past Count returns 0, and
            // an index equal to Count counts every device.
            int num = 0;
            if (index > deviceList.Count)
                return 0;

            for (int i = 0; i < index; i++)
            {
                if (!deviceList[i].isTemplate)
                {
                    num++;
                }
            }
            return num;
        }

        /// <summary>
        /// Returns the property area to its empty state: blank help text, blank panel as p_Last,
        /// then DoEvents so the change paints right away.
        /// </summary>
        private void ResetPanels()
        {
            helpBoxUpdate("");
            p_Last.Visible = false;
            p_Blank.Visible = true;
            p_Last = p_Blank;
            Application.DoEvents();
        }

        private void helpBoxUpdate(string str)
        {
            // The whole document is set at once, with str as HTML without escaping, so
            // callers pass markup such as <b> and <p>.
            rtb_Property_Help_Text.DocumentText = "<font face=\"Arial\" size=\"2\">" + str + "</font>";
            rtb_Property_Help_Text.Refresh();
        }

        /// <summary>
        /// Runs on each selection. A template root gets the template help and disables Apply
        /// Template, since a template is not a target; a scanned device gets its dump in the output
        /// pane. Panels reload only when the root index differs from currentNodeIndex, so moving
        /// between nodes of one device does not refill every control.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // getRootNode returns 0 for a null selection, so the index can be computed before the
            // Count check.
            int rootNodeIndex = getRootNode(tv_DeviceTree.SelectedNode);

            if (deviceList.Count == 0)
                return;

            if (deviceList[rootNodeIndex] == null)
                return;

            if (deviceList[rootNodeIndex].isTemplate)
            {
                applyToolStripButton.Enabled = false;
                if (tv_DeviceTree.SelectedNode.Level == 0)
                {
                    helpBoxUpdate("<b>Template:</b><p>To apply this template to a device - highlight the appropriate device in the 'Device Tree', then, either right click and select 'Apply Template' or press the 'Apply Template' button in the toolbar.  The device type of the template and device must match or the template will not be applied.<p>");
                }
            }
            else
            {
                applyToolStripButton.Enabled = true;
                Cursor = Cursors.WaitCursor;

                updateDeviceOutput(deviceList[rootNodeIndex]);

                Cursor = Cursors.Default;

            }
            if (currentNodeIndex != rootNodeIndex)
                UpdatePanels(deviceList[rootNodeIndex]);

            currentNodeIndex = rootNodeIndex;
        }

        private void treeView1_KeyUp(object sender, KeyEventArgs e)
        {
            // Arrow keys move the selection without a mouse click, so the panel for the new node
            // is chosen here and refilled from the root's entry.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                if (tv_DeviceTree.SelectedNode != null)
                {
                    int nodeIndex = getRootNode(tv_DeviceTree.SelectedNode);
                    panelChooser(tv_DeviceTree.SelectedNode);
                    UpdatePanels(deviceList[nodeIndex]);
                }
            }
        }

        private void treeView1_MouseClick(object sender, MouseEventArgs e)
        {
            // A WinForms tree does not select a node on right-click by itself, so the node under
            // the pointer is selected here and any context menu acts on it rather than on the old
            // selection. A click on empty space leaves SelectedNode null and shows nothing.
            Point p = new Point(e.X, e.Y);
            TreeView tv = (TreeView)sender;
            TreeNode node = tv_DeviceTree.GetNodeAt(p);
            int nodeIndex = getRootNode(node);
            tv.SelectedNode = node;
            Application.DoEvents();

            if (node != null)
            {
                panelChooser(node);

                if (e.Button == MouseButtons.Right)
                {
                    if (!deviceList[nodeIndex].isTemplate)
                    {
                        // fillDeviceContextMenu lists the open templates before showing the device
                        // menu at the click point; a template root gets its own fixed menu
                        // instead.
                        fillDeviceContextMenu(p);
                    }
                    else
                    {
                        templateContextMenuStrip.Show(tv_DeviceTree, p);
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first, parent before children, returning the first node whose text equals name
        /// exactly, or null. cbType_DeviceChanged starts it at one root so only that entry's
        /// subtree is searched.
        /// </summary>
        public TreeNode FindNameInTreeView(TreeNode node, string name)
        {
            if (node == null)
            {
                return null;
            }

            if (node.Text == name)
            {
                return node;
            }

            for (int i = 0; i < node.Nodes.Count; i++)
            {
                TreeNode result = FindNameInTreeView(node.Nodes[i], name);

                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Puts the root built under tn at index and tags it with the overview panel and a help
        /// text, which panelChooser shows when the root is selected; image_index 0 selects the
        /// template text. The node is expanded two levels, named from DeviceTitle and selected, and
        /// the overview panel shown. Callers must put ft at the same index in deviceList. Returns
        /// false only if no node is found at index.
        /// </summary>
        public bool InsertNewTreeNode(int index, TreeNode tn, FTDevice ft, int image_index)
        {
            string message;
            if (image_index == 0)
            {
                message = "<b>Template:</b><p>To apply this template to a device - highlight the appropriate device in the 'Device Tree', then, either right click and select 'Apply Template' or press the 'Apply Template' button in the toolbar.  The device type of the template and device must match or the template will not be applied.<p>";
            }
            else
            {
                message = "<b>CALVOLOR Device:</b><p>The connected CALVOLOR device, the treeview gives a representation of the EEPROM contents.  Expand for more detail.<p>";
            }

            tv_DeviceTree.Nodes.Insert(index, tn.Nodes[0]);

            if (tv_DeviceTree.Nodes[index] == null)
            {
                return false;
            }
            tv_DeviceTree.Nodes[index].Tag = new Panels(p_Device_Overview, message);
            tv_DeviceTree.Nodes[index].ImageIndex = image_index;
            tv_DeviceTree.Nodes[index].SelectedImageIndex = image_index;
            tv_DeviceTree.Nodes[index].Expand();
            tv_DeviceTree.Nodes[index].Nodes[0].Expand();
            tv_DeviceTree.Nodes[index].Text = ft.DeviceTitle;
            tv_DeviceTree.SelectedNode = tv_DeviceTree.Nodes[index];

            UpdatePanels(ft);

            p_Blank.Visible = false;
            p_Last.Visible = false;
            p_Device_Overview.Visible = true;
            p_Last = p_Device_Overview;

            return true;
        }

        /// <summary>
        /// A node's Tag holds a Panels object with the panel to show and the help text; a null
        /// panel means blank, a null text means the scan hint. A node without a Tag resets the
        /// panels, a null node only resets the help text, and any exception, such as a Tag of
        /// another type, is swallowed and leaves the current panel.
        /// </summary>
        public void panelChooser(TreeNode node)
        {
            try
            {
                if (node != null)
                {
                    if (node.Tag != null)
                    {
                        // retrieve custom data stored as the treenode object
                        Panels props = (Panels)node.Tag;

                        if (props.Panel != null)
                        {
                            p_Last.Visible = false;
                            props.Panel.Visible = true;
                            p_Last = props.Panel;

                        }
                        else  // chosen item has no panel so set to blank panel
                        {
                            p_Last.Visible = false;
                            p_Blank.Visible = true;
                            p_Last = p_Blank;
                        }
                        if (props.Info != null)
                        {
                            helpBoxUpdate(props.Info);
                        }
                        else
                        {
                            helpBoxUpdate("Press the \"Scan and Parse\" button to find devices");
                        }
                    }
                    else
                    {
                        ResetPanels();
                    }
                }
                else
                {
                    helpBoxUpdate("Press the \"Scan and Parse\" button to find devices");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the overview labels from the entry. VID and PID get a 0x prefix in front of their
        /// stored text; LocationID is printed in hex, so 33 shows as 0x21, and a non-empty
        /// LocationPath marks an HID device. A null entry leaves the labels unchanged.
        /// </summary>
        private void UpdateOverview(FTDevice ft)
        {
            if (ft != null)
            {
                lbl_Device_Overview_Val_Chip_ID.Text = "'" + ft.Chip_Details.Type + "'";
                lbl_Device_Overview_Val_USB_VID.Text = "0x" + ft.USB_Device_Descriptor.idVendor;
                lbl_Device_Overview_Val_USB_PID.Text = "0x" + ft.USB_Device_Descriptor.idProduct;
                lbl_Device_Overview_Val_Serial_Number.Text = ft.USB_String_Descriptors.SerialNumber;
                lbl_Device_Overview_Val_Product_Description.Text = "'" + ft.USB_String_Descriptors.Product_Description + "'";
                lbl_Device_Overview_Val_Manufacturer_Description.Text = "'" + ft.USB_String_Descriptors.Manufacturer + "'";
                if (ft.LocationPath != "")  // HID device
                    lbl_Device_Overview_Val_LocId.Text = "HID 0x" + ft.LocationID.ToString("X");
                else
                    lbl_Device_Overview_Val_LocId.Text = "0x" + ft.LocationID.ToString("X");

                lbl_Device_Overview_Val_Eeprom_Type.Text = GetEepromNameFromType(ft);

                if (ft.EEPROMBlank == true)
                {
                    lbl_Device_Overview_Val_Blank_Device.Text = "BLANK DEVICE";
                }
                else
                    lbl_Device_Overview_Val_Blank_Device.Text = "";
            }
        }

        private void UpdatePanels(FTDevice ft)
        {
            if (ft == null)
                return;

            // ft.LoadDevice writes values into the controls, and control_Common_Handler sets
            // isEdited on any wired change, so the flag is saved here and put back afterwards.
            bool old = ft.isEdited;
            UpdateOverview(ft);
            ft.LoadDevice(this);

            ft.isEdited = old;  // don't consider this a change (e.g. Auto Generate, that modifies the serial code)
        }

        /// <summary>
        /// Maps the EEPROM type to the label on the overview panel; any type not listed, INVALID
        /// included, shows No EEPROM detected.
        /// </summary>
        private String GetEepromNameFromType(FTDevice ft)
        {
            switch (ft.EEPROMType)
            {
                case FTDevice.EEPROM.TYPE_TEMPLATE:
                    return "Not Applicable";
                case FTDevice.EEPROM.TYPE_R_CHIP:
                    return "Internal EEPROM";
                case FTDevice.EEPROM.TYPE_46:
                    return "93C46 EEPROM";
                case FTDevice.EEPROM.TYPE_52:
                    return "EEPROM";
                case FTDevice.EEPROM.TYPE_56:
                    return "93C56 EEPROM";
                case FTDevice.EEPROM.TYPE_66:
                    return "93C66 EEPROM";
                case FTDevice.EEPROM.TYPE_MTP:
                    return "FT X-Series MTP";
                case FTDevice.EEPROM.TYPE_FT4222H:
                    return "FT4222H OTP";
                case FTDevice.EEPROM.TYPE_FT260:
                    return "FT260 EEPROM";
                case FTDevice.EEPROM.TYPE_FT260EFUSE:
                    return "FT260 eFUSE";
                default:
                    return "No EEPROM detected";
            }
        }

        /// <summary>
        /// Rebuilds the Apply Template submenu, then shows the device menu. Positions 0 and 1 hold
        /// the fixed From File item and separator, and each later item is removed with RemoveAt(2).
        /// Example: with 6 items the loop removes at i = 0 to 3 and stops at i = 4 with 2 left,
        /// since the bound shrinks by one per pass. Roots whose text contains template in any case
        /// are then added, each with a MouseDown handler.
        /// </summary>
        private void fillDeviceContextMenu(Point p)
        {
            // first remove any templates previously added
            for (int i = 0; i < applyTemplateMenuItem1.DropDownItems.Count + 1; i++)
            {
                if (applyTemplateMenuItem1.DropDownItems.Count <= 2)
                    break;
                applyTemplateMenuItem1.DropDownItems.RemoveAt(2);
            }

            for (int i = 0; i < tv_DeviceTree.Nodes.Count; i++)
            {
                // enum any names for templates.
                if (tv_DeviceTree.Nodes[i].Text.ToLower().Contains("template"))
                {
                    applyTemplateMenuItem1.DropDownItems.Add(tv_DeviceTree.Nodes[i].Text);
                    applyTemplateMenuItem1.DropDownItems[applyTemplateMenuItem1.DropDownItems.Count - 1].MouseDown += new System.Windows.Forms.MouseEventHandler(applyTemplateContextMenu);
                }
            }

            deviceContextMenuStrip.Show(tv_DeviceTree, p);

        }

        /// <summary>
        /// Single-shot reset: each timer.Start elsewhere leads to one tick two seconds later, which
        /// hides the bar, shows Ready and stops the timer.
        /// </summary>
        private void timer_Elapsed(object sender, EventArgs e)
        {
            progressBarStatusStrip.Visible = false;
            lblStatusStrip.Text = "Ready";
            timer.Stop();
        }

        /// <summary>
        /// KeyPreview is true, so the form sees keys before the focused control. Ctrl+F rescans;
        /// Delete closes the selected entry only while the tree has focus, and without a save
        /// prompt.
        /// </summary>
        private void FTDIreprogrammer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                scanButton_Click(sender, e);
                e.Handled = true;
            }

            if (e.KeyCode == Keys.Delete)
            {
                if (tv_DeviceTree.Focused)
                {
                    if (tv_DeviceTree.SelectedNode != null)
                    {
                        closeDevice();
                    }
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Description of UpdateReadProgress, this callback updates the progress
        /// for both programming and reading.
        /// </summary>
        /// <param name="currentVal">the current value of the progress  (e.g. how many sectors have been read)</param>
        /// <param name="maxVal">the maximum value for the progess (e.g. how many sectors to read in total)</param>
        private int UpdateReadProgress(uint currentVal, uint maxVal)
        {
            // Callers must pass currentVal no higher than maxVal, since a Value above Maximum
            // makes the progress bar throw ArgumentOutOfRangeException; Maximum is therefore set
            // first. Both values are cast from uint to int.
            progressBarStatusStrip.Visible = true;
            progressBarStatusStrip.Maximum = (int)maxVal;
            progressBarStatusStrip.Value = (int)currentVal;
            return 0;
        }

        /// <summary>
        /// this method gets the device data and updates the "Device Output"
        /// with the data
        /// </summary>
        /// <param name="ft">the device object containing device data to use for updating the display </param>
        private void updateDeviceOutput(FTDevice ft)
        {
            // Writes a hex dump of the first EEPROMSize words of DeviceData: a title line, the
            // column header, then rows of 8 words, each prefixed with the word index in 4 hex
            // digits and followed by 16 characters, two per word. The finished text is also kept
            // as RTF in ft.DeviceOutput. A null entry or null data leaves the pane empty.
            bool isMSB = outputMenuMsb.Checked;
            Font def_font = rtb_Device_Output.SelectionFont;

            Font under_font = new Font(rtb_Device_Output.Font, FontStyle.Underline);

            // save the original highlight state
            int origStart = rtb_Device_Output.SelectionStart;
            int origLen = rtb_Device_Output.SelectionLength;

            // The selection is dropped before Clear: under Mono, Clear trips over a selection
            // of the old text, at once or at the next rewrite.
            this.rtb_Device_Output.SelectionLength = 0;
            this.rtb_Device_Output.Clear();
            char[] textBuffer = new char[16];

            if (ft == null)
                return;

            if (ft.DeviceData == null)
                return;

            this.rtb_Device_Output.AppendText(ft.DeviceTitle + " ");

            this.rtb_Device_Output.AppendText("\r\n\r\nWord  " + (isMSB ? "MSB" : "LSB"));
            this.rtb_Device_Output.SelectionStart = 0;
            // Underlines the title on the first line; SelectionFont applies to the range selected
            // here.
            this.rtb_Device_Output.SelectionLength = rtb_Device_Output.Lines[0].Length - 1; // -1 exclude CR
            this.rtb_Device_Output.SelectionFont = under_font;
            int buffCount = 0;

            // Now append real data to screen
            for (int i = 0; i < ft.EEPROMSize; i++)
            {
                string hex = "";
                char c1 = '.';  // default
                char c2 = '.';  // default
                byte msb = 0, lsb = 0;

                // A new row starts every 8 words, and the prefix counts words in hex: word 8 gets
                // 0008 and word 16 gets 0010.
                if ((i % 8) == 0)
                {
                    string addr = i.ToString("X4");
                    this.rtb_Device_Output.AppendText("\r\n" + addr + ": ");
                }

                if (isMSB)
                {
                    hex = ft.DeviceData[i].ToString("X4");
                    msb = Convert.ToByte(ft.DeviceData[i] >> 8);
                    lsb = Convert.ToByte(ft.DeviceData[i] & 0xFF);
                }
                else
                {
                    // LSB byte first
                    lsb = Convert.ToByte(ft.DeviceData[i] & 0xFF);
                    // LSB mode swaps the bytes only for the hex column: word 0x1234 gives lsb 0x34
                    // and msb 0x12 and prints 3412. The character column uses msb then lsb in both
                    // modes.
                    msb = Convert.ToByte(ft.DeviceData[i] >> 8);

                    // Word
                    hex = ((UInt16)((lsb) << 8 | (msb))).ToString("X4");
                }
                // Only printable ASCII 0x20 to 0x7E is shown; other bytes keep the default dot.
                // Example: word 0x4100 shows as A followed by a dot.
                if ((msb >= 0x20) && (msb <= 0x7e))
                {
                    c1 = Convert.ToChar(msb);
                }

                if ((lsb >= 0x20) && (lsb <= 0x7e))
                {
                    c2 = Convert.ToChar(lsb);
                }

                textBuffer[buffCount++] = c1;
                textBuffer[buffCount++] = c2;

                this.rtb_Device_Output.AppendText(hex + " ");

                // textBuffer holds 16 characters, so it fills after 8 words, exactly at the end of
                // a row; its characters then follow that row after two spaces and the buffer
                // starts over.
                if (buffCount == textBuffer.Length)
                {
                    this.rtb_Device_Output.AppendText("  ");
                    buffCount = 0;
                    for (; buffCount < textBuffer.Length; buffCount++)
                    {
                        this.rtb_Device_Output.AppendText(textBuffer[buffCount].ToString());
                    }
                    buffCount = 0;
                }
            }

            rtb_Device_Output.AppendText("\r\n\r\n");

            // Restores the caller's selection so a marked or copied range survives a redraw at the
            // same offsets.
            this.rtb_Device_Output.SelectionStart = origStart;
            this.rtb_Device_Output.SelectionLength = origLen;

            ft.DeviceOutput = rtb_Device_Output.Rtf;

        }

        private void outputTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                outputTextbox_contextStrip.Show(rtb_Device_Output, e.Location);
            }
        }

        private void outputMenuCopy_Click(object sender, EventArgs e)
        {
            rtb_Device_Output.Copy();
        }

        private void outputMenuMark_Click(object sender, EventArgs e)
        {
            // Marks last only until the next updateDeviceOutput, which clears the text; the stored
            // DeviceOutput copies whatever RTF is there at that moment.
            rtb_Device_Output.SelectionBackColor = Color.Yellow;
        }

        private void outputMenuUnmark_Click(object sender, EventArgs e)
        {
            rtb_Device_Output.SelectionBackColor = Color.White;
        }

        private void saveToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            saveTemplate_Click(sender, e);
        }

        /// <summary>
        /// Programs the selected root's entry. A fresh serial is generated only when auto-generate
        /// and serial enabled are both on. The index guard covers a list shorter than the tree, and
        /// any exception shows the generic failure text.
        /// </summary>
        private void programDeviceMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                int nodeIndex = getRootNode(tv_DeviceTree.SelectedNode);

                // a device has been removed from the device list but re-scan hasn't been done so just return
                if (nodeIndex >= deviceList.Count)
                    return;

                FTDevice device = deviceList[nodeIndex];
                if ((device.USB_String_Descriptors.SerialNumber_AutoGenerate) && (device.USB_String_Descriptors.SerialNumber_Enabled))
                {
                    device.USB_String_Descriptors.SerialNumber = device.generateSerialNumber();
                }

                programDevice(device);
            }
            catch
            {
                SafeMessageBox.Show("Failed to program the device.\r\n\r\nPlease check the device handle is not currently in use.",
                        "Programming Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void closeDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            closeDevice();
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newTemplate_Click(sender, e);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadTemplate_Click(sender, e);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void saveToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            saveTemplate_Click(sender, e);
        }

        private void scanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            scanButton_Click(sender, e);
        }

        private void programDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            program_Click(sender, e);
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rtb_Device_Output.SelectionLength = 0;
            this.rtb_Device_Output.Clear();
        }

        private void viewInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The collapsed state and the menu check mark are flipped together so the item keeps
            // showing whether the help pane is visible.
            if (!splitcontainer_Top_Help.Panel2Collapsed)
            {
                this.splitcontainer_Top_Help.Panel2Collapsed = true;
                this.splitcontainer_Top_Help.Panel2.Hide();
                this.viewInfoToolStripMenuItem.Checked = false;
            }
            else
            {
                this.splitcontainer_Top_Help.Panel2Collapsed = false;
                this.splitcontainer_Top_Help.Panel2.Show();
                this.viewInfoToolStripMenuItem.Checked = true;
            }
        }

        private void viewOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!splitcontainer_Device_Output.Panel2Collapsed)
            {
                this.splitcontainer_Device_Output.Panel2Collapsed = true;
                this.splitcontainer_Device_Output.Panel2.Hide();
                this.viewDeviceToolStripMenuItem.Checked = false;
            }
            else
            {
                this.splitcontainer_Device_Output.Panel2Collapsed = false;
                this.splitcontainer_Device_Output.Panel2.Show();
                this.viewDeviceToolStripMenuItem.Checked = true;
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The version string comes from the executing assembly's version.
            AboutBox1 about = new AboutBox1();
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            about.lblVersion.Text = "Version: v" + version.ToString();
            about.Show();
        }

        private void cyclePortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tree is disabled during CycleDevice; finally restores the cursor and the tree
            // even when CycleDevice throws, though the exception still leaves the handler.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                lblStatusStrip.Text = "Re-enumerating the device...";
                Application.DoEvents();
                tv_DeviceTree.Enabled = false;

                int nodeIndex = getRootNode(tv_DeviceTree.SelectedNode);

                pDev.CycleDevice(deviceList[nodeIndex]);
                timer.Start();
                lblStatusStrip.Text = "Finished.";
                Application.DoEvents();
            }
            finally
            {
                this.Cursor = Cursors.Default;
                tv_DeviceTree.Enabled = true;
            }
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Process.Start hands the help document address to the shell's default handler; any
            // failure text is shown in a message box.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Process.Start("http://vendor-docs.example/Support/Documents/AppNotes/AN_124_User_Guide_For_FENVANIX.pdf");
            }
            catch (Exception ex)
            {
                SafeMessageBox.Show(ex.Message + ".",
                    "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void helpToolStripButton_Click(object sender, EventArgs e)
        {
            helpToolStripMenuItem1_Click(sender, e);
        }

        private void btCommandLine_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts the command-line executable from the same folder as this program and
                // minimizes this window; a start failure shows the error with the file name.
                string dir = Path.GetDirectoryName(Application.ExecutablePath);
                Process.Start(dir + "\\FenvaNix-CmdLine.exe");
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                SafeMessageBox.Show(ex.Message + "\n\nFenvaNix-CmdLine.exe", "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event handler for the cb_type (chip type) objects.
        /// 
        /// This method replaces the currently selected device with a new
        /// device of the selected chip type.
        /// </summary>
        public void cbType_DeviceChanged(System.Object sender, System.EventArgs e)
        {
            // Replaces the selected entry with a new object of the chosen chip type, built from
            // the old entry through NewDevice, and marks it a template even if it was a scanned
            // device. Its title is kept, its root node rebuilt at the same index, and the chip
            // details panel shown. If GenerateXML fails, the root node and the entry are both
            // removed. With no item selected, SelectedItem is null and the exception from ToString
            // is absorbed by the empty catch before the list is touched.
            try
            {
                // BeginUpdate stops the tree repainting while its root node is removed and
                // rebuilt; finally ends the update on every path.
                tv_DeviceTree.BeginUpdate();

                // closed - no devices
                if (deviceList.Count > 0)
                {
                    TreeNode newNode = new TreeNode();
                    int currentNodeIndex = getRootNode(tv_DeviceTree.SelectedNode);
                    FTDevice ft = deviceList[currentNodeIndex];
                    string deviceTitle = ft.DeviceTitle;
                    string devType = cb_Chip_Type.SelectedItem.ToString();

                    deviceList[currentNodeIndex] = NewDevice(devType, ft);

                    ft = deviceList[currentNodeIndex];
                    if (ft == null)
                        return;

                    if (!ft.GenerateXML())  //device is default to template.
                    {
                        tv_DeviceTree.Nodes.Remove(tv_DeviceTree.Nodes[currentNodeIndex]);
                        tv_DeviceTree.EndUpdate();

                        rtb_Device_Output.Clear();
                        helpBoxUpdate("Press the \"Scan and Parse\" button to find devices");
                        p_Last.Visible = false;
                        p_Blank.Visible = true;
                        p_Last = p_Blank;

                        SafeMessageBox.Show("There was an internal error and it was not possible to change the device type.",
                            "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The entry goes with its root node, so deviceList stays aligned with the tree.
                        deviceList.Remove(ft);
                        return;
                    }
                    ft.isTemplate = true;
                    ft.DeviceTitle = deviceTitle;

                    tv_DeviceTree.Nodes.Remove(tv_DeviceTree.Nodes[currentNodeIndex]);

                    ConvertXMLtoTreeView(ft, ft.XMLDocument, newNode.Nodes);

                    InsertNewTreeNode(currentNodeIndex, newNode, ft, 0);

                    // Selects the first child of the root's first child and shows p_ChipDetails
                    // directly, so the combo box stays in view after the change.
                    tv_DeviceTree.SelectedNode = tv_DeviceTree.Nodes[currentNodeIndex].Nodes[0].Nodes[0];
                    p_Last.Visible = false;
                    p_ChipDetails.Visible = true;
                    p_Last = p_ChipDetails;

                    // [Custom handler for FT_X as p_Hardware Panel needs initialised]
                    if (ft is FT232X)
                    {
                        f_FT232X.cb_FT232X_Device_SelectionChangeCommitted(null, null);
                        // The search starts at the new root, so a Hardware node belonging to
                        // another entry cannot be chosen.
                        TreeNode tn = FindNameInTreeView(tv_DeviceTree.Nodes[currentNodeIndex], "Hardware");

                        if (tn != null)
                        {
                            tn.EnsureVisible();
                            tv_DeviceTree.SelectedNode = tn;
                            tv_DeviceTree.Focus();
                            // force panel chooser to reload
                            panelChooser(tv_DeviceTree.SelectedNode);
                        }
                    }

                    Application.DoEvents();
                }
                tv_DeviceTree.EndUpdate();
            }
            catch { }
            finally
            {
                tv_DeviceTree.EndUpdate();
            }
        }

        private void cbCustomVIDPID_Leave(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;

            if (deviceList.Count > 0)
            {
                int nodeIndex = getRootNode(tv_DeviceTree.SelectedNode);
                FTDevice ft = deviceList[nodeIndex];
            }
        }

        private void chbAutoGenerate_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Event handler for CheckBox, NumericUpDown, RadioButton and TextBox controls.  Relates to USBDeviceDescriptor,
        /// USBConfigDescriptor and USBStringDescriptors classes
        /// </summary>
        /// <param name="sender"></param>
        /// These are the property fields of the actual objects - including USBConfDesc, USBStrDesc, USBDevDesc        
        public void control_Common_Handler(Object sender, EventArgs e)
        {
            // Copies a control's value into the selected entry by walking the control's Tag path.
            // Example: { "USB_Config_Descriptor", "MaxPower" }: the loop reads
            // device.USB_Config_Descriptor into classInfo and stops with index 1; MaxPower is then
            // looked up on that property's declared type and set on classInfo. A control with no
            // Tag path, or a name that is not a property, returns without change. Paths need at
            // least two names, since interProperty is only set inside the loop.
            int index = 0;
            FTDevice ft;

            if (tv_DeviceTree.SelectedNode == null)
                return;

            index = getRootNode(tv_DeviceTree.SelectedNode);

            var fieldInfo = (sender as Control).Tag as List<string>;

            if (fieldInfo == null)
                return;

            PropertyInfo thisProperty = null;
            PropertyInfo interProperty = null;

            ft = deviceList[index];
            ft.isEdited = true;

            // classInfo starts at the entry and moves one property deeper per path name; from here
            // index counts positions in the path rather than roots.
            Object classInfo = deviceList[index];

            // Get all the fields except last first (e.g. USBDevDesc, USBConfDesc or USBStrDesc)
            for (index = 0; index < fieldInfo.Count - 1; index++)
            {
                interProperty = (classInfo.GetType()).GetProperty(fieldInfo[index]);
                if (interProperty == null)
                    return;
                classInfo = interProperty.GetValue(classInfo, null);
            }

            thisProperty = (interProperty.PropertyType).GetProperty(fieldInfo[index]);
            if (thisProperty == null)
                return;

            ft.isEdited = true;

            if (sender is ComboBox)
            {
                thisProperty.SetValue(classInfo, ((ComboBox)sender).SelectedItem, null);
            }
            else if (sender is CheckBox)
            {
                thisProperty.SetValue(classInfo, ((CheckBox)sender).Checked, null);
            }
            else if (sender is NumericUpDown)   // should be byte
            {
                // The decimal value is cast to the property's own integer width, byte, UInt16 or
                // UInt32, because PropertyInfo.SetValue needs the exact type.
                UInt32 num = (UInt32)((NumericUpDown)sender).Value;

                Type type = thisProperty.GetType();

                if (thisProperty.PropertyType.FullName == "System.Byte")
                {
                    Byte byteNum = (Byte)num;
                    thisProperty.SetValue(classInfo, byteNum, null);
                }
                else if (thisProperty.PropertyType.FullName == "System.UInt16")
                {
                    UInt16 byteNum = (UInt16)num;
                    thisProperty.SetValue(classInfo, byteNum, null);
                }
                else
                {
                    thisProperty.SetValue(classInfo, num, null);
                }
            }
            else if (sender is RadioButton)
            {
                thisProperty.SetValue(classInfo, ((RadioButton)sender).Checked, null);
            }
            else if ((sender is TextBox) && (((TextBox)sender).Text.Length > 0))
            {
                // Empty text is ignored. Integer properties are parsed as decimal by Convert, so
                // the text 120 becomes 120; any other property type receives the text as a string.
                Type type = thisProperty.PropertyType;

                if (type == typeof(int))
                    thisProperty.SetValue(classInfo, Convert.ToInt32(((TextBox)sender).Text), null);
                else if (type == typeof(uint))
                    thisProperty.SetValue(classInfo, Convert.ToUInt32(((TextBox)sender).Text), null);
                else if (type == typeof(UInt16))
                    thisProperty.SetValue(classInfo, Convert.ToUInt16(((TextBox)sender).Text), null);
                else
                    try
                    {
                        thisProperty.SetValue(classInfo, Convert.ToString(((TextBox)sender).Text), null);
                    }
                    catch (FormatException)
                    {
                        thisProperty = null;
                    }
            }
        }

        private void cbCustomVIDPID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (deviceList.Count > 0)
            {
                int nodeIndex = getRootNode(tv_DeviceTree.SelectedNode);
                // The combo index is stored directly as VID_PID, so the item order "CALVOLOR Default",
                // "Custom PID", "Custom VID/PID" must match the values 0, 1 and 2.
                deviceList[nodeIndex].USB_Device_Descriptor.VID_PID = (Byte)cb_USB_CustomVIDPID.SelectedIndex; // index matches property format
                // Case 0 locks both boxes, restores the fixed vendor text and takes the product
                // text from the entry's DefaultPID; case 1 unlocks only the product box and
                // restores the vendor text; case 2 unlocks both and keeps whatever text they hold.
                switch (cb_USB_CustomVIDPID.SelectedIndex)
                {
                    case 0:   // use default CALVOLOR vid & pid
                        tb_USB_VID.Enabled = false;
                        tb_USB_PID.Enabled = false;
                        tb_USB_VID.Text = "0403";
                        tb_USB_PID.Text = deviceList[nodeIndex].DefaultPID();
                        break;
                    case 1:   // use custom pid
                        tb_USB_VID.Enabled = false;
                        tb_USB_PID.Enabled = true;
                        tb_USB_VID.Text = "0403";
                        break;
                    case 2:   // use custom vid & pid
                        tb_USB_VID.Enabled = true;
                        tb_USB_PID.Enabled = true;
                        break;
                }
            }
        }

        private void tbManuf_Enter(object sender, EventArgs e)
        {
            // The limit shown comes from the selected entry's stringDescriptorLength, falling back
            // to string_limit, 44, when the index is past the end of the list.
            int limit = string_limit;
            int index = getRootNode(tv_DeviceTree.SelectedNode);

            if (index < deviceList.Count)
                limit = deviceList[index].stringDescriptorLength;

            helpBoxUpdate(string.Format("<b>USB String Descriptors:</b><p>" +
                    "<b>Manufacturer:</b><br>The manufacturer string, default is 'CALVOLOR'.<p>" +
                    "<b>Product Description:</b><br>The product description, default is 'USB <-> Serial Cable'.<p>" +
                    "<b>Serial Number:</b><br>The serial number to be programmed into the EEPROM.  If the serial number text box is left blank or Auto Generate Serial Number is checked, a unique serial number will be generated for each device.  You can specify the first two characters of the generated serial number in the prefix box.  Max number of characters is 16.<p>" +
                    "<b>Note:</b><br>Product Description + Manufacturer + Serial Number cannot be more than {0} characters.<p>", limit));
        }

        /// <summary>
        /// Same help as tbManuf_Enter, with the same limit lookup.
        /// </summary>
        private void tbProDesc_Enter(object sender, EventArgs e)
        {
            int limit = string_limit;
            int index = getRootNode(tv_DeviceTree.SelectedNode);

            if (index < deviceList.Count)
                limit = deviceList[index].stringDescriptorLength;
            helpBoxUpdate(string.Format("<b>USB String Descriptors:</b><p>" +
                    "<b>Manufacturer:</b><br>The manufacturer string, default is 'CALVOLOR'.<p>" +
                    "<b>Product Description:</b><br>The product description, default is 'USB <-> Serial Cable'.<p>" +
                    "<b>Serial Number:</b><br>The serial number to be programmed into the EEPROM.  If the serial number text box is left blank or Auto Generate Serial Number is checked, a unique serial number will be generated for each device.  You can specify the first two characters of the generated serial number in the prefix box.  Max number of characters is 16.<p>" +
                    "<b>Note:</b><br>Product Description + Manufacturer + Serial Number cannot be more than {0} characters.<p>", limit));
        }

        /// <summary>
        /// Shows the device-descriptor help; tbVendorID_Enter, cbCustomVIDPID_Enter and
        /// cbUSBVerNo_Enter show the same text.
        /// </summary>
        private void tbProductID_Enter(object sender, EventArgs e)
        {
            helpBoxUpdate("<b>USB Device Descriptors:</b><p>" +
                    "<b>Vendor ID & Product ID:</b><br>The required vendor ID and product ID of the chip.  Changing to a custom VID and/or PID will require the .inf files within the driver to be changed in order to install the device.<p>" +
                    "<b>USB Version:</b><br>The BM and D/C series devices have the option to set the USB version to USB 1.1 or USB 2.0. This has no effect on the functionality of the devices, however for USB compliance testing we recommend that you choose USB 2.0.  The AM series of devices have a hard coded USB version 1.1.<p>");
        }

        private void tbSerialNumber_Enter(object sender, EventArgs e)
        {
            // Unlike the manufacturer and product boxes, this always shows string_limit, 44,
            // without asking the entry.
            int limit = string_limit;

            helpBoxUpdate(string.Format("<b>USB String Descriptors:</b><p>" +
                    "<b>Manufacturer:</b><br>The manufacturer string, default is 'CALVOLOR'.<p>" +
                    "<b>Product Description:</b><br>The product description, default is 'USB <-> Serial Cable'.<p>" +
                    "<b>Serial Number:</b><br>The serial number to be programmed into the EEPROM.  If the serial number text box is left blank or Auto Generate Serial Number is checked, a unique serial number will be generated for each device.  You can specify the first two characters of the generated serial number in the prefix box.  Max number of characters is 16.<p>" +
                    "<b>Note:</b><br>Product Description + Manufacturer + Serial Number cannot be more than {0} characters.<p>", limit));
        }

        private void tbSerialPrefix_Enter(object sender, EventArgs e)
        {
            int limit = string_limit;

            helpBoxUpdate(string.Format("<b>USB String Descriptors:</b><p>" +
                    "<b>Manufacturer:</b><br>The manufacturer string, default is 'CALVOLOR'.<p>" +
                    "<b>Product Description:</b><br>The product description, default is 'USB <-> Serial Cable'.<p>" +
                    "<b>Serial Number:</b><br>The serial number to be programmed into the EEPROM.  If the serial number text box is left blank or Auto Generate Serial Number is checked, a unique serial number will be generated for each device.  You can specify the first two characters of the generated serial number in the prefix box.  Max number of characters is 16.<p>" +
                    "<b>Note:</b><br>Product Description + Manufacturer + Serial Number cannot be more than {0} characters.<p>", limit));
        }

        private void tbVendorID_Enter(object sender, EventArgs e)
        {
            helpBoxUpdate("<b>USB Device Descriptors:</b><p>" +
                    "<b>Vendor ID & Product ID:</b><br>The required vendor ID and product ID of the chip.  Changing to a custom VID and/or PID will require the .inf files within the driver to be changed in order to install the device.<p>" +
                    "<b>USB Version:</b><br>The BM and D/C series devices have the option to set the USB version to USB 1.1 or USB 2.0. This has no effect on the functionality of the devices, however for USB compliance testing we recommend that you choose USB 2.0.  The AM series of devices have a hard coded USB version 1.1.<p>");
        }

        private void cbCustomVIDPID_Enter(object sender, EventArgs e)
        {
            helpBoxUpdate("<b>USB Device Descriptors:</b><p>" +
                "<b>Vendor ID & Product ID:</b><br>The required vendor ID and product ID of the chip.  Changing to a custom VID and/or PID will require the .inf files within the driver to be changed in order to install the device.<p>" +
                "<b>USB Version:</b><br>The BM and D/C series devices have the option to set the USB version to USB 1.1 or USB 2.0. This has no effect on the functionality of the devices, however for USB compliance testing we recommend that you choose USB 2.0.  The AM series of devices have a hard coded USB version 1.1.<p>");
        }

        private void cbUSBVerNo_Enter(object sender, EventArgs e)
        {
            helpBoxUpdate("<b>USB Device Descriptors:</b><p>" +
                "<b>Vendor ID & Product ID:</b><br>The required vendor ID and product ID of the chip.  Changing to a custom VID and/or PID will require the .inf files within the driver to be changed in order to install the device.<p>" +
                "<b>USB Version:</b><br>The BM and D/C series devices have the option to set the USB version to USB 1.1 or USB 2.0. This has no effect on the functionality of the devices, however for USB compliance testing we recommend that you choose USB 2.0.  The AM series of devices have a hard coded USB version 1.1.<p>");
        }

        public void rbBusPower_Enter(object sender, EventArgs e)
        {
            // Shows the configuration-descriptor help; rbSelfPower_Enter shows the same text.
            helpBoxUpdate("<b>USB Config Descriptors:</b><p>" +
                "<b>bmAttributes:</b><br>These fields specify whether the device is self powered or bus powered. If the device is bus powered then it must indicate a Max Power for the amount of current drawn from the bus. <p>" +
                "<b>Bus Powered USB Device:</b><br>Low Power USB Device:  Can consume upto a maximum of 100mAmps from the USB port.<br>High Power USB Device:  Consumes anything from 101mAmps upto 500mAmps.<p>" +
                "<b>Self Powered:</b><br>If the device requires no current from the USB port then enter 0 in the Max Power field.  If this is a hybrid device that requires power drawn from the port then enter the value within the Max Power field.<p>" +
                "<b>Max Power:</b><br>The max current drawn through the USB port when the device is connected.  This is called bMaxPower in the USB specification. If this is a true self powered device then leave the field blank.  Maximum value 500mAmps.<p>" +
                "<b>Pull Down IO Pins In USB Suspend:</b><br>Select this option to minimize the USB suspend current.<p>");
        }

        public void rbSelfPower_Enter(object sender, EventArgs e)
        {
            helpBoxUpdate("<b>USB Config Descriptors:</b><p>" +
                "<b>bmAttributes:</b><br>These fields specify whether the device is self powered or bus powered. If the device is bus powered then it must indicate a Max Power for the amount of current drawn from the bus. <p>" +
                "<b>Bus Powered USB Device:</b><br>Low Power USB Device:  Can consume upto a maximum of 100mAmps from the USB port.<br>High Power USB Device:  Consumes anything from 101mAmps upto 500mAmps.<p>" +
                "<b>Self Powered:</b><br>If the device requires no current from the USB port then enter 0 in the Max Power field.  If this is a hybrid device that requires power drawn from the port then enter the value within the Max Power field.<p>" +
                "<b>Max Power:</b><br>The max current drawn through the USB port when the device is connected.  This is called bMaxPower in the USB specification. If this is a true self powered device then leave the field blank.  Maximum value 500mAmps.<p>" +
                "<b>Pull Down IO Pins In USB Suspend:</b><br>Select this option to minimize the USB suspend current.<p>");
        }

        private void tbVendorID_Leave(object sender, EventArgs e)
        {
            // Enabled means the custom VID/PID choice has unlocked the box, so every time focus
            // leaves it the driver-file caution is shown, whether or not the text changed.
            if (tb_USB_VID.Enabled)
            {
                SafeMessageBox.Show("Please note: Changing to a custom Vendor ID or Product ID will\nrequire the .inf file to be altered prior to installing the device.", "Caution",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tbProductID_Leave(object sender, EventArgs e)
        {
            if (tb_USB_PID.Enabled)
            {
                SafeMessageBox.Show("Please note: Changing to a custom Vendor ID or Product ID will\nrequire the .inf file to be altered prior to installing the device.", "Caution",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void chbAutoGenerate_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the flag straight into the entry, then enables the serial box only without
            // auto-generate and the prefix box only with it. Example: checking it disables the
            // serial box and enables the prefix box.
            int nodeIndex = getRootNode(tv_DeviceTree.SelectedNode);
            CheckBox chb = (CheckBox)sender;
            FTDevice ft = deviceList[nodeIndex];

            ft.USB_String_Descriptors.SerialNumber_AutoGenerate = chb.Checked;

            tb_String_Desc_Serial_Number.Enabled = !chb.Checked;
            tb_String_Desc_Serial_Prefix.Enabled = chb.Checked;
        }

        /// <summary>
        /// Turning serial numbers off disables all three serial controls. Turning them on enables
        /// all three, then flips the auto-generate box and flips it back: its value ends unchanged,
        /// but chbAutoGenerate_CheckedChanged runs again and re-applies its own rule to the serial
        /// and prefix boxes over the blanket enable.
        /// </summary>
        private void chbiSerialNumber_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chb = (CheckBox)sender;

            tb_String_Desc_Serial_Number.Enabled = chb.Checked;
            tb_String_Desc_Serial_Prefix.Enabled = chb.Checked;
            chbl_String_Desc_Auto_Generate.Enabled = chb.Checked;

            if (chb.Checked)
            {
                bool isChecked = chbl_String_Desc_Auto_Generate.Checked;
                chbl_String_Desc_Auto_Generate.Checked = !isChecked;  // no idea why, but otherwise serial number is greyed out
                chbl_String_Desc_Auto_Generate.Checked = isChecked;
            }

            int nodeIndex = getRootNode(tv_DeviceTree.SelectedNode);
            deviceList[nodeIndex].USB_String_Descriptors.SerialNumber_Enabled = chb.Checked;
        }

        /// <summary>
        /// Only a NumericUpDown sender is handled. Values from 0 to 500 go into
        /// USB_Config_Descriptor.MaxPower; an out-of-range value or a conversion error resets the
        /// box to 90 and shows the range warning.
        /// </summary>
        private void tbMaxPower_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (tv_DeviceTree.SelectedNode == null)
                    return;

                int nodeIndex = getRootNode(tv_DeviceTree.SelectedNode);

                if (sender is NumericUpDown)
                {
                    UInt32 num = Convert.ToUInt32(nud_Config_MaxPower.Value);
                    if ((num < 0) || (num > 500))
                    {
                        nud_Config_MaxPower.Value = 90;  // recommended default
                        SafeMessageBox.Show("The current drawn from the USB port must be in the range 0 to 500 mAmps.", "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        deviceList[nodeIndex].USB_Config_Descriptor.MaxPower = num;
                    }
                }

            }
            catch
            {
                nud_Config_MaxPower.Value = 90;  // recommended default
                SafeMessageBox.Show("The current drawn from the USB port must be in the range 0 to 500 mAmps.", "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void saveAsBinaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int nodeIndex = getRootNode(tv_DeviceTree.SelectedNode);
                FTDevice ft = deviceList[nodeIndex];

                if (ft != null)
                {
                    // The relative path resolves against the process's current directory. Both
                    // Save As Binary menu items are created with Visible set to false.
                    string path = "test.bin";

                    ushort[] data = ft.DataEEPROM(true);

                    if (FileWriter.SaveBinary(data, path, false))
                        SafeMessageBox.Show("The binary file has been saved at:\n" + path, "File Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                SafeMessageBox.Show(ex.Message, "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void loadBinaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int nodeIndex = getRootNode(tv_DeviceTree.SelectedNode);
                FTDevice ft = deviceList[nodeIndex];

                if (ft != null)
                {
                    string path = "test.bin";

                    // The 1024-word buffer is passed by ref to FileWriter.LoadBinary and then
                    // parsed into the entry; the success message is shown before ParseEEPROM runs.
                    ushort[] data = new ushort[1024];

                    if (FileWriter.LoadBinary(ref data, path, false))
                    {
                        SafeMessageBox.Show("The binary file has been loaded from:\n" + path, "File Loaded", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ft.ParseEEPROM(data);
                    }
                }
            }
            catch (Exception ex)
            {
                SafeMessageBox.Show(ex.Message, "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void outputMenuMsb_Click(object sender, EventArgs e)
        {
            // CheckOnClick flips Checked before Click is raised, so the redraw already uses the
            // new MSB or LSB mode.
            TreeNode node = tv_DeviceTree.SelectedNode;

            if (node == null)
                return;

            int nodeIndex = getRootNode(node);
            updateDeviceOutput(deviceList[nodeIndex]);
        }

        /// <summary>
        /// Used to temporarily save the panel Control_Common_Handler just left
        /// </summary>
        public void control_Common_Enter(object sender, EventArgs e)
        {
            AutoScrollPositionDelegate objCreate = new AutoScrollPositionDelegate(this.SetAutoScrollPosition);
            this.BeginInvoke(objCreate);
        }

        public delegate void AutoScrollPositionDelegate(ScrollableControl ctrl, Point p);

        /// <summary>
        /// The AutoScrollPosition getter reports offsets as negative numbers while the setter takes
        /// positive ones, so a point read from the getter can be passed in unchanged: (0, -120) is
        /// applied as (0, 120).
        /// </summary>
        private void SetAutoScrollPosition(ScrollableControl sender, Point p)
        {
            // auto scroll position is applied to the form not the control
            // (AutoScrollPosition is a property) 
            // so we pass in a point with absolute values and make them negative here
            // when setting position
            p.X = Math.Abs(p.X);
            p.Y = Math.Abs(p.Y);
            sender.AutoScrollPosition = p;
        }

        // click on control - set focus to avoid this behaviour
        private void ControlClick(object sender, MouseEventArgs e)
        {
            control_Common_Enter(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the items built with it in InitializeComponent, such as the timer,
            // image list and context menus, so disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the EEPROM tab as three nested split containers: left and right split at two
        /// thirds of the page width, 593 of 890, with help text on the right; on the left, tree
        /// area above and output dump below, split at 452 of 678; the tree area splits again at 296
        /// into the device tree and the property area. All property panels dock into
        /// p_Device_Property and show one at a time. Menus, toolbar and context menus are wired to
        /// this form's handlers, and layout is suspended while the window is resized.
        /// </summary>
        private void InitializeComponent()
        {
            int tabIndex = 10;
            spacer = 24;
            spacerSize = new Size(0, spacer);
            tabControlSize = new Size(890, 702);
            pageSize = Size.Subtract(tabControlSize, spacerSize);
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTDIreprogrammer));
            this.tabControl = new TabControl();
            this.page_EEPROM = new TabPage();
            this.tl_Device_Output = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.tl_Property_Help_Text = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.splitcontainer_Device_Output = new SplitContainer();
            this.splitcontainer_Top_Help = new SplitContainer();
            this.splitcontainer_Tree_Device = new SplitContainer();
            this.tl_Device_Tree = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.tv_DeviceTree = new TreeView();
            this.imageList1 = new ImageList(this.components);
            this.lbl_DeviceTree = new Label();
            this.tl_Device_Properties = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.p_Device_Property = new Panel();
            this.p_Device_Descriptors = new Panel();
            this.tl_Device_Descriptors = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.cb_USB_Version_No = new ComboBox();
            this.cb_USB_CustomVIDPID = new ComboBox();
            this.tb_USB_PID = new TextBox();
            this.tb_USB_VID = new TextBox();
            this.lbl_USB_CustomVIDPID = new Label();
            this.lbl_USB_Version_No = new Label();
            this.lbl_USB_PID = new Label();
            this.lbl_USB_VID = new Label();
            this.p_Config_Descriptors = new Panel();
            this.tl_Config_Descriptors = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.chb_Config_IO_Pulldown = new CheckBox();
            this.lbl_Config_PullDownSuspend = new Label();
            this.nud_Config_MaxPower = new NumericUpDown();
            this.chb_Config_RemoteWakeUp = new CheckBox();
            this.lbl_Config_MaxPower_mAmps = new Label();
            this.rb_Config_SelfPower = new RadioButton();
            this.rb_Config_BusPower = new RadioButton();
            this.lbl_Config_MaxPower = new Label();
            this.lbl_Config_SelfPower = new Label();
            this.lbl_Config_RemoteWakeup = new Label();
            this.lbl_Config_BusPower = new Label();
            this.p_String_Descriptors = new Panel();
            this.tl_String_Descriptors = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.tb_String_Desc_Serial_Prefix = new TextBox();
            this.lbl_String_Desc_Serial_Prefix = new Label();
            this.tb_String_Desc_Serial_Number = new TextBox();
            this.lbl_String_Desc_Serial_Number = new Label();
            this.chbl_String_Desc_Auto_Generate = new CheckBox();
            this.lbl_String_Desc_Auto_Generate = new Label();
            this.chb_String_Desc_Enable_Serial_Number = new CheckBox();
            this.lbl_String_Desc_Enable_Serial_Number = new Label();
            this.tb_String_Desc_Product_Desc = new TextBox();
            this.lbl_String_Desc_Product_Desc = new Label();
            this.tb_String_Desc_Manufacturer_Desc = new TextBox();
            this.lbl_String_Desc_Manufacturer_Desc = new Label();
            this.p_Device_Overview = new Panel();
            this.tl_Device_Overview = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.lbl_Device_Overview_Blank_Device = new Label();
            this.lbl_Device_Overview_Val_Blank_Device = new Label();
            this.lbl_Device_Overview_Val_Eeprom_Type = new Label();
            this.lbl_Device_Overview_Eeprom_Type = new Label();
            this.lbl_Device_Overview_Val_LocId = new Label();
            this.lbl_Device_Overview_LocId = new Label();
            this.lbl_Device_Overview_Val_Manufacturer_Description = new Label();
            this.lbl_Device_Overview_Manufacturer_Description = new Label();
            this.lbl_Device_Overview_Val_Serial_Number = new Label();
            this.lbl_Device_Overview_Serial_Number = new Label();
            this.lbl_Device_Overview_Val_Product_Description = new Label();
            this.lbl_Device_Overview_Product_Description = new Label();
            this.lbl_Device_Overview_Val_USB_PID = new Label();
            this.lbl_Device_Overview_USB_PID = new Label();
            this.lbl_Device_Overview_Val_USB_VID = new Label();
            this.lbl_Device_Overview_USB_VID = new Label();
            this.lbl_Device_Overview_Val_Chip_ID = new Label();
            this.lbl_Device_Overview_Chip_ID = new Label();
            this.p_ChipDetails = new Panel();
            this.tl_Chip_Details = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.cb_Chip_Type = new ComboBox();
            this.lbl_Chip_Type = new Label();
            this.p_Blank = new Panel();
            this.tl_Blank = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.lbl_Blank = new Label();
            this.lbl_Property_Help_Text = new Label();
            this.tl_Device_Property_Header = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.lbl_Description_Property = new Label();
            this.lbl_Description_Value = new Label();
            this.p_Property_Help_Text = new Panel();
            this.rtb_Property_Help_Text = new WebBrowser();
            this.lbl_Device_Output = new Label();
            this.p_Device_Output = new Panel();
            this.rtb_Device_Output = new RichTextBox();
            this.toolStrip1 = new ToolStrip();
            this.newToolStripButton = new ToolStripButton();
            this.openToolStripButton = new ToolStripButton();
            this.saveToolStripButton = new ToolStripButton();
            this.toolStripSeparator = new ToolStripSeparator();
            this.helpToolStripButton = new ToolStripButton();
            this.applyToolStripButton = new ToolStripSplitButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.scanButton = new ToolStripButton();
            this.bProgram = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.btCommandLine = new ToolStripButton();
            this.statusStrip1 = new StatusStrip();
            this.lblStatusStrip = new ToolStripStatusLabel();
            this.progressBarStatusStrip = new ToolStripProgressBar();
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.newToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.saveToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.deviceToolStripMenuItem = new ToolStripMenuItem();
            this.scanToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator14 = new ToolStripSeparator();
            this.programDeviceToolStripMenuItem = new ToolStripMenuItem();
            this.viewToolStripMenuItem = new ToolStripMenuItem();
            this.viewInfoToolStripMenuItem = new ToolStripMenuItem();
            this.viewDeviceToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.page_FlashROM = new TabPage();
            this.saveFileDialog1 = new SaveFileDialog();
            this.templateContextMenuStrip = new ContextMenuStrip(this.components);
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.loadBinaryToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.closeTemplateToolStripMenuItem = new ToolStripMenuItem();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.outputTextbox_contextStrip = new ContextMenuStrip(this.components);
            this.outputMenuMsb = new ToolStripMenuItem();
            this.outputMenuCopy = new ToolStripMenuItem();
            this.toolStripSeparator13 = new ToolStripSeparator();
            this.outputMenuMark = new ToolStripMenuItem();
            this.outputMenuUnmark = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.clearToolStripMenuItem = new ToolStripMenuItem();
            this.deviceContextMenuStrip = new ContextMenuStrip(this.components);
            this.saveToolStripMenuItem2 = new ToolStripMenuItem();
            this.saveAsBinaryToolStripMenuItem = new ToolStripMenuItem();
            this.saveAsBinaryToolStripMenuItemT = new ToolStripMenuItem();
            this.bigEndianToolStripMenuItem = new ToolStripMenuItem();
            this.littleEndianToolStripMenuItem = new ToolStripMenuItem();
            this.bigEndianToolStripMenuItemL = new ToolStripMenuItem();
            this.littleEndianToolStripMenuItemL = new ToolStripMenuItem();
            this.applyTemplateMenuItem1 = new ToolStripMenuItem();
            this.fromFileContextMenu = new ToolStripMenuItem();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.reScanDeviceToolStripMenuItem = new ToolStripMenuItem();
            this.cyclePortToolStripMenuItem = new ToolStripMenuItem();
            this.programStripMenuItem2 = new ToolStripMenuItem();
            this.eraseDeviceToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.closeDeviceToolStripMenuItem = new ToolStripMenuItem();
            this.page_FlashROM.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.page_EEPROM.SuspendLayout();
            this.tl_Device_Output.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Config_MaxPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitcontainer_Tree_Device)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitcontainer_Top_Help)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitcontainer_Device_Output)).BeginInit();
            this.splitcontainer_Device_Output.Panel1.SuspendLayout();
            this.splitcontainer_Device_Output.Panel2.SuspendLayout();
            this.splitcontainer_Device_Output.SuspendLayout();
            this.splitcontainer_Top_Help.Panel1.SuspendLayout();
            this.splitcontainer_Top_Help.Panel2.SuspendLayout();
            this.splitcontainer_Top_Help.SuspendLayout();
            this.splitcontainer_Tree_Device.Panel1.SuspendLayout();
            this.splitcontainer_Tree_Device.Panel2.SuspendLayout();
            this.splitcontainer_Tree_Device.SuspendLayout();
            this.tl_Device_Tree.SuspendLayout();
            this.tl_Device_Properties.SuspendLayout();
            this.p_Device_Property.SuspendLayout();
            this.p_Device_Descriptors.SuspendLayout();
            this.p_Config_Descriptors.SuspendLayout();
            this.p_String_Descriptors.SuspendLayout();
            this.tl_String_Descriptors.SuspendLayout();
            this.p_Device_Overview.SuspendLayout();
            this.tl_Device_Overview.SuspendLayout();
            this.p_ChipDetails.SuspendLayout();
            this.tl_Chip_Details.SuspendLayout();
            this.tl_Device_Property_Header.SuspendLayout();
            this.p_Property_Help_Text.SuspendLayout();
            this.p_Device_Output.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.outputTextbox_contextStrip.SuspendLayout();
            this.deviceContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.page_EEPROM);
            this.tabControl.Controls.Add(this.page_FlashROM);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.ImageList = this.imageList1;
            this.tabControl.Location = new Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.ShowToolTips = true;
            this.tabControl.Size = new Size(622, 702);
            this.tabControl.TabIndex = tabIndex++;
            // 
            // page_EEPROM
            // 
            this.page_EEPROM.BackColor = SystemColors.Window;
            this.page_EEPROM.Controls.Add(this.splitcontainer_Top_Help);
            this.page_EEPROM.Controls.Add(this.toolStrip1);
            this.page_EEPROM.Controls.Add(this.statusStrip1);
            this.page_EEPROM.Controls.Add(this.menuStrip1);
            this.page_EEPROM.Location = new Point(spacerSize.Width, spacerSize.Height);
            this.page_EEPROM.Margin = new Padding(0);
            this.page_EEPROM.Name = "page_EEPROM";
            this.page_EEPROM.Padding = new Padding(3);
            this.page_EEPROM.Size = pageSize;
            this.page_EEPROM.TabIndex = tabIndex++;
            this.page_EEPROM.Text = "EEPROM";
            // 
            // tl_Device_Output
            // 
            this.tl_Device_Output.ColumnCount = 1;
            this.tl_Device_Output.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tl_Device_Output.Controls.Add(this.lbl_Device_Output, 0, 0);
            this.tl_Device_Output.Controls.Add(this.p_Device_Output, 0, 1);
            this.tl_Device_Output.Dock = DockStyle.Fill;
            this.tl_Device_Output.Location = new Point(3, 51);
            this.tl_Device_Output.Name = "tl_Device_Output";
            this.tl_Device_Output.RowCount = 2;
            this.tl_Device_Output.RowStyles.Add(new RowStyle(SizeType.Absolute, (float)spacer));
            this.tl_Device_Output.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tl_Device_Output.TabIndex = tabIndex++;
            // 
            // tl_Property_Help_Text
            // 
            this.tl_Property_Help_Text.ColumnCount = 1;
            this.tl_Property_Help_Text.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tl_Property_Help_Text.Controls.Add(this.lbl_Property_Help_Text, 0, 0);
            this.tl_Property_Help_Text.Controls.Add(this.p_Property_Help_Text, 0, 1);
            this.tl_Property_Help_Text.Dock = DockStyle.Fill;
            this.tl_Property_Help_Text.Location = new Point(3, 51);
            this.tl_Property_Help_Text.Name = "tl_Property_Help_Text";
            this.tl_Property_Help_Text.RowCount = 2;
            this.tl_Property_Help_Text.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tl_Property_Help_Text.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tl_Property_Help_Text.TabIndex = tabIndex++;
            // 
            // splitcontainer_Device_Output
            // 
            this.splitcontainer_Device_Output.Orientation = Orientation.Horizontal;
            this.splitcontainer_Device_Output.Dock = DockStyle.Fill;
            this.splitcontainer_Device_Output.IsSplitterFixed = false;
            this.splitcontainer_Device_Output.Location = new Point(0, 0);
            this.splitcontainer_Device_Output.Margin = new Padding(0);
            this.splitcontainer_Device_Output.Name = "splitcontainer_Device_Output";
            this.splitcontainer_Device_Output.Size = new Size(pageSize.Width * 2 / 3, pageSize.Height * 3 / 3);
            this.splitcontainer_Device_Output.SplitterDistance = pageSize.Height * 2 / 3;
            this.splitcontainer_Device_Output.SplitterWidth = 2;
            this.splitcontainer_Device_Output.TabIndex = tabIndex++;
            this.splitcontainer_Device_Output.Panel1.Controls.Add(this.splitcontainer_Tree_Device);
            this.splitcontainer_Device_Output.Panel2.Controls.Add(this.tl_Device_Output);
            // 
            // splitcontainer_Top_Help
            // 
            this.splitcontainer_Top_Help.Orientation = Orientation.Vertical;
            this.splitcontainer_Top_Help.Dock = DockStyle.Fill;
            this.splitcontainer_Top_Help.IsSplitterFixed = false;
            this.splitcontainer_Top_Help.Location = new Point(0, 0);
            this.splitcontainer_Top_Help.Margin = new Padding(0);
            this.splitcontainer_Top_Help.Name = "splitcontainer_Top_Help";
            this.splitcontainer_Top_Help.Size = new Size(pageSize.Width * 3 / 3, pageSize.Height * 3 / 3);
            this.splitcontainer_Top_Help.SplitterDistance = pageSize.Width * 2 / 3;
            this.splitcontainer_Top_Help.SplitterWidth = 2;
            this.splitcontainer_Top_Help.Panel1.Controls.Add(this.splitcontainer_Device_Output);
            this.splitcontainer_Top_Help.Panel2.Controls.Add(this.tl_Property_Help_Text);
            // 
            // splitcontainer_Tree_Device
            // 
            this.splitcontainer_Tree_Device.Orientation = Orientation.Vertical;
            this.splitcontainer_Tree_Device.Dock = DockStyle.Fill;
            this.splitcontainer_Tree_Device.IsSplitterFixed = false;
            this.splitcontainer_Tree_Device.Location = new Point(0, 0);
            this.splitcontainer_Tree_Device.Margin = new Padding(0);
            this.splitcontainer_Tree_Device.Name = "splitcontainer_Tree_Device";
            this.splitcontainer_Tree_Device.Size = new Size(pageSize.Width * 2 / 3, pageSize.Height * 2 / 3);
            this.splitcontainer_Tree_Device.SplitterDistance = pageSize.Width / 3;
            this.splitcontainer_Tree_Device.SplitterWidth = 2;
            this.splitcontainer_Tree_Device.TabIndex = tabIndex++;
            this.splitcontainer_Tree_Device.Panel1.Controls.Add(this.tl_Device_Tree);
            this.splitcontainer_Tree_Device.Panel2.Controls.Add(this.tl_Device_Properties);
            // 
            // tl_Device_Tree
            // 
            this.tl_Device_Tree.BackColor = SystemColors.Window;
            this.tl_Device_Tree.ColumnCount = 1;
            this.tl_Device_Tree.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tl_Device_Tree.Controls.Add(this.lbl_DeviceTree, 0, 0);
            this.tl_Device_Tree.Controls.Add(this.tv_DeviceTree, 0, 1);
            this.tl_Device_Tree.Dock = DockStyle.Fill;
            this.tl_Device_Tree.Location = new Point(0, 0);
            this.tl_Device_Tree.Margin = new Padding(0);
            this.tl_Device_Tree.Name = "tl_Device_Tree";
            this.tl_Device_Tree.RowCount = 2;
            this.tl_Device_Tree.RowStyles.Add(new RowStyle(SizeType.Absolute, (float)spacer));
            this.tl_Device_Tree.RowStyles.Add(new RowStyle());
            this.tl_Device_Tree.TabIndex = tabIndex++;
            // 
            // tv_DeviceTree
            // 
            this.tv_DeviceTree.BackColor = SystemColors.Window;
            this.tv_DeviceTree.BorderStyle = BorderStyle.FixedSingle;
            this.tv_DeviceTree.Dock = DockStyle.Fill;
            this.tv_DeviceTree.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tv_DeviceTree.ForeColor = SystemColors.MenuText;
            this.tv_DeviceTree.HideSelection = false;
            this.tv_DeviceTree.ImageIndex = 8;
            this.tv_DeviceTree.ImageList = this.imageList1;
            this.tv_DeviceTree.Indent = 13;
            this.tv_DeviceTree.Location = new Point(spacerSize.Width, spacerSize.Height);
            this.tv_DeviceTree.Margin = new Padding(0);
            this.tv_DeviceTree.Name = "tv_DeviceTree";
            this.tv_DeviceTree.SelectedImageIndex = 7;
            this.tv_DeviceTree.TabIndex = tabIndex++;
            this.tv_DeviceTree.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            this.tv_DeviceTree.KeyUp += new KeyEventHandler(this.treeView1_KeyUp);
            this.tv_DeviceTree.MouseClick += new MouseEventHandler(this.treeView1_MouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "lightning_bolt_grey.bmp");
            this.imageList1.Images.SetKeyName(1, "mapi32_ICON_ATTACH.ico");
            this.imageList1.Images.SetKeyName(2, "lightning_bolt_new.ico");
            this.imageList1.Images.SetKeyName(3, "mapi32_ICON_ATTACH.ico");
            this.imageList1.Images.SetKeyName(4, "comctl32_150.bmp");
            this.imageList1.Images.SetKeyName(5, "setupapi_20.bmp");
            this.imageList1.Images.SetKeyName(6, "msdxm_5294.bmp");
            this.imageList1.Images.SetKeyName(7, "arrow.bmp");
            this.imageList1.Images.SetKeyName(8, "arrow1.bmp");
            this.imageList1.Images.SetKeyName(9, "arrow2.bmp");
            this.imageList1.Images.SetKeyName(10, "vinculumIcon.ico");
            this.imageList1.Images.SetKeyName(11, "calvolor_icon.ico");
            this.imageList1.Images.SetKeyName(12, "Chip.png");
            this.imageList1.Images.SetKeyName(13, "Chip.bmp");
            this.imageList1.Images.SetKeyName(14, "shell32_13.ico");
            // 
            // lbl_DeviceTree
            // 
            HeaderLabel(this.lbl_DeviceTree, "Device Tree");
            // 
            // tl_Device_Properties
            // 
            this.tl_Device_Properties.ColumnCount = 1;
            this.tl_Device_Properties.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tl_Device_Properties.Controls.Add(this.tl_Device_Property_Header, 0, 0);
            this.tl_Device_Properties.Controls.Add(this.p_Device_Property, 0, 1);
            this.tl_Device_Properties.Dock = DockStyle.Fill;
            this.tl_Device_Properties.Location = new Point(0, 0);
            this.tl_Device_Properties.Margin = new Padding(2, 0, 2, 0);
            this.tl_Device_Properties.Name = "tl_Device_Properties";
            this.tl_Device_Properties.RowCount = 2;
            this.tl_Device_Properties.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tl_Device_Properties.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tl_Device_Properties.TabIndex = tabIndex++;
            // 
            // p_Device_Property
            // 
            this.p_Device_Property.Controls.Add(this.p_Blank);
            this.p_Device_Property.Controls.Add(this.p_Device_Descriptors);
            this.p_Device_Property.Controls.Add(this.p_Config_Descriptors);
            this.p_Device_Property.Controls.Add(this.p_String_Descriptors);
            this.p_Device_Property.Controls.Add(this.p_Device_Overview);
            this.p_Device_Property.Controls.Add(this.p_ChipDetails);
            this.p_Device_Property.Dock = DockStyle.Fill;
            this.p_Device_Property.Location = new Point(spacerSize.Width, spacerSize.Height);
            this.p_Device_Property.Margin = new Padding(0);
            this.p_Device_Property.Name = "p_Device_Property";
            this.p_Device_Property.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.p_Device_Property.TabIndex = tabIndex++;
            // 
            // p_Device_Descriptors
            // 
            PanelStart(this.p_Device_Descriptors, this.tl_Device_Descriptors, 2);
            ComboBox(this.cb_USB_Version_No, new EventHandler(this.control_Common_Handler) + new EventHandler(this.cbUSBVerNo_Enter));
            this.cb_USB_Version_No.Items.AddRange(new object[] {
                "USB 1.1",
                "USB 2.0" });
            ComboBox(this.cb_USB_CustomVIDPID, new EventHandler(this.cbCustomVIDPID_SelectedIndexChanged) + new EventHandler(this.cbCustomVIDPID_Enter));
            this.cb_USB_CustomVIDPID.Items.AddRange(new object[] {
                "CALVOLOR Default",
                "Custom PID",
                "Custom VID/PID" });
            TextBox(this.tb_USB_PID, new EventHandler(this.control_Common_Handler), new EventHandler(this.tbProductID_Enter));
            this.tb_USB_PID.Text = "6001";
            this.tb_USB_PID.MaxLength = 4;
            TextBox(this.tb_USB_VID, new EventHandler(this.control_Common_Handler), new EventHandler(this.tbVendorID_Enter));
            this.tb_USB_VID.Text = "0403";
            this.tb_USB_VID.MaxLength = 4;
            Label(this.lbl_USB_CustomVIDPID, "Custom VID/PID:");
            Label(this.lbl_USB_Version_No, "USB Version Number:");
            Label(this.lbl_USB_PID, "Product ID:");
            Label(this.lbl_USB_VID, "Vendor ID:");
            TableAdd(this.tl_Device_Descriptors, this.lbl_USB_CustomVIDPID, this.cb_USB_CustomVIDPID);
            TableAdd(this.tl_Device_Descriptors, this.lbl_USB_VID, this.tb_USB_VID);
            TableAdd(this.tl_Device_Descriptors, this.lbl_USB_PID, this.tb_USB_PID);
            TableAdd(this.tl_Device_Descriptors, this.lbl_USB_Version_No, this.cb_USB_Version_No);
            PanelEnd(this.p_Device_Descriptors, this.tl_Device_Descriptors);
            // 
            // p_Config_Descriptors
            // 
            PanelStart(this.p_Config_Descriptors, this.tl_Config_Descriptors, 3);
            CheckBox(this.chb_Config_IO_Pulldown, new EventHandler(this.control_Common_Handler));
            Label(this.lbl_Config_PullDownSuspend, "Pull Down IO Pins in USB Suspend:");
            Nud(this.nud_Config_MaxPower, new decimal(0), new decimal(500), false, new EventHandler(this.tbMaxPower_TextChanged));
            CheckBox(this.chb_Config_RemoteWakeUp, new EventHandler(this.control_Common_Handler));
            Label(this.lbl_Config_MaxPower_mAmps, "mAmps");
            Radio(this.rb_Config_SelfPower, false, new EventHandler(this.control_Common_Handler) + new EventHandler(this.rbSelfPower_Enter));
            Radio(this.rb_Config_BusPower, true, new EventHandler(this.control_Common_Handler) + new EventHandler(this.rbBusPower_Enter));
            Label(this.lbl_Config_MaxPower, "Max Bus Power:");
            Label(this.lbl_Config_SelfPower, "Self Powered:");
            Label(this.lbl_Config_RemoteWakeup, "USB Remote Wakeup:");
            Label(this.lbl_Config_BusPower, "Bus Powered:");
            TableAdd(this.tl_Config_Descriptors, this.lbl_Config_BusPower, this.rb_Config_BusPower);
            TableAdd(this.tl_Config_Descriptors, this.lbl_Config_SelfPower, this.rb_Config_SelfPower);
            TableAdd(this.tl_Config_Descriptors, this.lbl_Config_MaxPower, this.nud_Config_MaxPower, this.lbl_Config_MaxPower_mAmps);
            TableAdd(this.tl_Config_Descriptors, this.lbl_Config_RemoteWakeup, this.chb_Config_RemoteWakeUp);
            TableAdd(this.tl_Config_Descriptors, this.lbl_Config_PullDownSuspend, this.chb_Config_IO_Pulldown);
            PanelEnd(this.p_Config_Descriptors, this.tl_Config_Descriptors);
            // 
            // p_String_Descriptors
            // 
            PanelStart(this.p_String_Descriptors, this.tl_String_Descriptors, 2);
            TextBox(this.tb_String_Desc_Manufacturer_Desc, new EventHandler(this.control_Common_Handler), new EventHandler(this.tbManuf_Enter));
            Label(this.lbl_String_Desc_Manufacturer_Desc, "Manufacturer:");
            TextBox(this.tb_String_Desc_Product_Desc, new EventHandler(this.control_Common_Handler), new EventHandler(this.tbProDesc_Enter));
            Label(this.lbl_String_Desc_Product_Desc, "Product Description:");
            CheckBox(this.chb_String_Desc_Enable_Serial_Number, new EventHandler(this.chbiSerialNumber_CheckedChanged));
            Label(this.lbl_String_Desc_Enable_Serial_Number, "Serial Number Enabled:");
            CheckBox(this.chbl_String_Desc_Auto_Generate, new EventHandler(this.chbAutoGenerate_CheckedChanged));
            Label(this.lbl_String_Desc_Auto_Generate, "Auto Generate Serial No:");
            TextBox(this.tb_String_Desc_Serial_Number, new EventHandler(this.control_Common_Handler), new EventHandler(this.tbSerialNumber_Enter));
            Label(this.lbl_String_Desc_Serial_Number, "Serial Number:");
            TextBox(this.tb_String_Desc_Serial_Prefix, new EventHandler(this.control_Common_Handler), new EventHandler(this.tbSerialPrefix_Enter));
            Label(this.lbl_String_Desc_Serial_Prefix, "Serial Number Prefix:");
            TableAdd(this.tl_String_Descriptors, this.lbl_String_Desc_Manufacturer_Desc, this.tb_String_Desc_Manufacturer_Desc);
            TableAdd(this.tl_String_Descriptors, this.lbl_String_Desc_Product_Desc, this.tb_String_Desc_Product_Desc);
            TableAdd(this.tl_String_Descriptors, this.lbl_String_Desc_Enable_Serial_Number, this.chb_String_Desc_Enable_Serial_Number);
            TableAdd(this.tl_String_Descriptors, this.lbl_String_Desc_Auto_Generate, this.chbl_String_Desc_Auto_Generate);
            TableAdd(this.tl_String_Descriptors, this.lbl_String_Desc_Serial_Number, this.tb_String_Desc_Serial_Number);
            TableAdd(this.tl_String_Descriptors, this.lbl_String_Desc_Serial_Prefix, this.tb_String_Desc_Serial_Prefix);
            PanelEnd(this.p_String_Descriptors, this.tl_String_Descriptors);
            // 
            // p_Device_Overview
            // 
            PanelStart(this.p_Device_Overview, this.tl_Device_Overview, 2);
            Label(this.lbl_Device_Overview_Blank_Device, "");
            Label(this.lbl_Device_Overview_Val_Blank_Device, "");
            Label(this.lbl_Device_Overview_Val_Eeprom_Type, "");
            Label(this.lbl_Device_Overview_Eeprom_Type, "EEPROM Type:");
            Label(this.lbl_Device_Overview_LocId, "Location ID:");
            Label(this.lbl_Device_Overview_Val_LocId, "");
            Label(this.lbl_Device_Overview_Val_Manufacturer_Description, "");
            Label(this.lbl_Device_Overview_Manufacturer_Description, "Manufacturer Desc:");
            Label(this.lbl_Device_Overview_Val_Serial_Number, "");
            Label(this.lbl_Device_Overview_Serial_Number, "Serial Number:");
            Label(this.lbl_Device_Overview_Val_Product_Description, "");
            Label(this.lbl_Device_Overview_Product_Description, "Product Desc:");
            Label(this.lbl_Device_Overview_Val_USB_PID, "");
            Label(this.lbl_Device_Overview_USB_PID, "Product ID:");
            Label(this.lbl_Device_Overview_Val_USB_VID, "");
            Label(this.lbl_Device_Overview_USB_VID, "Vendor ID:");
            Label(this.lbl_Device_Overview_Val_Chip_ID, "");
            Label(this.lbl_Device_Overview_Chip_ID, "Chip Type:");
            TableAdd(this.tl_Device_Overview, this.lbl_Device_Overview_Chip_ID, this.lbl_Device_Overview_Val_Chip_ID);
            TableAdd(this.tl_Device_Overview, this.lbl_Device_Overview_USB_VID, this.lbl_Device_Overview_Val_USB_VID);
            TableAdd(this.tl_Device_Overview, this.lbl_Device_Overview_USB_PID, this.lbl_Device_Overview_Val_USB_PID);
            TableAdd(this.tl_Device_Overview, this.lbl_Device_Overview_Product_Description, this.lbl_Device_Overview_Val_Product_Description);
            TableAdd(this.tl_Device_Overview, this.lbl_Device_Overview_Serial_Number, this.lbl_Device_Overview_Val_Serial_Number);
            TableAdd(this.tl_Device_Overview, this.lbl_Device_Overview_Manufacturer_Description, this.lbl_Device_Overview_Val_Manufacturer_Description);
            TableAdd(this.tl_Device_Overview, this.lbl_Device_Overview_LocId, this.lbl_Device_Overview_Val_LocId);
            TableAdd(this.tl_Device_Overview, this.lbl_Device_Overview_Eeprom_Type, this.lbl_Device_Overview_Val_Eeprom_Type);
            TableAdd(this.tl_Device_Overview, this.lbl_Device_Overview_Blank_Device, this.lbl_Device_Overview_Val_Blank_Device);
            PanelEnd(this.p_Device_Overview, this.tl_Device_Overview);
            // 
            // p_ChipDetails
            // 
            PanelStart(this.p_ChipDetails, this.tl_Chip_Details, 2);
            ComboBox(this.cb_Chip_Type, new EventHandler(this.cbType_DeviceChanged));
            Label(this.lbl_Chip_Type, "Type:");
            TableAdd(this.tl_Chip_Details, this.lbl_Chip_Type, this.cb_Chip_Type);
            PanelEnd(this.p_ChipDetails, this.tl_Chip_Details);
            // 
            // p_Blank
            // 
            PanelStart(this.p_Blank, this.tl_Blank, 2);
            Label(this.lbl_Blank, "No devices");
            this.p_Blank.BackColor = SystemColors.Window;
            this.p_Blank.BorderStyle = BorderStyle.FixedSingle;
            this.p_Blank.Dock = DockStyle.Fill;
            this.p_Blank.Location = new Point(0, 0);
            this.p_Blank.Name = "p_Blank";
            this.p_Blank.TabIndex = tabIndex++;
            this.p_Blank.Visible = false;
            TableAdd(this.tl_Blank, this.lbl_Blank);
            PanelEnd(this.p_Blank, this.tl_Blank);
            // 
            // lbl_Property_Help_Text
            // 
            HeaderLabel(this.lbl_Property_Help_Text, "Information");
            // 
            // tl_Device_Property_Header
            // 
            this.tl_Device_Property_Header.ColumnCount = 2;
            this.tl_Device_Property_Header.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 146F));
            this.tl_Device_Property_Header.ColumnStyles.Add(new ColumnStyle());
            this.tl_Device_Property_Header.Controls.Add(this.lbl_Description_Property, 0, 0);
            this.tl_Device_Property_Header.Controls.Add(this.lbl_Description_Value, 1, 0);
            this.tl_Device_Property_Header.Dock = DockStyle.Fill;
            this.tl_Device_Property_Header.Location = new Point(0, 0);
            this.tl_Device_Property_Header.Margin = new Padding(0);
            this.tl_Device_Property_Header.Name = "tl_Device_Property_Header";
            this.tl_Device_Property_Header.RowCount = 1;
            this.tl_Device_Property_Header.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tl_Device_Property_Header.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tl_Device_Property_Header.TabIndex = tabIndex++;
            HeaderLabel(this.lbl_Description_Property, "Property");
            HeaderLabel(this.lbl_Description_Value, "Value");
            // 
            // p_Property_Help_Text
            // 
            this.p_Property_Help_Text.BorderStyle = BorderStyle.FixedSingle;
            this.p_Property_Help_Text.Controls.Add(this.rtb_Property_Help_Text);
            this.p_Property_Help_Text.Dock = DockStyle.Fill;
            this.p_Property_Help_Text.Location = new Point(0, 268);
            this.p_Property_Help_Text.Margin = new Padding(0);
            this.p_Property_Help_Text.Name = "p_Property_Help_Text";
            this.p_Property_Help_Text.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.p_Property_Help_Text.TabIndex = tabIndex++;
            // 
            // rtb_Property_Help_Text
            // 
            this.rtb_Property_Help_Text.AllowWebBrowserDrop = false;
            this.rtb_Property_Help_Text.AllowNavigation = false;
            this.rtb_Property_Help_Text.IsWebBrowserContextMenuEnabled = false;
            this.rtb_Property_Help_Text.BackColor = SystemColors.Window;
            this.rtb_Property_Help_Text.Dock = DockStyle.Fill;
            this.rtb_Property_Help_Text.ForeColor = Color.Black;
            this.rtb_Property_Help_Text.Location = new Point(0, 0);
            this.rtb_Property_Help_Text.Margin = new Padding(0);
            this.rtb_Property_Help_Text.Name = "rtb_Property_Help_Text";
            this.rtb_Property_Help_Text.TabIndex = tabIndex++;
            this.rtb_Property_Help_Text.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rtb_Property_Help_Text.Navigate("about:blank");
            this.rtb_Property_Help_Text.Refresh();
            // 
            // lbl_Device_Output
            // 
            HeaderLabel(this.lbl_Device_Output, "Device Output");
            // 
            // p_Device_Output
            // 
            this.p_Device_Output.BorderStyle = BorderStyle.FixedSingle;
            this.p_Device_Output.Controls.Add(this.rtb_Device_Output);
            this.p_Device_Output.Dock = DockStyle.Fill;
            this.p_Device_Output.Location = new Point(0, 449);
            this.p_Device_Output.Margin = new Padding(0);
            this.p_Device_Output.Name = "p_Device_Output";
            this.p_Device_Output.Padding = new Padding(10, 0, 0, 0);
            this.p_Device_Output.TabIndex = tabIndex++;
            // 
            // rtb_Device_Output
            // 
            this.rtb_Device_Output.BackColor = SystemColors.Window;
            this.rtb_Device_Output.BorderStyle = BorderStyle.None;
            this.rtb_Device_Output.Dock = DockStyle.Fill;
            this.rtb_Device_Output.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rtb_Device_Output.ForeColor = Color.Black;
            this.rtb_Device_Output.Location = new Point(10, 0);
            this.rtb_Device_Output.Margin = new Padding(0);
            this.rtb_Device_Output.Name = "rtb_Device_Output";
            this.rtb_Device_Output.ReadOnly = true;
            this.rtb_Device_Output.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.rtb_Device_Output.TabIndex = tabIndex++;
            this.rtb_Device_Output.Text = "";
            this.rtb_Device_Output.MouseDown += new MouseEventHandler(this.outputTextBox_MouseDown);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = SystemColors.Window;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.newToolStripButton,
                this.openToolStripButton,
                this.saveToolStripButton,
                this.toolStripSeparator,
                this.helpToolStripButton,
                this.applyToolStripButton,
                this.toolStripSeparator2,
                this.scanButton,
                this.bProgram,
                this.toolStripSeparator1,
                this.btCommandLine });
            this.toolStrip1.Location = new Point(3, 27);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new Padding(0, 0, 2, 0);
            this.toolStrip1.Size = new Size(608, 24);
            this.toolStrip1.TabIndex = tabIndex++;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.newToolStripButton.Image = ((Image)(resources.GetObject("newToolStripButton.Image")));
            this.newToolStripButton.ImageTransparentColor = Color.Magenta;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Size = new Size(23, 21);
            this.newToolStripButton.Text = "&New Template";
            this.newToolStripButton.ToolTipText = "New Template";
            this.newToolStripButton.Click += new EventHandler(this.newTemplate_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = ((Image)(resources.GetObject("openToolStripButton.Image")));
            this.openToolStripButton.ImageTransparentColor = Color.Magenta;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new Size(23, 21);
            this.openToolStripButton.Text = "&Open Template";
            this.openToolStripButton.ToolTipText = "Open Template";
            this.openToolStripButton.Click += new EventHandler(this.loadTemplate_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = ((Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new Size(23, 21);
            this.saveToolStripButton.Text = "&Save As Template";
            this.saveToolStripButton.Click += new EventHandler(this.saveTemplate_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new Size(6, 24);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.Alignment = ToolStripItemAlignment.Right;
            this.helpToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = ((Image)(resources.GetObject("helpToolStripButton.Image")));
            this.helpToolStripButton.ImageTransparentColor = Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new Size(23, 21);
            this.helpToolStripButton.Text = "He&lp";
            this.helpToolStripButton.Click += new EventHandler(this.helpToolStripButton_Click);
            // 
            // applyToolStripButton
            // 
            this.applyToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.applyToolStripButton.Enabled = false;
            this.applyToolStripButton.Image = ((Image)(resources.GetObject("applyToolStripButton.Image")));
            this.applyToolStripButton.ImageTransparentColor = Color.Magenta;
            this.applyToolStripButton.Name = "applyToolStripButton";
            this.applyToolStripButton.Size = new Size(32, 21);
            this.applyToolStripButton.Text = "apply";
            this.applyToolStripButton.ToolTipText = "Apply Template";
            this.applyToolStripButton.ButtonClick += new EventHandler(this.applyToolStripButton_Click);
            this.applyToolStripButton.DropDownOpening += new EventHandler(this.applyToolStripButton_DropDownOpening);
            this.applyToolStripButton.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.applyToolStripButton_DropDownItemClicked);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 24);
            // 
            // scanButton
            // 
            this.scanButton.AutoSize = false;
            this.scanButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.scanButton.Image = ((Image)(resources.GetObject("scanButton.Image")));
            this.scanButton.ImageTransparentColor = Color.Magenta;
            this.scanButton.Name = "scanButton";
            this.scanButton.Size = new Size(23, 22);
            this.scanButton.Text = "toolStripButton1";
            this.scanButton.ToolTipText = "Scan and Parse";
            this.scanButton.Click += new EventHandler(this.scanButton_Click);
            // 
            // bProgram
            // 
            this.bProgram.AutoSize = false;
            this.bProgram.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bProgram.Image = ((Image)(resources.GetObject("bProgram.Image")));
            this.bProgram.ImageTransparentColor = Color.Magenta;
            this.bProgram.Name = "bProgram";
            this.bProgram.Size = new Size(23, 22);
            this.bProgram.ToolTipText = "Program Devices";
            this.bProgram.Click += new EventHandler(this.program_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 24);
            // 
            // btCommandLine
            // 
            this.btCommandLine.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btCommandLine.Image = ((Image)(resources.GetObject("btCommandLine.Image")));
            this.btCommandLine.ImageTransparentColor = Color.Magenta;
            this.btCommandLine.Name = "btCommandLine";
            this.btCommandLine.Size = new Size(23, 21);
            this.btCommandLine.Text = "Launch Command Line Application";
            this.btCommandLine.Click += new EventHandler(this.btCommandLine_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = SystemColors.Window;
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
                this.lblStatusStrip,
                this.progressBarStatusStrip });
            this.statusStrip1.Location = new Point(3, 650);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new Padding(2, 0, 14, 0);
            this.statusStrip1.TabIndex = tabIndex++;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblStatusStrip
            // 
            this.lblStatusStrip.Name = "lblStatusStrip";
            this.lblStatusStrip.Size = new Size(39, 17);
            this.lblStatusStrip.Text = "Ready";
            // 
            // progressBarStatusStrip
            // 
            this.progressBarStatusStrip.BackColor = SystemColors.Window;
            this.progressBarStatusStrip.ForeColor = SystemColors.HotTrack;
            this.progressBarStatusStrip.Name = "progressBarStatusStrip";
            this.progressBarStatusStrip.Size = new Size(100, 16);
            this.progressBarStatusStrip.Step = 1;
            this.progressBarStatusStrip.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = SystemColors.Window;
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.deviceToolStripMenuItem,
                this.viewToolStripMenuItem,
                this.helpToolStripMenuItem });
            this.menuStrip1.Location = new Point(3, 3);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = tabIndex++;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.newToolStripMenuItem,
                this.openToolStripMenuItem,
                this.toolStripSeparator3,
                this.saveToolStripMenuItem1,
                this.toolStripSeparator5,
                this.exitToolStripMenuItem });
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new Size(40, 20);
            this.fileToolStripMenuItem.Text = "&FILE";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Image = ((Image)(resources.GetObject("newToolStripMenuItem.Image")));
            this.newToolStripMenuItem.ImageTransparentColor = Color.Magenta;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.N;
            this.newToolStripMenuItem.Size = new Size(207, 22);
            this.newToolStripMenuItem.Text = "&New Template";
            this.newToolStripMenuItem.Click += new EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = ((Image)(resources.GetObject("openToolStripMenuItem.Image")));
            this.openToolStripMenuItem.ImageTransparentColor = Color.Magenta;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
            this.openToolStripMenuItem.Size = new Size(207, 22);
            this.openToolStripMenuItem.Text = "&Open Template";
            this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(204, 6);
            // 
            // saveToolStripMenuItem1
            // 
            this.saveToolStripMenuItem1.Image = ((Image)(resources.GetObject("saveToolStripMenuItem1.Image")));
            this.saveToolStripMenuItem1.ImageTransparentColor = Color.Magenta;
            this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
            this.saveToolStripMenuItem1.ShortcutKeys = Keys.Control | Keys.S;
            this.saveToolStripMenuItem1.Size = new Size(207, 22);
            this.saveToolStripMenuItem1.Text = "&Save As Template";
            this.saveToolStripMenuItem1.Click += new EventHandler(this.saveToolStripMenuItem1_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(204, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = Keys.Alt | Keys.F4;
            this.exitToolStripMenuItem.Size = new Size(207, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.scanToolStripMenuItem,
                this.toolStripSeparator14,
                this.programDeviceToolStripMenuItem });
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Size = new Size(63, 20);
            this.deviceToolStripMenuItem.Text = "&DEVICES";
            // 
            // scanToolStripMenuItem
            // 
            this.scanToolStripMenuItem.Image = ((Image)(resources.GetObject("scanToolStripMenuItem.Image")));
            this.scanToolStripMenuItem.Name = "scanToolStripMenuItem";
            this.scanToolStripMenuItem.ShortcutKeys = Keys.F5;
            this.scanToolStripMenuItem.Size = new Size(172, 22);
            this.scanToolStripMenuItem.Text = "Scan and &Parse";
            this.scanToolStripMenuItem.Click += new EventHandler(this.scanToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new Size(169, 6);
            // 
            // programDeviceToolStripMenuItem
            // 
            this.programDeviceToolStripMenuItem.Image = ((Image)(resources.GetObject("programDeviceToolStripMenuItem.Image")));
            this.programDeviceToolStripMenuItem.ImageTransparentColor = Color.Fuchsia;
            this.programDeviceToolStripMenuItem.Name = "programDeviceToolStripMenuItem";
            this.programDeviceToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.P;
            this.programDeviceToolStripMenuItem.Size = new Size(172, 22);
            this.programDeviceToolStripMenuItem.Text = "&Program";
            this.programDeviceToolStripMenuItem.Click += new EventHandler(this.programDeviceToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.viewInfoToolStripMenuItem,
                this.viewDeviceToolStripMenuItem });
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new Size(63, 20);
            this.viewToolStripMenuItem.Text = "&VIEW";
            // 
            // viewInfoToolStripMenuItem
            // 
            this.viewInfoToolStripMenuItem.Image = ((Image)(resources.GetObject("viewInfoToolStripMenuItem.Image")));
            this.viewInfoToolStripMenuItem.Name = "viewInfoToolStripMenuItem";
            this.viewInfoToolStripMenuItem.Size = new Size(172, 22);
            this.viewInfoToolStripMenuItem.Text = "&Information";
            this.viewInfoToolStripMenuItem.Checked = true;
            this.viewInfoToolStripMenuItem.Click += new EventHandler(this.viewInfoToolStripMenuItem_Click);
            // 
            // viewDeviceToolStripMenuItem
            // 
            this.viewDeviceToolStripMenuItem.Image = ((Image)(resources.GetObject("viewDeviceToolStripMenuItem.Image")));
            this.viewDeviceToolStripMenuItem.Name = "viewDeviceToolStripMenuItem";
            this.viewDeviceToolStripMenuItem.Size = new Size(172, 22);
            this.viewDeviceToolStripMenuItem.Text = "&Output";
            this.viewDeviceToolStripMenuItem.Checked = true;
            this.viewDeviceToolStripMenuItem.Click += new EventHandler(this.viewOutputToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.helpToolStripMenuItem1,
                this.toolStripSeparator8,
                this.aboutToolStripMenuItem });
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new Size(47, 20);
            this.helpToolStripMenuItem.Text = "&HELP";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new Size(116, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(113, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new Size(116, 22);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // page_FlashROM
            // 
            this.page_FlashROM.BackColor = SystemColors.Window;
            this.page_FlashROM.Location = new Point(4, 23);
            this.page_FlashROM.Name = "page_FlashROM";
            this.page_FlashROM.Padding = new Padding(3);
            this.page_FlashROM.Size = new Size(614, 675);
            this.page_FlashROM.TabIndex = tabIndex++;
            this.page_FlashROM.Text = "FLASH ROM";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new Size(32, 19);
            // 
            // loadBinaryToolStripMenuItem
            // 
            this.loadBinaryToolStripMenuItem.Name = "loadBinaryToolStripMenuItem";
            this.loadBinaryToolStripMenuItem.Size = new Size(32, 19);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new Size(6, 6);
            // 
            // closeTemplateToolStripMenuItem
            // 
            this.closeTemplateToolStripMenuItem.Name = "closeTemplateToolStripMenuItem";
            this.closeTemplateToolStripMenuItem.Size = new Size(32, 19);
            // 
            // timer
            // 
            this.timer.Interval = 2000;
            this.timer.Tick += new EventHandler(this.timer_Elapsed);
            // 
            // outputTextbox_contextStrip
            // 
            this.outputTextbox_contextStrip.Items.AddRange(new ToolStripItem[] {
                this.outputMenuMsb,
                this.outputMenuCopy,
                this.toolStripSeparator13,
                this.outputMenuMark,
                this.outputMenuUnmark,
                this.toolStripSeparator4,
                this.clearToolStripMenuItem });
            this.outputTextbox_contextStrip.Name = "outputTextbox_contextStrip";
            this.outputTextbox_contextStrip.Size = new Size(122, 126);
            // 
            // outputMenuMsb
            // 
            this.outputMenuMsb.Checked = true;
            this.outputMenuMsb.CheckOnClick = true;
            this.outputMenuMsb.CheckState = CheckState.Checked;
            this.outputMenuMsb.Name = "outputMenuMsb";
            this.outputMenuMsb.Size = new Size(121, 22);
            this.outputMenuMsb.Text = "MSB";
            this.outputMenuMsb.Click += new EventHandler(this.outputMenuMsb_Click);
            // 
            // outputMenuCopy
            // 
            this.outputMenuCopy.Name = "outputMenuCopy";
            this.outputMenuCopy.Size = new Size(121, 22);
            this.outputMenuCopy.Text = "Copy";
            this.outputMenuCopy.Click += new EventHandler(this.outputMenuCopy_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new Size(118, 6);
            // 
            // outputMenuMark
            // 
            this.outputMenuMark.Image = ((Image)(resources.GetObject("outputMenuMark.Image")));
            this.outputMenuMark.ImageTransparentColor = Color.White;
            this.outputMenuMark.Name = "outputMenuMark";
            this.outputMenuMark.Size = new Size(121, 22);
            this.outputMenuMark.Text = "Mark";
            this.outputMenuMark.Click += new EventHandler(this.outputMenuMark_Click);
            // 
            // outputMenuUnmark
            // 
            this.outputMenuUnmark.Name = "outputMenuUnmark";
            this.outputMenuUnmark.Size = new Size(121, 22);
            this.outputMenuUnmark.Text = "Un-mark";
            this.outputMenuUnmark.Click += new EventHandler(this.outputMenuUnmark_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(118, 6);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Image = ((Image)(resources.GetObject("clearToolStripMenuItem.Image")));
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new Size(121, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // templateContextMenuStrip
            // 
            this.templateContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.saveAsBinaryToolStripMenuItemT,
                this.loadBinaryToolStripMenuItem });
            this.templateContextMenuStrip.Name = "templateContextMenuStrip";
            this.templateContextMenuStrip.Size = new Size(61, 4);
            // 
            // deviceContextMenuStrip
            // 
            this.deviceContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.saveToolStripMenuItem2,
                this.saveAsBinaryToolStripMenuItem,
                this.applyTemplateMenuItem1,
                this.toolStripSeparator9,
                this.reScanDeviceToolStripMenuItem,
                this.cyclePortToolStripMenuItem,
                this.programStripMenuItem2,
                this.eraseDeviceToolStripMenuItem,
                this.toolStripSeparator11,
                this.closeDeviceToolStripMenuItem });
            this.deviceContextMenuStrip.Name = "deviceContextMenuStrip";
            this.deviceContextMenuStrip.Size = new Size(168, 192);
            // 
            // saveToolStripMenuItem2
            // 
            this.saveToolStripMenuItem2.Image = ((Image)(resources.GetObject("saveToolStripMenuItem2.Image")));
            this.saveToolStripMenuItem2.Name = "saveToolStripMenuItem2";
            this.saveToolStripMenuItem2.Size = new Size(167, 22);
            this.saveToolStripMenuItem2.Text = "Save As Template";
            this.saveToolStripMenuItem2.Click += new EventHandler(this.saveToolStripMenuItem2_Click);
            // 
            // saveAsBinaryToolStripMenuItemT
            // 
            this.saveAsBinaryToolStripMenuItemT.Name = "saveAsBinaryToolStripMenuItemT";
            this.saveAsBinaryToolStripMenuItemT.Size = new Size(167, 22);
            this.saveAsBinaryToolStripMenuItemT.Text = "Save As Binary";
            this.saveAsBinaryToolStripMenuItemT.Visible = false;
            this.saveAsBinaryToolStripMenuItemT.Click += new EventHandler(this.saveAsBinaryToolStripMenuItem_Click);
            // 
            // saveAsBinaryToolStripMenuItem
            // 
            this.saveAsBinaryToolStripMenuItem.Name = "saveAsBinaryToolStripMenuItem";
            this.saveAsBinaryToolStripMenuItem.Size = new Size(167, 22);
            this.saveAsBinaryToolStripMenuItem.Text = "Save As Binary";
            this.saveAsBinaryToolStripMenuItem.Visible = false;
            this.saveAsBinaryToolStripMenuItem.Click += new EventHandler(this.saveAsBinaryToolStripMenuItem_Click);
            // 
            // loadBinaryToolStripMenuItem
            // 
            this.loadBinaryToolStripMenuItem.Name = "loadBinaryToolStripMenuItem";
            this.loadBinaryToolStripMenuItem.Size = new Size(167, 22);
            this.loadBinaryToolStripMenuItem.Text = "Load As Binary";
            this.loadBinaryToolStripMenuItem.Visible = false;
            this.loadBinaryToolStripMenuItem.Click += new EventHandler(this.loadBinaryToolStripMenuItem_Click);
            // 
            // applyTemplateMenuItem1
            // 
            this.applyTemplateMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
                this.fromFileContextMenu,
                this.toolStripSeparator10 });
            this.applyTemplateMenuItem1.Name = "applyTemplateMenuItem1";
            this.applyTemplateMenuItem1.Size = new Size(167, 22);
            this.applyTemplateMenuItem1.Text = "Apply Template";
            this.applyTemplateMenuItem1.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.applyToolStripButton_DropDownItemClicked);
            // 
            // fromFileContextMenu
            // 
            this.fromFileContextMenu.Image = ((Image)(resources.GetObject("fromFileContextMenu.Image")));
            this.fromFileContextMenu.Name = "fromFileContextMenu";
            this.fromFileContextMenu.Size = new Size(123, 22);
            this.fromFileContextMenu.Text = "From File";
            this.fromFileContextMenu.Click += new EventHandler(this.applyTemplate_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(120, 6);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(164, 6);
            // 
            // reScanDeviceToolStripMenuItem
            // 
            this.reScanDeviceToolStripMenuItem.Image = ((Image)(resources.GetObject("reScanDeviceToolStripMenuItem.Image")));
            this.reScanDeviceToolStripMenuItem.Name = "reScanDeviceToolStripMenuItem";
            this.reScanDeviceToolStripMenuItem.Size = new Size(167, 22);
            this.reScanDeviceToolStripMenuItem.Text = "Re-Scan Device";
            this.reScanDeviceToolStripMenuItem.Click += new EventHandler(this.reScanDeviceToolStripMenuItem_Click);
            // 
            // cyclePortToolStripMenuItem
            // 
            this.cyclePortToolStripMenuItem.Image = ((Image)(resources.GetObject("cyclePortToolStripMenuItem.Image")));
            this.cyclePortToolStripMenuItem.Name = "cyclePortToolStripMenuItem";
            this.cyclePortToolStripMenuItem.Size = new Size(167, 22);
            this.cyclePortToolStripMenuItem.Text = "Cycle Port";
            this.cyclePortToolStripMenuItem.Click += new EventHandler(this.cyclePortToolStripMenuItem_Click);
            // 
            // programStripMenuItem2
            // 
            this.programStripMenuItem2.Image = ((Image)(resources.GetObject("programStripMenuItem2.Image")));
            this.programStripMenuItem2.Name = "programStripMenuItem2";
            this.programStripMenuItem2.Size = new Size(167, 22);
            this.programStripMenuItem2.Text = "Program Device";
            this.programStripMenuItem2.Click += new EventHandler(this.programDeviceMenuItem2_Click);
            // 
            // eraseDeviceToolStripMenuItem
            // 
            this.eraseDeviceToolStripMenuItem.Image = ((Image)(resources.GetObject("eraseDeviceToolStripMenuItem.Image")));
            this.eraseDeviceToolStripMenuItem.Name = "eraseDeviceToolStripMenuItem";
            this.eraseDeviceToolStripMenuItem.Size = new Size(167, 22);
            this.eraseDeviceToolStripMenuItem.Text = "Erase Device";
            this.eraseDeviceToolStripMenuItem.Click += new EventHandler(this.erase_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new Size(164, 6);
            // 
            // closeDeviceToolStripMenuItem
            // 
            this.closeDeviceToolStripMenuItem.Name = "closeDeviceToolStripMenuItem";
            this.closeDeviceToolStripMenuItem.Size = new Size(167, 22);
            this.closeDeviceToolStripMenuItem.Text = "Close Device";
            this.closeDeviceToolStripMenuItem.Click += new EventHandler(this.closeDeviceToolStripMenuItem_Click);
            // 
            // FTDIreprogrammer
            // 
            this.AutoScroll = true;
            this.ClientSize = new Size(922, 702);
            this.Controls.Add(this.tabControl);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = true;
            this.Name = "FTDIreprogrammer";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CALVOLOR - FenvaNix";
            this.FormClosing += new FormClosingEventHandler(this.FTDIreprogrammer_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new EventHandler(this.Form1_Load);
            this.KeyDown += new KeyEventHandler(this.FTDIreprogrammer_KeyDown);
            this.f_FlashROM.Load += new EventHandler(this.f_FlashROM.Form1_Load);
            this.f_FlashROM.FormClosed += new FormClosedEventHandler(this.f_FlashROM.Form1_FormClosed);
            this.tabControl.ResumeLayout(false);
            this.page_EEPROM.ResumeLayout(false);
            this.page_EEPROM.PerformLayout();
            this.tl_Device_Output.ResumeLayout(false);
            this.tl_Device_Output.PerformLayout();
            this.splitcontainer_Device_Output.Panel1.ResumeLayout(false);
            this.splitcontainer_Device_Output.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitcontainer_Device_Output)).EndInit();
            this.splitcontainer_Device_Output.ResumeLayout(false);
            this.splitcontainer_Top_Help.Panel1.ResumeLayout(false);
            this.splitcontainer_Top_Help.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitcontainer_Top_Help)).EndInit();
            this.splitcontainer_Top_Help.ResumeLayout(false);
            this.splitcontainer_Tree_Device.Panel1.ResumeLayout(false);
            this.splitcontainer_Tree_Device.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitcontainer_Tree_Device)).EndInit();
            this.splitcontainer_Tree_Device.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Config_MaxPower)).EndInit();
            this.tl_Device_Tree.ResumeLayout(false);
            this.tl_Device_Tree.PerformLayout();
            this.tl_Device_Properties.ResumeLayout(false);
            this.tl_Device_Properties.PerformLayout();
            this.p_Device_Property.ResumeLayout(false);
            this.p_Device_Descriptors.ResumeLayout(false);
            this.p_Device_Descriptors.PerformLayout();
            this.p_Config_Descriptors.ResumeLayout(false);
            this.p_Config_Descriptors.PerformLayout();
            this.p_String_Descriptors.ResumeLayout(false);
            this.tl_String_Descriptors.ResumeLayout(false);
            this.tl_String_Descriptors.PerformLayout();
            this.p_Device_Overview.ResumeLayout(false);
            this.tl_Device_Overview.ResumeLayout(false);
            this.tl_Device_Overview.PerformLayout();
            this.p_ChipDetails.ResumeLayout(false);
            this.tl_Chip_Details.ResumeLayout(false);
            this.tl_Device_Property_Header.ResumeLayout(false);
            this.tl_Device_Property_Header.PerformLayout();
            this.p_Property_Help_Text.ResumeLayout(false);
            this.p_Device_Output.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.page_FlashROM.ResumeLayout(false);
            this.outputTextbox_contextStrip.ResumeLayout(false);
            this.deviceContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.ResizeBegin += (s, ev) => this.SuspendLayout();
            this.ResizeEnd += (s, ev) => this.ResumeLayout(true);
        }
    }
}
