using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FenvaNix
{
    /// <summary>
    /// The FLASH ROM tab: loads a ROM file into the flash of a VNC2 through the VinDbg debugger
    /// library, then resets the VNC2 so the new firmware runs. The empty designer category stops
    /// the Visual Studio designer from trying to open this class as a form.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("")]
    public class FlashROM_Form : FT_Common_Form
    {
        FTDIreprogrammer parent;

        public Panel p_FlashROM;

        AutoScrollTableLayoutPanel tl_FlashROM;
        Label
            lbl_FlashROM_File,
            lbl_FlashROM_Interface,
            lbl_FlashROM_Status_Title,
            lbl_FlashROM_Progress;
        public TextBox
            tb_FlashROM_File,
            tb_FlashROM_Interface;
        public Button
            btn_FlashROM_Browse,
            btn_FlashROM_Program;
        public Label lbl_FlashROM_Status;
        public ProgressBar pb_FlashROM_Progress;

        // Progress callback of dbgLoadROMFile: the share of the image written so far, 0 to 100.
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void PercentCallback(int percent);

        /// <summary>
        /// The constructor builds no controls. Call InitializeComponent first, because it creates
        /// every control, then InitializeComponent2, which places them.
        /// </summary>
        public FlashROM_Form(FTDIreprogrammer p)
            : base(p)
        {
            parent = p;
        }

        /// <summary>
        /// This creates and lays out the flash page: the ROM file with its Browse button, the name
        /// of the debug interface, the Program button, the status and the progress bar.
        /// </summary>
        public void InitializeComponent()
        {
            setTabIndex(2000);
            #region controls
            this.p_FlashROM = new System.Windows.Forms.Panel();
            this.tl_FlashROM = new FT_Common_Form.AutoScrollTableLayoutPanel();
            this.lbl_FlashROM_File = new System.Windows.Forms.Label();
            this.tb_FlashROM_File = new System.Windows.Forms.TextBox();
            this.btn_FlashROM_Browse = new System.Windows.Forms.Button();
            this.lbl_FlashROM_Interface = new System.Windows.Forms.Label();
            this.tb_FlashROM_Interface = new System.Windows.Forms.TextBox();
            this.btn_FlashROM_Program = new System.Windows.Forms.Button();
            this.lbl_FlashROM_Status_Title = new System.Windows.Forms.Label();
            this.lbl_FlashROM_Status = new System.Windows.Forms.Label();
            this.lbl_FlashROM_Progress = new System.Windows.Forms.Label();
            this.pb_FlashROM_Progress = new System.Windows.Forms.ProgressBar();
            #endregion

            #region Flash ROM
            PanelStart(p_FlashROM, tl_FlashROM, 3);
            // The third column, which holds the Browse button, takes the spare width.
            tl_FlashROM.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            Label(lbl_FlashROM_File, "ROM File");
            TextBox(tb_FlashROM_File, null);
            tb_FlashROM_File.Size = new System.Drawing.Size(300, 23);
            // The buttons take the index after their text box; the label that shares it takes no
            // focus.
            btn_FlashROM_Browse.AutoSize = true;
            btn_FlashROM_Browse.TabIndex = tb_FlashROM_File.TabIndex + 1;
            btn_FlashROM_Browse.Text = "Browse...";
            btn_FlashROM_Browse.Click += new System.EventHandler(btn_FlashROM_Browse_Click);

            Label(lbl_FlashROM_Interface, "Debug Interface");
            TextBox(tb_FlashROM_Interface, null);
            tb_FlashROM_Interface.Size = new System.Drawing.Size(300, 23);

            btn_FlashROM_Program.AutoSize = true;
            btn_FlashROM_Program.TabIndex = tb_FlashROM_Interface.TabIndex + 1;
            btn_FlashROM_Program.Text = "Program";
            btn_FlashROM_Program.Click += new System.EventHandler(btn_FlashROM_Program_Click);

            Label(lbl_FlashROM_Status_Title, "Status");
            Label(lbl_FlashROM_Status, "");
            Label(lbl_FlashROM_Progress, "Progress");
            pb_FlashROM_Progress.Size = new System.Drawing.Size(300, 23);

            TableAdd(tl_FlashROM,
                lbl_FlashROM_File,
                tb_FlashROM_File,
                btn_FlashROM_Browse);
            TableAdd(tl_FlashROM,
                lbl_FlashROM_Interface,
                tb_FlashROM_Interface);
            TableAdd(tl_FlashROM,
                btn_FlashROM_Program);
            TableAdd(tl_FlashROM,
                lbl_FlashROM_Status_Title,
                lbl_FlashROM_Status);
            TableAdd(tl_FlashROM,
                lbl_FlashROM_Progress,
                pb_FlashROM_Progress);

            PanelEnd(p_FlashROM, tl_FlashROM);
            #endregion
        }

        /// <summary>
        /// Places the flash panel on the FLASH ROM tab page. PanelStart hid it and, unlike the
        /// chip panels, nothing chooses it later, so it is shown here.
        /// </summary>
        public void InitializeComponent2(Panel page)
        {
            page.Controls.Add(p_FlashROM);
            p_FlashROM.Visible = true;
        }

        // The main window hooks these two, but this form is never shown (its panel lives on the
        // FLASH ROM tab), so neither runs; the setup is all in InitializeComponent.
        public void Form1_Load(object sender, EventArgs e)
        {
        }

        public void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void btn_FlashROM_Browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Filter = "ROM Files (*.rom)|*.rom|All Files (*.*)|*.*";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                tb_FlashROM_File.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// Loads the ROM file into the VNC2 behind the named debug interface, from offset 0 and
        /// with no unlock code, then resets it with run set so the new firmware starts. The
        /// debugger returns 0 for success; anything else is a flash failure.
        /// </summary>
        private void btn_FlashROM_Program_Click(object sender, EventArgs e)
        {
            byte result;
            string file = tb_FlashROM_File.Text;
            string hwif = tb_FlashROM_Interface.Text;

            pb_FlashROM_Progress.Value = 0;

            if (!File.Exists(file))
            {
                result = FTDIreprogrammer.INVALIDFILENAME;
            }
            else
            {
                VinDbg.Debugger dbg = new VinDbg.Debugger();
                // The delegate is held in a local until the call returns, so the collector can't
                // free it while the library still calls it.
                PercentCallback percent = new PercentCallback(UpdateProgress);

                lbl_FlashROM_Status.Text = "Programming...";
                lbl_FlashROM_Status.Refresh();

                if ((dbg.dbgLoadROMFile(file, hwif, 0, 0, IntPtr.Zero, Marshal.GetFunctionPointerForDelegate(percent)) == 0)
                    && (dbg.dbgReset(hwif, 1) == 0))
                {
                    result = FTDIreprogrammer.SUCCESS;
                }
                else
                {
                    result = FTDIreprogrammer.FLASHFAILED;
                }
                GC.KeepAlive(percent);
            }

            switch (result)
            {
                case FTDIreprogrammer.SUCCESS:
                    lbl_FlashROM_Status.Text = "Flash programmed successfully";
                    break;
                case FTDIreprogrammer.INVALIDFILENAME:
                    lbl_FlashROM_Status.Text = "Invalid file name";
                    break;
                default:
                    lbl_FlashROM_Status.Text = "Flash programming failed";
                    break;
            }
        }

        private void UpdateProgress(int percent)
        {
            pb_FlashROM_Progress.Value = percent;
            pb_FlashROM_Progress.Refresh();
        }
    }
}
