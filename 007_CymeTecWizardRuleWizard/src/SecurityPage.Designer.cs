namespace CymeTec.Wizard.RuleWizard
{
    partial class SecurityPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecurityPage));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.securityPageLabel = new System.Windows.Forms.Label();
            this.securityControl = new CymeTec.Wizard.RuleWizard.SecurityControl();
            this.securityPageHelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // infoPanel
            //
            resources.ApplyResources(this.infoPanel, "infoPanel");
            //
            // flowLayoutPanel1
            //
            this.flowLayoutPanel1.Controls.Add(this.securityPageLabel);
            this.flowLayoutPanel1.Controls.Add(this.securityControl);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            //
            // securityPageLabel
            //
            resources.ApplyResources(this.securityPageLabel, "securityPageLabel");
            this.securityPageLabel.Name = "securityPageLabel";
            //
            // securityControl
            //
            this.securityControl.eRuleActionIndex = CymeTec.Wizard.RuleWizard.RuleActionEnum.CustomTokenAction;
            resources.ApplyResources(this.securityControl, "securityControl");
            this.securityControl.Name = "securityControl";
            //
            // securityPageHelpLinkLabel
            //
            resources.ApplyResources(this.securityPageHelpLinkLabel, "securityPageHelpLinkLabel");
            this.securityPageHelpLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.securityPageHelpLinkLabel.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.securityPageHelpLinkLabel.Name = "securityPageHelpLinkLabel";
            this.securityPageHelpLinkLabel.TabStop = true;
            this.securityPageHelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SecurityPageHelpLinkLabel_LinkClicked);
            //
            // SecurityPage
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.securityPageHelpLinkLabel);
            this.Controls.Add(this.flowLayoutPanel1);
            this.InfoRTBoxSize = new System.Drawing.Size(470, 96);
            this.Name = "SecurityPage";
            this.Load += new System.EventHandler(this.OnLoad);
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.securityPageHelpLinkLabel, 0);
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label securityPageLabel;
        private SecurityControl securityControl;
        private System.Windows.Forms.LinkLabel securityPageHelpLinkLabel;
    }
}
