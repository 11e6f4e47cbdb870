/*
 * Wraps a filter control as a rule wizard page and returns the targeting it builds as XML. The
 * constructor switches the filter to user or machine security mode based on the wizard's GPO type,
 * then puts it in wizard mode. Once HelpLinkText gives the help link text, clicking it opens the
 * filter's own help topic. Validates always returns true, so this page never blocks the wizard.
 */
using System.Windows.Forms;

using CymeTec.Mmc.ExtensionSnapIn.Filters;
using CymeTec.Wizard.Framework;

namespace CymeTec.Wizard.RuleWizard
{
    public partial class TargetingPage : WizardPage, IRuleWizardPage
    {
        /// <summary>
        /// wiz is cast to RuleWizard without a null check, so it must be a non-null RuleWizard.
        /// </summary>
        public TargetingPage(WizardForm wiz, string Id)
            : base(wiz)
        {
            InitializeComponent();
            this.Id = Id;
            this.Name = Id;

            this.Logo = ResourcesNeutral.rulelogo;

            this.Headline = Properties.Resources.TargetingPageHeadline;
            this.StepTitle = Properties.Resources.TargetingPageStepTitle;

            targetingPageLabel.Text = Properties.Resources.TargetingPageLabel;
            targetingPageHelpLinkLabel.Visible = false;

            // User GPOs get user-mode filtering; every other GPO type falls back to machine mode.
            if (((RuleWizard)wiz).GPOType == GpoTypeEnum.User)
            {
                filterMain.SetFilterMode(SecurityMode.User);
            }
            else
            {
                filterMain.SetFilterMode(SecurityMode.Machine);
            }

            filterMain.WizardMode = true;

        }

        /// <summary>
        /// Returns an empty string when the filter has no TargetControl, and otherwise the filter's
        /// XML; the modified flag that GetXmlDocument reports is discarded.
        /// </summary>
        public string TargetingXml
        {
            get
            {
                string xd = string.Empty;

                if (filterMain.TargetControl != null)
                {
                    bool bTargetControlModified = false;
                    xd = filterMain.GetXmlDocument(ref bTargetControlModified);
                }

                return xd;
            }
        }

        internal string HelpLinkText
        {
            set
            {
                targetingPageHelpLinkLabel.Text = value;
                targetingPageHelpLinkLabel.Visible = true;
            }
        }

        public void CallFilterHelp()
        {
            if (filterMain != null)
            {
                filterMain.ShowHelpByTopic();
            }
        }

        #region WizardPage Members

        /// <summary>
        /// Re-runs next-page management on entry, then focuses the page itself.
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();
            ((IRuleWizardForm)base.Wizard).ManageNextPages();

            this.Focus();

        }

        #endregion

        public bool Validates()
        {
            return true;
        }

        private void TargetingControl_RuleControlChanged(object sender, RuleControlChangedEventArgs e)
        {
            ((IRuleWizardForm)base.Wizard).ManageNextPages();
        }

        private void TargetingPageHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.CallFilterHelp();
        }
    }
}
