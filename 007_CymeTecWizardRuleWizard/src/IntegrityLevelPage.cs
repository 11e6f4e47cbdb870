/*
 * Presents a rule wizard page where the user picks an integrity level through an embedded
 * IntegrityLevelControl. Both edits in that control and activation of the page ask the hosting
 * wizard to recompute the pages that follow. IntegrityLevel and Validates just pass through the
 * control's values. The help link stays hidden until HelpLinkText is assigned.
 */
using System;
using System.Windows.Forms;
using CymeTec.Wizard.Framework;
using System.Globalization;

namespace CymeTec.Wizard.RuleWizard
{
    public partial class IntegrityLevelPage : WizardPage, IRuleWizardPage
    {
        public IntegrityLevelPage(WizardForm wiz, string Id) : base(wiz)
        {
            // Must run first, because every statement below uses controls this call creates.
            InitializeComponent();

            base.Id = Id;
            Name = Id;
            Logo = ResourcesNeutral.rulelogo;
            Headline = Properties.Resources.IntegrityLevelPageHeadline;
            StepTitle = Properties.Resources.IntegrityLevelPageStepTitle;
            integrityLevelIntroductionLabel.Text = Properties.Resources.IntegrityLevelIntroduction;

            integrityLevelPageHelpLinkLabel.Visible = false;

            // In right-to-left UI cultures the panel is anchored to the right edge, so it stays on
            // the reading side when the page is resized.
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            else
                flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        }

        public string IntegrityLevel { get { return integrityLevelControl.IntegrityLevel; } }

        #region Events

        /// <summary>
        /// A change in the chosen level can alter which later pages apply. The cast throws if the
        /// hosting wizard is not an IRuleWizardForm.
        /// </summary>
        private void IntegrityLevelControl_RuleControlChanged(object sender, RuleControlChangedEventArgs e)
        {
            ((IRuleWizardForm)(Wizard)).ManageNextPages();
        }
        private void IntegrityLevelPageHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((IRuleWizardForm)(Wizard)).InvokeHelp(HelpKeyword);
        }

        #endregion //Events

        #region Internal Properties

        internal string HelpLinkText
        {
            set
            {
                integrityLevelPageHelpLinkLabel.Text = value;
                integrityLevelPageHelpLinkLabel.Visible = true;
            }
        }

        #endregion //Internal Properties

        #region WizardPage Overrides

        public override void OnActivated()
        {
            base.OnActivated();

            ((IRuleWizardForm)Wizard).ManageNextPages();

            // Gives the control keyboard focus on arrival.
            integrityLevelControl.Focus();
        }

        public bool Validates() { return integrityLevelControl.Validates; }

        #endregion

        #region IDisposable Overrides

        /// <summary>
        /// Frees designer-owned components before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
