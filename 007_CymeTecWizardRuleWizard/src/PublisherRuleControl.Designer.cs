namespace CymeTec.Wizard.RuleWizard
{
    partial class PublisherRuleControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.PublisherRulePrefillButton = new System.Windows.Forms.Button();
            this.publisherNameTextBox = new System.Windows.Forms.TextBox();
            this.publisherNameLabel = new System.Windows.Forms.Label();
            this.productNameLabel = new System.Windows.Forms.Label();
            this.productNameTextBox = new System.Windows.Forms.TextBox();
            this.fileNameLabel = new System.Windows.Forms.Label();
            this.fileNameTextBox = new System.Windows.Forms.TextBox();
            this.fileVersionLabel = new System.Windows.Forms.Label();
            this.fileVersionTextBox = new System.Windows.Forms.TextBox();
            this.fileVersionComboBox = new System.Windows.Forms.ComboBox();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.CustomCheckBox = new System.Windows.Forms.CheckBox();
            this.RuleScopeLabel = new System.Windows.Forms.Label();
            this.RuleScopeText = new System.Windows.Forms.Label();
            this.ReferenceFileLabel = new System.Windows.Forms.Label();
            this.InstructionsLabel = new System.Windows.Forms.Label();
            this.ReferenceFileTextbox = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PublisherRulePrefillButton
            // 
            this.PublisherRulePrefillButton.AccessibleDescription = "Browse button";
            this.PublisherRulePrefillButton.AccessibleName = "PublisherRulePrefillButton";
            this.PublisherRulePrefillButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PublisherRulePrefillButton.Location = new System.Drawing.Point(299, 3);
            this.PublisherRulePrefillButton.Name = "PublisherRulePrefillButton";
            this.PublisherRulePrefillButton.Size = new System.Drawing.Size(141, 23);
            this.PublisherRulePrefillButton.TabIndex = 1;
            this.PublisherRulePrefillButton.Text = "<Browse>";
            this.PublisherRulePrefillButton.UseVisualStyleBackColor = true;
            this.PublisherRulePrefillButton.Click += new System.EventHandler(this.PublisherRulePrefillButton_Click);
            // 
            // publisherNameTextBox
            // 
            this.publisherNameTextBox.AccessibleDescription = "Publisher Name";
            this.publisherNameTextBox.AccessibleName = "publisherNameTextBox";
            this.publisherNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.publisherNameTextBox.Location = new System.Drawing.Point(124, 3);
            this.publisherNameTextBox.MaxLength = 260;
            this.publisherNameTextBox.Name = "publisherNameTextBox";
            this.publisherNameTextBox.ReadOnly = true;
            this.publisherNameTextBox.Size = new System.Drawing.Size(242, 20);
            this.publisherNameTextBox.TabIndex = 1;
            this.publisherNameTextBox.TextChanged += new System.EventHandler(this.PublisherNameTextBox_TextChanged);
            this.publisherNameTextBox.Leave += new System.EventHandler(this.PublisherNameTextBox_Leave);
            // 
            // publisherNameLabel
            // 
            this.publisherNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.publisherNameLabel.Location = new System.Drawing.Point(3, 5);
            this.publisherNameLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.publisherNameLabel.Name = "publisherNameLabel";
            this.publisherNameLabel.Size = new System.Drawing.Size(115, 13);
            this.publisherNameLabel.TabIndex = 0;
            this.publisherNameLabel.Text = "<Publisher:>";
            this.publisherNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // productNameLabel
            // 
            this.productNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.productNameLabel.Location = new System.Drawing.Point(3, 5);
            this.productNameLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.productNameLabel.Name = "productNameLabel";
            this.productNameLabel.Size = new System.Drawing.Size(115, 13);
            this.productNameLabel.TabIndex = 0;
            this.productNameLabel.Text = "<Product name:>";
            this.productNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // productNameTextBox
            // 
            this.productNameTextBox.AccessibleDescription = "Product name";
            this.productNameTextBox.AccessibleName = "productNameTextBox";
            this.productNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.productNameTextBox.Location = new System.Drawing.Point(124, 3);
            this.productNameTextBox.MaxLength = 260;
            this.productNameTextBox.Name = "productNameTextBox";
            this.productNameTextBox.ReadOnly = true;
            this.productNameTextBox.Size = new System.Drawing.Size(242, 20);
            this.productNameTextBox.TabIndex = 1;
            this.productNameTextBox.TextChanged += new System.EventHandler(this.ProductNameTextBox_TextChanged);
            this.productNameTextBox.Leave += new System.EventHandler(this.ProductNameTextBox_Leave);
            // 
            // fileNameLabel
            // 
            this.fileNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fileNameLabel.Location = new System.Drawing.Point(3, 5);
            this.fileNameLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.fileNameLabel.Name = "fileNameLabel";
            this.fileNameLabel.Size = new System.Drawing.Size(115, 13);
            this.fileNameLabel.TabIndex = 0;
            this.fileNameLabel.Text = "<File name:>";
            this.fileNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.AccessibleDescription = "File name";
            this.fileNameTextBox.AccessibleName = "fileNameTextBox";
            this.fileNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileNameTextBox.Location = new System.Drawing.Point(124, 3);
            this.fileNameTextBox.MaxLength = 260;
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.ReadOnly = true;
            this.fileNameTextBox.Size = new System.Drawing.Size(242, 20);
            this.fileNameTextBox.TabIndex = 1;
            this.fileNameTextBox.TextChanged += new System.EventHandler(this.FileNameTextBox_TextChanged);
            this.fileNameTextBox.Leave += new System.EventHandler(this.FileNameTextBox_Leave);
            this.fileNameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FileNameTextBox_KeyPress);
            // 
            // fileVersionLabel
            // 
            this.fileVersionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fileVersionLabel.Location = new System.Drawing.Point(3, 5);
            this.fileVersionLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.fileVersionLabel.Name = "fileVersionLabel";
            this.fileVersionLabel.Size = new System.Drawing.Size(115, 13);
            this.fileVersionLabel.TabIndex = 0;
            this.fileVersionLabel.Text = "<File version:>";
            this.fileVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fileVersionTextBox
            // 
            this.fileVersionTextBox.AccessibleDescription = "File version";
            this.fileVersionTextBox.AccessibleName = "fileVersionTextBox";
            this.fileVersionTextBox.Location = new System.Drawing.Point(124, 3);
            this.fileVersionTextBox.MaxLength = 23;
            this.fileVersionTextBox.Name = "fileVersionTextBox";
            this.fileVersionTextBox.ReadOnly = true;
            this.fileVersionTextBox.Size = new System.Drawing.Size(132, 20);
            this.fileVersionTextBox.TabIndex = 1;
            this.fileVersionTextBox.TextChanged += new System.EventHandler(this.FileVersionTextBox_TextChanged);
            this.fileVersionTextBox.Leave += new System.EventHandler(this.FileVersionTextBox_Leave);
            this.fileVersionTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FileVersionTextBox_KeyPress);
            // 
            // fileVersionComboBox
            // 
            this.fileVersionComboBox.AccessibleDescription = "File Version Combo Box";
            this.fileVersionComboBox.AccessibleName = "fileVersionComboBox";
            this.fileVersionComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fileVersionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fileVersionComboBox.Enabled = false;
            this.fileVersionComboBox.FormattingEnabled = true;
            this.fileVersionComboBox.Location = new System.Drawing.Point(262, 3);
            this.fileVersionComboBox.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.fileVersionComboBox.Name = "fileVersionComboBox";
            this.fileVersionComboBox.Size = new System.Drawing.Size(104, 21);
            this.fileVersionComboBox.TabIndex = 2;
            // 
            // trackBar1
            // 
            this.trackBar1.AccessibleDescription = "Track bar";
            this.trackBar1.AccessibleName = "trackBar1";
            this.trackBar1.AutoSize = false;
            this.trackBar1.BackColor = System.Drawing.SystemColors.Control;
            this.trackBar1.Enabled = false;
            this.trackBar1.LargeChange = 1;
            this.trackBar1.Location = new System.Drawing.Point(3, 3);
            this.trackBar1.Maximum = 4;
            this.trackBar1.Minimum = 1;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar1.RightToLeftLayout = true;
            this.trackBar1.Size = new System.Drawing.Size(35, 116);
            this.trackBar1.TabIndex = 0;
            this.trackBar1.Value = 4;
            this.trackBar1.ValueChanged += new System.EventHandler(this.TrackBar1_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flowLayoutPanel9);
            this.groupBox1.Controls.Add(this.flowLayoutPanel7);
            this.groupBox1.Controls.Add(this.RuleScopeText);
            this.groupBox1.Location = new System.Drawing.Point(26, 100);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(450, 250);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.Controls.Add(this.trackBar1);
            this.flowLayoutPanel9.Controls.Add(this.flowLayoutPanel8);
            this.flowLayoutPanel9.Location = new System.Drawing.Point(8, 12);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(434, 134);
            this.flowLayoutPanel9.TabIndex = 0;
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel8.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel8.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel8.Controls.Add(this.flowLayoutPanel6);
            this.flowLayoutPanel8.Location = new System.Drawing.Point(44, 3);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(385, 125);
            this.flowLayoutPanel8.TabIndex = 0;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.publisherNameLabel);
            this.flowLayoutPanel3.Controls.Add(this.publisherNameTextBox);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.flowLayoutPanel3.Size = new System.Drawing.Size(375, 25);
            this.flowLayoutPanel3.TabIndex = 1;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.productNameLabel);
            this.flowLayoutPanel4.Controls.Add(this.productNameTextBox);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 34);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.flowLayoutPanel4.Size = new System.Drawing.Size(375, 25);
            this.flowLayoutPanel4.TabIndex = 2;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.fileNameLabel);
            this.flowLayoutPanel5.Controls.Add(this.fileNameTextBox);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(3, 65);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.flowLayoutPanel5.Size = new System.Drawing.Size(375, 25);
            this.flowLayoutPanel5.TabIndex = 3;
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.fileVersionLabel);
            this.flowLayoutPanel6.Controls.Add(this.fileVersionTextBox);
            this.flowLayoutPanel6.Controls.Add(this.fileVersionComboBox);
            this.flowLayoutPanel6.Location = new System.Drawing.Point(3, 96);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.flowLayoutPanel6.Size = new System.Drawing.Size(375, 25);
            this.flowLayoutPanel6.TabIndex = 4;
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.CustomCheckBox);
            this.flowLayoutPanel7.Controls.Add(this.RuleScopeLabel);
            this.flowLayoutPanel7.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel7.Location = new System.Drawing.Point(8, 153);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.flowLayoutPanel7.Size = new System.Drawing.Size(429, 50);
            this.flowLayoutPanel7.TabIndex = 1;
            // 
            // CustomCheckBox
            // 
            this.CustomCheckBox.AccessibleDescription = "Custom check box";
            this.CustomCheckBox.AccessibleName = "CustomCheckBox";
            this.CustomCheckBox.AutoSize = true;
            this.CustomCheckBox.Enabled = false;
            this.CustomCheckBox.Location = new System.Drawing.Point(7, 3);
            this.CustomCheckBox.Margin = new System.Windows.Forms.Padding(7, 3, 3, 3);
            this.CustomCheckBox.Name = "CustomCheckBox";
            this.CustomCheckBox.Size = new System.Drawing.Size(128, 17);
            this.CustomCheckBox.TabIndex = 0;
            this.CustomCheckBox.Text = "<Use custom values>";
            this.CustomCheckBox.UseVisualStyleBackColor = true;
            this.CustomCheckBox.CheckedChanged += new System.EventHandler(this.CustomCheckBox_CheckedChanged);
            // 
            // RuleScopeLabel
            // 
            this.RuleScopeLabel.AutoSize = true;
            this.RuleScopeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.RuleScopeLabel.Location = new System.Drawing.Point(3, 28);
            this.RuleScopeLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.RuleScopeLabel.Name = "RuleScopeLabel";
            this.RuleScopeLabel.Size = new System.Drawing.Size(94, 16);
            this.RuleScopeLabel.TabIndex = 1;
            this.RuleScopeLabel.Text = "<Rule scope:>";
            // 
            // RuleScopeText
            // 
            this.RuleScopeText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RuleScopeText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RuleScopeText.Location = new System.Drawing.Point(9, 206);
            this.RuleScopeText.Name = "RuleScopeText";
            this.RuleScopeText.Size = new System.Drawing.Size(435, 26);
            this.RuleScopeText.TabIndex = 2;
            this.RuleScopeText.Text = "Variable text";
            // 
            // ReferenceFileLabel
            // 
            this.ReferenceFileLabel.Location = new System.Drawing.Point(23, 47);
            this.ReferenceFileLabel.Name = "ReferenceFileLabel";
            this.ReferenceFileLabel.Size = new System.Drawing.Size(448, 17);
            this.ReferenceFileLabel.TabIndex = 1;
            this.ReferenceFileLabel.Text = "<Reference file:>";
            // 
            // InstructionsLabel
            // 
            this.InstructionsLabel.Location = new System.Drawing.Point(23, 3);
            this.InstructionsLabel.Margin = new System.Windows.Forms.Padding(3);
            this.InstructionsLabel.Name = "InstructionsLabel";
            this.InstructionsLabel.Size = new System.Drawing.Size(448, 41);
            this.InstructionsLabel.TabIndex = 0;
            this.InstructionsLabel.Text = "<Instructions>";
            // 
            // ReferenceFileTextbox
            // 
            this.ReferenceFileTextbox.AccessibleDescription = "Reference file";
            this.ReferenceFileTextbox.AccessibleName = "ReferenceFileTextbox";
            this.ReferenceFileTextbox.Location = new System.Drawing.Point(3, 5);
            this.ReferenceFileTextbox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.ReferenceFileTextbox.MaxLength = 260;
            this.ReferenceFileTextbox.Name = "ReferenceFileTextbox";
            this.ReferenceFileTextbox.ReadOnly = true;
            this.ReferenceFileTextbox.Size = new System.Drawing.Size(290, 20);
            this.ReferenceFileTextbox.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ReferenceFileTextbox);
            this.flowLayoutPanel1.Controls.Add(this.PublisherRulePrefillButton);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(26, 67);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(450, 29);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // PublisherRuleControl
            // 
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.InstructionsLabel);
            this.Controls.Add(this.ReferenceFileLabel);
            this.Name = "PublisherRuleControl";
            this.Size = new System.Drawing.Size(500, 354);
            this.Load += new System.EventHandler(this.PublisherRuleControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.flowLayoutPanel9.ResumeLayout(false);
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox CustomCheckBox;
        private System.Windows.Forms.Label fileNameLabel;
        private System.Windows.Forms.TextBox fileNameTextBox;
        private System.Windows.Forms.ComboBox fileVersionComboBox;
        private System.Windows.Forms.Label fileVersionLabel;
        private System.Windows.Forms.TextBox fileVersionTextBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.Button PublisherRulePrefillButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label InstructionsLabel;
        private System.Windows.Forms.Label productNameLabel;
        private System.Windows.Forms.TextBox productNameTextBox;
        private System.Windows.Forms.Label publisherNameLabel;
        private System.Windows.Forms.TextBox publisherNameTextBox;
        private System.Windows.Forms.Label ReferenceFileLabel;
        private System.Windows.Forms.TextBox ReferenceFileTextbox;
        private System.Windows.Forms.Label RuleScopeLabel;
        private System.Windows.Forms.Label RuleScopeText;
        private System.Windows.Forms.TrackBar trackBar1;
    }
}
