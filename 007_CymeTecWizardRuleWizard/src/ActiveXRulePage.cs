/*
 * Provides a wizard page that hosts an ActiveX rule editor control and passes its values through
 * to callers. The constructor ties the control to the owning wizard, picks a logo, sets the
 * localized texts, anchors the layout by reading direction and limits file choices to executables.
 * The wizard's ManageNextPages is called when the page is activated and again whenever the control
 * raises RuleControlChanged, so the pages that follow track the current input. Validates and the
 * read-only properties simply report the control's state.
 */
using System.Windows.Forms;
using CymeTec.Wizard.Framework;
using CymeTec.Wizard.RuleWizard.Properties;

namespace CymeTec.Wizard.RuleWizard
{
    public partial class ActiveXRulePage : WizardPage, IRuleWizardPage
    {
        #region Constructors and Destructors

        /// <summary>
        /// Id serves as both the page Id and its control Name; wiz must be null or a RuleWizard,
        /// since the casts below throw for any other WizardForm.
        /// </summary>
        public ActiveXRulePage(WizardForm wiz, string Id) : base(wiz)
        {
            this.InitializeComponent();
            base.Id = Id;
            base.Name = Id;
          
            // Uses the built-in rule logo when there is no wizard or the wizard has no logo of its
            // own.
            if (wiz != null && ((RuleWizard)wiz).Logo != null)
            {
                this.Logo = ((RuleWizard)wiz).Logo;
            }
            else
            {
                this.Logo = ResourcesNeutral.rulelogo;
            }
            
            this.activeXRuleControl.RuleWizard = (RuleWizard)wiz;

            this.Headline = Resources.ActiveXRulePageHeadline;
            this.StepTitle = Resources.ActiveXRulePageStepTitle;
            this.activeXRulePageLabel.Text = Resources.ActiveXRulePageLabel;

            // The help link stays hidden until HelpLinkText is assigned.
            activeXRulePageHelpLinkLabel.Visible = false;
            // In right-to-left UI cultures the panel is anchored to the right edge, mirroring the
            // left anchoring used otherwise.
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                this.flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            }
            else
            {
                this.flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            }

            // The value uses the "description|pattern" pair format, with a single pair matching
            // *.exe.
            this.activeXRuleControl.Filter = "Executable Files (*.exe)|*.exe";

        }

        #endregion

        #region Public Properties and Indexers

        /// <summary>
        /// These properties read straight from activeXRuleControl, and the page keeps no copy, so
        /// they always show the control's current values; only SourceURL can be set.
        /// </summary>
        public string SourceURL
        {
            get
            {
                return this.activeXRuleControl.SourceURL;
            }

            set
            {
                this.activeXRuleControl.SourceURL = value;
            }
        }

        public string Control
        {
            get
            {
                return this.activeXRuleControl.Control;
            }
        }

        public string ClassId
        {
            get
            {
                return this.activeXRuleControl.ClassId;
            }
        }

        public bool AllActiveXControls
        {
            get
            {
                return this.activeXRuleControl.AllActiveXControls;
            }
        }

        public string MinimumVersion
        {
            get
            {
                return this.activeXRuleControl.MinimumVersion;
            }
        }

        public string GTE
        {
            get
            {
                return this.activeXRuleControl.GTE;
            }
        }

        public string MaximumVersion
        {
            get
            {
                return this.activeXRuleControl.MaximumVersion;
            }
        }

        public string LTE
        {
            get
            {
                return this.activeXRuleControl.LTE;
            }
        }

        /// <summary>
        /// This property is write-only, and assigning any text, even an empty string, makes the
        /// link visible.
        /// </summary>
        internal string HelpLinkText
        {
            set
            {
                this.activeXRulePageHelpLinkLabel.Text = value;
                this.activeXRulePageHelpLinkLabel.Visible = true;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// After base activation, the following pages are refreshed, and then the control is
        /// resized and focused so it is ready for input.
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();
            ((IRuleWizardForm)Wizard).ManageNextPages();
            this.activeXRuleControl.SetSizes();
            this.activeXRuleControl.Focus();
        }

        /// <summary>
        /// Returns the control's own validation result, and the page adds no checks of its own.
        /// </summary>
        public bool Validates()
        {
            return this.activeXRuleControl.Validates;
        }

        #endregion

        /// <summary>
        /// Re-evaluates the following pages each time the user edits the rule.
        /// </summary>
        private void ActiveXRuleControl_RuleControlChanged(object sender, RuleControlChangedEventArgs e)
        {
            ((IRuleWizardForm)Wizard).ManageNextPages();
        }

        /// <summary>
        /// Opens help for this page's HelpKeyword through the wizard.
        /// </summary>
        private void ActiveXRulePageHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((IRuleWizardForm)Wizard).InvokeHelp(HelpKeyword);
        }
    }
}
