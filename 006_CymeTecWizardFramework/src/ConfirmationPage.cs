namespace CymeTec.Wizard.Framework
{
    using System;
    using System.Globalization;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// UI page used to confirm with the user the actions to be taken before continuing an operation.
    /// </summary>
    public sealed partial class ConfirmationPage : WizardPage
    {
        #region Fields

        /// <summary>
        /// Collects the text describing all the actions.
        /// </summary>
        private StringBuilder _detailStringBuilder;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfirmationPage"/> class.
        /// </summary>
        public ConfirmationPage()
        {
            // The designer controls must exist before Initialize assigns resource text to the
            // labels, so every constructor routes through it.
            this.Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfirmationPage"/> class.
        /// </summary>
        /// <param name="wizard">
        /// Wizard that contains this page object.
        /// </param>
        public ConfirmationPage(WizardForm wizard)
            : base(wizard)
        {
            this.Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfirmationPage"/> class.
        /// </summary>
        /// <param name="wizard">
        /// Wizard that contains this page object.
        /// </param>
        /// <param name="parentPage">
        /// Parent page of this page object.
        /// </param>
        public ConfirmationPage(WizardForm wizard, WizardPage parentPage)
            : base(wizard, parentPage)
        {
            this.Initialize();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the instruction text displayed on the page.
        /// </summary>
        public string InstructionText
        {
            get
            {
                return this._instructionLabel.Text;
            }

            set
            {
                this._instructionLabel.Text = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The action to take when the wizard page is being activated.
        /// </summary>
        public override void OnActivated()
        {
            //update the navigation bar
            NavStep.NavGuide.Enabled = false;

            //update the wizard buttons
            this.Wizard.EnableButton(ButtonType.Previous, false);
            // Only Cancel stays usable on this page, relabelled as Close and made the default, so
            // Enter closes the wizard.
            this.Wizard.EnableButton(ButtonType.Next, false);
            this.Wizard.EnableButton(ButtonType.Finish, false);
            this.Wizard.DefaultButton = ButtonType.Cancel;
            this.Wizard.SetButtonText(ButtonType.Cancel, Framework.Properties.Resources.Close);

            //create a list of all the actions on this page
            for (int i = 0; i < this.Wizard.PageCount; i++)
            {
                // Pages are visited in wizard order, so actions appear in the same order the pages
                // were laid out.
                this.AddActions(this.Wizard.GetPage(i));
            }

            base.OnActivated();

            // Clears any selection left in the read-only text box after the page is shown.
            _detailTextBox.SelectionLength = 0;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Determine if the action should be added and retains a list
        /// of all actions.
        /// </summary>
        /// <param name="page">
        /// Current wizard page being evaluated for actions.
        /// </param>
        private void AddActions(WizardPage page)
        {
            // Only Branching Actions should be selected
            if (page.GetType() == typeof(BranchPage))
            {
                // A branch page with no parent is never listed; one with a parent is listed only
                // if the parent's BranchPageId matches this page's Id, compared
                // case-insensitively.
                if (page.ParentPage == null)
                {
                    return;
                }
                else
                if (
                    String.Compare(
                        page.ParentPage.BranchPageId,
                        page.Id,
                        true,
                        CultureInfo.CurrentCulture) != 0)
                {
                    return;
                }
            }

            // goto each page and get actions
            if (page.Actions != null)
            {
                foreach (var action in page.Actions)
                {
                    // ignore action groups.
                    if (!action.IsGroup)
                    {
                        // A non-group action gets its title followed by a blank line, then
                        // numbered warnings, failures and corrective steps.
                        _detailStringBuilder.Append(action.Title);
                        _detailStringBuilder.Append(Environment.NewLine);
                        _detailStringBuilder.Append(Environment.NewLine);

                        if (action.Warnings != null)
                        {
                            var warnCount = 0;
                            foreach (string warning in action.Warnings)
                            {
                                // Numbering restarts at 1 for each action, so the first warning of
                                // every action is shown as item 1.
                                warnCount++;
                                _detailStringBuilder.Append(string.Format(
                                    CultureInfo.CurrentCulture,
                                    Framework.Properties.Resources.WarningHeading,
                                    warnCount,
                                    warning));
                                _detailStringBuilder.Append(Environment.NewLine);
                            }
                        }

                        if (action.Failures != null)
                        {
                            var errorCount = 0;
                            foreach (string error in action.Failures)
                            {
                                errorCount++;
                                _detailStringBuilder.Append(string.Format(
                                    CultureInfo.CurrentCulture,
                                    Framework.Properties.Resources.ErrorHeading,
                                    errorCount,
                                    error));
                                _detailStringBuilder.Append(Environment.NewLine);
                            }
                        }

                        if (action.CorrectiveSteps != null)
                        {
                            var actionCount = 0;
                            // The correction instruction heading is written whenever the list is
                            // non-null, even if it holds no steps.
                            _detailStringBuilder.Append(
                                Framework.Properties.Resources.ActionCorrectionInstruction);
                            _detailStringBuilder.Append(Environment.NewLine);
                            foreach (string correct in action.CorrectiveSteps)
                            {
                                actionCount++;
                                _detailStringBuilder.Append(string.Format(
                                    CultureInfo.CurrentCulture,
                                    Framework.Properties.Resources.CorrectiveHeading,
                                    actionCount,
                                    correct));
                                _detailStringBuilder.Append(Environment.NewLine);
                            }
                        }
                    }
                    else
                    {
                        // Group actions contribute only their title on one line, without counts or
                        // a blank line.
                        _detailStringBuilder.Append(action.Title);
                        _detailStringBuilder.Append(Environment.NewLine);
                    }
                }
            }

            // Sub-pages are walked recursively after the page's own actions, so nested actions
            // follow their parent's.
            for (var i = 0; i < page.SubPageCount; i++)
            {
                this.AddActions(page.GetSubPage(i));
            }

            // The builder is never cleared, so activating the page again appends a second copy of
            // every action to the text.
            _detailTextBox.Text = _detailStringBuilder.ToString();
        }

        /// <summary>
        /// Initialize the confirmation page.
        /// </summary>
        private void Initialize()
        {
            this.InitializeComponent();
            // The builder is created once per page and shared by all AddActions calls.
            _detailStringBuilder = new StringBuilder();

            this._detailLabel.Text = Framework.Properties.Resources.DetailsHeading;
            this._instructionLabel.Text = Framework.Properties.Resources.ConfirmationPageInstruction;
        }
        #endregion
    }
}
