namespace CymeTec.Wizard.Framework
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Represents the panel that contains the buttons the user
    /// must press to navigate the wizard.
    /// </summary>
    internal partial class NavigationButtonBar : FlowLayoutPanel
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationButtonBar" /> class.
        /// </summary>
        public NavigationButtonBar()
        {
            this.InitializeComponent();

            this._btnNext.Text = Framework.Properties.Resources.ButtonNextText;
            this._btnPrevious.Text = Framework.Properties.Resources.ButtonPreviousText;
            this._btnFinish.Text = Framework.Properties.Resources.ButtonFinishText;
            this._btnCancel.Text = Framework.Properties.Resources.ButtonCancelText;
            // The Previous text is set twice; the second assignment gives the same result.
            this._btnPrevious.Text = Framework.Properties.Resources.ButtonPreviousText;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the cancel button that appear in the navigation bar.
        /// </summary>
        /// <returns>
        /// The cancel button in the navigation bar.
        /// </returns>
        internal Button CancelButton
        {
            get
            {
                return this._btnCancel;
            }
        }

        /// <summary>
        /// Sets the default button that is automatically selected.
        /// </summary>
        /// <value>The default button.</value>
        public ButtonType DefaultButton
        {
            // The choice is applied to the form's AcceptButton, so Enter presses the chosen
            // button; None removes it.
            set
            {
                // set the accept button to the button being selected
                var type = value;
                switch (type)
                {
                    case ButtonType.None:
                        // This requires the bar to be placed on a WizardForm; otherwise Wizard is
                        // null and this throws.
                        this.Wizard.AcceptButton = null;
                        break;

                    case ButtonType.Previous:
                        this.Wizard.AcceptButton = this._btnPrevious;
                        break;

                    case ButtonType.Next:
                        this.Wizard.AcceptButton = this._btnNext;
                        break;

                    case ButtonType.Finish:
                        this.Wizard.AcceptButton = this._btnFinish;
                        break;

                    case ButtonType.Cancel:
                        this.Wizard.AcceptButton = this._btnCancel;
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the wizard form for this page.
        /// </summary>
        /// <value>The wizard form for this page.</value>
        private WizardForm Wizard
        {
            get
            {
                // FindForm returns null while the bar has no form, and the cast throws if the form
                // is not a WizardForm.
                return (WizardForm)this.FindForm();
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Enables or disables wizard form buttons.
        /// </summary>
        /// <param name="buttonType">
        /// Type of button the method should affect.
        /// </param>
        /// <param name="enable">
        /// True to enable the button, False to disable the button.
        /// </param>
        public void EnableButton(ButtonType buttonType, bool enable)
        {
            // determine which button the user wants to enable
            var type = buttonType;
            // ButtonType.None and unknown values fall through and change nothing.
            switch (type)
            {
                case ButtonType.Previous:

                    // enable or disable the Previous button
                    this._btnPrevious.Enabled = enable;
                    break;

                case ButtonType.Next:

                    // enable or disable the Next button
                    this._btnNext.Enabled = enable;
                    break;

                case ButtonType.Finish:

                    // enable or disable the Finish button
                    this._btnFinish.Enabled = enable;
                    break;

                case ButtonType.Cancel:

                    // enable or disable the Cancel button
                    this._btnCancel.Enabled = enable;
                    break;
            }
        }

        /// <summary>
        /// Focuses on the specified wizard form button.
        /// </summary>
        /// <param name="buttonType">
        /// Type of button the method should affect.
        /// </param>
        public void FocusButton(ButtonType buttonType)
        {
            // determine which button should be focused
            var type = buttonType;
            // Focus only succeeds when the button is visible and enabled; a failed attempt changes
            // nothing.
            switch (type)
            {
                case ButtonType.Previous:

                    // focus on the Previous button
                    this._btnPrevious.Focus();
                    break;

                case ButtonType.Next:

                    // focus on the Next button
                    this._btnNext.Focus();
                    break;

                case ButtonType.Finish:

                    // focus on the Finish button
                    this._btnFinish.Focus();
                    break;

                case ButtonType.Cancel:

                    // focus on the Cancel button
                    this._btnCancel.Focus();
                    break;
            }
        }

        /// <summary>
        /// Determines if the specified type of button is enabled.
        /// </summary>
        /// <param name="buttonType">
        /// Type of button to determine the enabled status.
        /// </param>
        /// <returns>
        /// True if the button is enabled, False if the button is disabled.
        /// </returns>
        public bool IsButtonEnabled(ButtonType buttonType)
        {
            // determine which button they want to determine the enable state of
            var type = buttonType;
            // None and any unknown type count as disabled.
            switch (type)
            {
                case ButtonType.None:

                    // return false if type is none
                    return false;

                case ButtonType.Previous:

                    // return the state of the Previous button
                    return this._btnPrevious.Enabled;

                case ButtonType.Next:

                    // return the state of the Next button
                    return this._btnNext.Enabled;

                case ButtonType.Finish:

                    // return the state of the Finish button
                    return this._btnFinish.Enabled;

                case ButtonType.Cancel:

                    // return the state of the Cancel button
                    return this._btnCancel.Enabled;

                default:

                    // return false if none match
                    return false;
            }
        }

        /// <summary>
        /// Performs the appropriate operation based upon the wizard form button the
        /// the user selected.
        /// </summary>
        /// <param name="sender">
        /// The event sender object.
        /// </param>
        /// <param name="e">
        /// Event arguments containing the event data.
        /// </param>
        private void OnCancel(object sender, EventArgs e)
        {
            // Each click handler sends the sender and the arguments on to the matching WizardForm
            // handler.
            this.Wizard.OnCancelClicked(sender, e);
        }

        /// <summary>
        /// Performs the appropriate operation based upon the wizard form button the
        /// the user selected.
        /// </summary>
        /// <param name="sender">
        /// The event sender object.
        /// </param>
        /// <param name="e">
        /// Event arguments containing the event data.
        /// </param>
        private void OnFinish(object sender, EventArgs e)
        {
            this.Wizard.OnFinishClicked(sender, e);
        }
        
        /// <summary>
        /// Performs the appropriate operation based upon the wizard form button the
        /// the user selected.
        /// </summary>
        /// <param name="sender">
        /// The event sender object.
        /// </param>
        /// <param name="e">
        /// Event arguments containing the event data.
        /// </param>
        private void OnNext(object sender, EventArgs e)
        {
            this.Wizard.OnNextClicked(sender, e);
        }

        /// <summary>
        /// Performs the appropriate operation based upon the wizard form button the
        /// the user selected.
        /// </summary>
        /// <param name="sender">
        /// The event sender object.
        /// </param>
        /// <param name="e">
        /// Event arguments containing the event data.
        /// </param>
        private void OnPrevious(object sender, EventArgs e)
        {
            this.Wizard.OnPreviousClicked(sender, e);
        }

        /// <summary>
        /// Sets the accessible name of the specified wizard form button.
        /// </summary>
        /// <param name="buttonType">
        /// Type of button to set the accessible name of.
        /// </param>
        /// <param name="accessibleName">
        /// String value of the accessible name of the button.
        /// </param>
        public void SetButtonAccessibleName(ButtonType buttonType, string accessibleName)
        {
            // determine which button they wish to set the button text on
            var type = buttonType;
            // ButtonType.None changes nothing.
            switch (type)
            {
                case ButtonType.Previous:

                    // set the button text on the Previous button
                    this._btnPrevious.AccessibleName = accessibleName;
                    break;

                case ButtonType.Next:

                    // set the button text on the Next button
                    this._btnNext.AccessibleName = accessibleName;
                    break;

                case ButtonType.Finish:

                    // set the button text on the Finish button
                    this._btnFinish.AccessibleName = accessibleName;
                    break;

                case ButtonType.Cancel:

                    // set the button text on the Cancel button
                    this._btnCancel.AccessibleName = accessibleName;
                    break;
            }
        }

        /// <summary>
        /// Sets the text of the specified wizard form button.
        /// </summary>
        /// <param name="buttonType">
        /// Type of button to set the text on.
        /// </param>
        /// <param name="buttonText">
        /// String value of the text to set in the button.
        /// </param>
        public void SetButtonText(ButtonType buttonType, string buttonText)
        {
            // determine which button they wish to set the button text on
            var type = buttonType;
            switch (type)
            {
                case ButtonType.Previous:

                    // set the button text on the Previous button
                    this._btnPrevious.Text = buttonText;
                    // An empty or null text hides Previous and Next, which is how a page removes
                    // them from the bar.
                    this._btnPrevious.Visible = !String.IsNullOrEmpty(buttonText);
                    break;

                case ButtonType.Next:

                    // set the button text on the Next button
                    this._btnNext.Text = buttonText;
                    this._btnNext.Visible = !String.IsNullOrEmpty(buttonText);
                    break;

                case ButtonType.Finish:

                    // set the button text on the Finish button
                    this._btnFinish.Text = buttonText;
                    // Finish and Cancel stay visible even when their text is empty.
                    break;

                case ButtonType.Cancel:

                    // set the button text on the Cancel button
                    this._btnCancel.Text = buttonText;
                    break;
            }
        }
        #endregion
    }
}
