using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CymeTec.Wizard.Framework;

namespace CymeTec.Wizard.RuleWizard
{
    partial class IntegrityLevelPage
    {
        private System.ComponentModel.IContainer components;

        #region Embedded Controls
        private System.Windows.Forms.LinkLabel integrityLevelPageHelpLinkLabel;
        private System.Windows.Forms.Label integrityLevelIntroductionLabel;
        private IntegrityLevelControl integrityLevelControl;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.integrityLevelPageHelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.integrityLevelIntroductionLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.integrityLevelControl = new CymeTec.Wizard.RuleWizard.IntegrityLevelControl();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            this.infoPanel.Location = new System.Drawing.Point(0, 341);
            this.infoPanel.Size = new System.Drawing.Size(470, 355);
            // 
            // integrityLevelPageHelpLinkLabel
            // 
            this.integrityLevelPageHelpLinkLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.integrityLevelPageHelpLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.integrityLevelPageHelpLinkLabel.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.integrityLevelPageHelpLinkLabel.Location = new System.Drawing.Point(0, 696);
            this.integrityLevelPageHelpLinkLabel.Name = "integrityLevelPageHelpLinkLabel";
            this.integrityLevelPageHelpLinkLabel.TabStop = true;
            this.integrityLevelPageHelpLinkLabel.Size = new System.Drawing.Size(470, 14);
            this.integrityLevelPageHelpLinkLabel.TabIndex = 3;
            this.integrityLevelPageHelpLinkLabel.Text = "IntegrityLevel help";
            this.integrityLevelPageHelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.IntegrityLevelPageHelpLinkLabel_LinkClicked);
            // 
            // integrityLevelIntroductionLabel
            // 
            this.integrityLevelIntroductionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.integrityLevelIntroductionLabel.Location = new System.Drawing.Point(10, 3);
            this.integrityLevelIntroductionLabel.Margin = new System.Windows.Forms.Padding(10, 3, 15, 0);
            this.integrityLevelIntroductionLabel.Name = "integrityLevelIntroductionLabel";
            this.integrityLevelIntroductionLabel.Size = new System.Drawing.Size(380, 47);
            this.integrityLevelIntroductionLabel.TabIndex = 0;
            this.integrityLevelIntroductionLabel.Text = "<placeholder>";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.integrityLevelIntroductionLabel);
            this.flowLayoutPanel1.Controls.Add(this.integrityLevelControl);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(10, 0);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(20, 5, 5, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(455, 320);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // integrityLevelControl
            // 
            this.integrityLevelControl.Location = new System.Drawing.Point(8, 53);
            this.integrityLevelControl.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.integrityLevelControl.Name = "integrityLevelControl";
            this.integrityLevelControl.Size = new System.Drawing.Size(440, 263);
            this.integrityLevelControl.TabIndex = 1;
            this.integrityLevelControl.RuleControlChanged += new CymeTec.Wizard.RuleWizard.RuleControlChangedEventHandler(this.IntegrityLevelControl_RuleControlChanged);
            // 
            // IntegrityLevelPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.integrityLevelPageHelpLinkLabel);
            this.InfoRTBoxSize = new System.Drawing.Size(436, 96);
            this.Name = "IntegrityLevelPage";
            this.Size = new System.Drawing.Size(470, 710);
            this.Controls.SetChildIndex(this.integrityLevelPageHelpLinkLabel, 0);
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
