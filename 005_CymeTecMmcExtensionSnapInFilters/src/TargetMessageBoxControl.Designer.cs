namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    partial class TargetMessageBoxControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TargetMessageBoxControl));
            this.label3 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.txtBody = new System.Windows.Forms.TextBox();
            this.lblBody = new System.Windows.Forms.Label();
            this.grpStyle = new System.Windows.Forms.GroupBox();
            this.rbnOkCancel = new System.Windows.Forms.RadioButton();
            this.rbnYesNo = new System.Windows.Forms.RadioButton();
            this.ddlStyle = new System.Windows.Forms.ComboBox();
            this.chkDefaultNo = new System.Windows.Forms.CheckBox();
            this.grpVariable = new System.Windows.Forms.GroupBox();
            this.txtVariableName = new System.Windows.Forms.TextBox();
            this.lblVariableNameExample = new System.Windows.Forms.Label();
            this.lblVariableName = new System.Windows.Forms.Label();
            this.chkSetVariable = new System.Windows.Forms.CheckBox();
            this.grpTimeout = new System.Windows.Forms.GroupBox();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.scTimeOutSeconds = new System.Windows.Forms.NumericUpDown();
            this.rbnSelectDefaultOnTimeout = new System.Windows.Forms.RadioButton();
            this.rbnShowUntilClosed = new System.Windows.Forms.RadioButton();
            this.btnTest = new System.Windows.Forms.Button();
            this.leftPnl = new System.Windows.Forms.Panel();
            this.rightPnl = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.HIDDENSIZINGLABELDONOTCHANGE = new System.Windows.Forms.Label();
            this.grpStyle.SuspendLayout();
            this.grpVariable.SuspendLayout();
            this.grpTimeout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scTimeOutSeconds)).BeginInit();
            this.leftPnl.SuspendLayout();
            this.rightPnl.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(0, 158);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(736, 85);
            this.label3.TabIndex = 23;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(1, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(31, 13);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "Title";
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitle.Location = new System.Drawing.Point(35, 5);
            this.txtTitle.MaxLength = 1024;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(329, 20);
            this.txtTitle.TabIndex = 3;
            this.txtTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.onF3KeyDown);
            // 
            // txtBody
            // 
            this.txtBody.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBody.Location = new System.Drawing.Point(35, 31);
            this.txtBody.MaxLength = 2048;
            this.txtBody.Multiline = true;
            this.txtBody.Name = "txtBody";
            this.txtBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBody.Size = new System.Drawing.Size(329, 42);
            this.txtBody.TabIndex = 5;
            this.txtBody.KeyDown += new System.Windows.Forms.KeyEventHandler(this.onF3KeyDown);
            // 
            // lblBody
            // 
            this.lblBody.Location = new System.Drawing.Point(1, 33);
            this.lblBody.Name = "lblBody";
            this.lblBody.Size = new System.Drawing.Size(33, 13);
            this.lblBody.TabIndex = 4;
            this.lblBody.Text = "Body";
            // 
            // grpStyle
            // 
            this.grpStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpStyle.Controls.Add(this.rbnOkCancel);
            this.grpStyle.Controls.Add(this.rbnYesNo);
            this.grpStyle.Controls.Add(this.ddlStyle);
            this.grpStyle.Controls.Add(this.chkDefaultNo);
            this.grpStyle.Location = new System.Drawing.Point(4, 1);
            this.grpStyle.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.grpStyle.Name = "grpStyle";
            this.grpStyle.Padding = new System.Windows.Forms.Padding(0);
            this.grpStyle.Size = new System.Drawing.Size(361, 68);
            this.grpStyle.TabIndex = 13;
            this.grpStyle.TabStop = false;
            this.grpStyle.Text = "Style";
            // 
            // rbnOkCancel
            // 
            this.rbnOkCancel.Location = new System.Drawing.Point(178, 44);
            this.rbnOkCancel.Name = "rbnOkCancel";
            this.rbnOkCancel.Size = new System.Drawing.Size(84, 17);
            this.rbnOkCancel.TabIndex = 17;
            this.rbnOkCancel.TabStop = true;
            this.rbnOkCancel.Text = "OK / Cancel";
            this.rbnOkCancel.UseVisualStyleBackColor = true;
            // 
            // rbnYesNo
            // 
            this.rbnYesNo.Location = new System.Drawing.Point(178, 23);
            this.rbnYesNo.Name = "rbnYesNo";
            this.rbnYesNo.Size = new System.Drawing.Size(68, 17);
            this.rbnYesNo.TabIndex = 16;
            this.rbnYesNo.TabStop = true;
            this.rbnYesNo.Text = "Yes / No";
            this.rbnYesNo.UseVisualStyleBackColor = true;
            // 
            // ddlStyle
            // 
            this.ddlStyle.FormattingEnabled = true;
            this.ddlStyle.Items.AddRange(new object[] {
            "Question",
            "Information",
            "Warning",
            "Error",
            "Default"});
            this.ddlStyle.Location = new System.Drawing.Point(6, 20);
            this.ddlStyle.Name = "ddlStyle";
            this.ddlStyle.Size = new System.Drawing.Size(155, 21);
            this.ddlStyle.TabIndex = 14;
            // 
            // chkDefaultNo
            // 
            this.chkDefaultNo.Location = new System.Drawing.Point(6, 47);
            this.chkDefaultNo.Name = "chkDefaultNo";
            this.chkDefaultNo.Size = new System.Drawing.Size(174, 17);
            this.chkDefaultNo.TabIndex = 15;
            this.chkDefaultNo.Text = "Set \"No\" button as default";
            this.chkDefaultNo.UseVisualStyleBackColor = true;
            // 
            // grpVariable
            // 
            this.grpVariable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpVariable.Controls.Add(this.txtVariableName);
            this.grpVariable.Controls.Add(this.lblVariableNameExample);
            this.grpVariable.Controls.Add(this.lblVariableName);
            this.grpVariable.Controls.Add(this.chkSetVariable);
            this.grpVariable.Location = new System.Drawing.Point(4, 69);
            this.grpVariable.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.grpVariable.Name = "grpVariable";
            this.grpVariable.Padding = new System.Windows.Forms.Padding(0);
            this.grpVariable.Size = new System.Drawing.Size(361, 79);
            this.grpVariable.TabIndex = 18;
            this.grpVariable.TabStop = false;
            this.grpVariable.Text = "Variable";
            // 
            // txtVariableName
            // 
            this.txtVariableName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVariableName.Location = new System.Drawing.Point(47, 36);
            this.txtVariableName.MaxLength = 255;
            this.txtVariableName.Name = "txtVariableName";
            this.txtVariableName.Size = new System.Drawing.Size(312, 20);
            this.txtVariableName.TabIndex = 21;
            this.txtVariableName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.onF3KeyDown);
            // 
            // lblVariableNameExample
            // 
            this.lblVariableNameExample.AutoSize = true;
            this.lblVariableNameExample.Location = new System.Drawing.Point(47, 59);
            this.lblVariableNameExample.Name = "lblVariableNameExample";
            this.lblVariableNameExample.Size = new System.Drawing.Size(107, 13);
            this.lblVariableNameExample.TabIndex = 22;
            this.lblVariableNameExample.Text = "%VariableName% = 1";
            // 
            // lblVariableName
            // 
            this.lblVariableName.Location = new System.Drawing.Point(10, 39);
            this.lblVariableName.Name = "lblVariableName";
            this.lblVariableName.Size = new System.Drawing.Size(35, 13);
            this.lblVariableName.TabIndex = 20;
            this.lblVariableName.Text = "Name";
            // 
            // chkSetVariable
            // 
            this.chkSetVariable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSetVariable.Location = new System.Drawing.Point(10, 18);
            this.chkSetVariable.Name = "chkSetVariable";
            this.chkSetVariable.Size = new System.Drawing.Size(348, 17);
            this.chkSetVariable.TabIndex = 19;
            this.chkSetVariable.Text = "Set variable to \"1\" if Yes is selected, or \"0\" if No";
            this.chkSetVariable.UseVisualStyleBackColor = true;
            // 
            // grpTimeout
            // 
            this.grpTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTimeout.Controls.Add(this.lblSeconds);
            this.grpTimeout.Controls.Add(this.scTimeOutSeconds);
            this.grpTimeout.Controls.Add(this.rbnSelectDefaultOnTimeout);
            this.grpTimeout.Controls.Add(this.rbnShowUntilClosed);
            this.grpTimeout.Location = new System.Drawing.Point(3, 77);
            this.grpTimeout.Name = "grpTimeout";
            this.grpTimeout.Padding = new System.Windows.Forms.Padding(0);
            this.grpTimeout.Size = new System.Drawing.Size(360, 70);
            this.grpTimeout.TabIndex = 7;
            this.grpTimeout.TabStop = false;
            this.grpTimeout.Text = "Timeout";
            // 
            // lblSeconds
            // 
            this.lblSeconds.Location = new System.Drawing.Point(209, 43);
            this.lblSeconds.Margin = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(48, 13);
            this.lblSeconds.TabIndex = 11;
            this.lblSeconds.Text = "seconds";
            // 
            // scTimeOutSeconds
            // 
            this.scTimeOutSeconds.Location = new System.Drawing.Point(161, 39);
            this.scTimeOutSeconds.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.scTimeOutSeconds.Name = "scTimeOutSeconds";
            this.scTimeOutSeconds.Size = new System.Drawing.Size(43, 20);
            this.scTimeOutSeconds.TabIndex = 10;
            this.scTimeOutSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // rbnSelectDefaultOnTimeout
            // 
            this.rbnSelectDefaultOnTimeout.Location = new System.Drawing.Point(10, 41);
            this.rbnSelectDefaultOnTimeout.Name = "rbnSelectDefaultOnTimeout";
            this.rbnSelectDefaultOnTimeout.Size = new System.Drawing.Size(151, 17);
            this.rbnSelectDefaultOnTimeout.TabIndex = 9;
            this.rbnSelectDefaultOnTimeout.TabStop = true;
            this.rbnSelectDefaultOnTimeout.Text = "Select default button after";
            this.rbnSelectDefaultOnTimeout.UseVisualStyleBackColor = true;
            // 
            // rbnShowUntilClosed
            // 
            this.rbnShowUntilClosed.Location = new System.Drawing.Point(10, 18);
            this.rbnShowUntilClosed.Name = "rbnShowUntilClosed";
            this.rbnShowUntilClosed.Size = new System.Drawing.Size(166, 17);
            this.rbnShowUntilClosed.TabIndex = 8;
            this.rbnShowUntilClosed.TabStop = true;
            this.rbnShowUntilClosed.Text = "Show until closed by end-user";
            this.rbnShowUntilClosed.UseVisualStyleBackColor = true;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(3, 50);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(28, 23);
            this.btnTest.TabIndex = 6;
            this.btnTest.Text = "!";
            this.btnTest.UseVisualStyleBackColor = true;
            // 
            // leftPnl
            // 
            this.leftPnl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.leftPnl.Controls.Add(this.txtBody);
            this.leftPnl.Controls.Add(this.btnTest);
            this.leftPnl.Controls.Add(this.lblBody);
            this.leftPnl.Controls.Add(this.lblTitle);
            this.leftPnl.Controls.Add(this.txtTitle);
            this.leftPnl.Controls.Add(this.grpTimeout);
            this.leftPnl.Location = new System.Drawing.Point(0, 3);
            this.leftPnl.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.leftPnl.Name = "leftPnl";
            this.leftPnl.Size = new System.Drawing.Size(368, 150);
            this.leftPnl.TabIndex = 1;
            // 
            // rightPnl
            // 
            this.rightPnl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rightPnl.Controls.Add(this.grpStyle);
            this.rightPnl.Controls.Add(this.grpVariable);
            this.rightPnl.Location = new System.Drawing.Point(368, 3);
            this.rightPnl.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.rightPnl.Name = "rightPnl";
            this.rightPnl.Size = new System.Drawing.Size(368, 150);
            this.rightPnl.TabIndex = 12;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00426F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.99574F));
            this.tableLayoutPanel1.Controls.Add(this.leftPnl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.rightPnl, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(736, 156);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // HIDDENSIZINGLABELDONOTCHANGE
            // 
            this.HIDDENSIZINGLABELDONOTCHANGE.Location = new System.Drawing.Point(0, 173);
            this.HIDDENSIZINGLABELDONOTCHANGE.Name = "HIDDENSIZINGLABELDONOTCHANGE";
            this.HIDDENSIZINGLABELDONOTCHANGE.Size = new System.Drawing.Size(540, 13);
            this.HIDDENSIZINGLABELDONOTCHANGE.TabIndex = 37;
            this.HIDDENSIZINGLABELDONOTCHANGE.Text = "This hidden label control is used or sizing. Using this label, the control size c" +
                "an be controled. It is important not to alter this control or it\'s size. ";
            // 
            // TargetMessageBoxControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.HIDDENSIZINGLABELDONOTCHANGE);
            this.Name = "TargetMessageBoxControl";
            this.Size = new System.Drawing.Size(740, 263);
            this.grpStyle.ResumeLayout(false);
            this.grpVariable.ResumeLayout(false);
            this.grpVariable.PerformLayout();
            this.grpTimeout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scTimeOutSeconds)).EndInit();
            this.leftPnl.ResumeLayout(false);
            this.leftPnl.PerformLayout();
            this.rightPnl.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblBody;
        private System.Windows.Forms.GroupBox grpStyle;
        private System.Windows.Forms.GroupBox grpVariable;
        private System.Windows.Forms.GroupBox grpTimeout;
        private System.Windows.Forms.Label lblVariableName;
        private System.Windows.Forms.Label lblSeconds;
        private System.Windows.Forms.Button btnTest;
        public System.Windows.Forms.TextBox txtTitle;
        public System.Windows.Forms.TextBox txtBody;
        public System.Windows.Forms.RadioButton rbnOkCancel;
        public System.Windows.Forms.RadioButton rbnYesNo;
        public System.Windows.Forms.ComboBox ddlStyle;
        public System.Windows.Forms.CheckBox chkDefaultNo;
        public System.Windows.Forms.TextBox txtVariableName;
        public System.Windows.Forms.CheckBox chkSetVariable;
        public System.Windows.Forms.NumericUpDown scTimeOutSeconds;
        public System.Windows.Forms.RadioButton rbnSelectDefaultOnTimeout;
        public System.Windows.Forms.RadioButton rbnShowUntilClosed;
        public System.Windows.Forms.Label lblVariableNameExample;
        private System.Windows.Forms.Panel leftPnl;
        private System.Windows.Forms.Panel rightPnl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label HIDDENSIZINGLABELDONOTCHANGE;
    }
}
