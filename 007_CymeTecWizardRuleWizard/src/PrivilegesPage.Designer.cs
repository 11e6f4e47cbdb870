namespace CymeTec.Wizard.RuleWizard
{
    partial class PrivilegesPage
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
            this.privilegesPageHelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.privilegesIntroductionLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.privilegesControl = new CymeTec.Wizard.RuleWizard.PrivilegesControl();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            this.infoPanel.Location = new System.Drawing.Point(0, 379);
            this.infoPanel.Size = new System.Drawing.Size(501, 355);
            // 
            // privilegesPageHelpLinkLabel
            // 
            this.privilegesPageHelpLinkLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.privilegesPageHelpLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(0, 15);
            this.privilegesPageHelpLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.privilegesPageHelpLinkLabel.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.privilegesPageHelpLinkLabel.Location = new System.Drawing.Point(0, 734);
            this.privilegesPageHelpLinkLabel.Name = "privilegesPageHelpLinkLabel";
            this.privilegesPageHelpLinkLabel.Size = new System.Drawing.Size(501, 16);
            this.privilegesPageHelpLinkLabel.TabIndex = 3;
            this.privilegesPageHelpLinkLabel.TabStop = true;
            this.privilegesPageHelpLinkLabel.Text = "Privileges help";
            this.privilegesPageHelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.privilegesPageHelpLinkLabel_LinkClicked);
            // 
            // privilegesIntroductionLabel
            // 
            this.privilegesIntroductionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.privilegesIntroductionLabel.Location = new System.Drawing.Point(10, 3);
            this.privilegesIntroductionLabel.Margin = new System.Windows.Forms.Padding(10, 3, 15, 0);
            this.privilegesIntroductionLabel.Name = "privilegesIntroductionLabel";
            this.privilegesIntroductionLabel.Size = new System.Drawing.Size(417, 46);
            this.privilegesIntroductionLabel.TabIndex = 0;
            this.privilegesIntroductionLabel.Text = "<placeholder>";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.privilegesIntroductionLabel);
            this.flowLayoutPanel1.Controls.Add(this.privilegesControl);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(10, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(20, 5, 5, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(486, 320);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // privilegesControl
            // 
            this.privilegesControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.privilegesControl.AutoSize = true;
            this.privilegesControl.Location = new System.Drawing.Point(8, 52);
            this.privilegesControl.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.privilegesControl.Name = "privilegesControl";
            this.privilegesControl.Size = new System.Drawing.Size(471, 260);
            this.privilegesControl.TabIndex = 1;
            this.privilegesControl.RuleControlChanged += new CymeTec.Wizard.RuleWizard.RuleControlChangedEventHandler(this.PrivilegesControl_RuleControlChanged);
            // 
            // PrivilegesPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.privilegesPageHelpLinkLabel);
            this.InfoRTBoxSize = new System.Drawing.Size(436, 96);
            this.Name = "PrivilegesPage";
            this.Size = new System.Drawing.Size(501, 750);
            this.Controls.SetChildIndex(this.privilegesPageHelpLinkLabel, 0);
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label privilegesIntroductionLabel;
        private PrivilegesControl privilegesControl;
        private System.Windows.Forms.LinkLabel privilegesPageHelpLinkLabel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

    }
}
