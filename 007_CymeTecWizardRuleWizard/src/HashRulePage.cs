/*
 * Presents a wizard page that hosts a hash rule control and passes its file path, hash filename,
 * time-date stamp and arguments through as its own properties, without keeping copies. The wizard
 * passed to the constructor supplies the logo and is handed to the control. Whenever the page is
 * activated or the control raises RuleControlChanged, the page asks the wizard to run
 * ManageNextPages again. Page validity is taken straight from the control.
 */
using System.Windows.Forms;
using System.Globalization;
using CymeTec.Wizard.Framework;

namespace CymeTec.Wizard.RuleWizard
{
    /// <summary>
    /// Implements the Hash Rule Page.
    /// </summary>
    public partial class HashRulePage : WizardPage, IRuleWizardPage
    {
        public HashRulePage(WizardForm wiz, string Id)
            : base(wiz)
        {
            InitializeComponent();

            // The same Id serves as both the page identifier and the control Name.
            this.Id = this.Name = Id;

            // A null wizard falls back to the neutral logo; a non-null wizard that is not a
            // RuleWizard makes this cast throw InvalidCastException.
            if ((wiz != null) && (((RuleWizard)wiz).Logo != null))
            {
                this.Logo = ((RuleWizard)wiz).Logo;
            }
            else
            {
                this.Logo = ResourcesNeutral.rulelogo;
            }
            
            this.HashRuleControl.RuleWizard = (RuleWizard)wiz;  //Lets the RulePath text field find out whether we are on the RulePage instead of the SummaryPage          

            #region Fill texts

            this.Headline = Properties.Resources.HashRulePageHeadline;
            this.StepTitle = Properties.Resources.HashRulePageStepTitle;
            this.HashRulePageLabel.Text = Properties.Resources.HashRulePageLabel;
            // The help link stays hidden until the HelpLinkText setter assigns it text.
            this.HashRulePageHelpLinkLabel.Visible = false;
            #endregion

            //Set Flowlayoutpanel anchor depending on language - flow direction RTL or LTR
            if (!CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                // Anchors the panel to the edge where text starts: left for left-to-right
                // cultures, right for right-to-left ones.
                flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            }
            else
            {
                flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            }

            this.HashRuleControl.Filter = "Executable Files (*.exe)|*.exe";
        }

        #region Public Methods

        /// <summary>
        /// Gets or sets the file path.
        /// </summary>
        /// <value>The file path</value>
        public string FilePath
        {
            get
            {
                // Pure pass-through; the value lives only in the hosted control.
                return this.HashRuleControl.FilePath;
            }
            set
            {
                this.HashRuleControl.FilePath = value;
            }
        }

        public string ProgramTimeDateStamp
        {
            get
            {
                return this.HashRuleControl.ProgramTimeDateStamp;
            }
        }

        /// <summary>
        /// hash value
        /// </summary>
        public string HashFilename
        {
            get
            {
                return this.HashRuleControl.HashFilename;
            }
            set
            {
                this.HashRuleControl.HashFilename = value;
            }
        }

        public string Args
        {
            get
            {
                return this.HashRuleControl.Args;
            }
        }

        internal string HelpLinkText
        {
            set
            {
                this.HashRulePageHelpLinkLabel.Text = value;
                // Once shown, the link stays visible, because no member here hides it again.
                this.HashRulePageHelpLinkLabel.Visible = true;
            }
        }
        #endregion

        #region Implementation of WizardPage

        /// <summary>
        /// The wizard re-evaluates its following pages on each activation, so they reflect the
        /// control's current state, and focus then moves into the control.
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();
            ((IRuleWizardForm)this.Wizard).ManageNextPages();
            this.HashRuleControl.Focus();
        }

        #endregion

        #region Implementation of IRuleWizardPage

        /// <summary>
        /// Gets whether the page content is valid.
        /// </summary>
        bool IRuleWizardPage.Validates()
        {
            // The page has no checks of its own; the control alone decides validity.
            return this.HashRuleControl.Validates;
        }

        #endregion

        /// <summary>
        /// Re-running ManageNextPages on each control change keeps the following pages in step
        /// while the user edits.
        /// </summary>
        private void HashRuleControl_RuleControlChanged(object sender, RuleControlChangedEventArgs e)
        {
            ((IRuleWizardForm)this.Wizard).ManageNextPages();
        }

        private void HashRulePageHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((IRuleWizardForm)this.Wizard).InvokeHelp(this.HelpKeyword);
        }
    }
}
