using System;
namespace CymeTec.Wizard.RuleWizard
{
    partial class ExecutionOptionsPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExecutionOptionsPage));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.executionOptionsPageLabel = new System.Windows.Forms.Label();
            this.executionOptionsControl = new CymeTec.Wizard.RuleWizard.ExecutionOptionsControl();
            this.executionOptionsPageHelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            resources.ApplyResources(this.infoPanel, "infoPanel");
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.executionOptionsPageLabel);
            this.flowLayoutPanel1.Controls.Add(this.executionOptionsControl);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // executionOptionsPageLabel
            // 
            resources.ApplyResources(this.executionOptionsPageLabel, "executionOptionsPageLabel");
            this.executionOptionsPageLabel.Name = "executionOptionsPageLabel";
            // 
            // executionOptionsControl
            // 
            resources.ApplyResources(this.executionOptionsControl, "executionOptionsControl");
            this.executionOptionsControl.Name = "executionOptionsControl";
            this.executionOptionsControl.NetworkStatusEnum = CymeTec.Wizard.RuleWizard.NetworkStatusEnum.Connected;
            this.executionOptionsControl.ScheduleDateFrom = new System.DateTime(2011, 1, 19, 8, 37, 21, 740);
            this.executionOptionsControl.ScheduleDateTo = new System.DateTime(2011, 1, 19, 8, 37, 21, 738);
            this.executionOptionsControl.ScheduleTimeFrom = new System.DateTime(2011, 1, 5, 15, 15, 50, 493);
            this.executionOptionsControl.ScheduleTimeTo = new System.DateTime(2011, 1, 5, 15, 15, 50, 491);
            this.executionOptionsControl.RuleControlChanged += new CymeTec.Wizard.RuleWizard.RuleControlChangedEventHandler(this.ExecutionOptionsControl_RuleControlChanged);
            // 
            // executionOptionsPageHelpLinkLabel
            // 
            resources.ApplyResources(this.executionOptionsPageHelpLinkLabel, "executionOptionsPageHelpLinkLabel");
            this.executionOptionsPageHelpLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.executionOptionsPageHelpLinkLabel.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.executionOptionsPageHelpLinkLabel.Name = "executionOptionsPageHelpLinkLabel";
            this.executionOptionsPageHelpLinkLabel.TabStop = true;
            this.executionOptionsPageHelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ExecutionOptionsPageHelpLinkLabel_LinkClicked);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.executionOptionsPageHelpLinkLabel);
            this.Controls.Add(this.flowLayoutPanel1);
            this.InfoRTBoxSize = new System.Drawing.Size(470, 96);
            this.Name = "ExecutionOptionsPage";
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.Controls.SetChildIndex(this.executionOptionsPageHelpLinkLabel, 0);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label executionOptionsPageLabel;
        private ExecutionOptionsControl executionOptionsControl;
        private System.Windows.Forms.LinkLabel executionOptionsPageHelpLinkLabel;
    }
}
