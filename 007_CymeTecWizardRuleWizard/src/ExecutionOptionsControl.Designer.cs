namespace CymeTec.Wizard.RuleWizard
{
    partial class ExecutionOptionsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.executionOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.networkStatusDelaylabel = new System.Windows.Forms.Label();
            this.networkStatusComboBox = new System.Windows.Forms.ComboBox();
            this.networkStatusDelayUpDown = new System.Windows.Forms.NumericUpDown();
            this.dateToLabel = new System.Windows.Forms.Label();
            this.dateToDTPicker = new System.Windows.Forms.DateTimePicker();
            this.dateFromDTPicker = new System.Windows.Forms.DateTimePicker();
            this.timeToLabel = new System.Windows.Forms.Label();
            this.timeToDTPicker = new System.Windows.Forms.DateTimePicker();
            this.timeFromDTPicker = new System.Windows.Forms.DateTimePicker();
            this.numberOfTimeslabel = new System.Windows.Forms.Label();
            this.numberOfTimesUpDown = new System.Windows.Forms.NumericUpDown();
            this.networkStatusDelayCheckBox = new System.Windows.Forms.CheckBox();
            this.networkStatusCheckBox = new System.Windows.Forms.CheckBox();
            this.dateRangeCheckBox = new System.Windows.Forms.CheckBox();
            this.timeRangeCheckBox = new System.Windows.Forms.CheckBox();
            this.numberOfTimesCheckBox = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.executionOptionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.networkStatusDelayUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfTimesUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(8, 8);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(416, 271);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Location = new System.Drawing.Point(8, 8);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(405, 30);
            this.flowLayoutPanel2.TabIndex = 12;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.executionOptionsGroupBox);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(8, 44);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(405, 222);
            this.flowLayoutPanel3.TabIndex = 13;
            // 
            // executionOptionsGroupBox
            // 
            this.executionOptionsGroupBox.Controls.Add(this.networkStatusDelaylabel);
            this.executionOptionsGroupBox.Controls.Add(this.networkStatusComboBox);
            this.executionOptionsGroupBox.Controls.Add(this.networkStatusDelayUpDown);
            this.executionOptionsGroupBox.Controls.Add(this.dateToLabel);
            this.executionOptionsGroupBox.Controls.Add(this.dateToDTPicker);
            this.executionOptionsGroupBox.Controls.Add(this.dateFromDTPicker);
            this.executionOptionsGroupBox.Controls.Add(this.timeToLabel);
            this.executionOptionsGroupBox.Controls.Add(this.timeToDTPicker);
            this.executionOptionsGroupBox.Controls.Add(this.timeFromDTPicker);
            this.executionOptionsGroupBox.Controls.Add(this.numberOfTimeslabel);
            this.executionOptionsGroupBox.Controls.Add(this.numberOfTimesUpDown);
            this.executionOptionsGroupBox.Controls.Add(this.networkStatusDelayCheckBox);
            this.executionOptionsGroupBox.Controls.Add(this.networkStatusCheckBox);
            this.executionOptionsGroupBox.Controls.Add(this.dateRangeCheckBox);
            this.executionOptionsGroupBox.Controls.Add(this.timeRangeCheckBox);
            this.executionOptionsGroupBox.Controls.Add(this.numberOfTimesCheckBox);
            this.executionOptionsGroupBox.Location = new System.Drawing.Point(3, 3);
            this.executionOptionsGroupBox.Name = "executionOptionsGroupBox";
            this.executionOptionsGroupBox.Size = new System.Drawing.Size(402, 208);
            this.executionOptionsGroupBox.TabIndex = 0;
            this.executionOptionsGroupBox.TabStop = false;
            this.executionOptionsGroupBox.Text = "Execution Options";
            // 
            // networkStatusDelaylabel
            // 
            this.networkStatusDelaylabel.AutoSize = true;
            this.networkStatusDelaylabel.Location = new System.Drawing.Point(204, 172);
            this.networkStatusDelaylabel.Name = "networkStatusDelaylabel";
            this.networkStatusDelaylabel.Size = new System.Drawing.Size(43, 13);
            this.networkStatusDelaylabel.TabIndex = 28;
            this.networkStatusDelaylabel.Text = "minutes";
            // 
            // networkStatusComboBox
            // 
            this.networkStatusComboBox.Enabled = false;
            this.networkStatusComboBox.FormattingEnabled = true;
            this.networkStatusComboBox.Location = new System.Drawing.Point(142, 134);
            this.networkStatusComboBox.Name = "networkStatusComboBox";
            this.networkStatusComboBox.Size = new System.Drawing.Size(149, 21);
            this.networkStatusComboBox.TabIndex = 27;
            this.networkStatusComboBox.SelectedIndexChanged += new System.EventHandler(this.NetworkStatusComboBox_SelectedIndexChanged);
            // 
            // networkStatusDelayUpDown
            // 
            this.networkStatusDelayUpDown.Enabled = false;
            this.networkStatusDelayUpDown.Location = new System.Drawing.Point(142, 169);
            this.networkStatusDelayUpDown.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.networkStatusDelayUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.networkStatusDelayUpDown.Name = "networkStatusDelayUpDown";
            this.networkStatusDelayUpDown.Size = new System.Drawing.Size(52, 20);
            this.networkStatusDelayUpDown.TabIndex = 26;
            this.networkStatusDelayUpDown.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // dateToLabel
            // 
            this.dateToLabel.AutoSize = true;
            this.dateToLabel.Location = new System.Drawing.Point(242, 105);
            this.dateToLabel.Name = "dateToLabel";
            this.dateToLabel.Size = new System.Drawing.Size(26, 13);
            this.dateToLabel.TabIndex = 25;
            this.dateToLabel.Text = "until";
            // 
            // dateToDTPicker
            // 
            this.dateToDTPicker.Enabled = false;
            this.dateToDTPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateToDTPicker.Location = new System.Drawing.Point(284, 101);
            this.dateToDTPicker.Name = "dateToDTPicker";
            this.dateToDTPicker.Size = new System.Drawing.Size(89, 20);
            this.dateToDTPicker.TabIndex = 24;
            this.dateToDTPicker.ValueChanged += new System.EventHandler(this.DateToDTPicker_ValueChanged);
            // 
            // dateFromDTPicker
            // 
            this.dateFromDTPicker.Enabled = false;
            this.dateFromDTPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateFromDTPicker.Location = new System.Drawing.Point(142, 101);
            this.dateFromDTPicker.Name = "dateFromDTPicker";
            this.dateFromDTPicker.Size = new System.Drawing.Size(89, 20);
            this.dateFromDTPicker.TabIndex = 23;
            this.dateFromDTPicker.ValueChanged += new System.EventHandler(this.DateFromDTPicker_ValueChanged);
            // 
            // timeToLabel
            // 
            this.timeToLabel.AutoSize = true;
            this.timeToLabel.Location = new System.Drawing.Point(242, 68);
            this.timeToLabel.Name = "timeToLabel";
            this.timeToLabel.Size = new System.Drawing.Size(26, 13);
            this.timeToLabel.TabIndex = 22;
            this.timeToLabel.Text = "until";
            // 
            // timeToDTPicker
            // 
            this.timeToDTPicker.Enabled = false;
            this.timeToDTPicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeToDTPicker.Location = new System.Drawing.Point(284, 65);
            this.timeToDTPicker.Name = "timeToDTPicker";
            this.timeToDTPicker.ShowUpDown = true;
            this.timeToDTPicker.Size = new System.Drawing.Size(89, 20);
            this.timeToDTPicker.TabIndex = 21;
            this.timeToDTPicker.ValueChanged += new System.EventHandler(this.TimeToDTPicker_ValueChanged);
            // 
            // timeFromDTPicker
            // 
            this.timeFromDTPicker.Enabled = false;
            this.timeFromDTPicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeFromDTPicker.Location = new System.Drawing.Point(142, 65);
            this.timeFromDTPicker.Name = "timeFromDTPicker";
            this.timeFromDTPicker.ShowUpDown = true;
            this.timeFromDTPicker.Size = new System.Drawing.Size(89, 20);
            this.timeFromDTPicker.TabIndex = 20;
            this.timeFromDTPicker.ValueChanged += new System.EventHandler(this.TimeFromDTPicker_ValueChanged);
            // 
            // numberOfTimeslabel
            // 
            this.numberOfTimeslabel.AutoSize = true;
            this.numberOfTimeslabel.Location = new System.Drawing.Point(204, 33);
            this.numberOfTimeslabel.Name = "numberOfTimeslabel";
            this.numberOfTimeslabel.Size = new System.Drawing.Size(31, 13);
            this.numberOfTimeslabel.TabIndex = 19;
            this.numberOfTimeslabel.Text = "times";
            // 
            // numberOfTimesUpDown
            // 
            this.numberOfTimesUpDown.Enabled = false;
            this.numberOfTimesUpDown.Location = new System.Drawing.Point(142, 30);
            this.numberOfTimesUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numberOfTimesUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberOfTimesUpDown.Name = "numberOfTimesUpDown";
            this.numberOfTimesUpDown.Size = new System.Drawing.Size(52, 20);
            this.numberOfTimesUpDown.TabIndex = 18;
            this.numberOfTimesUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // networkStatusDelayCheckBox
            // 
            this.networkStatusDelayCheckBox.AutoSize = true;
            this.networkStatusDelayCheckBox.Enabled = false;
            this.networkStatusDelayCheckBox.Location = new System.Drawing.Point(44, 171);
            this.networkStatusDelayCheckBox.Name = "networkStatusDelayCheckBox";
            this.networkStatusDelayCheckBox.Size = new System.Drawing.Size(79, 17);
            this.networkStatusDelayCheckBox.TabIndex = 17;
            this.networkStatusDelayCheckBox.Text = "Apply after:";
            this.networkStatusDelayCheckBox.UseVisualStyleBackColor = true;
            this.networkStatusDelayCheckBox.CheckedChanged += new System.EventHandler(this.NetworkStatusDelayCheckBox_CheckedChanged);
            // 
            // networkStatusCheckBox
            // 
            this.networkStatusCheckBox.AutoSize = true;
            this.networkStatusCheckBox.Location = new System.Drawing.Point(6, 136);
            this.networkStatusCheckBox.Name = "networkStatusCheckBox";
            this.networkStatusCheckBox.Size = new System.Drawing.Size(104, 17);
            this.networkStatusCheckBox.TabIndex = 16;
            this.networkStatusCheckBox.Text = "Apply rule when:";
            this.networkStatusCheckBox.UseVisualStyleBackColor = true;
            this.networkStatusCheckBox.CheckedChanged += new System.EventHandler(this.NetworkStatusCheckBox_CheckedChanged);
            // 
            // dateRangeCheckBox
            // 
            this.dateRangeCheckBox.AutoSize = true;
            this.dateRangeCheckBox.Location = new System.Drawing.Point(6, 101);
            this.dateRangeCheckBox.Name = "dateRangeCheckBox";
            this.dateRangeCheckBox.Size = new System.Drawing.Size(127, 17);
            this.dateRangeCheckBox.TabIndex = 14;
            this.dateRangeCheckBox.Text = "Apply rule starting on:";
            this.dateRangeCheckBox.UseVisualStyleBackColor = true;
            this.dateRangeCheckBox.CheckedChanged += new System.EventHandler(this.DateRangeCheckBox_CheckedChanged);
            // 
            // timeRangeCheckBox
            // 
            this.timeRangeCheckBox.AutoSize = true;
            this.timeRangeCheckBox.Location = new System.Drawing.Point(6, 66);
            this.timeRangeCheckBox.Name = "timeRangeCheckBox";
            this.timeRangeCheckBox.Size = new System.Drawing.Size(124, 17);
            this.timeRangeCheckBox.TabIndex = 13;
            this.timeRangeCheckBox.Text = "Apply rule starting at:";
            this.timeRangeCheckBox.UseVisualStyleBackColor = true;
            this.timeRangeCheckBox.CheckedChanged += new System.EventHandler(this.TimeRangeCheckBox_CheckedChanged);
            // 
            // numberOfTimesCheckBox
            // 
            this.numberOfTimesCheckBox.AutoSize = true;
            this.numberOfTimesCheckBox.Location = new System.Drawing.Point(6, 31);
            this.numberOfTimesCheckBox.Name = "numberOfTimesCheckBox";
            this.numberOfTimesCheckBox.Size = new System.Drawing.Size(97, 17);
            this.numberOfTimesCheckBox.TabIndex = 12;
            this.numberOfTimesCheckBox.Text = "Apply rule only:";
            this.numberOfTimesCheckBox.UseVisualStyleBackColor = true;
            this.numberOfTimesCheckBox.CheckedChanged += new System.EventHandler(this.NumberOfTimesCheckBox_CheckedChanged);
            // 
            // ExecutionOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "ExecutionOptionsControl";
            this.Size = new System.Drawing.Size(440, 289);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.executionOptionsGroupBox.ResumeLayout(false);
            this.executionOptionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.networkStatusDelayUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfTimesUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox numberOfTimesCheckBox;
        private System.Windows.Forms.CheckBox timeRangeCheckBox;
        private System.Windows.Forms.CheckBox dateRangeCheckBox;

        private System.Windows.Forms.CheckBox networkStatusCheckBox;
        private System.Windows.Forms.CheckBox networkStatusDelayCheckBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.GroupBox executionOptionsGroupBox;
        private System.Windows.Forms.NumericUpDown numberOfTimesUpDown;
        private System.Windows.Forms.DateTimePicker timeFromDTPicker;
        private System.Windows.Forms.Label numberOfTimeslabel;
        private System.Windows.Forms.Label timeToLabel;
        private System.Windows.Forms.DateTimePicker timeToDTPicker;
        private System.Windows.Forms.DateTimePicker dateFromDTPicker;
        private System.Windows.Forms.Label dateToLabel;
        private System.Windows.Forms.DateTimePicker dateToDTPicker;
        private System.Windows.Forms.Label networkStatusDelaylabel;
        private System.Windows.Forms.ComboBox networkStatusComboBox;
        private System.Windows.Forms.NumericUpDown networkStatusDelayUpDown;
    }
}
