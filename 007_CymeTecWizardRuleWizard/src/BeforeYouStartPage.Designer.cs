namespace CymeTec.Wizard.RuleWizard
{
    partial class BeforeYouStartPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BeforeYouStartPage));
            this.beforeYouStartHelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.beforeYouStartPageLabel = new System.Windows.Forms.Label();
            this.neverShowAgainButton = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.disableWizardChkBox = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            resources.ApplyResources(this.infoPanel, "infoPanel");
            // 
            // beforeYouStartHelpLinkLabel
            // 
            resources.ApplyResources(this.beforeYouStartHelpLinkLabel, "beforeYouStartHelpLinkLabel");
            this.beforeYouStartHelpLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.beforeYouStartHelpLinkLabel.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.beforeYouStartHelpLinkLabel.Name = "beforeYouStartHelpLinkLabel";
            this.beforeYouStartHelpLinkLabel.TabStop = true;
            this.beforeYouStartHelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BeforeYouStartHelpLinkLabel_LinkClicked);
            // 
            // beforeYouStartPageLabel
            // 
            resources.ApplyResources(this.beforeYouStartPageLabel, "beforeYouStartPageLabel");
            this.beforeYouStartPageLabel.Name = "beforeYouStartPageLabel";
            // 
            // neverShowAgainButton
            // 
            resources.ApplyResources(this.neverShowAgainButton, "neverShowAgainButton");
            this.neverShowAgainButton.Name = "neverShowAgainButton";
            this.neverShowAgainButton.UseVisualStyleBackColor = true;
            this.neverShowAgainButton.CheckedChanged += new System.EventHandler(this.NeverShowAgainButton_CheckedChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.neverShowAgainButton);
            this.flowLayoutPanel1.Controls.Add(this.disableWizardChkBox);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // disableWizardChkBox
            // 
            resources.ApplyResources(this.disableWizardChkBox, "disableWizardChkBox");
            this.disableWizardChkBox.Name = "disableWizardChkBox";
            this.disableWizardChkBox.UseVisualStyleBackColor = true;
            this.disableWizardChkBox.CheckedChanged += new System.EventHandler(this.DisableWizardChkBox_CheckedChanged);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.beforeYouStartPageLabel);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // BeforeYouStartPage
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.beforeYouStartHelpLinkLabel);
            this.Controls.Add(this.flowLayoutPanel2);
            this.InfoRTBoxSize = new System.Drawing.Size(430, 60);
            this.Name = "BeforeYouStartPage";
            this.Controls.SetChildIndex(this.flowLayoutPanel2, 0);
            this.Controls.SetChildIndex(this.beforeYouStartHelpLinkLabel, 0);
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.LinkLabel beforeYouStartHelpLinkLabel;
        private System.Windows.Forms.Label beforeYouStartPageLabel;
        private System.Windows.Forms.CheckBox neverShowAgainButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.CheckBox disableWizardChkBox;
    }
}
