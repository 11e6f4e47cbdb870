namespace CymeTec.Wizard.RuleWizard
{
    partial class IntegrityLevelControl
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
            this.integrityLevelGroupPanel = new System.Windows.Forms.Panel();
            this.integrityLevelGrpBx = new System.Windows.Forms.GroupBox();
            this.systemRadioBtn = new System.Windows.Forms.RadioButton();
            this.highRadioBtn = new System.Windows.Forms.RadioButton();
            this.mediumRadioBtn = new System.Windows.Forms.RadioButton();
            this.lowRadioBtn = new System.Windows.Forms.RadioButton();
            this.untrustedRadioBtn = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.integrityLevelCntrInfo1Label = new System.Windows.Forms.Label();
            this.integrityLevelPanel = new System.Windows.Forms.Panel();
            this.integrityLevelGroupPanel.SuspendLayout();
            this.integrityLevelGrpBx.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.integrityLevelPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // integrityLevelGroupPanel
            // 
            this.integrityLevelGroupPanel.AutoSize = true;
            this.integrityLevelGroupPanel.Controls.Add(this.integrityLevelGrpBx);
            this.integrityLevelGroupPanel.Location = new System.Drawing.Point(3, 52);
            this.integrityLevelGroupPanel.Name = "integrityLevelGroupPanel";
            this.integrityLevelGroupPanel.Size = new System.Drawing.Size(436, 209);
            this.integrityLevelGroupPanel.TabIndex = 3;
            // 
            // integrityLevelGrpBx
            // 
            this.integrityLevelGrpBx.Controls.Add(this.systemRadioBtn);
            this.integrityLevelGrpBx.Controls.Add(this.highRadioBtn);
            this.integrityLevelGrpBx.Controls.Add(this.mediumRadioBtn);
            this.integrityLevelGrpBx.Controls.Add(this.lowRadioBtn);
            this.integrityLevelGrpBx.Controls.Add(this.untrustedRadioBtn);
            this.integrityLevelGrpBx.Location = new System.Drawing.Point(3, 3);
            this.integrityLevelGrpBx.Name = "integrityLevelGrpBx";
            this.integrityLevelGrpBx.Size = new System.Drawing.Size(426, 203);
            this.integrityLevelGrpBx.TabIndex = 0;
            this.integrityLevelGrpBx.TabStop = false;
            this.integrityLevelGrpBx.Text = "Integrity Levels";
            // 
            // systemRadioBtn
            // 
            this.systemRadioBtn.AutoSize = true;
            this.systemRadioBtn.Location = new System.Drawing.Point(34, 175);
            this.systemRadioBtn.Name = "systemRadioBtn";
            this.systemRadioBtn.Size = new System.Drawing.Size(109, 17);
            this.systemRadioBtn.TabIndex = 4;
            this.systemRadioBtn.TabStop = true;
            this.systemRadioBtn.Text = "System Radio Btn";
            this.systemRadioBtn.UseVisualStyleBackColor = true;
            // 
            // highRadioBtn
            // 
            this.highRadioBtn.AutoSize = true;
            this.highRadioBtn.Location = new System.Drawing.Point(34, 139);
            this.highRadioBtn.Name = "highRadioBtn";
            this.highRadioBtn.Size = new System.Drawing.Size(97, 17);
            this.highRadioBtn.TabIndex = 3;
            this.highRadioBtn.TabStop = true;
            this.highRadioBtn.Text = "High Radio Btn";
            this.highRadioBtn.UseVisualStyleBackColor = true;
            // 
            // mediumRadioBtn
            // 
            this.mediumRadioBtn.AutoSize = true;
            this.mediumRadioBtn.Location = new System.Drawing.Point(34, 103);
            this.mediumRadioBtn.Name = "mediumRadioBtn";
            this.mediumRadioBtn.Size = new System.Drawing.Size(112, 17);
            this.mediumRadioBtn.TabIndex = 2;
            this.mediumRadioBtn.TabStop = true;
            this.mediumRadioBtn.Text = "Medium Radio Btn";
            this.mediumRadioBtn.UseVisualStyleBackColor = true;
            // 
            // lowRadioBtn
            // 
            this.lowRadioBtn.AutoSize = true;
            this.lowRadioBtn.Location = new System.Drawing.Point(34, 67);
            this.lowRadioBtn.Name = "lowRadioBtn";
            this.lowRadioBtn.Size = new System.Drawing.Size(95, 17);
            this.lowRadioBtn.TabIndex = 1;
            this.lowRadioBtn.TabStop = true;
            this.lowRadioBtn.Text = "Low Radio Btn";
            this.lowRadioBtn.UseVisualStyleBackColor = true;
            // 
            // untrustedRadioBtn
            // 
            this.untrustedRadioBtn.AutoSize = true;
            this.untrustedRadioBtn.Location = new System.Drawing.Point(34, 31);
            this.untrustedRadioBtn.Name = "untrustedRadioBtn";
            this.untrustedRadioBtn.Size = new System.Drawing.Size(121, 17);
            this.untrustedRadioBtn.TabIndex = 0;
            this.untrustedRadioBtn.TabStop = true;
            this.untrustedRadioBtn.Text = "Untrusted Radio Btn";
            this.untrustedRadioBtn.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.integrityLevelCntrInfo1Label);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(429, 43);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // integrityLevelCntrInfo1Label
            // 
            this.integrityLevelCntrInfo1Label.AutoSize = true;
            this.integrityLevelCntrInfo1Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.integrityLevelCntrInfo1Label.Location = new System.Drawing.Point(3, 3);
            this.integrityLevelCntrInfo1Label.Margin = new System.Windows.Forms.Padding(3);
            this.integrityLevelCntrInfo1Label.Name = "integrityLevelCntrInfo1Label";
            this.integrityLevelCntrInfo1Label.Size = new System.Drawing.Size(165, 13);
            this.integrityLevelCntrInfo1Label.TabIndex = 0;
            this.integrityLevelCntrInfo1Label.Text = "Integrity Level Control Info1 Label";
            // 
            // integrityLevelPanel
            // 
            this.integrityLevelPanel.Controls.Add(this.flowLayoutPanel1);
            this.integrityLevelPanel.Location = new System.Drawing.Point(0, 0);
            this.integrityLevelPanel.Name = "integrityLevelPanel";
            this.integrityLevelPanel.Size = new System.Drawing.Size(439, 49);
            this.integrityLevelPanel.TabIndex = 0;
            // 
            // IntegrityLevelControl
            // 
            this.Controls.Add(this.integrityLevelGroupPanel);
            this.Controls.Add(this.integrityLevelPanel);
            this.Name = "IntegrityLevelControl";
            this.Size = new System.Drawing.Size(440, 263);
            this.integrityLevelGroupPanel.ResumeLayout(false);
            this.integrityLevelGrpBx.ResumeLayout(false);
            this.integrityLevelGrpBx.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.integrityLevelPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel integrityLevelGroupPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label integrityLevelCntrInfo1Label;
        private System.Windows.Forms.Panel integrityLevelPanel;
        private System.Windows.Forms.GroupBox integrityLevelGrpBx;
        private System.Windows.Forms.RadioButton highRadioBtn;
        private System.Windows.Forms.RadioButton mediumRadioBtn;
        private System.Windows.Forms.RadioButton lowRadioBtn;
        private System.Windows.Forms.RadioButton untrustedRadioBtn;
        private System.Windows.Forms.RadioButton systemRadioBtn;
    }
}
