/*
 * Builds a rule-wizard page that asks for a Windows Installer file (.msi or .mst) through an
 * embedded MSIRuleControl and exposes the chosen path and its validity to the wizard. The
 * constructor links the control to the owning RuleWizard, takes that wizard's logo or a neutral
 * fallback, and fills in localized text. When the page is activated, and whenever the control
 * reports a change, the page asks the wizard to recompute its following pages.
 */
using CymeTec.Wizard.Framework;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace CymeTec.Wizard.RuleWizard
{
    public class MSIRulePage : WizardPage, IRuleWizardPage
    {
        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;
        private LinkLabel msiRulePageHelpLinkLabel;
        private Label msiRulePageLabel;
        private MSIRuleControl msiRuleControl;

        public MSIRulePage(WizardForm wiz, string Id)
            : base(wiz)
        {
            //
            // This call is required by the Windows Form Designer.
            //
            this.InitializeComponent();

            this.Id = Id;
            this.Name = Id;

            // The casts require wiz to be a RuleWizard whenever it is non-null, or they throw
            // InvalidCastException.
            if (wiz != null && ((RuleWizard)wiz).Logo != null)
            {
                this.Logo = ((RuleWizard)wiz).Logo;
            }
            else
            {
                this.Logo = global::CymeTec.Wizard.RuleWizard.ResourcesNeutral.rulelogo;
            }

            // With a null wiz, the control receives a null RuleWizard.
            msiRuleControl.RuleWizard = (RuleWizard)wiz;

            this.Headline = global::CymeTec.Wizard.RuleWizard.Properties.Resources.MSIRulePageHeadline;
            this.StepTitle = global::CymeTec.Wizard.RuleWizard.Properties.Resources.MSIRulePageStepTitle;

            msiRulePageLabel.Text = global::CymeTec.Wizard.RuleWizard.Properties.Resources.MSIRulePageLabel;
            // The help link stays hidden until HelpLinkText is assigned.
            msiRulePageHelpLinkLabel.Visible = false;

            // Anchors the panel to the leading edge, so it sits on the right in right-to-left
            // cultures.
            if (!CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                flowLayoutPanel1.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            else
                flowLayoutPanel1.Anchor = AnchorStyles.Right | AnchorStyles.Top;

            // Each description|pattern pair becomes one filter entry, giving two choices: .msi and
            // .mst.
            msiRuleControl.Filter = "Windows Installer Files (*.msi)|*.msi|Windows Installer Files (*.mst)|*.mst";
        }

        public string FilePath
        {
            get
            {
                return msiRuleControl.FilePath;
            }
            set
            {
                msiRuleControl.FilePath = value;
            }
        }

        /// <summary>
        /// Write-only: setting the text also reveals the link, so an assigned link is always shown.
        /// </summary>
        internal string HelpLinkText
        {
            set
            {
                msiRulePageHelpLinkLabel.Text = value;
                msiRulePageHelpLinkLabel.Visible = true;
            }
        }

        public override void OnActivated()
        {
            base.OnActivated();
            ((IRuleWizardForm)base.Wizard).ManageNextPages();
            msiRuleControl.Focus();
        }

        public bool Validates()
        {
            // Relays the control's own check unchanged.
            return msiRuleControl.Validates;
        }

        private void MSIRuleControl_RuleControlChanged(object sender, RuleControlChangedEventArgs e)
        {
            ((IRuleWizardForm)base.Wizard).ManageNextPages();
        }

        private void MSIRulePageHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((IRuleWizardForm)base.Wizard).InvokeHelp(base.HelpKeyword);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MSIRulePage));
            this.msiRulePageLabel = new Label();
            this.msiRulePageHelpLinkLabel = new LinkLabel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.msiRuleControl = new MSIRuleControl();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            //
            // InfoPanel
            // 
            resources.ApplyResources(infoPanel, "infoPanel");
            // 
            // msiRulePageLabel
            // 
            resources.ApplyResources(msiRulePageLabel, "msiRulePageLabel");
            msiRulePageLabel.Name = "msiRulePageLabel";
            // 
            // msiRulePageHelpLinkLabel
            // 
            resources.ApplyResources(this.msiRulePageHelpLinkLabel, "msiRulePageHelpLinkLabel");
            this.msiRulePageHelpLinkLabel.LinkBehavior = LinkBehavior.HoverUnderline;
            this.msiRulePageHelpLinkLabel.LinkColor = SystemColors.HotTrack;
            this.msiRulePageHelpLinkLabel.Name = "msiRulePageHelpLinkLabel";
            this.msiRulePageHelpLinkLabel.TabStop = true;
            this.msiRulePageHelpLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.MSIRulePageHelpLinkLabel_LinkClicked);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(msiRulePageLabel);
            this.flowLayoutPanel1.Controls.Add(this.msiRuleControl);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // msiRuleControl
            // 
            this.msiRuleControl.FilePath = null;
            resources.ApplyResources(this.msiRuleControl, "msiRuleControl");
            this.msiRuleControl.Name = "msiRuleControl";
            this.msiRuleControl.RuleControlChanged += new RuleControlChangedEventHandler(this.MSIRuleControl_RuleControlChanged);
            //
            // MSIRulePage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.msiRulePageHelpLinkLabel);
            this.InfoRTBoxSize = new System.Drawing.Size(470, 96);
            this.Name = "MSIRulePage";
            this.Controls.SetChildIndex(infoPanel, 0);
            this.Controls.SetChildIndex(this.msiRulePageHelpLinkLabel, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
