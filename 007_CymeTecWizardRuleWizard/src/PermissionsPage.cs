/*
 * Provides a rule-wizard page that edits a list of permissions, each a string array, through an
 * embedded PermissionsControl. Construction builds the layout, sets the texts, and then adds a
 * default permission. The Permissions property and the SetDefaultPermissions and RemovePermissions
 * methods forward straight to the control. Control changes and page activation both make the
 * wizard recompute the next pages.
 */
using CymeTec.Wizard.Framework;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace CymeTec.Wizard.RuleWizard
{
    public class PermissionsPage : WizardPage, IRuleWizardPage
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.LinkLabel permissionsPageHelpLinkLabel;
        private System.Windows.Forms.Label permissionsIntroductionLabel;
        private PermissionsControl permissionsControl;

        public PermissionsPage(WizardForm wiz, string Id)
            : base(wiz)
        {
            InitializeComponent();
            base.Id = Id;
            Name = Id;
            // Unlike the path page, this page always uses the neutral rule logo and ignores any
            // logo on the wizard.
            Logo = ResourcesNeutral.rulelogo;
            Headline = Properties.Resources.PermissionsPageHeadline;
            StepTitle = Properties.Resources.PermissionsPageStepTitle;
            permissionsIntroductionLabel.Text = Properties.Resources.PermissionsIntroduction;
            permissionsPageHelpLinkLabel.Visible = false;
            if (!CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                flowLayoutPanel1.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top);
            }
            else
            {
                flowLayoutPanel1.Anchor = (System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
            }
            // Runs after InitializeComponent has assigned Permissions from resources, so the
            // default entry is added to that list instead of being replaced by it.
            permissionsControl.AddDefaultPermission();
        }

        /// <summary>
        /// Returns and accepts the control's list directly. Each entry is a string array whose
        /// layout is defined by PermissionsControl.
        /// </summary>
        public List<string[]> Permissions
        {
            get { return permissionsControl.Permissions; }
            set { permissionsControl.Permissions = value; }
        }

        /// <summary>
        /// Write-only; assigning it sets the link text and shows the link that the constructor hid.
        /// </summary>
        internal string HelpLinkText
        {
            set
            {
                permissionsPageHelpLinkLabel.Text = value;
                permissionsPageHelpLinkLabel.Visible = true;
            }
        }

        /// <summary>
        /// Calls the same control method that the constructor uses to seed the list.
        /// </summary>
        public void SetDefaultPermissions()
        {
            permissionsControl.AddDefaultPermission();
        }

        public void RemovePermissions()
        {
            permissionsControl.RemovePermissions();
        }

        public override void OnActivated()
        {
            base.OnActivated();
            ((IRuleWizardForm)Wizard).ManageNextPages();
            // Focus moves to the permissions control only after the wizard has updated its next
            // pages.
            permissionsControl.Focus();
        }

        public bool Validates()
        {
            return permissionsControl.Validates;
        }

        private void PermissionsControl_RuleControlChanged(object sender, RuleControlChangedEventArgs e)
        {
            ((IRuleWizardForm)Wizard).ManageNextPages();
        }

        private void PermissionsPageHelpLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ((IRuleWizardForm)Wizard).InvokeHelp(HelpKeyword);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions and sizes are set explicitly here rather than through ApplyResources. Only
        /// Permissions is read from resources. The three SetChildIndex(x, 0) calls leave
        /// flowLayoutPanel1 in front, then infoPanel, then the help link.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PermissionsPage));
            this.permissionsPageHelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.permissionsIntroductionLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.permissionsControl = new PermissionsControl();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            this.infoPanel.Location = new System.Drawing.Point(0, 381);
            this.infoPanel.Size = new System.Drawing.Size(487, 355);
            // 
            // permissionsPageHelpLinkLabel
            // 
            this.permissionsPageHelpLinkLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.permissionsPageHelpLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.permissionsPageHelpLinkLabel.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.permissionsPageHelpLinkLabel.Location = new System.Drawing.Point(0, 736);
            this.permissionsPageHelpLinkLabel.Name = "permissionsPageHelpLinkLabel";
            this.permissionsPageHelpLinkLabel.Size = new System.Drawing.Size(487, 14);
            this.permissionsPageHelpLinkLabel.TabIndex = 3;
            this.permissionsPageHelpLinkLabel.TabStop = true;
            this.permissionsPageHelpLinkLabel.Text = "Permissions help";
            this.permissionsPageHelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PermissionsPageHelpLinkLabel_LinkClicked);
            // 
            // permissionsIntroductionLabel
            // 
            this.permissionsIntroductionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.permissionsIntroductionLabel.Location = new System.Drawing.Point(10, 3);
            this.permissionsIntroductionLabel.Margin = new System.Windows.Forms.Padding(10, 3, 15, 0);
            this.permissionsIntroductionLabel.Name = "permissionsIntroductionLabel";
            this.permissionsIntroductionLabel.Size = new System.Drawing.Size(403, 49);
            this.permissionsIntroductionLabel.TabIndex = 0;
            this.permissionsIntroductionLabel.Text = "<placeholder>";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.permissionsIntroductionLabel);
            this.flowLayoutPanel1.Controls.Add(this.permissionsControl);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(10, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(20, 5, 5, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(472, 321);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // permissionsControl
            // 
            this.permissionsControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.permissionsControl.AutoSize = true;
            this.permissionsControl.Location = new System.Drawing.Point(8, 52);
            this.permissionsControl.Margin = new System.Windows.Forms.Padding(8, 0, 3, 0);
            this.permissionsControl.Name = "permissionsControl";
            this.permissionsControl.Permissions = (List<string[]>)resources.GetObject("permissionsControl.Permissions");
            this.permissionsControl.Size = new System.Drawing.Size(455, 261);
            this.permissionsControl.TabIndex = 1;
            this.permissionsControl.RuleControlChanged += new RuleControlChangedEventHandler(this.PermissionsControl_RuleControlChanged);
            // 
            // PermissionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.permissionsPageHelpLinkLabel);
            this.InfoRTBoxSize = new System.Drawing.Size(436, 96);
            this.Name = "PermissionsPage";
            this.Size = new System.Drawing.Size(487, 750);
            this.Controls.SetChildIndex(this.permissionsPageHelpLinkLabel, 0);
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
