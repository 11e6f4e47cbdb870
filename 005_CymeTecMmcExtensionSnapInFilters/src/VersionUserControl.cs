/*
 * A Windows Forms control that edits a four-part dotted version number as four text boxes
 * separated by three dot labels in a single-row table. Callers fill it with SetData or
 * InitVersionData, read it back with GetData or GetVersionString, and attach TextChanged listeners
 * through the two Add methods. All four boxes share the same KeyDown, Enter and Validating
 * handlers, which are wired in InitializeComponent. Keys are filtered to digits and editing keys,
 * entering a box selects its text, and leaving a box that holds non-integer text is refused.
 * Enabling or disabling the control repaints all its parts in one colour.
 */
namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;

    public class VersionUserControl : UserControl
    {
        private IContainer components;
        /// <summary>
        /// The boxes and dot labels are public, so callers can reach any box directly. Blocks are
        /// numbered left to right: block 1 sits in column 0 and block 4 in column 6.
        /// </summary>
        public Label ver_Dot3;
        public Label ver_Dot1;
        public TextBox txtVer_Block2;
        public TextBox txtVer_Block3;
        public TextBox txtVer_Block4;
        public TextBox txtVer_Block1;
        private TableLayoutPanel tableLayoutPanel1;
        public Label ver_Dot2;
        
        public VersionUserControl()
        {
            // Every other method touches the boxes, so this must run first; it also sets each box
            // to "0" with a MaxLength of 4.
            this.InitializeComponent();
        }

        /// <summary>
        /// Puts the same text in every box, so "0" gives 0.0.0.0.
        /// </summary>
        public void InitVersionData(string data)
        {
            this.txtVer_Block1.Text = data;
            this.txtVer_Block2.Text = data;
            this.txtVer_Block3.Text = data;
            this.txtVer_Block4.Text = data;
        }

        /// <summary>
        /// MaxLength limits only what the user types, not text set in code.
        /// </summary>
        public void SetVersionBlockMaxLength(int maxLen)
        {
            // This overrides the MaxLength of 4 that InitializeComponent gives every box.
            this.txtVer_Block1.MaxLength = maxLen;
            this.txtVer_Block2.MaxLength = maxLen;
            this.txtVer_Block3.MaxLength = maxLen;
            this.txtVer_Block4.MaxLength = maxLen;
        }

        /// <summary>
        /// Handlers are added and never removed, so calling this twice runs each handler twice.
        /// </summary>
        public void AddEventHandlers(EventHandler ver_Blk1, EventHandler ver_Blk2, EventHandler ver_Blk3, EventHandler ver_Blk4)
        {
            this.txtVer_Block1.TextChanged += ver_Blk1;
            this.txtVer_Block2.TextChanged += ver_Blk2;
            this.txtVer_Block3.TextChanged += ver_Blk3;
            this.txtVer_Block4.TextChanged += ver_Blk4;
        }

        /// <summary>
        /// One handler hears all four boxes, so it must use sender to tell which box changed. As
        /// with AddEventHandlers, repeated calls stack the handler.
        /// </summary>
        public void AddEventHandler(EventHandler ver_TextChanged)
        {
            this.txtVer_Block1.TextChanged += ver_TextChanged;
            this.txtVer_Block2.TextChanged += ver_TextChanged;
            this.txtVer_Block3.TextChanged += ver_TextChanged;
            this.txtVer_Block4.TextChanged += ver_TextChanged;
        }

        /// <summary>
        /// Needs at least four elements, or indexing throws. Any elements after the fourth are
        /// ignored.
        /// </summary>
        public void SetData(string[] verBlocks)
        {
            this.txtVer_Block1.Text = verBlocks[0];
            this.txtVer_Block2.Text = verBlocks[1];
            this.txtVer_Block3.Text = verBlocks[2];
            this.txtVer_Block4.Text = verBlocks[3];
        }

        public string[] GetData()
        {
            // The order here matches SetData, so this array can be passed straight back to it. The
            // texts are not checked and may be empty.
            string[] strArray = new string[] { this.txtVer_Block1.Text, this.txtVer_Block2.Text, this.txtVer_Block3.Text, this.txtVer_Block4.Text };
            return strArray;
        }

        /// <summary>
        /// Joins the raw texts without checking them, so "1", "2", "" and "4" give "1.2..4".
        /// </summary>
        public string GetVersionString()
        {
            return string.Format("{0}.{1}.{2}.{3}", new object[] { this.txtVer_Block1.Text, this.txtVer_Block2.Text, this.txtVer_Block3.Text, this.txtVer_Block4.Text });
        }

        /// <summary>
        /// Selecting all lets the first keystroke replace the old value.
        /// </summary>
        private void BlockEnter(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            if ((box != null) && !string.IsNullOrEmpty(box.Text) && (box.Text.Length > 0))
            {
                box.SelectAll();
            }
        }

        /// <summary>
        /// Only digits, Left, Right, Back and Delete may type. Keys.Decimal is the numeric-keypad
        /// point, so it is suppressed here and then moves focus; the main-keyboard period key is
        /// only suppressed.
        /// </summary>
        private void BlockKeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            // For example, Keys.A is neither kind, so its character never reaches the box, while
            // Keys.D5 and Keys.NumPad5 both pass.
            if (!IsManageKey(keyCode) && !IsNumeric(keyCode))
            {
                e.SuppressKeyPress = true;
            }
            if (keyCode.Equals(Keys.ShiftKey))
            {
                e.SuppressKeyPress = true;
            }
            // Only the keypad point goes on to the focus move below.
            if (keyCode != Keys.Decimal)
            {
                return;
            }
            TextBox box = sender as TextBox;
            // The fourth box is skipped so the point never moves focus out of the control. Boxes
            // are matched by Name.
            if ((box != null) && (box.Name != this.txtVer_Block4.Name))
            {
                // The boxes have tab indexes 9 to 12, so the next control from block 2 (10) is
                // block 3 (11).
                this.GetNextControl((Control)sender, true).Focus();
            }
        }

        /// <summary>
        /// Empty text passes. Text that is not an integer, such as pasted letters, cancels validation
        /// and keeps focus in the box.
        /// </summary>
        private void BlockValidating(object sender, CancelEventArgs e)
        {
            int result = 0;
            TextBox box = sender as TextBox;
            if ((box != null) && !string.IsNullOrEmpty(box.Text) && (box.Text.Length != 0))
            {
                // For example, pasted "1a" fails to parse and cancels validation, while "0042"
                // parses and passes with its text left unchanged.
                if (!int.TryParse(box.Text, out result))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// BlockKeyDown suppresses the character of any key that is neither in this list nor
        /// numeric. The method is internal and static, so other code in the assembly can reuse the
        /// same filter.
        /// </summary>
        internal static bool IsManageKey(Keys pValue)
        {
            switch (pValue)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Back:
                case Keys.Delete:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// D0–D9 and NumPad0–NumPad9 are each a contiguous range in Keys.
        /// </summary>
        internal static bool IsNumeric(Keys pValue)
        {
            return (((pValue >= Keys.D0) && (pValue <= Keys.D9)) || ((pValue >= Keys.NumPad0) && (pValue <= Keys.NumPad9)));
        }

        /// <summary>
        /// All eight parts are recoloured together so the control looks like one field.
        /// </summary>
        private void VersionUserControl_EnabledChanged(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                this.BackColor = SystemColors.Window;
                this.ver_Dot1.BackColor = SystemColors.Window;
                this.ver_Dot2.BackColor = SystemColors.Window;
                this.ver_Dot3.BackColor = SystemColors.Window;
                this.txtVer_Block1.BackColor = SystemColors.Window;
                this.txtVer_Block2.BackColor = SystemColors.Window;
                this.txtVer_Block3.BackColor = SystemColors.Window;
                this.txtVer_Block4.BackColor = SystemColors.Window;
            }
            else
            {
                this.BackColor = SystemColors.ControlLight;
                this.ver_Dot1.BackColor = SystemColors.ControlLight;
                this.ver_Dot2.BackColor = SystemColors.ControlLight;
                this.ver_Dot3.BackColor = SystemColors.ControlLight;
                this.txtVer_Block1.BackColor = SystemColors.ControlLight;
                this.txtVer_Block2.BackColor = SystemColors.ControlLight;
                this.txtVer_Block3.BackColor = SystemColors.ControlLight;
                this.txtVer_Block4.BackColor = SystemColors.ControlLight;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The base call runs whether or not disposing is true, and the base class releases the
            // child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one row of seven columns in which the boxes fill the even columns 0, 2, 4 and 6.
        /// Each box takes 25% of the width left after the three auto-sized dot columns. Layout is
        /// suspended during setup and resumed once at the end. Every box gets no border, centred
        /// text and the same three handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.ver_Dot2 = new Label();
            this.txtVer_Block4 = new TextBox();
            this.ver_Dot3 = new Label();
            this.txtVer_Block1 = new TextBox();
            this.txtVer_Block3 = new TextBox();
            this.ver_Dot1 = new Label();
            this.txtVer_Block2 = new TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.tableLayoutPanel1.Controls.Add(this.ver_Dot2, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtVer_Block4, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.ver_Dot3, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtVer_Block1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtVer_Block3, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.ver_Dot1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtVer_Block2, 2, 0);
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Size = new Size(196, 20);
            this.tableLayoutPanel1.TabIndex = 9;
            this.ver_Dot2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ver_Dot2.AutoSize = true;
            this.ver_Dot2.Location = new Point(0x5d, 2);
            this.ver_Dot2.Margin = new Padding(3, 2, 3, 3);
            this.ver_Dot2.Name = "ver_Dot2";
            this.ver_Dot2.Size = new Size(10, 13);
            this.ver_Dot2.TabIndex = 14;
            this.ver_Dot2.Text = ".";
            this.ver_Dot2.TextAlign = ContentAlignment.BottomCenter;
            this.txtVer_Block4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtVer_Block4.BorderStyle = BorderStyle.None;
            this.txtVer_Block4.Location = new Point(160, 3);
            this.txtVer_Block4.Margin = new Padding(1, 3, 1, 3);
            this.txtVer_Block4.MaxLength = 4;
            this.txtVer_Block4.Name = "txtVer_Block4";
            this.txtVer_Block4.Size = new Size(0x23, 13);
            this.txtVer_Block4.TabIndex = 12;
            this.txtVer_Block4.Text = "0";
            this.txtVer_Block4.TextAlign = HorizontalAlignment.Center;
            this.txtVer_Block4.KeyDown += new KeyEventHandler(this.BlockKeyDown);
            this.txtVer_Block4.Enter += new EventHandler(this.BlockEnter);
            this.txtVer_Block4.Validating += new CancelEventHandler(this.BlockValidating);
            this.ver_Dot3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ver_Dot3.AutoSize = true;
            this.ver_Dot3.Location = new Point(0x92, 2);
            this.ver_Dot3.Margin = new Padding(3, 2, 3, 3);
            this.ver_Dot3.Name = "ver_Dot3";
            this.ver_Dot3.Size = new Size(10, 13);
            this.ver_Dot3.TabIndex = 15;
            this.ver_Dot3.Text = ".";
            this.ver_Dot3.TextAlign = ContentAlignment.BottomCenter;
            this.txtVer_Block1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtVer_Block1.BorderStyle = BorderStyle.None;
            this.txtVer_Block1.Location = new Point(1, 3);
            this.txtVer_Block1.Margin = new Padding(1, 3, 1, 3);
            this.txtVer_Block1.MaxLength = 4;
            this.txtVer_Block1.Name = "txtVer_Block1";
            this.txtVer_Block1.Size = new Size(0x23, 13);
            this.txtVer_Block1.TabIndex = 9;
            this.txtVer_Block1.Text = "0";
            this.txtVer_Block1.TextAlign = HorizontalAlignment.Center;
            this.txtVer_Block1.KeyDown += new KeyEventHandler(this.BlockKeyDown);
            this.txtVer_Block1.Enter += new EventHandler(this.BlockEnter);
            this.txtVer_Block1.Validating += new CancelEventHandler(this.BlockValidating);
            this.txtVer_Block3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtVer_Block3.BorderStyle = BorderStyle.None;
            this.txtVer_Block3.Location = new Point(0x6b, 3);
            this.txtVer_Block3.Margin = new Padding(1, 3, 1, 3);
            this.txtVer_Block3.MaxLength = 4;
            this.txtVer_Block3.Name = "txtVer_Block3";
            this.txtVer_Block3.Size = new Size(0x23, 13);
            this.txtVer_Block3.TabIndex = 11;
            this.txtVer_Block3.Text = "0";
            this.txtVer_Block3.TextAlign = HorizontalAlignment.Center;
            this.txtVer_Block3.KeyDown += new KeyEventHandler(this.BlockKeyDown);
            this.txtVer_Block3.Enter += new EventHandler(this.BlockEnter);
            this.txtVer_Block3.Validating += new CancelEventHandler(this.BlockValidating);
            this.ver_Dot1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ver_Dot1.AutoSize = true;
            this.ver_Dot1.Location = new Point(40, 2);
            this.ver_Dot1.Margin = new Padding(3, 2, 3, 3);
            this.ver_Dot1.Name = "ver_Dot1";
            this.ver_Dot1.Size = new Size(10, 13);
            this.ver_Dot1.TabIndex = 13;
            this.ver_Dot1.Text = ".";
            this.ver_Dot1.TextAlign = ContentAlignment.BottomCenter;
            this.txtVer_Block2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtVer_Block2.BorderStyle = BorderStyle.None;
            this.txtVer_Block2.Location = new Point(0x36, 3);
            this.txtVer_Block2.Margin = new Padding(1, 3, 1, 3);
            this.txtVer_Block2.MaxLength = 4;
            this.txtVer_Block2.Name = "txtVer_Block2";
            this.txtVer_Block2.Size = new Size(0x23, 13);
            this.txtVer_Block2.TabIndex = 10;
            this.txtVer_Block2.Text = "0";
            this.txtVer_Block2.TextAlign = HorizontalAlignment.Center;
            this.txtVer_Block2.KeyDown += new KeyEventHandler(this.BlockKeyDown);
            this.txtVer_Block2.Enter += new EventHandler(this.BlockEnter);
            this.txtVer_Block2.Validating += new CancelEventHandler(this.BlockValidating);
            base.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.Fixed3D;
            base.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(0);
            base.Name = "VersionUserControl";
            base.Size = new Size(196, 22);
            base.EnabledChanged += new EventHandler(this.VersionUserControl_EnabledChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
