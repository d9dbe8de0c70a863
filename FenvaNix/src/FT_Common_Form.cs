/*
 * Gives a base form helpers that style WinForms controls the same way, hand each one the next tab
 * index, attach an optional change handler and place controls in label and control rows of a
 * table. A caller sets the counter with setTabIndex, opens a panel with PanelStart, configures
 * controls, places them with TableAdd and closes with PanelEnd. The table's RowCount is the shared
 * state: PanelStart resets it, TableAdd uses it as the next free row and advances it, and PanelEnd
 * builds the row styles from it. The order of helper calls decides tab order.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;

namespace FenvaNix
{
    //
    // Common form routines
    //
    public class FT_Common_Form : Form
    {
        private FTDIreprogrammer parent;
        /// <summary>
        /// Next tab index to hand out. It is 0 unless setTabIndex is called, and PanelStart and
        /// each helper that configures a control use it and then increment it.
        /// </summary>
        private int tabIndex;

        public class AutoScrollTableLayoutPanel : TableLayoutPanel 
        {
            /// <summary>
            /// Returning the current display position tells the base class not to scroll, so
            /// focusing a control inside the table keeps the scroll position instead of jumping to
            /// that control.
            /// </summary>
            protected override Point ScrollToControl(Control activeControl)
            {
                return this.DisplayRectangle.Location;
            }
        }

        public FT_Common_Form() :
            base()
        {
        }

        public FT_Common_Form(FTDIreprogrammer p) :
            base()
        {
            parent = p;
        }

        public void setTabIndex(int i)
        {
            tabIndex = i;
        }

        /// <summary>
        /// Docks the label to the left of its cell with two pixels above and below. The fixed
        /// Location gives way to the table layout once TableAdd places the label.
        /// </summary>
        public void Label(Label comp, string value)
        {
            comp.AutoSize = true;
            comp.Dock = DockStyle.Left;
            comp.Padding = new Padding(0, 2, 0, 2);
            comp.Location = new Point(8, 67);
            comp.TabIndex = tabIndex++;
            comp.Text = value;
        }

        /// <summary>
        /// Fills its cell with a white, bordered, margin-free box in 9-point Arial. Placed with the
        /// single-control TableAdd, it can span a whole row.
        /// </summary>
        public void HeaderLabel(Label comp, string value)
        {
            comp.AutoSize = true;
            comp.BackColor = Color.White;
            comp.BorderStyle = BorderStyle.FixedSingle;
            comp.Dock = DockStyle.Fill;
            comp.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            comp.Location = new Point(0, 0);
            comp.Margin = new Padding(0);
            comp.TabIndex = tabIndex++;
            comp.Text = value;
            comp.TextAlign = ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// The handler is attached only after Maximum and Minimum are set, so a change of Value
        /// forced by the new limits does not reach it.
        /// </summary>
        public void Nud(NumericUpDown comp, decimal min, decimal max, bool hex, EventHandler change)
        {
            comp.Hexadecimal = hex;
            comp.Dock = DockStyle.Left;
            comp.Location = new Point(151, 11);
            comp.Maximum = max;
            comp.Minimum = min;
            comp.Size = new Size(50, 23);
            comp.TabIndex = tabIndex++;
            if (change != null)
            {
                comp.ValueChanged += change;
            }
            comp.BeginInit();
        }

        /// <summary>
        /// The panel is bordered, fills its parent and starts hidden. The table gets a fixed
        /// 146-pixel first column for labels and a default-styled second one. RowCount is reset to
        /// 0 because TableAdd uses it as the next free row. The panel's layout stays suspended
        /// until PanelEnd.
        /// </summary>
        public void PanelStart(Panel comp, AutoScrollTableLayoutPanel layout, int columns = 2)
        {
            comp.BackColor = System.Drawing.SystemColors.Window;
            comp.BorderStyle = BorderStyle.FixedSingle;
            comp.Controls.Add(layout);
            comp.Dock = DockStyle.Fill;
            comp.Location = new Point(0, 0);
            comp.Size = new Size(354, 220);
            comp.TabIndex = tabIndex++;

            layout.AutoScroll = true;
            layout.AutoSize = true;
            // Only two ColumnStyles are added whatever columns is, so a third column gets no style
            // of its own.
            layout.ColumnCount = columns;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 146));
            layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            layout.Dock = System.Windows.Forms.DockStyle.Fill;
            layout.Location = new Point(0, 0);
            layout.Padding = new Padding(5, 5, 5, 5);
            layout.RowCount = 0;

            comp.Visible = false;

            comp.SuspendLayout();
        }

        /// <summary>
        /// Adds one extra row, then gives every row an AutoSize style. After five TableAdd calls,
        /// RowCount goes from 5 to 6, and the countdown loop runs six times with j from 5 down to
        /// 0. It resumes the layout that PanelStart suspended on the same panel:
        /// ResumeLayout(false) skips an immediate layout, and PerformLayout then does it once.
        /// </summary>
        public void PanelEnd(Panel comp, AutoScrollTableLayoutPanel layout)
        {
            int j;

            layout.RowCount++;
            for (j = layout.RowCount; j-- > 0; )
            {
                layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }

            comp.ResumeLayout(false);
            comp.PerformLayout();
        }

        /// <summary>
        /// Successive calls fill rows 0, 1, 2 and so on in call order, with the label in column 0
        /// and the control in column 1.
        /// </summary>
        public void TableAdd(AutoScrollTableLayoutPanel layout, Control label, Control control)
        {
            int c = layout.RowCount;

            layout.Controls.Add(label, 0, c);
            layout.Controls.Add(control, 1, c);
            layout.RowCount++;
        }

        /// <summary>
        /// Spans the single control over every column, which is two with PanelStart's default.
        /// </summary>
        public void TableAdd(AutoScrollTableLayoutPanel layout, Control label)
        {
            int c = layout.RowCount;

            layout.Controls.Add(label, 0, c);
            layout.SetColumnSpan(label, layout.ColumnCount);
            layout.RowCount++;
        }

        /// <summary>
        /// Puts the third control in column 2, so it suits a table started with columns set to 3.
        /// </summary>
        public void TableAdd(AutoScrollTableLayoutPanel layout, Control label, Control control, Control units)
        {
            int c = layout.RowCount;

            layout.Controls.Add(label, 0, c);
            layout.Controls.Add(control, 1, c);
            layout.Controls.Add(units, 2, c);
            layout.RowCount++;
        }


        /// <summary>
        /// Both handlers are optional. TextChanged fires on every edit, so the change handler runs
        /// for each keystroke, not once when editing ends.
        /// </summary>
        public void TextBox(TextBox comp, EventHandler change, EventHandler enter = null)
        {
            comp.Dock = DockStyle.Left;
            comp.Location = new Point(151, 37);
            comp.Size = new Size(100, 23);
            comp.TabIndex = tabIndex++;
            if (change != null)
            {
                comp.TextChanged += change;
            }
            if (enter != null)
            {
                comp.Enter += enter;
            }
        }

        public void CheckBox(CheckBox comp, EventHandler change)
        {
            comp.AutoSize = true;
            comp.Location = new Point(151, 13);
            comp.Size = new Size(15, 14);
            comp.TabIndex = tabIndex++;
            comp.UseVisualStyleBackColor = true;
            if (change != null)
            {
                comp.CheckedChanged += change;
            }
        }

        /// <summary>
        /// DropDownList limits the user to listed items. SelectionChangeCommitted fires for a
        /// user's choice but not when code sets the selection.
        /// </summary>
        public void ComboBox(ComboBox comp, EventHandler change)
        {
            comp.DropDownStyle = ComboBoxStyle.DropDownList;
            comp.Dock = DockStyle.Left;
            comp.FormattingEnabled = true;
            comp.Items.AddRange(new object[] {
            });
            comp.Location = new Point(151, 61);
            comp.Size = new Size(140, 23);
            comp.TabIndex = tabIndex++;
            if (change != null)
            {
                comp.SelectionChangeCommitted += change;
            }
        }

        /// <summary>
        /// The tabstop flag both checks the button and makes it a tab stop, so a group's default is
        /// also where Tab lands. When the selection moves within a group, CheckedChanged fires for
        /// the button losing the check and for the one gaining it, so the handler runs twice.
        /// </summary>
        public void Radio(RadioButton comp, bool tabstop, EventHandler change)
        {
            comp.AutoSize = true;
            comp.Dock = DockStyle.Left;
            comp.Checked = tabstop;
            comp.Location = new Point(151, 13);
            comp.Size = new Size(14, 13);
            comp.TabIndex = tabIndex++;
            comp.TabStop = tabstop;
            comp.UseVisualStyleBackColor = true;
            if (change != null)
            {
                comp.CheckedChanged += change;
            }
        }
    }
}
