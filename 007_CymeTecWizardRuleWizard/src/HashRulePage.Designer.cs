namespace CymeTec.Wizard.RuleWizard
{
    partial class HashRulePage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HashRulePage));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.HashRulePageLabel = new System.Windows.Forms.Label();
            this.HashRuleControl = new CymeTec.Wizard.RuleWizard.HashRuleControl();
            this.HashRulePageHelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            resources.ApplyResources(this.infoPanel, "infoPanel");
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.HashRulePageLabel);
            this.flowLayoutPanel1.Controls.Add(this.HashRuleControl);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // HashRulePageLabel
            // 
            resources.ApplyResources(this.HashRulePageLabel, "HashRulePageLabel");
            this.HashRulePageLabel.Name = "HashRulePageLabel";
            // 
            // HashRuleControl
            // 
            this.HashRuleControl.FilePath = "";
            this.HashRuleControl.HashFilename = "";
            resources.ApplyResources(this.HashRuleControl, "HashRuleControl");
            this.HashRuleControl.Name = "HashRuleControl";
            this.HashRuleControl.RuleControlChanged += new CymeTec.Wizard.RuleWizard.RuleControlChangedEventHandler(this.HashRuleControl_RuleControlChanged);
            // 
            // HashRulePageHelpLinkLabel
            // 
            resources.ApplyResources(this.HashRulePageHelpLinkLabel, "HashRulePageHelpLinkLabel");
            this.HashRulePageHelpLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.HashRulePageHelpLinkLabel.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.HashRulePageHelpLinkLabel.Name = "HashRulePageHelpLinkLabel";
            this.HashRulePageHelpLinkLabel.TabStop = true;
            this.HashRulePageHelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HashRulePageHelpLinkLabel_LinkClicked);
            // 
            // HashRulePage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HashRulePageHelpLinkLabel);
            this.Controls.Add(this.flowLayoutPanel1);
            this.InfoRTBoxSize = new System.Drawing.Size(470, 96);
            this.Name = "HashRulePage";
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.HashRulePageHelpLinkLabel, 0);
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label HashRulePageLabel;
        private HashRuleControl HashRuleControl;
        private System.Windows.Forms.LinkLabel HashRulePageHelpLinkLabel;
    }
}
