/*
 * Lists the non-template devices of a shared list, each checked at first, and programs the checked
 * ones one after another through a ScanDevice, writing a caption in each row's Result column and
 * one full line per device in the output box. The constructor only builds the controls, so setup
 * must be called before the dialog is shown, because programForm_Load reads parent and the Program
 * button uses pDev. Each row's Tag holds the device object from the list itself, so the read-back
 * after a successful write updates that object in place. The progress bar advances one step per
 * device, not per word written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvaNix
{
    /// <summary>
    /// The programming dialog opened by Program Devices. It lists the connected devices, each with
    /// a check box, and programs the checked ones the way the device context menu does, showing
    /// the outcome of each. Templates are not listed.
    /// </summary>
    public class programForm : Form
    {
        /// <summary>
        /// Only the reference is stored, so the rows point at the caller's own devices.
        /// </summary>
        private List<FTDevice> deviceList;
        private FTDIreprogrammer parent;
        private ScanDevice pDev;

        private IContainer components;
        private Label lbl_Devices;
        private ListView lv_Devices;
        private ColumnHeader col_Device;
        private ColumnHeader col_Type;
        private ColumnHeader col_Result;
        private TextBox tb_Output;
        private ProgressBar pb_Program;
        private Button btn_Program;
        private Button btn_Close;

        public programForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Fills the list with the connected devices of deviceList, all checked. The parent is the
        /// main window the dialog is centred on, and pDev does the hardware work.
        /// </summary>
        public void setup(List<FTDevice> deviceList, FTDIreprogrammer parent, ScanDevice pDev)
        {
            this.deviceList = deviceList;
            this.parent = parent;
            this.pDev = pDev;

            // Clearing first lets setup be called again without doubling the rows.
            this.lv_Devices.Items.Clear();
            foreach (FTDevice ft in this.deviceList)
            {
                if (ft.isTemplate)
                    continue;

                // The third cell starts empty and later holds the result caption.
                ListViewItem item = new ListViewItem(new string[] { ft.DeviceTitle, ft.Chip_Details.Type, "" });
                // Rows carry their device, so the click handler needs no index into deviceList;
                // indexes would not line up once templates are skipped.
                item.Tag = ft;
                item.Checked = true;
                this.lv_Devices.Items.Add(item);
            }
        }

        /// <summary>
        /// Centres the dialog on the main window. The location the caller sets before showing it
        /// is replaced here.
        /// </summary>
        private void programForm_Load(object sender, EventArgs e)
        {
            if (this.parent != null)
            {
                // For example, a main window at Left 100 and Width 800 with a dialog 480 wide
                // gives x = 100 + (800 - 480) / 2 = 260; y follows the same rule with Top and
                // Height.
                this.Location = new Point(this.parent.Left + (this.parent.Width - this.Width) / 2,
                    this.parent.Top + (this.parent.Height - this.Height) / 2);
            }
        }

        /// <summary>
        /// Programs every checked device in list order. The buttons stay disabled meanwhile,
        /// because Application.DoEvents below processes clicks.
        /// </summary>
        private void btn_Program_Click(object sender, EventArgs e)
        {
            this.btn_Program.Enabled = false;
            this.btn_Close.Enabled = false;
            this.tb_Output.Clear();

            // One step per checked device; with none checked the loop never runs and the bar stays
            // at 0.
            this.pb_Program.Maximum = this.lv_Devices.CheckedItems.Count;
            this.pb_Program.Value = 0;

            foreach (ListViewItem item in this.lv_Devices.CheckedItems)
            {
                FTDevice ft = (FTDevice)item.Tag;
                string text = "";

                item.SubItems[2].Text = "Programming...";
                // Lets the "Programming..." caption paint before the write blocks the thread.
                Application.DoEvents();

                // The returned caption goes in the row, while text gets the long form. Its line
                // breaks are flattened just below, so a message like "...device.\r\n\r\nPlease..."
                // takes one line of the box.
                item.SubItems[2].Text = this.programDevice(ft, ref text);
                // The box below the list holds the full text of each outcome.
                this.tb_Output.AppendText(ft.DeviceTitle + ": " + text.Replace("\r", "").Replace("\n", " ") + "\r\n");

                this.pb_Program.Value++;
                Application.DoEvents();
            }

            this.btn_Program.Enabled = true;
            this.btn_Close.Enabled = true;
        }

        /// <summary>
        /// Programs one device as the main window's context menu does: the serial number is
        /// generated first when auto-generate and serial number are both on, too long strings are
        /// refused, and after success the chip is read back into the same object. Returns the
        /// outcome's caption and gives its full text in text.
        /// </summary>
        private string programDevice(FTDevice ft, ref string text)
        {
            byte result = 0xFF;

            try
            {
                // The serial is generated only when both flags are on, and before the length
                // checks, so its length is counted.
                if ((ft.USB_String_Descriptors.SerialNumber_AutoGenerate) && (ft.USB_String_Descriptors.SerialNumber_Enabled))
                {
                    ft.USB_String_Descriptors.SerialNumber = ft.generateSerialNumber();
                }

                // Both checks run before the chip is opened, so a refused device is never written.
                if (!ft.CheckStringLengths())
                {
                    text = string.Format("Product Description + Manufacturer + Serial Number cannot be more than {0} characters.", ft.stringDescriptorLength);
                    return "Exceeded Maximum Descriptor Length";
                }

                if (!ft.CheckSerialNumberLength())
                {
                    text = "The maximum number of characters for the Serial Number is \n15 for single channel devices and 14 for multi channel devices.";
                    return "Exceeded Maximum Descriptor Length";
                }

                result = this.pDev.ProgramDevice(ft);

                if (result == FTDIreprogrammer.PROGRAM_SUCCESS)
                {
                    text = "Programming Successful.";
                    // Re-reads the chip so the object matches what was written; a failed read is
                    // not reported here.
                    this.pDev.ReadandParseDevice(ft, null);
                    return text;
                }
                else if ((result == 3) && (ft.Chip_Details.Type == "FT X Series"))
                {
                    text = "Enabling USB Suspend VBus without VBUS Sense enabled\r\nin the CBus pins will render the device useless.\r\nThe device must also be in self powered mode for this \r\nmode to work.\r\n\r\nPlease enable VBUS_SENSE in the CBUS pins and put\r\nthe device in self powered mode before proceeding.";
                    return "Programming Failed";
                }
                else if (result == 1)
                {
                    text = "Failed to program the device.\r\n\r\nPlease check the device handle is not currently in use.";
                    return "Programming Failed - Invalid Handle";
                }
                else
                {
                    text = "Failed to program the device.\r\n\r\nPlease check the device handle is not currently in use.";
                    return "Program EEPROM FAILED - Error";
                }
            }
            catch
            {
                text = "Failed to program the device.\r\n\r\nPlease check the device handle is not currently in use.";
                return "Programming Failed";
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// StartPosition is Manual, so the location set in programForm_Load is used; AcceptButton
        /// and CancelButton map Enter to Program and Escape to Close.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lbl_Devices = new Label();
            this.lv_Devices = new ListView();
            this.col_Device = new ColumnHeader();
            this.col_Type = new ColumnHeader();
            this.col_Result = new ColumnHeader();
            this.tb_Output = new TextBox();
            this.pb_Program = new ProgressBar();
            this.btn_Program = new Button();
            this.btn_Close = new Button();
            this.SuspendLayout();
            // 
            // lbl_Devices
            // 
            this.lbl_Devices.AutoSize = true;
            this.lbl_Devices.Location = new Point(12, 9);
            this.lbl_Devices.Name = "lbl_Devices";
            this.lbl_Devices.Size = new Size(180, 13);
            this.lbl_Devices.TabIndex = 0;
            this.lbl_Devices.Text = "Devices to program (checked):";
            // 
            // lv_Devices
            // 
            this.lv_Devices.CheckBoxes = true;
            this.lv_Devices.Columns.AddRange(new ColumnHeader[] { this.col_Device, this.col_Type, this.col_Result });
            this.lv_Devices.FullRowSelect = true;
            this.lv_Devices.HideSelection = false;
            this.lv_Devices.Location = new Point(12, 28);
            this.lv_Devices.Name = "lv_Devices";
            this.lv_Devices.Size = new Size(440, 160);
            this.lv_Devices.TabIndex = 1;
            this.lv_Devices.UseCompatibleStateImageBehavior = false;
            this.lv_Devices.View = View.Details;
            // 
            // col_Device
            // 
            this.col_Device.Text = "Device";
            this.col_Device.Width = 110;
            // 
            // col_Type
            // 
            this.col_Type.Text = "Type";
            this.col_Type.Width = 100;
            // 
            // col_Result
            // 
            this.col_Result.Text = "Result";
            this.col_Result.Width = 210;
            // 
            // tb_Output
            // 
            this.tb_Output.BackColor = Color.White;
            this.tb_Output.Location = new Point(12, 196);
            this.tb_Output.Multiline = true;
            this.tb_Output.Name = "tb_Output";
            this.tb_Output.ReadOnly = true;
            this.tb_Output.ScrollBars = ScrollBars.Vertical;
            this.tb_Output.Size = new Size(440, 80);
            this.tb_Output.TabIndex = 2;
            // 
            // pb_Program
            // 
            this.pb_Program.Location = new Point(12, 284);
            this.pb_Program.Name = "pb_Program";
            this.pb_Program.Size = new Size(440, 16);
            this.pb_Program.TabIndex = 3;
            // 
            // btn_Program
            // 
            this.btn_Program.Location = new Point(296, 310);
            this.btn_Program.Name = "btn_Program";
            this.btn_Program.Size = new Size(75, 23);
            this.btn_Program.TabIndex = 4;
            this.btn_Program.Text = "&Program";
            this.btn_Program.UseVisualStyleBackColor = true;
            this.btn_Program.Click += new EventHandler(this.btn_Program_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.DialogResult = DialogResult.Cancel;
            this.btn_Close.Location = new Point(377, 310);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new Size(75, 23);
            this.btn_Close.TabIndex = 5;
            this.btn_Close.Text = "&Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
            // 
            // programForm
            // 
            this.AcceptButton = this.btn_Program;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new Size(464, 345);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Program);
            this.Controls.Add(this.pb_Program);
            this.Controls.Add(this.tb_Output);
            this.Controls.Add(this.lv_Devices);
            this.Controls.Add(this.lbl_Devices);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "programForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Program Devices";
            this.Load += new EventHandler(this.programForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
