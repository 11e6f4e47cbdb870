using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CymeTec.Wizard.RuleWizard.Properties;

namespace CymeTec.Wizard.RuleWizard
{
    /// <summary>
    /// Handles the format of the add/edit Application Rule Execution Options Wizard control.
    /// </summary>
    public partial class ExecutionOptionsControl : UserControl
    {
        #region Private Variables

        /// <summary>
        /// The network status enum.
        /// </summary>
        private NetworkStatusEnum _networkStatusEnum = NetworkStatusEnum.Connected;

        #endregion

        #region Events

        /// <summary>
        /// Occurs when a rule is changed.
        /// </summary>
        public event RuleControlChangedEventHandler RuleControlChanged;

        #endregion

        #region public Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ExecutionOptionsControl"/> class.
        /// </summary>
        public ExecutionOptionsControl()
        {
            InitializeComponent();
            executionOptionsGroupBox.Text = Resources.ExecutionOptionsGrpBx;
            numberOfTimesCheckBox.Text = Resources.NumberOfTimesCheckBox;
            numberOfTimeslabel.Text = Resources.NumberOfTimeslabel;
            timeRangeCheckBox.Text = Resources.TimeRangeCheckBox;
            dateRangeCheckBox.Text = Resources.DateRangeCheckBox;
            networkStatusCheckBox.Text = Resources.NetworkStatusCheckBox;
            networkStatusDelayCheckBox.Text = Resources.NetworkStatusDelayCheckBox;
            timeToLabel.Text = Resources.TimeToLabel;
            dateToLabel.Text = Resources.DateToLabel;
            Initialize();
            OnRuleControlChanged(new RuleControlChangedEventArgs(true));
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether is EnableNumberOfTimes.
        /// </summary>
        public bool EnableNumberOfTimes
        {
            get { return numberOfTimesCheckBox.Checked; }
        }

        /// <summary>
        /// Gets the ScheduleNumber.
        /// </summary>
        public string ScheduleNumber
        {
            // NumericUpDown keeps 1 to 99 with no decimals, so the text is a whole number, "5" by
            // default.
            get { return numberOfTimesUpDown.Value.ToString(); }
        }

        /// <summary>
        /// Gets a value indicating whether is EnableTimeRange.
        /// </summary>
        public bool EnableTimeRange
        {
            get { return timeRangeCheckBox.Checked; }
        }

        /// <summary>
        /// Gets a value indicating whether is EnableDateRange.
        /// </summary>
        public bool EnableDateRange
        {
            get { return dateRangeCheckBox.Checked; }
        }

        /// <summary>
        /// Gets a value indicating whether is EnableNetworkStatusDelay.
        /// </summary>
        public bool EnableNetworkStatusDelay
        {
            get { return networkStatusDelayCheckBox.Checked; }
        }

        /// <summary>
        /// Gets the NetworkStatusDelay.
        /// </summary>
        public string NetworkStatusDelay
        {
            // NumericUpDown keeps 1 to 120 minutes with no decimals, so the text is a whole
            // number, "30" by default.
            get { return networkStatusDelayUpDown.Value.ToString(); }
        }

        /// <summary>
        /// Gets a value indicating whether is EnableNetworkStatus.
        /// </summary>
        public bool EnableNetworkStatus
        {
            get { return networkStatusCheckBox.Checked; }
        }


        /// <summary>
        /// Gets the NetworkStatus.
        /// </summary>
        public String NetworkStatus
        {
            // This is the enum's underlying number as text. It is Connected until a combo box
            // selection changes it.
            get { return ((int)_networkStatusEnum).ToString(); }
        }


        /// <summary>
        /// Gets or sets the ScheduleTimeFrom.
        /// </summary>
        public DateTime ScheduleTimeFrom
        {
            get { return timeFromDTPicker.Value; }
            // Assigning fires ValueChanged, so a From later than the current To shows the error
            // box when the time range box is checked.
            set { timeFromDTPicker.Value = value; }
        }

        /// <summary>
        /// Gets or sets the ScheduleTimeTo.
        /// </summary>
        public DateTime ScheduleTimeTo
        {
            get { return timeToDTPicker.Value; }
            set { timeToDTPicker.Value = value; }
        }

        /// <summary>
        /// Gets or sets the ScheduleDateFrom.
        /// </summary>
        public DateTime ScheduleDateFrom
        {
            get { return dateFromDTPicker.Value; }
            // Assigning fires ValueChanged, which validates with a message box when the date range
            // box is checked. Setting From past the current To shows the error before To is set.
            set { dateFromDTPicker.Value = value; }
        }

        /// <summary>
        /// Gets or sets the ScheduleDateTo.
        /// </summary>
        public DateTime ScheduleDateTo
        {
            get { return dateToDTPicker.Value; }
            set { dateToDTPicker.Value = value; }
        }
        
        /// <summary>
        /// Gets or sets the NetworkStatusEnum.
        /// </summary>
        public NetworkStatusEnum NetworkStatusEnum
        {
            get { return _networkStatusEnum; }
            // Setting this does not move the combo box selection; only NetworkStatus and the
            // getter see the new value.
            set { _networkStatusEnum = value; }
        }

        /// <summary>
        /// Gets a value indicating whether is Validates.
        /// </summary>
        public bool Validates
        {
            get
            {
                // No message box is shown here. The date range is checked only when the time range
                // passes, so at most one failure is found.
                var valid = ValidateTimeRange(false);
                if (valid)
                {
                    valid = ValidateDateRange(false);
                }
                return valid;
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Called when Rule Control Changed.
        /// </summary>
        /// <param name="e">The event arg.</param>
        protected virtual void OnRuleControlChanged(RuleControlChangedEventArgs e)
        {
            if (RuleControlChanged != null)
            {
                RuleControlChanged(this, e);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles number of times checked changed to enable/disable the controls.
        /// </summary>
        /// <param name="sender">The checkbox.</param>
        /// <param name="e">The event args.</param>
        private void NumberOfTimesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // This option cannot make the page invalid, so no RuleControlChanged is raised here.
            if (numberOfTimesCheckBox.Checked)
            {
                numberOfTimesUpDown.Enabled = true;
            }
            else
            {
                numberOfTimesUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// Handles time range checked changed to enable/disable the controls.
        /// </summary>
        /// <param name="sender">The checkbox.</param>
        /// <param name="e">The event args.</param>
        private void TimeRangeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool isValid=true;
            if (timeRangeCheckBox.Checked)
            {
                timeToDTPicker.Enabled = true;
                timeFromDTPicker.Enabled = true;
                // Turning the range on checks the values the pickers already hold and reports a
                // bad range at once.
                isValid = ValidateTimeRange(true);
            }
            else
            {
                timeToDTPicker.Enabled = false;
                timeFromDTPicker.Enabled = false;
            }
            // Turning the range off always reports valid, because an unchecked range is never
            // validated.
            OnRuleControlChanged(new RuleControlChangedEventArgs(isValid));
        }

        /// <summary>
        /// Handles date range checked changed to enable/disable the controls.
        /// </summary>
        /// <param name="sender">The checkbox.</param>
        /// <param name="e">The event args.</param>
        private void DateRangeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool isValid=true;
            if (dateRangeCheckBox.Checked)
            {
                dateToDTPicker.Enabled = true;
                dateFromDTPicker.Enabled = true;
                isValid = ValidateDateRange(true);
            }
            else
            {
                dateToDTPicker.Enabled = false;
                dateFromDTPicker.Enabled = false;
            }
            // Turning the range off always reports valid, because an unchecked range is never
            // validated.
            OnRuleControlChanged(new RuleControlChangedEventArgs(isValid));
        }

        /// <summary>
        /// Handles network status checked changed  to enable/disable the controls.
        /// </summary>
        /// <param name="sender">The checkbox.</param>
        /// <param name="e">The event args.</param>
        private void NetworkStatusCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling only the combo box is needed here; the delay box is enabled by the combo
            // box selection.
            if (networkStatusCheckBox.Checked)
            {
                networkStatusComboBox.Enabled = true;
            }
            else
            {
                networkStatusComboBox.Enabled = false;
            }
        }

        /// <summary>
        /// Handles network status delay checked changed to enable/disable the controls.
        /// </summary>
        /// <param name="sender">The checkbox.</param>
        /// <param name="e">The event args.</param>
        private void NetworkStatusDelayCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (networkStatusDelayCheckBox.Checked)
            {
                networkStatusDelayUpDown.Enabled = true;
            }
            else
            {
                networkStatusDelayUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// Handles date from changed.
        /// </summary>
        /// <param name="sender">The date.</param>
        /// <param name="e">The event args.</param>
        private void DateFromDTPicker_ValueChanged(object sender, EventArgs e)
        {
            // This also runs while the picker is disabled, but ValidateDateRange returns true when
            // the range box is unchecked.
            var isValid = ValidateDateRange(true);
            OnRuleControlChanged(new RuleControlChangedEventArgs(isValid));
        }

        /// <summary>
        /// Handles date to changed.
        /// </summary>
        /// <param name="sender">The date.</param>
        /// <param name="e">The event args.</param>
        private void DateToDTPicker_ValueChanged(object sender, EventArgs e)
        {
            var isValid = ValidateDateRange(true);
            OnRuleControlChanged(new RuleControlChangedEventArgs(isValid));
        }

        /// <summary>
        /// Handles time from changed.
        /// </summary>
        /// <param name="sender">The time.</param>
        /// <param name="e">The event args.</param>
        private void TimeFromDTPicker_ValueChanged(object sender, EventArgs e)
        {
            // This also runs while the picker is disabled, but ValidateTimeRange returns true when
            // the range box is unchecked.
            var isValid = ValidateTimeRange(true);
            OnRuleControlChanged(new RuleControlChangedEventArgs(isValid));
        }

        /// <summary>
        /// Handles time to changed.
        /// </summary>
        /// <param name="sender">The time.</param>
        /// <param name="e">The event args.</param>
        private void TimeToDTPicker_ValueChanged(object sender, EventArgs e)
        {
            var isValid = ValidateTimeRange(true);
            OnRuleControlChanged(new RuleControlChangedEventArgs(isValid));
        }

        /// <summary>
        /// Handles network status selected index changed.
        /// </summary>
        /// <param name="sender">The network status</param>
        /// <param name="e">The event args.</param>
        private void NetworkStatusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This relies on SelectedValue being a NetworkStatusEnum, which the ValueMember set in
            // Initialize provides.
            this.NetworkStatusEnum = (NetworkStatusEnum)networkStatusComboBox.SelectedValue;
            if (this.NetworkStatusEnum == NetworkStatusEnum.Disconnected)
            {
                networkStatusDelayCheckBox.Enabled = true;
            }
            else
            {
                // Disabling leaves Checked as it was, so EnableNetworkStatusDelay can still read
                // true after a status other than Disconnected is chosen.
                networkStatusDelayCheckBox.Enabled = false;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Validate the time range. Displays message box if required
        /// </summary>
        /// <param name="displayMsg">flag if message box should be displayed </param>
        /// <returns>flag if from time is smaller</returns>
        private bool ValidateTimeRange(bool displayMsg)
        {
            var isFromTimeSmaller = true;
            if (timeRangeCheckBox.Checked)
            {
                // The whole DateTime values are compared, not just TimeOfDay, so the date part the
                // time pickers carry takes part in the result.
                DateTime timeFrom = timeFromDTPicker.Value,
                         timeTo = timeToDTPicker.Value;
                // Equal times pass; only a From strictly later than To fails.
                if (timeFrom > timeTo)
                {
                    if (displayMsg)
                    {
                        MessageBox.Show(Resources.ExecOptsTimeRangeErrorMsg,Resources.ExecOptsDateTimeValidErrorTitle);
                    }
                    isFromTimeSmaller = false;
                }
            }
            return isFromTimeSmaller;
        }

        /// <summary>
        /// Validate the date range
        /// Display message if date from is smaller
        /// </summary>
        /// <param name="displayMsg">flag if displayMessage box shoud be displayed </param>
        /// <returns>flag if from date is smaller</returns>
        private bool ValidateDateRange(bool displayMsg)
        {
            var isFromDateSmaller = true;
            // An unchecked range always counts as valid, whatever the pickers hold.
            if (dateRangeCheckBox.Checked)
            {
                // Date drops the time of day, so From and To on the same day always pass, even
                // with From at 14:00 and To at 09:00.
                DateTime dateFrom = dateFromDTPicker.Value.Date,
                    dateTo = dateToDTPicker.Value.Date;
                if (dateFrom > dateTo)
                {
                    if (displayMsg)
                    {
                        MessageBox.Show(Resources.ExecOptsDateRangeErrorMsg,
                                        Resources.ExecOptsDateTimeValidErrorTitle);
                    }
                    isFromDateSmaller = false;
                }
            }
            return isFromDateSmaller;
        }

        /// <summary>
        /// Initialzes the format of the control.
        /// </summary>
        private void Initialize()
        {
            // The display texts are the dictionary keys, so the four resource strings must differ;
            // Add throws ArgumentException on a duplicate key.
            var dataSourceDictionary = new Dictionary<string, NetworkStatusEnum>();
            dataSourceDictionary.Add(Resources.NetStatusCmboBxConnectedTxt, NetworkStatusEnum.Connected);
            dataSourceDictionary.Add(Resources.NetStatusCmboBxConnectedLocalTxt, NetworkStatusEnum.ConnectedLocal);
            dataSourceDictionary.Add(Resources.NetStatusCmboBxConnectedVPNTxt, NetworkStatusEnum.ConnectedVPN);
            dataSourceDictionary.Add(Resources.NetStatusCmboBxDisConnectedTxt, NetworkStatusEnum.Disconnected);

            // SelectedIndexChanged casts SelectedValue straight to NetworkStatusEnum, so
            // ValueMember must name the dictionary's "value" and the bound items must stay
            // KeyValuePair<string, NetworkStatusEnum>.
            // keys become the display text
            networkStatusComboBox.DisplayMember = "key";
            // value becomes the selected value
            networkStatusComboBox.ValueMember = "value";
            // Bound last: binding raises SelectedIndexChanged, which needs the members set.
            networkStatusComboBox.DataSource = new BindingSource(dataSourceDictionary, null);
        }
        #endregion
    }
}
