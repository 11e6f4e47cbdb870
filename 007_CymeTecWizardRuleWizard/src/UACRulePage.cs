/*
 * A wizard page hosting a UAC rule control where the user picks an executable file. The page
 * passes the control's validity and chosen path on to the wizard. When the control changes or the
 * page is activated, the page asks the wizard form to re-evaluate the pages that follow. The help
 * link stays hidden until HelpLinkText is assigned.
 */
namespace CymeTec.Wizard.RuleWizard
{
    using CymeTec.Wizard.Framework;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    public class UACRulePage : WizardPage, IRuleWizardPage
    {
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;
        private LinkLabel uacRulePageHelpLinkLabel;
        private Label uacRulePageLabel;
        private UACRuleControl uacRuleControl;

        public UACRulePage(WizardForm wiz, string Id) : base(wiz)
        {
            this.InitializeComponent();
            base.Id = Id;
            base.Name = Id;
            // Uses the wizard's logo when the wizard has one, and otherwise falls back to the
            // shared neutral rule logo.
            if ((wiz != null) && (((RuleWizard) wiz).Logo != null))
            {
                base.Logo = ((RuleWizard) wiz).Logo;
            }
            else
            {
                base.Logo = CymeTec.Wizard.RuleWizard.ResourcesNeutral.rulelogo;
            }
            this.uacRuleControl.RuleWizard = (RuleWizard) wiz;
            base.Headline = CymeTec.Wizard.RuleWizard.Properties.Resources.UACRulePageHeadline;
            base.StepTitle = CymeTec.Wizard.RuleWizard.Properties.Resources.UACRulePageStepTitle;
            this.uacRulePageLabel.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.UACRulePageLabel;
            this.uacRulePageHelpLinkLabel.Visible = false;
            // Anchors the panel to the edge where reading starts: left for left-to-right UI
            // cultures, right for right-to-left ones.
            if (!CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                this.flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            }
            else
            {
                this.flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            }
            // The value uses the description|pattern filter format and limits the choice to .exe
            // files.
            this.uacRuleControl.Filter = "Executable Files (*.exe)|*.exe";
        }

        private void UACRulePageHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((IRuleWizardForm) base.Wizard).InvokeHelp(base.HelpKeyword);
        }

        /// <summary>
        /// A change in the control can change whether the page validates, so the wizard re-checks
        /// which next pages are reachable.
        /// </summary>
        private void UACRuleControl_RuleControlChanged(object sender, RuleControlChangedEventArgs e)
        {
            ((IRuleWizardForm) base.Wizard).ManageNextPages();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(UACRulePage));
            this.uacRulePageLabel = new System.Windows.Forms.Label();
            this.uacRulePageHelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.uacRuleControl = new CymeTec.Wizard.RuleWizard.UACRuleControl();
            this.flowLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.infoPanel, "infoPanel");
            manager.ApplyResources(this.uacRulePageLabel, "uacRulePageLabel");
            this.uacRulePageLabel.Name = "uacRulePageLabel";
            manager.ApplyResources(this.uacRulePageHelpLinkLabel, "uacRulePageHelpLinkLabel");
            this.uacRulePageHelpLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.uacRulePageHelpLinkLabel.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.uacRulePageHelpLinkLabel.Name = "uacRulePageHelpLinkLabel";
            this.uacRulePageHelpLinkLabel.TabStop = true;
            this.uacRulePageHelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.UACRulePageHelpLinkLabel_LinkClicked);
            this.flowLayoutPanel1.Controls.Add(this.uacRulePageLabel);
            this.flowLayoutPanel1.Controls.Add(this.uacRuleControl);
            manager.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            manager.ApplyResources(this.uacRuleControl, "uacRuleControl");
            this.uacRuleControl.Name = "uacRuleControl";
            this.uacRuleControl.RuleControlChanged += new CymeTec.Wizard.RuleWizard.RuleControlChangedEventHandler(this.UACRuleControl_RuleControlChanged);
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.uacRulePageHelpLinkLabel);
            base.Controls.Add(this.flowLayoutPanel1);
            base.InfoRTBoxSize = new System.Drawing.Size(470, 0x60);
            base.Name = "UACRulePage";
            base.Controls.SetChildIndex(this.infoPanel, 0);
            base.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            base.Controls.SetChildIndex(this.uacRulePageHelpLinkLabel, 0);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Delegates entirely to the hosted control; the page adds no checks of its own.
        /// </summary>
        public bool Validates()
        {
            return this.uacRuleControl.Validates;
        }

        public override void OnActivated()
        {
            base.OnActivated();
            ((IRuleWizardForm) base.Wizard).ManageNextPages();
            // Focus comes after the next-page update, so the user can start working in the control
            // at once.
            this.uacRuleControl.Focus();
        }

        public string FilePath
        {
            get
            {
                return this.uacRuleControl.FilePath;
            }
        }

        internal string HelpLinkText
        {
            // Any assigned text, even an empty string, makes the link visible.
            set
            {
                this.uacRulePageHelpLinkLabel.Text = value;
                this.uacRulePageHelpLinkLabel.Visible = true;
            }
        }
    }
}
