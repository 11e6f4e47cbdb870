namespace CymeTec.Wizard.Framework
{
    /// <summary>
    /// Provides a version of a progress page in which
    /// the steps are finite and provide an exact indication.
    /// </summary>
    public partial class FiniteProgressPage : ProgressPage
    {
        #region Fields

        /// <summary>
        /// Records the current progress step.
        /// </summary>
        private int _currentStep;

        /// <summary>
        /// Records the end step for the progress operation.
        /// </summary>
        private int _endStep;

        /// <summary>
        /// Records the first step for the progress operation.
        /// </summary>
        private int _startStep;

        /// <summary>
        /// Records the increment the progress step increases with each iteration.
        /// </summary>
        private int _stepIncrement;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FiniteProgressPage"/> class.
        /// </summary>
        public FiniteProgressPage()
        {
            // The defaults of 100 and 5 give twenty NextStep calls from 0 to the end.
            this._endStep = 100;
            this._stepIncrement = 5;
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FiniteProgressPage"/> class.
        /// </summary>
        /// <param name="wizard">
        /// Wizard that contains this page object.
        /// </param>
        public FiniteProgressPage(WizardForm wizard)
            : base(wizard)
        {
            this._endStep = 100;
            this._stepIncrement = 5;
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FiniteProgressPage"/> class.
        /// </summary>
        /// <param name="wizard">
        /// Wizard that contains this page object.
        /// </param>
        /// <param name="parentPage">
        /// Parent page of this page object.
        /// </param>
        public FiniteProgressPage(WizardForm wizard, WizardPage parentPage)
            : base(wizard, parentPage)
        {
            this._endStep = 100;
            this._stepIncrement = 5;
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the current step in the progress indication.
        /// </summary>
        public int CurrentStep
        {
            // The current step is tracked apart from the bar, so setting it does not move the bar.
            get
            {
                return this._currentStep;
            }

            set
            {
                this._currentStep = value;
            }
        }

        /// <summary>
        /// Gets or sets the finite progress end step.
        /// </summary>
        public int EndStep
        {
            get
            {
                return this._endStep;
            }

            set
            {
                this._endStep = value;
                // The bar's Maximum follows EndStep; a value below the current Minimum is handled
                // by the ProgressBar's own rules.
                this._progressBar.Maximum = value;
            }
        }

        /// <summary>
        /// Gets or sets the starting progress bar step.
        /// </summary>
        public int StartStep
        {
            get
            {
                return this._startStep;
            }

            set
            {
                this._startStep = value;
                // The bar's Minimum follows StartStep, but StartProgress still resets the value to
                // 0, not to StartStep.
                this._progressBar.Minimum = value;
            }
        }

        /// <summary>
        /// Gets or sets the step amount by which the progress bar increments.
        /// </summary>
        public int StepIncrement
        {
            get
            {
                return this._stepIncrement;
            }

            set
            {
                this._stepIncrement = value;
                // The bar's Step follows StepIncrement, so NextStep moves both the counter and the
                // bar by the same amount.
                this._progressBar.Step = value;
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Forces the progress bar to increment by the specified amount.
        /// </summary>
        /// <param name="incrementAmount">
        /// The amount of completion to increment. Negative values are allowed.
        /// </param>
        public void Increment(int incrementAmount)
        {
            this._currentStep += incrementAmount;

            // ProgressBar.Increment clamps the bar within Minimum and Maximum, but the counter is
            // not clamped, so the two can differ.
            this._progressBar.Increment(incrementAmount);
        }

        /// <summary>
        /// Increments the progress bar by a fixed amount.
        /// </summary>
        public override void NextStep()
        {
            this._currentStep += this._stepIncrement;

            // For example, with a step of 5 and a current step of 95, two calls give a counter of
            // 105 while the bar stops at 100.
            this._progressBar.PerformStep();
        }

        /// <summary>
        /// Performs the operation when the page is activated.
        /// </summary>
        public override void OnActivated()
        {
            // Progress is reset before the base activation runs, so the page always starts from
            // zero.
            StartProgress();

            StatusText = string.Empty;

            base.OnActivated();
        }

        /// <summary>
        /// Used to start the progress operation.
        /// </summary>
        public override void StartProgress()
        {
            this._currentStep = 0;
            // Setting the value to 0 throws if StartStep has been set above 0.
            this._progressBar.Value = 0;

            base.StartProgress();
        }
        #endregion
    }
}
