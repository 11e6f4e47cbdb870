/*
 * Presents a wizard page that hosts a SecurityControl and exposes its selections to the rule
 * wizard. The constructor links the control to the owning RuleWizard, picks a logo, fills in
 * localized text and anchors the layout panel for the UI reading direction. The public properties
 * read straight through to the control. On load and on each activation the page sets the wizard's
 * skip target: the execution options page for deny or no-change actions, the permissions page
 * otherwise. Validation is left to the control.
 */
using System;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;

using CymeTec.Wizard.Framework;

namespace CymeTec.Wizard.RuleWizard
{
    public partial class SecurityPage : WizardPage, IRuleWizardPage
    {
        public SecurityPage(WizardForm wiz, string Id) : base(wiz)
        {
            InitializeComponent();

            this.Id = Id;
            this.Name = Id;
            // A form that is not a RuleWizard throws InvalidCastException here; a null form casts
            // through as null.
            this.Wiz = (WizardForm)(RuleWizard)wiz;

            // Uses the neutral resource logo when there is no wizard or the wizard has no logo of
            // its own.
            if (wiz != null && ((RuleWizard)wiz).Logo != null)
            {
                this.Logo = ((RuleWizard)wiz).Logo;
            }
            else
            {
                this.Logo = CymeTec.Wizard.RuleWizard.ResourcesNeutral.rulelogo;
            }

            this.securityControl.RuleWizard = (RuleWizard)wiz;
            this.Headline = Properties.Resources.SecurityPageHeadline;
            this.StepTitle = Properties.Resources.SecurityPageStepTitle;
            this.securityPageLabel.Text = Properties.Resources.SecurityPageLabel;
            // The help link stays hidden until HelpLinkText is assigned.
            this.securityPageHelpLinkLabel.Visible = false;

            // Right-to-left UI cultures anchor the panel to the right so it lines up with the
            // reading direction.
            if (!System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                this.flowLayoutPanel1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
            }
            else
            {
                this.flowLayoutPanel1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            }
        }

        #region public properties

        /// <summary>
        /// Reads and writes the same field that OnLoad and OnActivated use to set the skip target.
        /// </summary>
        public WizardForm Wiz
        {
            get { return this._wizardForm; }
            set { this._wizardForm = value; }
        }

        public RuleActionEnum eRuleActionIndex
        {
            get { return this.securityControl.eRuleActionIndex; }
        }

        public string RuleAction
        {
            get { return this.securityControl.RuleAction; }
        }

        public string Security
        {
            get { return this.securityControl.Security; }
        }

        public string MessageGuid
        {
            get { return this.securityControl.MessageGuid; }
        }

        public bool Admin
        {
            get { return this.securityControl.Admin; }
        }

        public bool Recursive
        {
            get { return this.securityControl.Recursive; }
        }

        public bool BlockInheritance
        {
            get { return this.securityControl.BlockInheritance; }
        }

        public bool DropDialogRights
        {
            get { return this.securityControl.DropDialogRights; }
        }

        public bool DisableUNCTranslation
        {
            get { return this.securityControl.DisableUNCTranslation; }
        }

        public bool ArgumentsExactMatch
        {
            get { return this.securityControl.ArgumentsExactMatch; }
        }

        #endregion public properties

        #region internal properties

        /// <summary>
        /// Write-only; assigning text also makes the link visible.
        /// </summary>
        internal string HelpLinkText
        {
            set
            {
                this.securityPageHelpLinkLabel.Text = value;
                this.securityPageHelpLinkLabel.Visible = true;
            }
        }

        #endregion internal properties

        #region private methods

        #region abstract class overridden methods

        /// <summary>
        /// Recomputes the skip target on every activation because the chosen action may have
        /// changed since load. The target and the control's defaults are both set before
        /// ManageNextPages is called.
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();

            if (this.securityControl.eRuleActionIndex == RuleActionEnum.DenyAction || this.securityControl.eRuleActionIndex == RuleActionEnum.NoChangeAction)
            {
                // Dereferences _wizardForm, so the page must have been built with a non-null
                // wizard.
                this._wizardForm.SkipToWizardPage = (WizardPage)((RuleWizard)(base.Wizard)).ExecutionOptionsPage;
            }
            else
            {
                this._wizardForm.SkipToWizardPage = (WizardPage)((RuleWizard)(base.Wizard)).PermissionsPage;
            }

            this.securityControl.SetDefaultOptions();
            ((IRuleWizardForm)base.Wizard).ManageNextPages();

            this.securityControl.Focus();
        }

        #endregion abstract class overridden methods

        #endregion private methods

        #region IRuleWizardPage members

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IRuleWizardPage
        /// reference.
        /// </summary>
        bool IRuleWizardPage.Validates()
        {
            return this.securityControl.Validates;
        }

        #endregion IRuleWizardPage members

        #region event handlers

        /// <summary>
        /// Passes the page's HelpKeyword to the wizard's help handler.
        /// </summary>
        void SecurityPageHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((IRuleWizardForm)this.Wizard).InvokeHelp(this.HelpKeyword);
        }

        /// <summary>
        /// Uses the same branch as OnActivated, so a skip target is in place as soon as the page
        /// loads, before it is first activated.
        /// </summary>
        void OnLoad(object sender, System.EventArgs e)
        {
            if (this.securityControl.eRuleActionIndex == RuleActionEnum.DenyAction || this.securityControl.eRuleActionIndex == RuleActionEnum.NoChangeAction)
            {
                this._wizardForm.SkipToWizardPage = (WizardPage)((RuleWizard)(base.Wizard)).ExecutionOptionsPage;
            }
            else
            {
                this._wizardForm.SkipToWizardPage = (WizardPage)((RuleWizard)(base.Wizard)).PermissionsPage;
            }
        }

        #endregion event handlers

        #region private fields

        /// <summary>
        /// Backing field for Wiz; the constructor assigns it from the wizard form it receives.
        /// </summary>
        private CymeTec.Wizard.Framework.WizardForm _wizardForm;
        private CymeTec.Wizard.Framework.WizardPage _skipToWizardPage;

        #endregion private fields
    }
}
