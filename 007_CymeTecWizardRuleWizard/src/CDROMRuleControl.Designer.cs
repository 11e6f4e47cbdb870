namespace CymeTec.Wizard.RuleWizard
{
    partial class CDROMRuleControl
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.cdROMInfo1Label = new System.Windows.Forms.Label();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.cdRomRulePathLabel = new System.Windows.Forms.Label();
            this.cdRomRuleTextBox = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.cdRomRuleBrowseCDROMButton = new System.Windows.Forms.Button();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel8);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(8, 8);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(425, 247);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.cdROMInfo1Label);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(8, 8);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(414, 42);
            this.flowLayoutPanel3.TabIndex = 1;
            // 
            // cdROMInfo1Label
            // 
            this.cdROMInfo1Label.AutoSize = true;
            this.cdROMInfo1Label.Location = new System.Drawing.Point(3, 0);
            this.cdROMInfo1Label.Name = "cdROMInfo1Label";
            this.cdROMInfo1Label.Size = new System.Drawing.Size(103, 13);
            this.cdROMInfo1Label.TabIndex = 2;
            this.cdROMInfo1Label.Text = "CDROM Info1 Label";
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.cdRomRulePathLabel);
            this.flowLayoutPanel5.Controls.Add(this.cdRomRuleTextBox);
            this.flowLayoutPanel5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(8, 56);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(417, 45);
            this.flowLayoutPanel5.TabIndex = 4;
            // 
            // cdRomRulePathLabel
            // 
            this.cdRomRulePathLabel.AutoSize = true;
            this.cdRomRulePathLabel.Location = new System.Drawing.Point(3, 0);
            this.cdRomRulePathLabel.Name = "cdRomRulePathLabel";
            this.cdRomRulePathLabel.Size = new System.Drawing.Size(126, 13);
            this.cdRomRulePathLabel.TabIndex = 5;
            this.cdRomRulePathLabel.Text = "CDROM Rule Path Label";
            // 
            // cdRomRuleTextBox
            // 
            this.cdRomRuleTextBox.Location = new System.Drawing.Point(3, 16);
            this.cdRomRuleTextBox.MaxLength = 260;
            this.cdRomRuleTextBox.Name = "cdRomRuleTextBox";
            this.cdRomRuleTextBox.ReadOnly = true;
            this.cdRomRuleTextBox.Size = new System.Drawing.Size(407, 20);
            this.cdRomRuleTextBox.TabIndex = 6;
            this.cdRomRuleTextBox.TextChanged += new System.EventHandler(this.CDROMRuleTextBox_TextChanged);
            this.cdRomRuleTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CDROMRuleTextBox_KeyPress);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.cdRomRuleBrowseCDROMButton);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(7, 107);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(2, 3, 3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(417, 26);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // cdRomRuleBrowseCDROMButton
            // 
            this.cdRomRuleBrowseCDROMButton.AutoSize = true;
            this.cdRomRuleBrowseCDROMButton.Location = new System.Drawing.Point(314, 3);
            this.cdRomRuleBrowseCDROMButton.Name = "cdRomRuleBrowseCDROMButton";
            this.cdRomRuleBrowseCDROMButton.Size = new System.Drawing.Size(100, 23);
            this.cdRomRuleBrowseCDROMButton.TabIndex = 4;
            this.cdRomRuleBrowseCDROMButton.Text = "Browse CDROMs";
            this.cdRomRuleBrowseCDROMButton.UseVisualStyleBackColor = true;
            this.cdRomRuleBrowseCDROMButton.Click += new System.EventHandler(this.CDROMRuleBrowseFolderButton_Click);
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel8.Location = new System.Drawing.Point(8, 139);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(414, 99);
            this.flowLayoutPanel8.TabIndex = 7;
            // 
            // CDROMRuleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "CDROMRuleControl";
            this.Size = new System.Drawing.Size(440, 263);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label cdRomRulePathLabel;
        private System.Windows.Forms.TextBox cdRomRuleTextBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.Button cdRomRuleBrowseCDROMButton;
        private System.Windows.Forms.Label cdROMInfo1Label;
    }
}
