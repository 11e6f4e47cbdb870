namespace CymeTec.Wizard.RuleWizard
{
    public partial class HashRuleControl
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
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.HashRuleFilenameLabel = new System.Windows.Forms.Label();
            this.HashRuleFilenameTextBox = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.HashRuleHashLabel = new System.Windows.Forms.Label();
            this.HashRuleTextBox = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.HashRuleSlctPrcButton = new System.Windows.Forms.Button();
            this.HashRuleBrowseButton = new System.Windows.Forms.Button();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.HashRuleArgsLabel = new System.Windows.Forms.Label();
            this.ArgsTextBox = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.hashInfo1Label = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel9);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(8, 8);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(416, 333);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.Controls.Add(this.HashRuleFilenameLabel);
            this.flowLayoutPanel9.Controls.Add(this.HashRuleFilenameTextBox);
            this.flowLayoutPanel9.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel9.Location = new System.Drawing.Point(8, 54);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(408, 45);
            this.flowLayoutPanel9.TabIndex = 15;
            // 
            // HashRuleFilenameLabel
            // 
            this.HashRuleFilenameLabel.AutoSize = true;
            this.HashRuleFilenameLabel.Location = new System.Drawing.Point(3, 0);
            this.HashRuleFilenameLabel.Name = "HashRuleFilenameLabel";
            this.HashRuleFilenameLabel.Size = new System.Drawing.Size(131, 13);
            this.HashRuleFilenameLabel.TabIndex = 0;
            this.HashRuleFilenameLabel.Text = "Hash Rule Filename Label";
            // 
            // HashRuleFilenameTextBox
            // 
            this.HashRuleFilenameTextBox.Location = new System.Drawing.Point(3, 16);
            this.HashRuleFilenameTextBox.Name = "HashRuleFilenameTextBox";
            this.HashRuleFilenameTextBox.ReadOnly = true;
            this.HashRuleFilenameTextBox.Size = new System.Drawing.Size(402, 20);
            this.HashRuleFilenameTextBox.TabIndex = 16;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.HashRuleHashLabel);
            this.flowLayoutPanel5.Controls.Add(this.HashRuleTextBox);
            this.flowLayoutPanel5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(8, 105);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(408, 45);
            this.flowLayoutPanel5.TabIndex = 17;
            // 
            // HashRuleHashLabel
            // 
            this.HashRuleHashLabel.AutoSize = true;
            this.HashRuleHashLabel.Location = new System.Drawing.Point(3, 0);
            this.HashRuleHashLabel.Name = "HashRuleHashLabel";
            this.HashRuleHashLabel.Size = new System.Drawing.Size(114, 13);
            this.HashRuleHashLabel.TabIndex = 0;
            this.HashRuleHashLabel.Text = "Hash Rule Hash Label";
            // 
            // HashRuleTextBox
            // 
            this.HashRuleTextBox.Location = new System.Drawing.Point(3, 16);
            this.HashRuleTextBox.MaxLength = 260;
            this.HashRuleTextBox.Name = "HashRuleTextBox";
            this.HashRuleTextBox.ReadOnly = true;
            this.HashRuleTextBox.Size = new System.Drawing.Size(402, 20);
            this.HashRuleTextBox.TabIndex = 18;
            this.HashRuleTextBox.TextChanged += new System.EventHandler(this.HashRuleTextBox_TextChanged);
            this.HashRuleTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HashRuleTextBox_KeyPress);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.HashRuleSlctPrcButton);
            this.flowLayoutPanel2.Controls.Add(this.HashRuleBrowseButton);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(8, 156);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(408, 26);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // HashRuleSlctPrcButton
            // 
            this.HashRuleSlctPrcButton.Location = new System.Drawing.Point(294, 3);
            this.HashRuleSlctPrcButton.Name = "HashRuleSlctPrcButton";
            this.HashRuleSlctPrcButton.Size = new System.Drawing.Size(111, 23);
            this.HashRuleSlctPrcButton.TabIndex = 3;
            this.HashRuleSlctPrcButton.Text = "Select a Process";
            this.HashRuleSlctPrcButton.UseVisualStyleBackColor = true;
            this.HashRuleSlctPrcButton.Click += new System.EventHandler(this.HashRuleSlctPrcButton_Click);
            // 
            // HashRuleBrowseButton
            // 
            this.HashRuleBrowseButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.HashRuleBrowseButton.Location = new System.Drawing.Point(177, 3);
            this.HashRuleBrowseButton.Name = "HashRuleBrowseButton";
            this.HashRuleBrowseButton.Size = new System.Drawing.Size(111, 23);
            this.HashRuleBrowseButton.TabIndex = 2;
            this.HashRuleBrowseButton.Text = "Browse Files";
            this.HashRuleBrowseButton.UseVisualStyleBackColor = true;
            this.HashRuleBrowseButton.Click += new System.EventHandler(this.HashRuleBrowseButton_Click);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.HashRuleArgsLabel);
            this.flowLayoutPanel3.Controls.Add(this.ArgsTextBox);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(8, 188);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(405, 45);
            this.flowLayoutPanel3.TabIndex = 5;
            // 
            // HashRuleArgsLabel
            // 
            this.HashRuleArgsLabel.AutoSize = true;
            this.HashRuleArgsLabel.Location = new System.Drawing.Point(3, 0);
            this.HashRuleArgsLabel.Name = "HashRuleArgsLabel";
            this.HashRuleArgsLabel.Size = new System.Drawing.Size(110, 13);
            this.HashRuleArgsLabel.TabIndex = 1;
            this.HashRuleArgsLabel.Text = "Hash Rule Args Label";
            // 
            // ArgsTextBox
            // 
            this.ArgsTextBox.Location = new System.Drawing.Point(3, 16);
            this.ArgsTextBox.Name = "ArgsTextBox";
            this.ArgsTextBox.Size = new System.Drawing.Size(402, 20);
            this.ArgsTextBox.TabIndex = 6;
            this.ArgsTextBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ArgsTextBox_PreviewKeyDown);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.hashInfo1Label);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(8, 8);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(405, 40);
            this.flowLayoutPanel4.TabIndex = 18;
            // 
            // hashInfo1Label
            // 
            this.hashInfo1Label.AutoSize = true;
            this.hashInfo1Label.Location = new System.Drawing.Point(3, 0);
            this.hashInfo1Label.Name = "hashInfo1Label";
            this.hashInfo1Label.Size = new System.Drawing.Size(88, 13);
            this.hashInfo1Label.TabIndex = 12;
            this.hashInfo1Label.Text = "Hash Info1 Label";
            // 
            // HashRuleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "HashRuleControl";
            this.Size = new System.Drawing.Size(440, 353);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel9.ResumeLayout(false);
            this.flowLayoutPanel9.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.Label HashRuleHashLabel;
        private System.Windows.Forms.TextBox HashRuleTextBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button HashRuleSlctPrcButton;
        private System.Windows.Forms.Button HashRuleBrowseButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label HashRuleArgsLabel;
        private System.Windows.Forms.TextBox ArgsTextBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.Label HashRuleFilenameLabel;
        private System.Windows.Forms.TextBox HashRuleFilenameTextBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Label hashInfo1Label;
    }
}
