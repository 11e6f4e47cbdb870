/*
 * Provides a rule-wizard page where the user picks an executable path and arguments through an
 * embedded PathRuleControl. The page holds no rule data of its own: FilePath and Args read and
 * write the control's values. Whenever the control raises RuleControlChanged, and whenever the
 * page is activated, it asks the wizard to recompute the next pages. Validates reports the
 * control's own validation result.
 */
using CymeTec.Wizard.Framework;
using System.Globalization;

namespace CymeTec.Wizard.RuleWizard
{
    public class PathRulePage : WizardPage, IRuleWizardPage
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.LinkLabel PathRulePageHelpLinkLabel;
        private System.Windows.Forms.Label PathRulePageLabel;
        private PathRuleControl PathRuleControl;

        public PathRulePage(WizardForm wiz, string Id)
            : base(wiz)
        {
            InitializeComponent();
            base.Id = Id;
            Name = Id;
            // Uses the wizard's logo when there is one, and falls back to the neutral rule logo
            // when wiz is null or has no logo.
            if (wiz != null && ((RuleWizard)wiz).Logo != null)
            {
                Logo = ((RuleWizard)wiz).Logo;
            }
            else
            {
                Logo = ResourcesNeutral.rulelogo;
            }
            PathRuleControl.RuleWizard = (RuleWizard)wiz;
            Headline = Properties.Resources.PathRulePageHeadline;
            StepTitle = Properties.Resources.PathRulePageStepTitle;
            PathRulePageLabel.Text = Properties.Resources.PathRulePageLabel;
            // Stays hidden until HelpLinkText is assigned.
            PathRulePageHelpLinkLabel.Visible = false;
            if (!CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                // Pins the layout panel to the reading-start edge: left for left-to-right UI
                // cultures, right for right-to-left ones.
                flowLayoutPanel1.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top);
            }
            else
            {
                flowLayoutPanel1.Anchor = (System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
            }
            // Uses the "description|pattern" file-dialog filter form, limiting the choice to *.exe
            // files.
            PathRuleControl.Filter = "Executable Files (*.exe)|*.exe";
        }

        public string FilePath
        {
            get { return PathRuleControl.FilePath; }
            set { PathRuleControl.FilePath = value; }
        }

        public string Args
        {
            get { return PathRuleControl.Args; }
        }

        /// <summary>
        /// Write-only; setting it is the only way to show the help link, because the constructor
        /// hid it.
        /// </summary>
        internal string HelpLinkText
        {
            set
            {
                PathRulePageHelpLinkLabel.Text = value;
                PathRulePageHelpLinkLabel.Visible = true;
            }
        }

        public override void OnActivated()
        {
            // The base activation runs first, then the wizard re-evaluates the following pages,
            // then input focus moves to the path control.
            base.OnActivated();
            ((IRuleWizardForm)Wizard).ManageNextPages();
            PathRuleControl.Focus();
        }

        public bool Validates()
        {
            return PathRuleControl.Validates;
        }

        /// <summary>
        /// Wired up in InitializeComponent, so every edit in the control makes the wizard recompute
        /// the next pages.
        /// </summary>
        private void PathRuleControl_RuleControlChanged(object sender, RuleControlChangedEventArgs e)
        {
            ((IRuleWizardForm)Wizard).ManageNextPages();
        }

        private void PathRulePageHelpLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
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
        /// Most sizes and texts come from the resource file through ApplyResources. Each
        /// SetChildIndex(x, 0) pushes x to the front, so the final order is flowLayoutPanel1, then
        /// the help link, then infoPanel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PathRulePage));
            this.PathRulePageLabel = new System.Windows.Forms.Label();
            this.PathRulePageHelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.PathRuleControl = new PathRuleControl();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            resources.ApplyResources(this.infoPanel, "infoPanel");
            // 
            // PathRulePageLabel
            // 
            resources.ApplyResources(this.PathRulePageLabel, "PathRulePageLabel");
            this.PathRulePageLabel.Name = "PathRulePageLabel";
            // 
            // PathRulePageHelpLinkLabel
            // 
            resources.ApplyResources(this.PathRulePageHelpLinkLabel, "PathRulePageHelpLinkLabel");
            this.PathRulePageHelpLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.PathRulePageHelpLinkLabel.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.PathRulePageHelpLinkLabel.Name = "PathRulePageHelpLinkLabel";
            this.PathRulePageHelpLinkLabel.TabStop = true;
            this.PathRulePageHelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PathRulePageHelpLinkLabel_LinkClicked);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.PathRulePageLabel);
            this.flowLayoutPanel1.Controls.Add(this.PathRuleControl);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // PathRuleControl
            // 
            this.PathRuleControl.FilePath = null;
            resources.ApplyResources(this.PathRuleControl, "PathRuleControl");
            this.PathRuleControl.Name = "PathRuleControl";
            this.PathRuleControl.RuleControlChanged += new RuleControlChangedEventHandler(this.PathRuleControl_RuleControlChanged);
            // 
            // PathRulePage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.PathRulePageHelpLinkLabel);
            this.InfoRTBoxSize = new System.Drawing.Size(470, 96);
            this.Name = "PathRulePage";
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.Controls.SetChildIndex(this.PathRulePageHelpLinkLabel, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
