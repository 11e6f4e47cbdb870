/*
 * Hosts an execution options control as a rule wizard page and exposes its scheduling and
 * network-status settings as read-only properties that forward to that control. The constructor
 * sets the page identity, logo, headline and label text, hides the help link until HelpLinkText is
 * assigned, and widens the time window. Page activation and each RuleControlChanged event from the
 * control both ask the owning wizard form to manage the next pages, so the control's current state
 * feeds that step, while IRuleWizardPage.Validates reports the control's own validation result.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using CymeTec.Wizard.Framework;

namespace CymeTec.Wizard.RuleWizard
{
    public partial class ExecutionOptionsPage : WizardPage, IRuleWizardPage
    {

        /// <summary>
        /// wiz may be null, in which case the neutral rule logo is used; when it is non-null it is
        /// cast to RuleWizard, so any other WizardForm type throws InvalidCastException.
        /// </summary>
        public ExecutionOptionsPage(WizardForm wiz, string Id)
            : base(wiz)
        {
            InitializeComponent();
            this.Id = Id;
            this.Name = Id;

            // The wizard's logo is used only when wiz is non-null and its Logo is set; otherwise
            // the page falls back to the neutral rule logo.
            if (wiz != null && ((RuleWizard)wiz).Logo != null)
            {
                this.Logo = ((RuleWizard)wiz).Logo;
            }
            else
            {
                this.Logo = ResourcesNeutral.rulelogo;
            }

            this.Headline = Properties.Resources.ExecutionOptionsPageHeadline;
            this.StepTitle = Properties.Resources.ExecutionOptionsPageStepTitle;

            executionOptionsPageLabel.Text = Properties.Resources.ExecutionOptionsPageLabel;
            // Stays hidden until HelpLinkText is assigned.
            executionOptionsPageHelpLinkLabel.Visible = false;

            // Replaces the time window set in InitializeComponent with one running from 00:00 to
            // 23:59 on the same day, so the default range covers the whole day.
            executionOptionsControl.ScheduleTimeFrom = new DateTime(1970, 1, 1, 0, 0, 0);
            executionOptionsControl.ScheduleTimeTo = new DateTime(1970, 1, 1, 23, 59, 0);

            // Right-to-left UI cultures pin the layout panel to the top right corner, and all
            // other cultures pin it to the top left.
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                this.flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            }
            else
            {
                this.flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            }

        }

        /// <summary>
        /// This getter and those below read the control on every call without caching, so each
        /// value reflects the control's current state.
        /// </summary>
        public bool EnableNumberOfTimes
        {
            get
            {
                return executionOptionsControl.EnableNumberOfTimes;
            }
        }

        public string ScheduleNumber
        {
            get
            {
                return executionOptionsControl.ScheduleNumber;
            }
        }

        public bool EnableTimeRange
        {
            get
            {
                return executionOptionsControl.EnableTimeRange;
            }
        }

        public DateTime ScheduleTimeFrom
        {
            get
            {
                return executionOptionsControl.ScheduleTimeFrom;
            }
        }

        public DateTime ScheduleTimeTo
        {
            get
            {
                return executionOptionsControl.ScheduleTimeTo;
            }
        }

        public bool EnableDateRange
        {
            get
            {
                return executionOptionsControl.EnableDateRange;
            }
        }

        public DateTime ScheduleDateFrom
        {
            get
            {
                return executionOptionsControl.ScheduleDateFrom;
            }
        }

        public DateTime ScheduleDateTo
        {
            get
            {
                return executionOptionsControl.ScheduleDateTo;
            }
        }

        public bool EnableNetworkStatus
        {
            get
            {
                return executionOptionsControl.EnableNetworkStatus;
            }
        }

        public string NetworkStatus
        {
            get
            {
                return executionOptionsControl.NetworkStatus;
            }
        }

        public bool EnableNetworkStatusDelay
        {
            get
            {
                return executionOptionsControl.EnableNetworkStatusDelay;
            }
        }

        public string NetworkStatusDelay
        {
            get
            {
                return executionOptionsControl.NetworkStatusDelay;
            }
        }

        /// <summary>
        /// Write-only; assigning text is the only place the help link is made visible.
        /// </summary>
        internal string HelpLinkText
        {
            set
            {
                executionOptionsPageHelpLinkLabel.Text = value;
                executionOptionsPageHelpLinkLabel.Visible = true;
            }
        }

        #region WizardPage Members

        /// <summary>
        /// Re-runs the wizard's next-page management each time the page is entered, then moves
        /// focus into the options control.
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();
            ((IRuleWizardForm)base.Wizard).ManageNextPages();

            this.executionOptionsControl.Focus();
        }

        #endregion

        #region IRuleWizardPage Members

        /// <summary>
        /// Explicit implementation, so it is reachable only through IRuleWizardPage.
        /// </summary>
        bool IRuleWizardPage.Validates()
        {
            return this.executionOptionsControl.Validates;
        }

        #endregion

        /// <summary>
        /// Each change in the control makes the wizard re-evaluate its following pages.
        /// </summary>
        private void ExecutionOptionsControl_RuleControlChanged(object sender, RuleControlChangedEventArgs e)
        {
            ((IRuleWizardForm)base.Wizard).ManageNextPages();
        }

        /// <summary>
        /// Opens the wizard's help for this page's HelpKeyword.
        /// </summary>
        private void ExecutionOptionsPageHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((IRuleWizardForm)base.Wizard).InvokeHelp(base.HelpKeyword);
        }

    }
}
