/*
 * Hosts a PrivilegesControl as a rule wizard page and passes its privilege map, clear/enable flags
 * and validation straight through to that control. Each time the page is shown, and each time the
 * control reports a change, the page asks the hosting wizard to recompute the pages that follow,
 * which requires the wizard form to implement IRuleWizardForm. A help link stays hidden until a
 * caller sets its text.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using CymeTec.Wizard.Framework;
using CymeTec.GPO.Policy;
using CymeTec.Wizard.RuleWizard.Properties;

namespace CymeTec.Wizard.RuleWizard
{
    public partial class PrivilegesPage : WizardPage, IRuleWizardPage
    {
        public PrivilegesPage(WizardForm wiz, string Id)
            : base(wiz)
        {
            InitializeComponent();

            base.Id = Id;
            Name = Id;
            Logo = ResourcesNeutral.rulelogo;
            Headline = Resources.PrivilegesPageHeadline;
            StepTitle = Resources.PrivilegesPageStepTitle;

            privilegesIntroductionLabel.Text = Resources.PrivilegesIntroduction;
            // Hidden by default; only assigning HelpLinkText makes the link visible.
            privilegesPageHelpLinkLabel.Visible = false;

            // In right-to-left UI cultures the panel is pinned to the top-right corner instead of
            // the top-left.
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            }
            else
            {
                flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            }
        }

        public bool Clear { get { return privilegesControl.Clear; } }

        public bool EnablePrivileges { get { return privilegesControl.EnablePrivileges; } }

        public void GrantAll()
        { privilegesControl.GrantAll(); }

        public override void OnActivated()
        {
            base.OnActivated();
            ((IRuleWizardForm)Wizard).ManageNextPages();
            privilegesControl.Focus();
        }

        public Dictionary<PrivilegesEnum, bool> Privileges
        {
            get { return privilegesControl.Privileges; }
            set { privilegesControl.Privileges = value; }
        }

        internal string HelpLinkText
        {
            set
            {
                privilegesPageHelpLinkLabel.Text = value;
                privilegesPageHelpLinkLabel.Visible = true;
            }
        }

        public bool Validates()
        {
            return privilegesControl.Validates;
        }

        /// <summary>
        /// The designer wires this handler to RuleControlChanged, so each edit in the control
        /// re-runs ManageNextPages.
        /// </summary>
        private void PrivilegesControl_RuleControlChanged(object sender, RuleControlChangedEventArgs e)
        {
            ((IRuleWizardForm)Wizard).ManageNextPages();
        }

        private void privilegesPageHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((IRuleWizardForm)Wizard).InvokeHelp(HelpKeyword);
        }
    }
}
