namespace CymeTec.Wizard.RuleWizard
{
    partial class ActiveXRulePage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActiveXRulePage));
            this.activeXRulePageLabel = new System.Windows.Forms.Label();
            this.activeXRulePageHelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.activeXRuleControl = new CymeTec.Wizard.RuleWizard.ActiveXRuleControl();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            resources.ApplyResources(this.infoPanel, "infoPanel");
            // 
            // activeXRulePageLabel
            // 
            resources.ApplyResources(this.activeXRulePageLabel, "activeXRulePageLabel");
            this.activeXRulePageLabel.Name = "activeXRulePageLabel";
            // 
            // activeXRulePageHelpLinkLabel
            // 
            resources.ApplyResources(this.activeXRulePageHelpLinkLabel, "activeXRulePageHelpLinkLabel");
            this.activeXRulePageHelpLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.activeXRulePageHelpLinkLabel.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.activeXRulePageHelpLinkLabel.Name = "activeXRulePageHelpLinkLabel";
            this.activeXRulePageHelpLinkLabel.TabStop = true;
            this.activeXRulePageHelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ActiveXRulePageHelpLinkLabel_LinkClicked);
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.activeXRulePageLabel);
            this.flowLayoutPanel1.Controls.Add(this.activeXRuleControl);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // activeXRuleControl
            // 
            resources.ApplyResources(this.activeXRuleControl, "activeXRuleControl");
            this.activeXRuleControl.Name = "activeXRuleControl";
            this.activeXRuleControl.SourceURL = null;
            this.activeXRuleControl.RuleControlChanged += new CymeTec.Wizard.RuleWizard.RuleControlChangedEventHandler(this.ActiveXRuleControl_RuleControlChanged);
            // 
            // ActiveXRulePage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.activeXRulePageHelpLinkLabel);
            this.InfoRTBoxSize = new System.Drawing.Size(470, 96);
            this.Name = "ActiveXRulePage";
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.Controls.SetChildIndex(this.activeXRulePageHelpLinkLabel, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.LinkLabel activeXRulePageHelpLinkLabel;
        private System.Windows.Forms.Label activeXRulePageLabel;
        private ActiveXRuleControl activeXRuleControl;
    }
}
