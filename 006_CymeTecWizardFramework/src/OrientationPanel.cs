/*
 * A left-docked, scrolling panel that shows wizard pages as a vertical list of clickable
 * link-label steps, each wrapped in a one-cell table panel. The order of children in Controls is
 * the step order, and each panel's Top is the sum of the heights and separators above it. Adding
 * or inserting a page also pulls in its sub-pages, depth-first, until it reaches the page's chosen
 * branch sub-page, which it passes back through OnBranchChange. _activeStep is the shared state
 * read by NextStep, PreviousStep, SetContinueable and IsPrecededStep. A step asks the form to
 * navigate when it is clicked or gets Space/Enter, but only if it comes before the active step or
 * the active page can deactivate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Windows.Forms.VisualStyles;

namespace CymeTec.Wizard.Framework
{
    [System.Runtime.InteropServices.ComVisible(false)]
    internal class OrientationPanel : Panel
    {
        #region " Private fields "

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Multiplied by page.IndentationLevel in CreateNavStep, so changing PixelsPerIndentation
        /// only affects steps created or reused afterwards.
        /// </summary>
        private int _pixelsPerIndentation = WizardSettings.OrientationPanelPixelsPerIndentation;

        // The step currently displayed and enabled
        private Step _activeStep = null;

        /// <summary>
        /// Decides whether new steps start disabled (SelectedEnabled, AllDisabled) and whether
        /// EnableNextSteps does anything at all.
        /// </summary>
        private OrientationPanelStepMode _orientationPanelStepMode = OrientationPanelStepMode.SelectedEnabled;

        #endregion

        #region " Constructors "

        public OrientationPanel()
        {
            Init();
        }

        #endregion

        #region " Public Methods "

        /// <summary>
        /// Appends the page's panel below the last one, then its sub-pages. Returns the page's own
        /// child index. For example, with 3 panels the new one lands at index 3, with Top =
        /// last.Top + last.Height + separator.
        /// </summary>
        public int AddStep(WizardPage page)
        {
            StepPanel stepPanel = null;
            int top = WizardSettings.OrientationPanelMarginTop;

            if (Controls.Count > 0)
            {
                stepPanel = (StepPanel)Controls[Controls.Count - 1];
                top = stepPanel.Top + stepPanel.Height + WizardSettings.OrientationPanelStepSeparator;
            }
            stepPanel = this.CreateNavStep(page);
            stepPanel.Top = top;
            this.Controls.Add(stepPanel);
            // The height comes from the step's preferred height, measured after CreateNavStep has
            // set the full client width.
            this.SetStepHeight(stepPanel);

            // insert sub page steps
            int index = this.Controls.Count - 1;
            WizardPage subPage = null;
            for (int i = 0; i < page.SubPageCount; i++)
            {
                subPage = page.GetSubPage(i);
                // This is an exact type comparison, so classes derived from BranchPage are treated
                // as ordinary sub-pages and added.
                if (subPage.GetType() == typeof(BranchPage))
                {
                    // The matching branch clears BranchPageId, notifies the page and stops, so
                    // later sub-pages are not added; branch pages that do not match are skipped
                    // without a step.
                    if (page.BranchPageId == subPage.Id)
                    {
                        page.BranchPageId = null;
                        page.OnBranchChange(subPage.Id);
                        return index;
                    }
                }
                else
                    AddStep(subPage);
            }
            return index;
        }

        /// <summary>
        /// Builds a panel, or reuses the one already attached to the page, then sizes it to the
        /// client width and sets padding scaled to match the first existing step.
        /// </summary>
        StepPanel CreateNavStep(WizardPage page)
        {
            StepPanel stepPanel = null;
            Step step = null;

            if (page.NavStep != null)
            {
                // The page's Step already lives inside a StepPanel, so the reused panel simply
                // gets its size and padding reset.
                stepPanel = (StepPanel)page.NavStep.Parent;
            }
            else
            {
                step = new Step(this, page);
                stepPanel = new StepPanel(step);
            }

            int indentWidth = page.IndentationLevel * _pixelsPerIndentation;
            stepPanel.Width = ClientSize.Width;
            stepPanel.MaximumSize = new Size(ClientSize.Width, WizardSettings.OrientationPanelStepMaximumHeight);
            stepPanel.MinimumSize = new Size(ClientSize.Width, WizardSettings.OrientationPanelStepMinimumHeight);

            float marginScaleFactor = 0.0f;
            // The scale factor is the first step's actual leading padding divided by the unscaled
            // margin it would have had. Example: base margin 10, first step at level 0 with
            // padding 15, gives 1.5; a new level-2 step at 16 px per level then gets (10 + 32) *
            // 1.5 = 63.
            if (Controls.Count != 0)
            {
                Step firstStep = ((StepPanel)this.Controls[0]).Step;
                int origLeftMargin = WizardSettings.OrientationPanelStepMarginLeft + firstStep.WizPage.IndentationLevel * _pixelsPerIndentation;
                // In right-to-left layout the leading edge is the right side, so the Right padding
                // is read instead.
                float origFirstLeftMargin = (RightToLeft != RightToLeft.Yes) ? firstStep.Padding.Left : firstStep.Padding.Right;
                marginScaleFactor = (float)(origFirstLeftMargin / origLeftMargin);
            }
            else
            {
                // The first step has nothing to match, so it uses the settings unscaled.
                marginScaleFactor = 1.0f;
            }

            int leftMargin = (int) ((WizardSettings.OrientationPanelStepMarginLeft + indentWidth) * marginScaleFactor);
            int rightMargin = (int)(WizardSettings.OrientationPanelStepMarginRight * marginScaleFactor);

            // Swaps the margins so that the indentation sits on the right in right-to-left layout.
            if (RightToLeft == RightToLeft.Yes)
            {
                int temp = leftMargin;
                leftMargin = rightMargin;
                rightMargin = temp;
            }

            stepPanel.Step.Padding = new Padding(leftMargin,
                (int)(WizardSettings.OrientationPanelStepMarginTop * marginScaleFactor),
                rightMargin,
                (int)(WizardSettings.OrientationPanelStepMarginBottom * marginScaleFactor));
            // With no margin, the step fills the panel's single cell.
            stepPanel.Step.Margin = Padding.Empty;

            return stepPanel;
        }

        /// <summary>
        /// Enables the step after the active one. If that page was visited or is skippable, it
        /// keeps going through following skippable steps up to and including the first
        /// non-skippable one. Example: active A, then B skippable, C skippable, D normal, E: B, C
        /// and D are enabled and E is left as it was.
        /// </summary>
        internal void EnableNextSteps()
        {
            if (OrientationPanelStepMode != OrientationPanelStepMode.SelectedEnabled)
                return;

            Step step = NextStep;
            if (step == null)
                return;

            step.Enabled = true;
            if (step.WizPage.Visited || step.WizPage.Skippable)
            {
                for (int i = Controls.IndexOf(step.Parent) + 1; i < Controls.Count; i++)
                {
                    step = ((StepPanel)Controls[i]).Step;
                    if (step.WizPage.Skippable)
                    {
                        step.Enabled = true;
                    }
                    else
                    {
                        step.Enabled = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when the page has no step in this panel.
        /// </summary>
        public void FocusStep(WizardPage page)
        {
            Step step = GetStep(page);
            if (step != null)
                step.Focus();
        }

        /// <summary>
        /// Restacks panels at their current heights after a font change.
        /// </summary>
        void FontChange(object sender, EventArgs e)
        {
            this.ResizeControls();
        }

        /// <summary>
        /// Linear search by page reference; returns null if the page has no step here.
        /// </summary>
        internal Step GetStep(WizardPage page)
        {
            foreach (StepPanel stepPanel in this.Controls)
            {
                Step step = stepPanel.Step;
                if (step.WizPage == page)
                    return step;
            }

            return null;
        }

        void Init()
        {
            InitializeComponent();
            this.Width = WizardSettings.OrientationPanelWidth;
            this.Padding = new Padding(0,
                WizardSettings.OrientationPanelMarginTop,
                0,
                WizardSettings.OrientationPanelMarginBottom);
            this.SetScrollState(16, true);
            this.FontChanged += new EventHandler(this.FontChange);
        }

        /// <summary>
        /// The empty override means the base InitLayout is not run.
        /// </summary>
        protected override void InitLayout()
        {
        }

        /// <summary>
        /// Inserts directly after the reference page's own panel, ahead of any sub-page steps that
        /// follow it. Returns false when the reference page has no step.
        /// </summary>
        public bool InsertStepAfterPage(WizardPage referencePage, WizardPage newPage)
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (((StepPanel)this.Controls[i]).Step.WizPage == referencePage)
                {
                    this.InsertStepAt(i + 1, newPage);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// When the index is inside the list, the new panel takes the Top of the panel currently
        /// there, and that panel and everything after it are pushed down. An index at or past the
        /// end appends below the last panel.
        /// </summary>
        public int InsertStepAt(int index, WizardPage page)
        {
            StepPanel stepPanel = null;
            StepPanel nextStepPanel = null;
            int top = WizardSettings.OrientationPanelMarginTop;
            bool shiftControls = false;

            if (Controls.Count > 0)
            {
                if (index >= Controls.Count)
                {
                    stepPanel = (StepPanel)Controls[Controls.Count - 1];
                    top = stepPanel.Top + stepPanel.Height + WizardSettings.OrientationPanelStepSeparator;
                }
                else
                {
                    shiftControls = true;
                    nextStepPanel = (StepPanel)this.Controls[index];
                    top = nextStepPanel.Top;
                }
            }

            stepPanel = this.CreateNavStep(page);
            if (stepPanel != null)
            {
                stepPanel.Top = top;
                this.Controls.Add(stepPanel);
                // Add appends at the end; SetChildIndex then moves the panel to the requested
                // position and shifts later children up by one.
                this.Controls.SetChildIndex(stepPanel, index);
                stepPanel.TabIndex = index;
                this.SetStepHeight(stepPanel);
                if (shiftControls)
                    MoveControls(index + 1, stepPanel.Top + stepPanel.Height + WizardSettings.OrientationPanelStepSeparator);
            }

            WizardPage subPage = null;
            int numAdded = 0;
            // For nested inserts, numAdded corrects the target index: it is decremented for each
            // skipped branch page, and increased by any panels beyond the one expected per
            // sub-page. Example: P at 5 with sub-pages X (which has two sub-pages) and Y: X goes
            // to 6 and its children to 7 and 8, so numAdded becomes 2 and Y goes to 5 + 1 + 1 + 2
            // = 9.
            for (int i = 0; i < page.SubPageCount; i++)
            {
                subPage = page.GetSubPage(i);
                if (subPage.GetType() == typeof(BranchPage))
                {
                    if (page.BranchPageId == subPage.Id)
                    {
                        page.BranchPageId = null;
                        page.OnBranchChange(subPage.Id);
                        return index;
                    }
                    numAdded--;
                } else
                {
                    int controlCount = this.Controls.Count + 1;
                    InsertStepAt(index + i + 1 + numAdded, subPage);
                    numAdded += (this.Controls.Count - controlCount);
                }
            }
            return index;
        }

        /// <summary>
        /// Places the new step at the reference step's position, which pushes the reference step
        /// down. Returns false when the reference page is not found.
        /// </summary>
        public bool InsertStepBeforePage(WizardPage referencePage, WizardPage newPage)
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (((StepPanel)this.Controls[i]).Step.WizPage == referencePage)
                    if (InsertStepAt(i, newPage) == i)
                        return true;
            }
            return false;
        }

        /// <summary>
        /// Compares child positions to tell whether the step comes before the active step. The
        /// active step must be set.
        /// </summary>
        public bool IsPrecededStep(Step step)
        {
            int index = this.Controls.GetChildIndex(step.Parent);
            int activeStepIndex = this.Controls.GetChildIndex(_activeStep.Parent);
            return (index < activeStepIndex);
        }

        /// <summary>
        /// Stacks panels from index downward starting at top, and renumbers TabIndex to match child
        /// position so tab order follows the visual order.
        /// </summary>
        void MoveControls(int index, int top)
        {
            StepPanel stepPanel;
            for (int i = index; i < this.Controls.Count; i++)
            {
                stepPanel = (StepPanel)this.Controls[i];
                stepPanel.Top = top;
                stepPanel.TabIndex = i;
                top += (stepPanel.Height + WizardSettings.OrientationPanelStepSeparator);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            ResizeControls();
            base.OnResize(e);
        }

        /// <summary>
        /// Removes only the page's own panel, not those of its sub-pages, then closes the gap by
        /// restacking the following panels from the removed panel's Top.
        /// </summary>
        public bool RemoveStep(WizardPage page)
        {
            int count = this.Controls.Count;
            for (int i = 0; i < count; i++)
            {
                StepPanel stepPanel = (StepPanel)this.Controls[i];
                if (stepPanel.Step.WizPage == page)
                {
                    int top = stepPanel.Top;
                    this.Controls.Remove(stepPanel);
                    MoveControls(i, top);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Restacks every panel from the top margin and reapplies the width limits. Panel heights
        /// are not recomputed here.
        /// </summary>
        void ResizeControls()
        {
            int top = WizardSettings.OrientationPanelMarginTop;
            foreach (StepPanel stepPanel in this.Controls)
            {
                stepPanel.Top = top;
                stepPanel.Width = ClientSize.Width;
                stepPanel.MaximumSize = new Size(ClientSize.Width, WizardSettings.OrientationPanelStepMaximumHeight);
                stepPanel.MinimumSize = new Size(ClientSize.Width, WizardSettings.OrientationPanelStepMinimumHeight);
                top += (stepPanel.Height + WizardSettings.OrientationPanelStepSeparator);
            }

            this.Invalidate();
        }

        /// <summary>
        /// Walks the steps after the active one. Each step is enabled only if bCanContinue is set,
        /// every earlier step in the walk stayed enabled, and its predecessor page is valid or
        /// skippable. The two assignments reduce to: enabled = predecessor valid or skippable.
        /// Example: active A valid, B invalid and not skippable: B is enabled, and C and every step
        /// after it are disabled. The active step must be set.
        /// </summary>
        internal void SetContinueable(bool bCanContinue)
        {
            WizardPage precededStepPanelPage = _activeStep.WizPage;

            bool bEnable = true;

            for (int i = this.Controls.IndexOf(_activeStep.Parent) + 1; i < this.Controls.Count; i++)
            {
                StepPanel stepPanelPage = (StepPanel)this.Controls[i];
                WizardPage page = stepPanelPage.Step.WizPage;

                if (bCanContinue && bEnable)
                {
                    bEnable = page.IsDataValid ||
                        precededStepPanelPage.IsDataValid ||
                        precededStepPanelPage.Skippable;

                    if (bEnable && !precededStepPanelPage.Skippable && !precededStepPanelPage.IsDataValid)
                        bEnable = false;
                }
                else bEnable = false;

                // If the PreviousPage is not valid, then the current page should be
                // disabled.  The first page is exempt from this requirement.

                page.EnableStep(bEnable);

                // Set precededStepPanelPage so succeeding steps can use it in its logic.
                precededStepPanelPage = page;
            }
        }

        /// <summary>
        /// MaximumSize is cleared so it cannot cap PreferredHeight, then restored; the panel then
        /// takes on the step's height.
        /// </summary>
        void SetStepHeight(StepPanel stepPanel)
        {
            Step step = stepPanel.Step;
            Size curMaxSize = step.MaximumSize;
            step.MaximumSize = Size.Empty; // reset maxsize to make preferred-height calculation correctly
            step.Height = step.PreferredHeight;
            stepPanel.Height = step.Height;
            step.MaximumSize = curMaxSize;
        }

        /// <summary>
        /// Uses the form's orientation-panel colors when it supplies them, and the settings
        /// defaults otherwise. For a selected step, assigning Selected = true again re-runs its
        /// setter, which recolors the panel and link with the selected colors.
        /// </summary>
        public void SetVSColors()
        {
            Color vsColor = System.Drawing.SystemColors.ButtonFace;
            BackColor = Wizard.GetOrientationPanelBackColor(ref vsColor)? vsColor : WizardSettings.OrientationPanelBackgroundColorNormal;
            ForeColor = Wizard.GetOrientationPanelForeColor(ref vsColor) ? vsColor : WizardSettings.OrientationPanelForegroundColorNormal;
            foreach (StepPanel stepPanel in Controls)
            {
                if (stepPanel.Step.Selected)
                    stepPanel.Step.Selected = true; // already selected step
                else
                {
                    // deselect
                    stepPanel.BackColor = BackColor;
                    stepPanel.Step.ForeColor = ForeColor;
                }
            }
        }

        #endregion
        #region "  Public Properties "


        /// <summary>
        /// The setter enables, selects and scrolls to the new step. It does not clear Selected on
        /// the step that was active before.
        /// </summary>
        public Step ActiveStep
        {
            get { return _activeStep; }
            set
            {
                _activeStep = value;
                if (_activeStep != null)
                {
                    _activeStep.Enabled = true;
                    _activeStep.Selected = true;
                    ScrollControlIntoView(_activeStep);
                }
            }
        }

        /// <summary>
        /// The step after the active one in child order. Null when there is no active step or the
        /// active step is last.
        /// </summary>
        public Step NextStep
        {
            get
            {
                if (_activeStep != null)
                {
                    Step prevStep = null;
                    Step step;
                    foreach (StepPanel stepPanel in Controls)
                    {
                        step = stepPanel.Step;
                        if (_activeStep == prevStep)
                            return step;
                        prevStep = step;
                    }
                }
                return null;
            }
        }

        public OrientationPanelStepMode OrientationPanelStepMode
        {
            get { return _orientationPanelStepMode; }
            set { _orientationPanelStepMode = value; }
        }

        public int PixelsPerIndentation
        {
            get { return _pixelsPerIndentation; }
            set { _pixelsPerIndentation = value; }
        }

        /// <summary>
        /// The step before the active one. Null when the active step is first or unset.
        /// </summary>
        public Step PreviousStep
        {
            get
            {
                if (_activeStep != null)
                {
                    Step prevStep = null;
                    Step step;
                    foreach (StepPanel stepPanel in Controls)
                    {
                        step = stepPanel.Step;
                        if (_activeStep == step)
                            return prevStep;
                        prevStep = step;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Null when the panel is not on a form; the cast throws if the form is not a WizardForm.
        /// </summary>
        WizardForm Wizard { 
            get { return (WizardForm)FindForm(); } 
        }

        #endregion

        #region " Windows Form Designer generated code "

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            //
            // OrientationPanel
            //
            this.Anchor = AnchorStyles.Left;
            this.Dock = DockStyle.Left;
            this.AutoScroll = true;
        }

        #endregion

        #region " Private Class "

        /// <summary>
        /// A link label for one page, which records itself as the page's NavStep so CreateNavStep
        /// can reuse it later.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        internal class Step : LinkLabel
        {
            #region " Private Fields "

            OrientationPanel _navGuide;
            WizardPage _page;

            bool _selected;

            #endregion

            #region " Constructors "

            /// <summary>
            /// The panel must already be on a WizardForm: navGuide.Wizard is dereferenced to pick
            /// the link color.
            /// </summary>
            public Step(OrientationPanel navGuide, WizardPage page)
            {
                this._navGuide = navGuide;
                this._page = page;
                this._page.NavStep = this;
                // Keeps the default text when the title is null or empty.
                if (!String.IsNullOrEmpty(page.StepTitle))
                    this.Text = page.StepTitle;
                this.LinkBehavior = LinkBehavior.HoverUnderline;
                this.AutoEllipsis = true;
                Color vsColor = System.Drawing.SystemColors.ButtonFace;
                this.LinkColor = navGuide.Wizard.GetOrientationPanelForeColor(ref vsColor) ? vsColor : WizardSettings.OrientationPanelForegroundColorNormal;
                this.ActiveLinkColor = WizardSettings.OrientationPanelForegroundColorSelected;
                this.LinkClicked += new LinkLabelLinkClickedEventHandler(StepLinkClicked);
                this.Left = 0;
                this.Height = WizardSettings.OrientationPanelStepHeight;
                this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.Padding = new Padding(WizardSettings.OrientationPanelStepMarginLeft,
                    WizardSettings.OrientationPanelStepMarginTop,
                    WizardSettings.OrientationPanelStepMarginRight,
                    WizardSettings.OrientationPanelStepMarginBottom);
                // Steps start disabled in SelectedEnabled and AllDisabled modes; in other modes
                // they start enabled.
                if (navGuide.OrientationPanelStepMode == OrientationPanelStepMode.SelectedEnabled
                    || navGuide.OrientationPanelStepMode == OrientationPanelStepMode.AllDisabled)
                    this.Enabled = false;
                else
                    this.Enabled = true;
            }

            #endregion

            #region " Private Methods "

            /// <summary>
            /// Offers OnSkip(old, target) to each unvisited page strictly between the old page's
            /// step and this step, and stops with false at the first refusal. When moving
            /// backwards, nothing is checked.
            /// </summary>
            bool NotifySkippedPages(WizardPage oldPage)
            {
                int startIndex = NavGuide.Controls.IndexOf(oldPage.NavStep.Parent);
                int finishIndex = NavGuide.Controls.IndexOf(this.Parent);

                if (finishIndex >= startIndex)
                {
                    for (int i = startIndex + 1; i < finishIndex; i++)
                    {
                        Step interimStep = ((StepPanel)NavGuide.Controls[i]).Step;

                        if (!interimStep.WizPage.Visited && !interimStep.WizPage.OnSkip(oldPage, _page))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }

            /// <summary>
            /// Handles only Space or Return on a step that is not selected and whose page is not
            /// active, using the same navigation rule as a mouse click. All other keys fall through
            /// to the base handling.
            /// </summary>
            protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
            {
                if ((keyData != Keys.Space && keyData != Keys.Return) ||
                    this.Selected || this.Wizard.ActivePage == _page )
                    return base.ProcessCmdKey(ref msg, keyData);

                if( NavGuide.IsPrecededStep(this) || this.Wizard.ActivePage.CanDeactivate == true )
                {
                    this.Wizard.OnNavigationStepKeyPress(this._page);
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }

            void StepLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
                if (!this.Selected && this.Wizard.ActivePage != _page)
                {
                    if (NavGuide.IsPrecededStep(this) || this.Wizard.ActivePage.CanDeactivate == true)
                        this.Wizard.OnNavigationStepMouseClicked(this._page);
                }
            }

            #endregion

            #region " Public Properties "

            public OrientationPanel NavGuide
            {
                get { return _navGuide; }
            }

            /// <summary>
            /// Requires the parent to be a StepPanel. The setter updates both the panel's
            /// background and the link color.
            /// </summary>
            public bool Selected
            {
                get { return _selected; }
                set
                {
                    _selected = value;
                    ((StepPanel)Parent).SetSelected(_selected);
                    Color vsColor = System.Drawing.SystemColors.ButtonFace;
                    if (_selected)
                    {
                        this.LinkColor = WizardSettings.OrientationPanelForegroundColorSelected;
                    }
                    else
                    {
                        this.LinkColor = this.Wizard.GetOrientationPanelForeColor(ref vsColor) ? vsColor : WizardSettings.OrientationPanelForegroundColorNormal;
                    }
                }
            }

            internal WizardForm Wizard
            {
                get { return (WizardForm)FindForm(); }
            }

            public WizardPage WizPage
            {
                get { return _page; }
            }

            #endregion
        }

        /// <summary>
        /// A one-cell table layout that holds exactly one Step at position (0, 0).
        /// </summary>
        internal class StepPanel : TableLayoutPanel
        {
            public StepPanel(Step step)
            {
                Controls.Add(step, 0, 0);
            }

            protected override void OnLayout(LayoutEventArgs levent)
            {
                base.OnLayout(levent);
                // Limits the step's width to the smaller of the panel width and its preferred
                // width, keeping its height; for example, a panel 200 wide with a preferred width
                // of 260 gives 200, and AutoEllipsis trims the title.
                Step.Size = new Size(Math.Min(Width, Step.PreferredSize.Width), Step.Height);
            }

            public void SetSelected(bool selected)
            {
                if(selected)
                    BackColor = WizardSettings.OrientationPanelBackgroundColorSelected;
                else
                {
                    Color vsColor = System.Drawing.SystemColors.ButtonFace;
                    BackColor = this.Step.Wizard.GetOrientationPanelBackColor(ref vsColor) ? vsColor : WizardSettings.OrientationPanelBackgroundColorNormal;
                }
            }

            public Step Step
            {
                // Null if the first child is not a Step.
                get { return Controls[0] as Step; }
            }
        }

        #endregion
    }
}
