using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace FenvaNix
{
    internal class AboutBox1 : Form
    {
        private string year;
        private IContainer components;
        private PictureBox pbox_FlashROM_Vinculum;
        private Label lbl_FT2232H_TPRDRV;
        public Label lblVersion;
        private Label lbl_FlashROM_Status;
        private Label lblCopyright;
        private TextBox textBox1;
        private Button okButton;
        private Button btn_Support;

        public AboutBox1()
        {
            this.InitializeComponent();
            // Puts the caret at the start of the description with no text selected.
            this.textBox1.SelectionStart = 0;
            this.textBox1.SelectionLength = 0;
            // The current time is turned into a string and parsed back with the same culture, and
            // only its Year is kept, as text for the label.
            this.year = (Convert.ToDateTime(DateTime.Now.ToString()).Year).ToString();
            this.lblCopyright.Text = "Copyright: © 2009 - " +
            this.year + " Sample Electronics Ltd.";
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_Support_Click(object sender, EventArgs e)
        {
            try
            {
                Version version = Assembly.GetExecutingAssembly().GetName().Version;
                // The subject carries the running assembly's version, and each %0D%0A is a
                // URL-encoded CR LF, so the body gets separate lines for chip type, OS version and
                // problem.
                string text = "mailto:support@sample-electronics.example&subject=FenvaNix v" +
                version.ToString() +
                "&body=Chip Type:%0D%0AOS: " +
                Environment.OSVersion.ToString() +
                "%0D%0AProblem:";
                // Starting a mailto string opens whatever the shell has registered for that
                // scheme; any exception is swallowed, so the dialog stays open with no message.
                System.Diagnostics.Process.Start(text);
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit Dispose; when reached from
            // a finalizer, only the base cleanup runs.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutBox1));
            this.pbox_FlashROM_Vinculum = new PictureBox();
            this.lbl_FT2232H_TPRDRV = new Label();
            this.lblVersion = new Label();
            this.lbl_FlashROM_Status = new Label();
            this.lblCopyright = new Label();
            this.textBox1 = new TextBox();
            this.okButton = new Button();
            this.btn_Support = new Button();
            ((ISupportInitialize)this.pbox_FlashROM_Vinculum).BeginInit();
            this.SuspendLayout();
            // 
            // pbox_FlashROM_Vinculum
            // 
            this.pbox_FlashROM_Vinculum.Image = (Image)resources.GetObject("pbox_FlashROM_Vinculum.Image");
            this.pbox_FlashROM_Vinculum.InitialImage = (Image)resources.GetObject("pbox_FlashROM_Vinculum.InitialImage");
            this.pbox_FlashROM_Vinculum.Location = new Point(159, 9);
            this.pbox_FlashROM_Vinculum.Name = "pbox_FlashROM_Vinculum";
            this.pbox_FlashROM_Vinculum.Size = new Size(191, 80);
            this.pbox_FlashROM_Vinculum.TabIndex = 0;
            this.pbox_FlashROM_Vinculum.TabStop = false;
            // 
            // lbl_FT2232H_TPRDRV
            // 
            this.lbl_FT2232H_TPRDRV.AutoSize = true;
            this.lbl_FT2232H_TPRDRV.Location = new Point(12, 17);
            this.lbl_FT2232H_TPRDRV.Name = "lbl_FT2232H_TPRDRV";
            this.lbl_FT2232H_TPRDRV.Size = new Size(122, 13);
            this.lbl_FT2232H_TPRDRV.TabIndex = 1;
            this.lbl_FT2232H_TPRDRV.Text = "Product Name: FT Prog. (UI_A)";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(12, 41);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(69, 13);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "Version: v1.4";
            // 
            // lbl_FlashROM_Status
            // 
            this.lbl_FlashROM_Status.AutoSize = true;
            this.lbl_FlashROM_Status.Location = new Point(12, 67);
            this.lbl_FlashROM_Status.Name = "lbl_FlashROM_Status";
            this.lbl_FlashROM_Status.Size = new Size(112, 13);
            this.lbl_FlashROM_Status.TabIndex = 4;
            this.lbl_FlashROM_Status.Text = "Company Name: Sample Electronics";
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new Point(12, 92);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new Size(0, 13);
            this.lblCopyright.TabIndex = 5;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = Color.White;
            this.textBox1.Location = new Point(12, 114);
            this.textBox1.Margin = new Padding(10);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.Size = new Size(338, 88);
            this.textBox1.TabIndex = 6;
            this.textBox1.Text = "Description:\r\n\r\nUtility for programming the EEPROM of the FTxxxx devices and for programming the flash of the VNC1L and VNC2 devices.\r\n";
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.DialogResult = DialogResult.Cancel;
            this.okButton.Location = new Point(275, 214);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 25;
            this.okButton.Text = "&OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // btn_Support
            // 
            this.btn_Support.Location = new Point(15, 213);
            this.btn_Support.Name = "btn_Support";
            this.btn_Support.Size = new Size(90, 23);
            this.btn_Support.TabIndex = 26;
            this.btn_Support.Text = "Email Support";
            this.btn_Support.UseVisualStyleBackColor = true;
            this.btn_Support.Click += new EventHandler(this.btn_Support_Click);
            // 
            // AboutBox1
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(364, 248);
            this.Controls.Add(this.btn_Support);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lbl_FlashROM_Status);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lbl_FT2232H_TPRDRV);
            this.Controls.Add(this.pbox_FlashROM_Vinculum);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.Padding = new Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About FT Prog";
            ((ISupportInitialize)this.pbox_FlashROM_Vinculum).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
