using System.Drawing;
namespace CymeTec.Wizard.RuleWizard
{
    partial class TargetingPage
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
            this.targetingPageHelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.targetingPageLabel = new System.Windows.Forms.Label();
            this.targetingPanel = new System.Windows.Forms.Panel();
            this.filterMain = new CymeTec.Mmc.ExtensionSnapIn.Filters.FilterMain();
            this.targetingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            this.infoPanel.AutoSize = false;
            this.infoPanel.Dock = System.Windows.Forms.DockStyle.None;
            this.infoPanel.Location = new System.Drawing.Point(0, 463);
            this.infoPanel.Margin = new System.Windows.Forms.Padding(0);
            this.infoPanel.Size = new System.Drawing.Size(516, 230);
            // 
            // targetingPageHelpLinkLabel
            // 
            this.targetingPageHelpLinkLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.targetingPageHelpLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.targetingPageHelpLinkLabel.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.targetingPageHelpLinkLabel.Location = new System.Drawing.Point(0, 709);
            this.targetingPageHelpLinkLabel.Name = "targetingPageHelpLinkLabel";
            this.targetingPageHelpLinkLabel.Size = new System.Drawing.Size(576, 16);
            this.targetingPageHelpLinkLabel.TabIndex = 3;
            this.targetingPageHelpLinkLabel.TabStop = true;
            this.targetingPageHelpLinkLabel.Text = "Targeting help";
            this.targetingPageHelpLinkLabel.UseCompatibleTextRendering = true;
            this.targetingPageHelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.TargetingPageHelpLinkLabel_LinkClicked);
            // 
            // targetingPageLabel
            // 
            this.targetingPageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.targetingPageLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.targetingPageLabel.Location = new System.Drawing.Point(3, 0);
            this.targetingPageLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.targetingPageLabel.Name = "targetingPageLabel";
            this.targetingPageLabel.Size = new System.Drawing.Size(541, 42);
            this.targetingPageLabel.TabIndex = 0;
            this.targetingPageLabel.Text = "Tageting Page Label";
            // 
            // targetingPanel
            // 
            this.targetingPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.targetingPanel.Controls.Add(this.filterMain);
            this.targetingPanel.Location = new System.Drawing.Point(3, 42);
            this.targetingPanel.Margin = new System.Windows.Forms.Padding(3, 3, 1, 0);
            this.targetingPanel.Name = "targetingPanel";
            this.targetingPanel.Size = new System.Drawing.Size(564, 373);
            this.targetingPanel.TabIndex = 4;
            // 
            // filterMain
            // 
            this.filterMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.filterMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.filterMain.ControlSize = new System.Drawing.Size(555, 370);
            this.filterMain.Location = new System.Drawing.Point(3, 3);
            this.filterMain.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.filterMain.Name = "filterMain";
            this.filterMain.SecurityMode = CymeTec.Mmc.ExtensionSnapIn.Filters.SecurityMode.Machine;
            this.filterMain.Size = new System.Drawing.Size(555, 370);
            this.filterMain.TabIndex = 1;
            this.filterMain.TargetControl = null;
            this.filterMain.WizardMode = false;
            // 
            // TargetingPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = false;
            this.Controls.Add(this.targetingPanel);
            this.Controls.Add(this.targetingPageHelpLinkLabel);
            this.Controls.Add(this.targetingPageLabel);
            this.InfoRTBoxSize = new System.Drawing.Size(436, 96);
            this.Name = "TargetingPage";
            this.Size = new System.Drawing.Size(576, 725);
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.Controls.SetChildIndex(this.targetingPageLabel, 0);
            this.Controls.SetChildIndex(this.targetingPageHelpLinkLabel, 0);
            this.Controls.SetChildIndex(this.targetingPanel, 0);
            this.targetingPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.LinkLabel targetingPageHelpLinkLabel;
        private System.Windows.Forms.Label targetingPageLabel;
        private System.Windows.Forms.Panel targetingPanel;
        private CymeTec.Mmc.ExtensionSnapIn.Filters.FilterMain filterMain;
    }
}
