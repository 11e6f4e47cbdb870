namespace CymeTec.Wizard.RuleWizard
{
    partial class SecurityControl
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.securityLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.securityTextBox = new System.Windows.Forms.TextBox();
            this.selectBtn = new System.Windows.Forms.Button();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.adminCheckBox = new System.Windows.Forms.CheckBox();
            this.recursiveCheckBox = new System.Windows.Forms.CheckBox();
            this.blockInheritanceCheckBox = new System.Windows.Forms.CheckBox();
            this.dropDialogRightsCheckBox = new System.Windows.Forms.CheckBox();
            this.argumentsExactMatchCheckBox = new System.Windows.Forms.CheckBox();
            this.disableUNCTranslationCheckBox = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.MessagesLabel = new System.Windows.Forms.Label();
            this.comboBoxMessages = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.RuleActionLabel = new System.Windows.Forms.Label();
            this.cbRuleAction = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(8, 8);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(416, 298);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(8, 8);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(405, 60);
            this.flowLayoutPanel4.TabIndex = 7;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.securityLabel);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(402, 48);
            this.flowLayoutPanel2.TabIndex = 9;
            // 
            // securityLabel
            // 
            this.securityLabel.AutoSize = true;
            this.securityLabel.Location = new System.Drawing.Point(0, 0);
            this.securityLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.securityLabel.Name = "securityLabel";
            this.securityLabel.Size = new System.Drawing.Size(74, 13);
            this.securityLabel.TabIndex = 0;
            this.securityLabel.Text = "Security Label";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.securityTextBox);
            this.flowLayoutPanel3.Controls.Add(this.selectBtn);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 13);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(402, 28);
            this.flowLayoutPanel3.TabIndex = 9;
            // 
            // securityTextBox
            // 
            this.securityTextBox.Location = new System.Drawing.Point(0, 3);
            this.securityTextBox.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.securityTextBox.Name = "securityTextBox";
            this.securityTextBox.ReadOnly = true;
            this.securityTextBox.Size = new System.Drawing.Size(295, 20);
            this.securityTextBox.TabIndex = 8;
            // 
            // selectBtn
            // 
            this.selectBtn.Location = new System.Drawing.Point(301, 2);
            this.selectBtn.Margin = new System.Windows.Forms.Padding(3, 2, 0, 3);
            this.selectBtn.Name = "selectBtn";
            this.selectBtn.Size = new System.Drawing.Size(98, 22);
            this.selectBtn.TabIndex = 10;
            this.selectBtn.Text = "Select...";
            this.selectBtn.UseVisualStyleBackColor = true;
            this.selectBtn.Click += new System.EventHandler(this.SelectBtn_Click);
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.adminCheckBox);
            this.flowLayoutPanel5.Controls.Add(this.recursiveCheckBox);
            this.flowLayoutPanel5.Controls.Add(this.blockInheritanceCheckBox);
            this.flowLayoutPanel5.Controls.Add(this.dropDialogRightsCheckBox);
            this.flowLayoutPanel5.Controls.Add(this.argumentsExactMatchCheckBox);
            this.flowLayoutPanel5.Controls.Add(this.disableUNCTranslationCheckBox);
            this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel6);
            this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel8);
            this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel7);
            this.flowLayoutPanel5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(8, 74);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(405, 224);
            this.flowLayoutPanel5.TabIndex = 11;
            // 
            // adminCheckBox
            // 
            this.adminCheckBox.AutoSize = true;
            this.adminCheckBox.Location = new System.Drawing.Point(3, 3);
            this.adminCheckBox.Name = "adminCheckBox";
            this.adminCheckBox.Size = new System.Drawing.Size(131, 17);
            this.adminCheckBox.TabIndex = 14;
            this.adminCheckBox.Text = "Admin CheckBox Text";
            this.adminCheckBox.UseVisualStyleBackColor = true;
            this.adminCheckBox.CheckedChanged += new System.EventHandler(this.AdminCheckBox_CheckedChanged);
            // 
            // recursiveCheckBox
            // 
            this.recursiveCheckBox.AutoSize = true;
            this.recursiveCheckBox.Location = new System.Drawing.Point(3, 26);
            this.recursiveCheckBox.Name = "recursiveCheckBox";
            this.recursiveCheckBox.Size = new System.Drawing.Size(150, 17);
            this.recursiveCheckBox.TabIndex = 15;
            this.recursiveCheckBox.Text = "Recursive CheckBox Text";
            this.recursiveCheckBox.UseVisualStyleBackColor = true;
            this.recursiveCheckBox.CheckedChanged += new System.EventHandler(this.RecursiveCheckBox_CheckedChanged);
            // 
            // blockInheritanceCheckBox
            // 
            this.blockInheritanceCheckBox.AutoSize = true;
            this.blockInheritanceCheckBox.Location = new System.Drawing.Point(3, 49);
            this.blockInheritanceCheckBox.Name = "blockInheritanceCheckBox";
            this.blockInheritanceCheckBox.Size = new System.Drawing.Size(182, 17);
            this.blockInheritanceCheckBox.TabIndex = 16;
            this.blockInheritanceCheckBox.Text = "BlockInheritance CheckBox Text";
            this.blockInheritanceCheckBox.UseVisualStyleBackColor = true;
            this.blockInheritanceCheckBox.CheckedChanged += new System.EventHandler(this.BlockInheritanceCheckBox_CheckedChanged);
            // 
            // dropDialogRightsCheckBox
            // 
            this.dropDialogRightsCheckBox.AutoSize = true;
            this.dropDialogRightsCheckBox.Checked = true;
            this.dropDialogRightsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dropDialogRightsCheckBox.Location = new System.Drawing.Point(3, 72);
            this.dropDialogRightsCheckBox.Name = "dropDialogRightsCheckBox";
            this.dropDialogRightsCheckBox.Size = new System.Drawing.Size(191, 17);
            this.dropDialogRightsCheckBox.TabIndex = 17;
            this.dropDialogRightsCheckBox.Text = "Drop Dialog Rights CheckBox Text";
            this.dropDialogRightsCheckBox.UseVisualStyleBackColor = true;
            this.dropDialogRightsCheckBox.CheckedChanged += new System.EventHandler(this.DropDialogRightsCheckBox_CheckedChanged);
            // 
            // argumentsExactMatchCheckBox
            // 
            this.argumentsExactMatchCheckBox.AutoSize = true;
            this.argumentsExactMatchCheckBox.Location = new System.Drawing.Point(3, 95);
            this.argumentsExactMatchCheckBox.Name = "argumentsExactMatchCheckBox";
            this.argumentsExactMatchCheckBox.Size = new System.Drawing.Size(215, 17);
            this.argumentsExactMatchCheckBox.TabIndex = 18;
            this.argumentsExactMatchCheckBox.Text = "Arguments Exact Match CheckBox Text";
            this.argumentsExactMatchCheckBox.UseVisualStyleBackColor = true;
            this.argumentsExactMatchCheckBox.CheckedChanged += new System.EventHandler(this.ArgumentsExactMatchCheckBox_CheckedChanged);
            // 
            // disableUNCTranslationCheckBox
            // 
            this.disableUNCTranslationCheckBox.AutoSize = true;
            this.disableUNCTranslationCheckBox.Location = new System.Drawing.Point(3, 118);
            this.disableUNCTranslationCheckBox.Name = "disableUNCTranslationCheckBox";
            this.disableUNCTranslationCheckBox.Size = new System.Drawing.Size(218, 17);
            this.disableUNCTranslationCheckBox.TabIndex = 19;
            this.disableUNCTranslationCheckBox.Text = "Disable UNC Translation CheckBox Text";
            this.disableUNCTranslationCheckBox.UseVisualStyleBackColor = true;
            this.disableUNCTranslationCheckBox.CheckedChanged += new System.EventHandler(this.DisableUNCTranslationCheckBox_CheckedChanged);
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.MessagesLabel);
            this.flowLayoutPanel6.Controls.Add(this.comboBoxMessages);
            this.flowLayoutPanel6.Location = new System.Drawing.Point(0, 141);
            this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(0, 3, 0, 1);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(399, 30);
            this.flowLayoutPanel6.TabIndex = 21;
            // 
            // MessagesLabel
            // 
            this.MessagesLabel.AutoSize = true;
            this.MessagesLabel.Location = new System.Drawing.Point(1, 6);
            this.MessagesLabel.Margin = new System.Windows.Forms.Padding(1, 6, 2, 0);
            this.MessagesLabel.Name = "MessagesLabel";
            this.MessagesLabel.Size = new System.Drawing.Size(58, 13);
            this.MessagesLabel.TabIndex = 21;
            this.MessagesLabel.Text = "Messages:";
            // 
            // comboBoxMessages
            // 
            this.comboBoxMessages.FormattingEnabled = true;
            this.comboBoxMessages.Location = new System.Drawing.Point(63, 3);
            this.comboBoxMessages.Margin = new System.Windows.Forms.Padding(2, 3, 2, 1);
            this.comboBoxMessages.Name = "comboBoxMessages";
            this.comboBoxMessages.Size = new System.Drawing.Size(271, 21);
            this.comboBoxMessages.TabIndex = 20;
            this.comboBoxMessages.SelectedIndexChanged += new System.EventHandler(this.ComboBoxMessages_SelectedIndexChanged);
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.Controls.Add(this.RuleActionLabel);
            this.flowLayoutPanel8.Controls.Add(this.cbRuleAction);
            this.flowLayoutPanel8.Location = new System.Drawing.Point(0, 175);
            this.flowLayoutPanel8.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(378, 28);
            this.flowLayoutPanel8.TabIndex = 23;
            // 
            // RuleActionLabel
            // 
            this.RuleActionLabel.AutoSize = true;
            this.RuleActionLabel.Location = new System.Drawing.Point(1, 6);
            this.RuleActionLabel.Margin = new System.Windows.Forms.Padding(1, 6, 2, 0);
            this.RuleActionLabel.Name = "RuleActionLabel";
            this.RuleActionLabel.Size = new System.Drawing.Size(40, 13);
            this.RuleActionLabel.TabIndex = 0;
            this.RuleActionLabel.Text = "Action:";
            // 
            // cbRuleAction
            // 
            this.cbRuleAction.FormattingEnabled = true;
            this.cbRuleAction.Location = new System.Drawing.Point(62, 3);
            this.cbRuleAction.Margin = new System.Windows.Forms.Padding(19, 3, 2, 3);
            this.cbRuleAction.Name = "cbRuleAction";
            this.cbRuleAction.Size = new System.Drawing.Size(271, 21);
            this.cbRuleAction.TabIndex = 1;
            this.cbRuleAction.SelectedIndexChanged += new System.EventHandler(this.RuleAction_SelectedIndexChanged);
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Location = new System.Drawing.Point(402, 3);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(200, 100);
            this.flowLayoutPanel7.TabIndex = 22;
            // 
            // SecurityControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "SecurityControl";
            this.Size = new System.Drawing.Size(440, 318);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label securityLabel;
        private System.Windows.Forms.TextBox securityTextBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Button selectBtn;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.CheckBox blockInheritanceCheckBox;
        private System.Windows.Forms.CheckBox dropDialogRightsCheckBox;
        private System.Windows.Forms.CheckBox argumentsExactMatchCheckBox;
        private System.Windows.Forms.CheckBox disableUNCTranslationCheckBox;
        private System.Windows.Forms.CheckBox adminCheckBox;
        private System.Windows.Forms.CheckBox recursiveCheckBox;
        private System.Windows.Forms.ComboBox comboBoxMessages;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.Label MessagesLabel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.Label RuleActionLabel;
        private System.Windows.Forms.ComboBox cbRuleAction;
    }
}
