namespace CymeTec.Wizard.Framework
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
    using CymeTec.Wizard.Framework.Properties;
	using Microsoft.Win32;

	/// <summary>
	/// A wizard is a specialized window that encapsulates a series of pages. The user may navigate
	/// between these pages via the previous and next buttons before finishing his or her session in
	/// the wizard.
	/// </summary>
	[ComVisible(true)]
	public class WizardForm : Form
	{
		#region Data Members

		/// <summary>
		/// Pointer to the currently active page in the wizard.
		/// </summary>
		private WizardPage _activePage;

		/// <summary>
		/// Contains the text displayed in the confirmation MessageBox when the wizard is cancelled.
		/// </summary>
		private string _confirmationMessage = Resources.CancelConfirmationMessage;

		/// <summary>
		/// Determines whether or not a confirmation is shown to the user before cancelling the wizard.
		/// </summary>
		private bool _displayConfirmation;

		/// <summary>
		/// The NavigatonButtonBar instance.
		/// </summary>
		private NavigationButtonBar _buttonBar;

		/// <summary>
		/// Indicates if the wizard should close regardless of whether user confirmation is turned on or off.
		/// </summary>
		private bool _forceClose;

		/// <summary>
		/// HelpFile pathname
		/// </summary>
		private string _helpFile = string.Empty;

		/// <summary>
		/// For determining topic based on Wizard page (not the control on it).
		/// </summary>
		private string _helpKeyword = string.Empty;

		/// <summary>
		/// Panel that shows Headline text and an optional Logo (linear gradiant).
		/// </summary>
		private HeaderBanner _headerBannerPanel;

		/// <summary>
		/// HelpProvider to pass to pages.
		/// </summary>
		private HelpProvider _helpProvider;

		/// <summary>
		/// Indicates if the OrientationPanel is shown
		/// </summary>
		private bool _showOrientationPanel = true;

		/// <summary>
		/// Boolean used for determining whether we are moving via a key press on a navigation step.
		/// </summary>
		private bool _movingNavStepKeyPress = false;

		/// <summary>
		/// Boolean used for determining whether we are moving via a mouse click on a navigation step.
		/// </summary>
		private bool _movingNavStepMouseClick = false;

		/// <summary>
		/// Boolean used for determining whether we are moving forwards or backwards in the wizard.
		/// </summary>
		private bool _movingNext = false;

		/// <summary>
		/// Boolean used for determining whether we are moving forwards or backwards in the wizard.
		/// </summary>
		private bool _movingPrevious = false;

		/// <summary>
		/// Contains a list of all the page Ids of the pages that belong to the wizard. This list holds the
		/// refererence to the pages in their order within the wizard.
		/// </summary>
		private List<string> _pageList;

		/// <summary>
		/// Contains a list of all the page ids and the corresponding WizardPage object of the pages that belong
		/// to the wizard. This list holds a mapping of each page id to the respective WizardPage object.
		/// </summary>
		private SortedList<string, WizardPage> _pages;

		/// <summary>
		/// Contains the title string for the wizard.
		/// </summary>
		private string _title = string.Empty;

		/// <summary>
		/// User data information stored by the user to pages.
		/// </summary>
		private Hashtable _userData;

		/// <summary>
		/// The type of title that should appear on the wizard titlebar.
		/// </summary>
		private TitleType _wizardTitleType;

		/// <summary>
		/// This keeps track of the page that the wizard should jump to next.  Normally,
		/// the wizard just advances to the next page until it reaches the end.  If you set this
		/// SkipToWizardPage to a page, the wizard will jump to this page.  However, it
		/// will only jump to this page once.  Thus it will return to the normal sequential
		/// behavior after this single jump.
		/// </summary>
		private WizardPage _skipToWizardPage = null;

		/// <summary>
		/// The panel that contains the _interiorPagePanel, the navigation button bar and a border line.
		/// </summary>
		private Panel _pagePanel;

		/// <summary>
		/// A grayish line that separates the page bottom panel (which contains the buttons) from the interior page panel.
		/// </summary>
		private Panel _navButtonBarBorderLine;

		/// <summary>
		/// A panel that contains the actual wizard pages.
		/// </summary>
		private Panel _interiorPagePanel;

		/// <summary>
		/// The navigation panel that presents the steps that the user will go through.
		/// </summary>
		private OrientationPanel _navPanel;

		/// <summary>
		/// A silver line that separates the OrientationPanel and the panel to its right.
		/// </summary>
		private Panel _orientationPanelBorderLine;

        /// <summary>
        /// Needed for Windows Form Designer support.
        /// </summary>
        private IContainer components = null;

		#endregion Data Members

		#region Construstor

		/// <summary>
		/// Constructor.
		/// </summary>
		public WizardForm()
		{
			// InitializeComponent must run first, because the code below and the property setters
			// use the panels it creates.
			this.InitializeComponent();

			// RightToLeftLayout only mirrors the form while RightToLeft is Yes, so setting it here
			// has no effect on left-to-right cultures.
			this.RightToLeftLayout = true;

            // See if we are running on an RTL system, if so, change RightToLeft
		    if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
			{
				this.RightToLeft = RightToLeft.Yes;
			}

            // SystemEvents is static, so this subscription keeps the form reachable until Dispose
            // removes it.
            SystemEvents.UserPreferenceChanged += this.UserPreferenceChanged;
		}

		#endregion Constructor

		#region Public Properties

		#region ActivePage

		/// <summary>
		/// Gets the currently active page in the wizard.
		/// </summary>
		/// <value>A WizardPage reference to the active page or a null reference (Nothing in Visual Basic) if can't determine
		/// the active page.</value>
		public WizardPage ActivePage
		{
			get
			{
				return this._activePage;
			}
		}

		#endregion ActivePage

		#region ActivePageIndex

		/// <summary>
		/// Gets the list index of the active wizard page.
		/// </summary>
		/// <value>An integer representing the index of the active page within the wizard page list or -1 if the index of the active page wasn't found.</value>
		[ComVisible(true)]
		public int ActivePageIndex
		{
			get
			{
				if (this._activePage == null)
				{
					return -1;
				}

				// Only top-level ids are in _pageList, so a sub page that is active gives -1.
				return this._pageList.IndexOf(this._activePage.Id);
			}
		}

		#endregion ActivePageIndex

		#region ConfirmationMessage

		/// <summary>
		/// Gets or sets the confirmation message that is displayed to the user when the cancel button is clicked.
		/// </summary>
		/// <value>A string representing the confirmation dialog message (the default message is: the wizard has not finished yet.
		/// Are you sure that you wish to cancel?).</value>
		/// <exception cref="WizardFrameworkException">If the value being set is null (Nothing in Visual Basic) or empty.</exception>
		public string ConfirmationMessage
		{
			get
			{
				return this._confirmationMessage;
			}

			set
			{
				if (string.IsNullOrEmpty(value))
				{
					// ThrowException always throws, so an empty message is never stored.
					ThrowException(Resources.ConfirmationMessageEmpty);
				}

				this._confirmationMessage = value;
			}
		}

		#endregion ConfirmationMessage

		#region DefaultButton

		/// <summary>
		/// Sets the button that is considered the default button.
		/// </summary>
		/// <value>One of the values from the ButtonType enum.</value>
		[ComVisible(true)]
		public ButtonType DefaultButton
		{
			set
			{
				// This property is write-only. The current default button cannot be read back
				// here.
				this._buttonBar.DefaultButton = value;
			}
		}

		#endregion DefaultButton

		#region DisplayConfirmation

		/// <summary>
		/// Gets or sets if a confirmation should be displayed to the user when the cancel button is pressed.
		/// </summary>
		/// <value>A value of <b>true</b> means that a confirmation dialog always gets
		/// displayed and a value of <b>false</b> (the default) means that a confirmation dialog never gets displayed.</value>
		[ComVisible(true)]
		public bool DisplayConfirmation
		{
			get
			{
				return this._displayConfirmation;
			}

			set
			{
				this._displayConfirmation = value;
			}
		}

		#endregion DisplayConfirmation

		#region EnableOrientationPanel

		/// <summary>
		/// Gets or sets if the orientation panel gets disabled.
		/// </summary>
		/// <value>A value of <b>true</b> means that the panel is enabled and <b>false</b> means that the panel is disabled.</value>
		[ComVisible(true)]
		public bool EnableOrientationPanel
		{
			get
			{
				return this._navPanel.Enabled;
			}

			set
			{
				this._navPanel.Enabled = value;
			}
		}

		#endregion EnableOrientationPanel

		#region Headline

		/// <summary>
		/// Gets or sets the headline text on the wizard form.
		/// </summary>
		internal string HeadlineText
		{
			get
			{
				return this._headerBannerPanel.HeadlineText;
			}

			set
			{
				this._headerBannerPanel.HeadlineText = value;
			}
		}

		#endregion Headline

		#region HelpFile

		/// <summary>
		/// Gets or sets the help file to be used when F1 is pressed.
		/// </summary>
		/// <value>A string representing the name of the HelpFile or a null reference (Nothing in Visual Basic) if the help file needs to be cleared.</value>
		[ComVisible(true)]
		public string HelpFile
		{
			get
			{
				return this._helpFile;
			}

			set
			{
				this._helpFile = value;

				// Create a HelpProvider in case we need it. Also, do this because it's OK to call this
				// function multiple times.
				this.CreateHelpProvider();

				// Setting null here clears the help file from the provider.
				this._helpProvider.HelpNamespace = this._helpFile;
			}
		}

		#endregion HelpFile

		#region HelpKeyword

		/// <summary>
		/// Gets or sets the help keyword to be used when F1 is pressed.
		/// </summary>
		/// <value>
		/// A string representing the HelpKeyword to be used or <see cref="string.Empty"/> if no HelpKeyword is to be used.
		/// </value>
		[ComVisible(true)]
		public string HelpKeyword
		{
			get
			{
				return this._helpKeyword;
			}

			set
			{
				if (!string.IsNullOrEmpty(value))
				{
					// A non-empty keyword turns the Help button on. Clearing the keyword never
					// turns it off again. The button only appears because the form has no minimize
					// or maximize box.
					this.HelpButton = true;
				}

				this._helpKeyword = value;
			}
		}

		#endregion HelpKeyword

		#region MovingNavigationStepKeyPress

		/// <summary>
		/// Gets a value indicating if the wizard is moving to a page because of a key press on a navigation step.
		/// </summary>
		/// <value>A value of <b>true</b> means that the wizard is moving because of a navigation step key press. A value of <b>false</b> means that it is not.</value>
		[ComVisible(true)]
		public bool MovingNavigationStepKeyPress
		{
			get
			{
				return this._movingNavStepKeyPress;
			}
		}

		#endregion MovingNavigationStepKeyPress

		#region MovingNavigationStepMouseClick

		/// <summary>
		/// Gets a value indicating if the wizard is moving to a page because of a mouse click on a navigation step.
		/// </summary>
		/// <value>A value of <b>true</b> means that the wizard is moving because of a navigation step mouse click. A value of <b>false</b> means that it is not.</value>
		[ComVisible(true)]
		public bool MovingNavigationStepMouseClick
		{
			get
			{
				return this._movingNavStepMouseClick;
			}
		}

		#endregion MovingNavigationStepMouseClick

		#region MovingNext

		/// <summary>
		/// Gets a value indicating if the wizard is moving to the next page.
		/// </summary>
		/// <value>A value of <b>true</b> means that the wizard is moving to the NEXT page. A value of <b>false</b> means that the wizard is not moving to the NEXT page.</value>
		[ComVisible(true)]
		public bool MovingNext
		{
			get
			{
				return this._movingNext;
			}
		}

		#endregion MovingNext

		#region MovingPrevious

		/// <summary>
		/// Gets a value indicating if the wizard is moving to the previous page.
		/// </summary>
		/// <value>A value of <b>true</b> means that the wizard is moving to the PREVIOUS page. A value of <b>false</b> means that the wizard is not moving to the PREVIOUS page.</value>
		[ComVisible(true)]
		public bool MovingPrevious
		{
			get
			{
				return this._movingPrevious;
			}
		}

		#endregion MovingPrevious

		#region NextPage

		/// <summary>
		/// Gets a reference to the next page in the wizard.
		/// </summary>
		/// <value>A WizardPage reference to the next page or a null reference (Nothing in Visual Basic) if the next page couldn't be determined.</value>
		[ComVisible(true)]
		public WizardPage NextPage
		{
			get
			{
				if (this._activePage == null)
				{
					return null;
				}

				return this.NextPageFromPage(this._activePage);
			}
		}

		#endregion NextPage

		#region OrientationPanelStepMode

		/// <summary>
		/// Gets or sets the orientation panel step mode.
		/// </summary>
		/// <value>A member from the OrientationPanelStepMode enum.</value>
		[ComVisible(true)]
		public OrientationPanelStepMode OrientationPanelStepMode
		{
			get
			{
				return this._navPanel.OrientationPanelStepMode;
			}

			set
			{
				this._navPanel.OrientationPanelStepMode = value;
			}
		}

		#endregion OrientationPanelStepMode

		#region PageCount

		/// <summary>
		/// Gets the total number of wizard pages in this wizard.
		/// </summary>
		/// <value>An integer representing the total wizard page count.</value>
		[ComVisible(true)]
		public int PageCount
		{
			get
			{
				// The list is null both before the first add and after the last page is removed.
				if (this._pageList == null)
				{
					return 0;
				}

				return this._pageList.Count;
			}
		}

		#endregion PageCount

		#region PreviousPage

		/// <summary>
		/// Gets a reference to the previous page in the wizard.
		/// </summary>
		/// <value>A WizardPage reference to the previous page or a null reference (Nothing in Visual Basic) if there is no previous page (i.e. active page is the first page).</value>
		[ComVisible(true)]
		public WizardPage PreviousPage
		{
			get
			{
				if (this._activePage != null)
				{
					// See if there's a previous sub page.
					WizardPage wizPage = this._activePage.PreviousSubPage;

					if (wizPage != null)
					{
						return wizPage;
					}

					// If not a sub page, see if there's a previous _pageList page.
					if (this._navPanel.PreviousStep != null)
					{
						// With no earlier sub page, the side panel's previous step decides, which
						// may be a top-level page or another page's step.
						return this._navPanel.PreviousStep.WizPage;
					}
				}

				return null;
			}
		}

		#endregion PreviousPage

		#region ShowOrientationPanel

		/// <summary>
		/// Gets or sets if the left orientation panel is visible.
		/// </summary>
		/// <value>A value of <b>true</b> (the default) means that the panel is visible and <b>false</b> means that the panel is not visible.</value>
		[ComVisible(true)]
		public bool ShowOrientationPanel
		{
			get
			{
				return this._showOrientationPanel;
			}

			set
			{
				this._showOrientationPanel = value;

				this._navPanel.Visible = this._showOrientationPanel;
				this._orientationPanelBorderLine.Visible = this._showOrientationPanel;

				// Resizing resets Width and Height from the settings for the new panel state,
				// scaled for DPI and language.
				this.ResizeForm();
			}
		}        
        
		#endregion ShowOrientationPanel

		#region Title

		/// <summary>
		/// Gets or sets the title of the Wizard.
		/// </summary>
		[ComVisible(true)]
		public string Title
		{
			get
			{
				return this._title;
			}

			set
			{
				this._title = value;

				// Force a title update with the new title text.
				this.WizardTitleType = this._wizardTitleType;
			}
		}

		#endregion Title

		#region WizardFormMinSize

		/// <summary>
		/// Gets the minimum size of a wizard form.
		/// </summary>
		/// <value>The minimum size of a wizard form.</value>
		[ComVisible(true)]
		public Size WizardFormMinSize
		{
			get
			{
				// These are the raw settings values, without the DPI and language scaling that
				// ResizeForm applies.
				return new Size(WizardSettings.FormWidthStandard, WizardSettings.FormHeightStandard);
			}
		}

		#endregion WizardFormMinSize

		#region WizardTitleType

		/// <summary>
		/// Gets or sets the type of title that should appear on the top of the wizard form.
		/// </summary>
		/// <value>The title type.</value>
		[ComVisible(true)]
		public TitleType WizardTitleType
		{
			get
			{
				return this._wizardTitleType;
			}

			set
			{
				this._wizardTitleType = value;

				this.UpdateTitle();
			}
		}

		#endregion WizardTitleType

		#region _skipToWizardPage

		/// <summary>
		/// Normally, if not set to null, this will jump the wizard immediately to the page set.
		/// Only one jump occurs and then returns to normal sequential behavior.  If set to null,
		/// the wizard will advance to the next page normally.
		/// </summary>
		public WizardPage SkipToWizardPage
		{
			get
			{
				return this._skipToWizardPage;
			}

			set
			{
				this._skipToWizardPage = value;
			}
		}

		#endregion _skipToWizardPage

		#endregion Public Properties

		#region Functions

		#region ActivatePage

		/// <summary>
		/// Displays a page in the interior page panel and makes it the active page of the wizard.
		/// </summary>
		/// <param name="page">The page to activate.</param>
		internal void ActivatePage(WizardPage page)
		{
			ValidatePage(page);

			// Only one page is hosted at a time. Removing the previous page does not dispose it,
			// so it can be shown again later.
			this._interiorPagePanel.Controls.Clear();
			this._interiorPagePanel.Controls.Add(page);
			this._interiorPagePanel.Padding = new Padding(14, 6, 14, 3);

			page.Size = this._interiorPagePanel.ClientSize;
			page.Dock = DockStyle.Fill;

			// Transfer the headline and logo of the page to the header banner.
			this._headerBannerPanel.HeadlineText = page.Headline;
			// The logo comes from the page each time it is activated. RefreshPageLogo reapplies it
			// without reactivating the page.
			this._headerBannerPanel.PageLogo = page.Logo;

			// _activePage must be assigned before the step and the buttons are refreshed, because
			// both read ActivePage, NextPage and PreviousPage.
			this._activePage = page;
			this._navPanel.ActiveStep = this._activePage.NavStep;

			// Refresh the navigational buttons.
			this.OnValidationStateChanged(null);

			// Update the title with proper page number.
			this.UpdateTitle();
		}

		#endregion ActivatePage

		#region ContainsPage

		/// <summary>
		/// Finds out if a page belongs to the wizard.
		/// </summary>
		/// <param name="page">The page to look for.</param>
		/// <returns>A value of <b>true</b> if the page belongs to the wizard, otherwise <b>false</b>.</returns>
		public bool ContainsPage(WizardPage page)
		{
			bool containsPage = false;

			// Only top-level pages are found, and sub pages report false. The lists are created as
			// a side effect.
			if ((page != null) && this.CreateLists() && this._pages.ContainsKey(page.Id))
			{
				containsPage = true;
			}

			return containsPage;
		}

		#endregion ContainsPage

		#region AddPage

		/// <summary>
		/// Adds a wizard page to the end of the wizard.
		/// </summary>
		/// <param name="page">The page to add to the wizard.</param>
		/// <returns>An Integer representing the index of the page added or -1 if the page could not be added.</returns>
		/// <exception cref="ArgumentException">If there was a problem with the page object being added.</exception>
		/// <exception cref="WizardFrameworkException">If there was a problem adding the page to the wizard.</exception>
		public int AddPage(WizardPage page)
		{
			ValidatePage(page);

			if (this.CreateLists())
			{
				// Cannot have a BranchPage as a top level page of the wizard.
				CheckBranchPage(page);

				// Cannot add a page after a ConfirmationPage.
				this.CheckForConfirmationPage(null);

				if (this._pages.ContainsKey(page.Id))
				{
					// Ids must be unique among top-level pages. Sub page ids are not checked here.
					ThrowException(Resources.CouldNotAddPageExists, page.Id);
				}

				// The new page's index is the old count. For example, with three pages the new
				// page is at index 2... rather, it is at index 3, and 3 is returned.
				int position = this._pageList.Count;
				this._pageList.Add(page.Id);

				if (this._pageList.Count > position)
				{
					try
					{
						this._pages.Add(page.Id, page);
						this._navPanel.AddStep(page);

						// Make sure that the parent page is not set because we're now the main page.
						page.ParentPage = null;

						// Refresh the navigational buttons.
						this.OnValidationStateChanged(null);

						// The page has been successfully added to the wizard.
						page.DisplayedInWizard();

						return position;
					}
					catch
					{
						// Remove the item that was added to _pageList to keep both in sync.
						this._pageList.Remove(page.Id);
						throw;
					}
				}
			}

			return -1;
		}

		#endregion AddPage

		#region CheckBranchPage

		/// <summary>
		/// Makes sure that a BranchPage is not used as a top level page of the wizard.
		/// </summary>
		/// <param name="page">The page to check.</param>
		/// <exception cref="WizardFrameworkException">If the page is a BranchPage.</exception>
		private static void CheckBranchPage(WizardPage page)
		{
			// This compares the exact type, unlike IsPageType, which also matches derived classes.
			if (page.GetType() == typeof(BranchPage))
			{
				ThrowException(Resources.BranchPageCannotBeTopPage);
			}
		}

		#endregion CheckBranchPage

		#region CheckForConfirmationPage

		/// <summary>
		/// Makes sure that no page gets placed after a ConfirmationPage.
		/// </summary>
		/// <param name="page">The page to check, or null to check the last page of the wizard.</param>
		/// <exception cref="WizardFrameworkException">If the page is a ConfirmationPage.</exception>
		private void CheckForConfirmationPage(WizardPage page)
		{
			// Use the last page of the wizard if no page was passed in.
			if ((page == null) && (this._pageList != null) && (this._pageList.Count > 0))
			{
				// The last id in _pageList is resolved through _pages, so the two lists must hold
				// the same ids.
				page = this._pages[this._pageList[this._pageList.Count - 1]];
			}

			// Only the exact ConfirmationPage type counts here.
			if ((page != null) && (page.GetType() == typeof(ConfirmationPage)))
			{
				ThrowException(Resources.ConfirmationPageNoAfterPage);
			}
		}

		#endregion CheckForConfirmationPage

		#region ForceClosedWizard

		/// <summary>
		/// Forces the wizard to close, regardless of whether user confirmation is turned on or off.
		/// </summary>
		[ComVisible(true)]
		public void ForceClosedWizard()
		{
			// The flag is never reset here, so any later close attempt also skips the
			// confirmation.
			this._forceClose = true;
			this.Close();
		}

		#endregion ForceClosedWizard

		#region CreateHelpProvider

		/// <summary>
		/// Method to create the HelpProvider object if it hasn't already been created.
		/// </summary>
		private void CreateHelpProvider()
		{
			// If we haven't created it yet, then create it.
			if (this._helpProvider == null)
			{
				this._helpProvider = new HelpProvider();
			}
		}

		#endregion CreateHelpProvider

		#region CreateLists

		/// <summary>
		/// Method to create the _pageList and _pages lists if they haven't already been created.
		/// </summary>
		/// <returns>A value of true, meaning that both lists are created (or were already created).</returns>
		private bool CreateLists()
		{
			// If we haven't created the page list yet, then create it.
			if (this._pages == null)
			{
				this._pages = new SortedList<string, WizardPage>();
			}

			// If we haven't created the pages list yet, then create it.
			if (this._pageList == null)
			{
				this._pageList = new List<string>();
			}

			// This always returns true, so callers' if blocks always run.
			return true;
		}

		#endregion CreateLists

		#region DoesUserDataExist

		/// <summary>
		/// Finds out if user data with a specific key exists.
		/// </summary>
		/// <param name="key">The key of the user key data to check.</param>
		/// <returns>A boolean value indicating if user data with the upplied key exists (true) or doesn't exist (false).</returns>
		public bool DoesUserDataExist(object key)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}

			// A missing store means no key exists, and this does not throw.
			return (this._userData != null) && this._userData.ContainsKey(key);
		}

		#endregion

		#region EnableButton

		/// <summary>
		/// Enables or disables the button type selected based on the value of the enable flag.
		/// </summary>
		/// <param name="buttonType">The button to enable/disable. May be the NEXT, PREVIOUS, CANCEL, or FINISH button.</param>
		/// <param name="enable">If a value of <b>true</b> the button is enabled, otherwise if a value of <b>false</b> the button will be disabled.</param>
		[ComVisible(true)]
		public void EnableButton(ButtonType buttonType, bool enable)
		{
			this._buttonBar.EnableButton(buttonType, enable);
		}

		#endregion EnableButton

		#region EnableNavigationButtons

		/// <summary>
		/// Enables/disables the navigation buttons.
		/// </summary>
		internal void EnableNavigationButtons()
		{
			// Enable or disable the buttons as necessary.
			this.EnableButton(ButtonType.Previous, this.PreviousPage != null);
			// Previous depends only on a page existing before this one, not on the validity of the
			// current page.
			this.EnableButton(ButtonType.Next, this.ShouldEnableNextButton(this.ActivePage));
			this.EnableButton(ButtonType.Finish, this.ShouldEnableFinishButton(this.ActivePage));
			// The default button follows the Finish state, so Enter finishes when finishing is
			// allowed and otherwise moves next.
			if (this.ShouldEnableFinishButton(this.ActivePage))
			{
				this.DefaultButton = ButtonType.Finish;
			}
			else
			{
				this.DefaultButton = ButtonType.Next;
			}

			// This is a static check of the active page's Cancelable flag, and it allows cancel
			// when no page is active.
			this.EnableButton(ButtonType.Cancel, ShouldEnableCancelButton(this.ActivePage));
		}

		#endregion EnableNavigationButtons

		#region EnableNavigationSteps

		/// <summary>
		/// Enables/disables the navigation steps.
		/// </summary>
		internal void EnableNavigationSteps()
		{
			// Allow the navigation to next steps if the active page is valid.
			if (this.NextPage != null)
			{
				// Later steps are opened only when a next page exists. Otherwise Next is turned
				// off, although EnableNavigationButtons runs after this in
				// OnValidationStateChanged and sets Next again.
				this._navPanel.EnableNextSteps();
			}
			else
			{
				this.EnableButton(ButtonType.Next, false);
			}
		}

		#endregion EnableNavigationSteps

		#region FocusButton

		/// <summary>
		/// Sets the focus to the specified button.
		/// </summary>
		/// <param name="buttonType">The button to set focus to. May be the NEXT, PREVIOUS, CANCEL, or FINISH button.</param>
		public void FocusButton(ButtonType buttonType)
		{
			this._buttonBar.FocusButton(buttonType);
		}

		#endregion FocusButton

		#region FocusStep

		/// <summary>
		/// Sets the focus to the specified step.
		/// </summary>
		/// <param name="page">The page attached to the orientation panel step to set focus to.</param>
		public void FocusStep(WizardPage page)
		{
			this._navPanel.FocusStep(page);
		}

		#endregion FocusStep

		#region GetEnvironmentFont

		/// <summary>
		/// Returns the environment font in the passed in 'font' parameter.
		/// Should be overridden to return the font in the 'font' parameter and true in your derived class.
		/// </summary>
		/// <param name="font">Parameter that receives the environment font.</param>
		/// <returns>True if a derived class has supplied a font.</returns>
		[ComVisible(true)]
		public virtual bool GetEnvironmentFont(ref Font font)
		{
			// The base class supplies no font. Overrides must fill the font and return true.
			return false;
		}

		#endregion GetEnvironmentFont

		#region GetMaxSizeFromPage

		/// <summary>
		/// Searches through a page and all of it's sub pages for largest preferred size specified in
		/// those pages.
		/// </summary>
		/// <param name="page">The WizardPage to check.</param>
		/// <param name="theMaxSize">The current maximum size.</param>
		private void GetMaxSizeFromPage(WizardPage page, ref Size theMaxSize)
		{
			// An empty preferred size leaves the maximum unchanged. Each dimension is raised on
			// its own. For example, a maximum of 500x400 and a page of 600x300 give 600x400.
			Size preferredPageSize = page.PreferredSize;

			if (!preferredPageSize.IsEmpty)
			{
				// Compare the size with our current max sizes.
				if (theMaxSize.Width < preferredPageSize.Width)
				{
					theMaxSize.Width = preferredPageSize.Width;
				}

				if (theMaxSize.Height < preferredPageSize.Height)
				{
					theMaxSize.Height = preferredPageSize.Height;
				}
			}

			// Traverse through the sub pages.
			for (int subpageIndex = 0; subpageIndex < page.SubPageCount; subpageIndex++)
			{
				WizardPage subpage = page.GetSubPage(subpageIndex);

				// Recursion follows the sub page nesting to any depth.
				this.GetMaxSizeFromPage(subpage, ref theMaxSize);
			}
		}

		#endregion GetMaxSizeFromPage

		#region GetOrientationPanelBackColor

		/// <summary>
		/// Allows the derived class to return a different background color for the Orientation Panel.
		/// </summary>
		/// <param name="color">Color from derived class that will be used for Orientation Panel.</param>
		/// <returns>True if a derived class has changed the color for the Orientation Panel.</returns>
		[ComVisible(true)]
		public virtual bool GetOrientationPanelBackColor(ref Color color)
		{
			return false;
		}

		#endregion GetOrientationPanelBackColor

		#region GetOrientationPanelForeColor

		/// <summary>
		/// Allows the derived class to return a different fore color for the Orientation Panel.
		/// </summary>
		/// <param name="color">Color from derived class that will be used for Orientation Panel.</param>
		/// <returns>True if a derived class has changed the foregound color for the Orientation Panel.</returns>
		[ComVisible(true)]
		public virtual bool GetOrientationPanelForeColor(ref Color color)
		{
			return false;
		}

		#endregion GetOrientationPanelForeColor

		#region GetPage

		/// <summary>
		/// Gets a reference to a wizard page by its index position within the wizard page list.
		/// </summary>
		/// <param name="index">The index of the page to retrieve within the wizard page list.</param>
		/// <returns>A WizardPage reference to the desired page.</returns>
		/// <exception cref="WizardFrameworkException">If the index is Out Of Bounds in relation to the wizard page list.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If the index is Out Of Bounds in relation to the wizard page list.</exception>
		[ComVisible(true)]
		public WizardPage GetPage(int index)
		{
			// The index is into the top-level order only. An index outside it throws from the
			// list.
			return this.GetPage(this._pageList[index]);
		}

		/// <summary>
		/// Gets a reference to a wizard page by its ID.
		/// </summary>
		/// <param name="pageId">The ID of the page to retrieve within the wizard.</param>
		/// <returns>A WizardPage reference to the desired page.</returns>
		/// <exception cref="ArgumentNullException">If the passed in pageId argument is a null reference (Nothing in Visual Basic).</exception>
		/// <exception cref="WizardFrameworkException">If the page doesn't exist within the wizard or if the wizard page list hasn't been created.</exception>
		[ComVisible(true)]
		public WizardPage GetPage(string pageId)
		{
			if (pageId == null)
			{
				throw new ArgumentNullException("pageId");
			}

			// If nothing has been added to the wizard, then throw exception.
			if (this._pages == null || this._pages.Count == 0)
			{
				// An empty wizard throws instead of searching.
				ThrowException(Resources.CouldNotGetPageFromEmptyList, pageId);
			}

			// If we don't have main page, look through subpages to find it.
			if (!this._pages.ContainsKey(pageId))
			{
				int index;
				// _pages.Count is the loop bound while _pageList is indexed, which relies on both
				// lists holding the same ids. Each top-level page searches its own sub pages, and
				// the first match wins.
				for (index = 0; index < this._pages.Count; index++)
				{
					// The _pages list has the WizardPage GUIDs as the key and WizardPage as value.
					// Get the WizardPage from the _pages list and use the GetPageFromSubPage function to find
					// the WizardPage object with the specified pageId.
					WizardPage subPage = this._pages[this._pageList[index]].GetSubPage(pageId);

					if (subPage != null)
					{
						return subPage;
					}
				}

				// ThrowException always throws, so a missing id never reaches the indexer below.
				ThrowException(Resources.CouldNotGetPageNotInList, pageId);
			}

			return this._pages[pageId];
		}

		#endregion GetPage

		#region GetPageAfter

		/// <summary>
		/// Gets the wizard page after the specified pageId.
		/// </summary>
		/// <param name="pageId">The page id of the page to get the page after it.</param>
		/// <returns>A WizardPage reference to the page.</returns>
		internal WizardPage GetPageAfter(string pageId)
		{
			// This is an iterative search for the page id.  When found, it returns the page after it.
			// If the page id wasn't found or if the page id is the last page in the wizard, then return a null reference (Nothing in Visual Basic).
			for (int index = 0; index < this._pageList.Count; index++)
			{
				// Only top-level ids are searched. An unknown id or the last page gives null. For
				// example, with A, B, C, B gives C and C gives null.
				if (this._pageList[index] == pageId)
				{
					if ((index + 1) == this._pageList.Count)
					{
						// This is the last page in the wizard. There is no "next page".
						return null;
					}

					// We found the page id, return the page after it.
					return this._pages[this._pageList[index + 1]];
				}
			}

			// There was no page with that page id.
			return null;
		}

		#endregion GetPageAfter

		#region GetUserData

		/// <summary>
		/// Gets user data from the wizard with a particular key.
		/// </summary>
		/// <param name="key">The key of the data to get.</param>
		/// <returns>The data at a particular key. The data must be cast back to its original type.</returns>
		/// <exception cref="ArgumentNullException">If the key is a null reference (Nothing in Visual Basic).</exception>
		/// <exception cref="ArgumentException">If no user data was found with the key.</exception>
		[ComVisible(true)]
		public object GetUserData(object key)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}

			// With no stored data, any key returns null. Once data exists, an unknown key throws
			// ArgumentException instead.
			if ((this._userData != null) && (this._userData.Count != 0))
			{
				if (this._userData.ContainsKey(key))
				{
					return this._userData[key];
				}

				// ThrowArgumentException always throws, so this never falls through to return
				// null.
				ThrowArgumentException(Resources.NoUserDataWithKey, key.ToString());
			}

			// If get here, no user data and return a null reference (Nothing in Visual Basic).
			return null;
		}

		#endregion GetUserData

		#region GoToPage

		/// <summary>
		/// Go to a specified WizardPage.
		/// </summary>
		/// <param name="page">The WizardPage to go to.</param>
		[ComVisible(true)]
		public virtual void GoToPage(WizardPage page)
		{
			// Call the deactivate or activate mothods of the wizard page's cancel execution of the function if it returns false.
			// Tempporarily save the value of _activePage.
			WizardPage savedValueOfActivePage = this._activePage;

			// Move the active page in the wizard only if all 3 checks pass.
			if ((this._activePage != null) && (page != null) && this._activePage.CanDeactivate && page.CanActivate)
			{
				// If Deactivate returns false, the current page stays active and the target is
				// never asked.
				if (this._activePage.Deactivate())
				{
					// Activate returned false. Restore active page to what it was previously.
					// This makes sure that both - the wizard and the individual pages have the same active pages.
					if (!page.Activate())
					{
						// The target refused after the old page was already deactivated, so the
						// old page is activated again to keep the form and the pages agreeing on
						// the active page.
						savedValueOfActivePage.Activate();
					}
				}
			}
		}

		/// <summary>
		/// Go to a specified WizardPage.
		/// </summary>
		/// <param name="pageId">The ID of the wizard page to go to.</param>
		[ComVisible(true)]
		public void GoToPage(string pageId)
		{
			this.GoToPage(this.GetPage(pageId));
		}

		#endregion

		#region InsertPageAfter

		#region By page index

		/// <summary>
		/// Inserts a wizard page into the wizard after the specified page index.
		/// </summary>
		/// <param name="index">The index to insert the page at.</param>
		/// <param name="page">The page to insert into the wizard.</param>
		/// <returns>A Integer representing the POSITION (NOT INDEX) of the page inserted.</returns>
		/// <exception cref="ArgumentException">If there was a problem with the page object being added.</exception>
		/// <exception cref="WizardFrameworkException">If there was a problem adding the page to the wizard.</exception>
		[ComVisible(true)]
		public int InsertPageAfter(int index, WizardPage page)
		{
			// The index is resolved to the top-level id at that position before inserting.
			return this.InsertPageAfter(this._pageList[index], page);
		}

		#endregion

		#region By page id

		/// <summary>
		/// Inserts a wizard page into the wizard after specified page.
		/// </summary>
		/// <param name="pageId">The ID of the wizard page to insert after.</param>
		/// <param name="page">The page to insert into the wizard.</param>
		/// <returns>A Integer representing the POSITION (NOT INDEX) of the page inserted.</returns>
		/// <exception cref="ArgumentException">If there was a problem with the page object being added.</exception>
		/// <exception cref="WizardFrameworkException">If there was a problem adding the page to the wizard.</exception>
		[ComVisible(true)]
		public int InsertPageAfter(string pageId, WizardPage page)
		{
			ValidatePage(page);

			if (this.CreateLists())
			{
				// Cannot have a BranchPage as the very first page of the wizard, not even with an insert operation.
				CheckBranchPage(page);

				if (this._pages.ContainsKey(page.Id))
				{
					ThrowException(Resources.CouldNotInsertPageExists, page.Id);
				}

				int position = this._pageList.IndexOf(pageId);
				if (position < 0)
				{
					ThrowException(Resources.CouldNotInsertPageBeforeNotExist, page.Id, pageId, pageId);
				}

				// When the anchor exists, position is always below Count, so this rejects every
				// ConfirmationPage inserted through this method.
				if ((page.GetType() == typeof(ConfirmationPage)) && (position < this._pageList.Count))
				{
					ThrowException(Resources.ConfirmationPageNoAfterPage);
				}

				// Nothing may follow a ConfirmationPage, so the anchor itself must not be one.
				this.CheckForConfirmationPage(this._pages[pageId]);

				// Add the page to the wizard.

				// First add the page id to the _pageList list. The list indexer starts at 0 while
				// the position starts at 1. Also, add 1 because we are inserting after this position.
				this._pageList.Insert(position + 1, page.Id);
				try
				{
					this._pages.Add(page.Id, page);
					// The new step goes after the anchor's step, so the side panel order matches
					// _pageList.
					this._navPanel.InsertStepAfterPage(this._pages[pageId], page);

					// Make sure that the parent page is not set because we're now the main page.
					page.ParentPage = null;

					// Refresh the navigational buttons.
					this.OnValidationStateChanged(null);

					// The page has been successfully added to the wizard.
					page.DisplayedInWizard();

					return position + 1;
				}
				catch
				{
					// Remove the item that was added to _pageList to keep both in sync.
					this._pageList.Remove(page.Id);
					throw;
				}
			}

			return -1;
		}

		#endregion

		#endregion

		#region InsertPageBefore

		#region By page index

		/// <summary>
		/// Inserts a wizard page into the wizard before the specified page position.
		/// </summary>
		/// <param name="index">The index to insert the page at.</param>
		/// <param name="page">The page to insert into the wizard.</param>
		/// <returns>A Integer representing the POSITION (NOT INDEX) of the page inserted.</returns>
		/// <exception cref="ArgumentException">If there was a problem with the page object being added.</exception>
		/// <exception cref="WizardFrameworkException">If there was a problem adding the page to the wizard.</exception>
		[ComVisible(true)]
		public int InsertPageBefore(int index, WizardPage page)
		{
			// The index is resolved to the top-level id at that position before inserting.
			return this.InsertPageBefore(this._pageList[index], page);
		}

		#endregion

		#region By page id

		/// <summary>
		/// Inserts a wizard page into the wizard before the specified page.
		/// </summary>
		/// <param name="pageId">The ID of the wizard page to insert before.</param>
		/// <param name="page">The page to insert into the wizard.</param>
		/// <returns>A Integer representing the POSITION (NOT INDEX) of the page inserted.</returns>
		/// <exception cref="ArgumentException">If there was a problem with the page object being added.</exception>
		/// <exception cref="WizardFrameworkException">If there was a problem adding the page to the wizard.</exception>
		[ComVisible(true)]
		public int InsertPageBefore(string pageId, WizardPage page)
		{
			ValidatePage(page);

			if (this.CreateLists())
			{
				// Cannot have a BranchPage as the very first page of the wizard, not even with an insert operation.
				CheckBranchPage(page);

				if (this._pages.ContainsKey(page.Id))
				{
					ThrowException(Resources.CouldNotAddPageExists, page.Id);
				}

				int position = this._pageList.IndexOf(pageId);
				if (position < 0)
				{
					ThrowException(Resources.CouldNotInsertPageBeforeNotExist, page.Id, pageId, pageId);
				}

				// A ConfirmationPage is always refused here, because the anchor would then follow
				// it.
				if (page.GetType() == typeof(ConfirmationPage))
				{
					ThrowException(Resources.ConfirmationPageNoAfterPage);
				}

				// Add the page to the wizard.

				// First add the page id to the _pageList list. The list indexer starts at 0 wherease position starts at 1.
				this._pageList.Insert(position, page.Id);
				try
				{
					this._pages.Add(page.Id, page);
					// The anchor is looked up by id again after the insert, so its step is found
					// regardless of the new index.
					this._navPanel.InsertStepBeforePage(this._pages[pageId], page);

					// Make sure that the parent page is not set because we're now the main page.
					page.ParentPage = null;

					// Refresh the navigational buttons.
					this.OnValidationStateChanged(null);

					// The page has been successfully added to the wizard.
					page.DisplayedInWizard();

					return position;
				}
				catch
				{
					// Remove the item that was added to _pageList to keep both in sync.
					this._pageList.Remove(page.Id);
					throw;
				}
			}

			return -1;
		}

		#endregion

		#endregion

		#region IsButtonEnabled

		/// <summary>
		/// Finds out if a button type is enabled or disabled.
		/// </summary>
		/// <param name="buttonType">The button for which to find out the status.</param>
		/// <returns>A value of <b>true</b> means that the button is enabled and <b>false</b> means that the button is disabled.</returns>
		[ComVisible(true)]
		public bool IsButtonEnabled(ButtonType buttonType)
		{
			return this._buttonBar.IsButtonEnabled(buttonType);
		}

		#endregion IsButtonEnabled

		#region IsFinishPageType

		/// <summary>
		/// Internal function that can be used to determine whether a page is one of the types:
		/// SummaryPage, ProgressPage, or ConfirmationPage.
		/// </summary>
		/// <param name="page">The page to test.</param>
		/// <returns>A value of <b>true</b> means that the page is any one of the types described (evaluation complete) and <b>false</b> means that the type used to evaluate the page was neither of those types.</returns>
		/// <example>Pseudo Code:
		/// <code>
		/// Wizard wizard = new Wizard();
		/// MyPage myPage = new MyPage();
		/// if (wizard.IsFinishPageType(myPage))
		/// {
		///         // myPage is now assigned to one of the page types: SummaryPage, ProgressPage, or ConfirmationPage.
		/// }
		/// else
		/// {
		///         // myPage is now assigned to any derived type of WizardPage. It is not one of the specific types listed: SummaryPage, ProgressPage, or ConfirmationPage.
		/// }
		/// </code>
		/// </example>
		internal static bool IsFinishPageType(WizardPage page)
		{
			// Check for any one of the three types that we want to test against.
			return !(!IsPageType(page, typeof(SummaryPage)) && !IsPageType(page, typeof(ProgressPage)) && !IsPageType(page, typeof(ConfirmationPage)));
		}

		#endregion IsFinishPageType

		#region IsPageType

		/// <summary>
		/// Internal function that can be used to determine whether a page is of a certain type or derived from that type.
		/// This can be used to check if a certain page is a SummaryPage, ProgressPage, or ConfirmationPage since these certain specific
		/// types are stored in a reference of the type WizardPage.
		/// </summary>
		/// <param name="page">The page to reference to test against the compare type.</param>
		/// <param name="comparePageType">The type to compare against, e.g. SummaryPage, ProgressPage, ConfirmationPage.</param>
		/// <returns>A value of <b>true</b> if the passed in param data type is equal to the type specified in comparePageType param.</returns>
		/// <example>Pseudo Code:
		/// <code>
		/// Wizard wizard = new Wizard();
		/// MyPage myPage = new MyPage();
		/// if (wizard.IsPageType(myPage, typeof(SummaryPage)))
		/// {
		///         // myPage is now assigned to a WizardPage of the specified type.
		/// }
		/// else if (wizard.IsPageType(myPage, typeof(ProgressPage)))
		/// {
		///         // myPage is now assigned to a WizardPage of the specified type.
		/// }
		/// else if (wizard.IsPageType(myPage, typeof(ConfirmationPage)))
		/// {
		///         // myPage is now assigned to a WizardPage of the specified type.
		/// }
		/// else
		/// {
		///         // myPage is now assigned to any derived type of WizardPage. It's a comparison that failed to evaluate the page for a match to the specific type.
		/// }
		/// </code>
		/// </example>
		internal static bool IsPageType(WizardPage page, Type comparePageType)
		{
			if (page != null)
			{
				// The walk goes up the base types, so derived pages match. It stops before object,
				// and a null page returns false.
				for (Type t = page.GetType(); t != typeof(object); t = t.BaseType)
				{
					if (t == comparePageType)
					{
						// The passed in parameter is indeed of the compare type or derived from it.
						return true;
					}
				}
			}

			// The passed in parameter is not of the compare type.
			return false;
		}

		#endregion IsPageType

		#region NextPageFromPage

		/// <summary>
		/// Gets the next page in the wizard after a specified page.
		/// </summary>
		/// <param name="thePage">The page to get the next page from.</param>
		/// <returns>A WizardPage reference to the next page in the wizard after the specified parameter, or a null reference (Nothing in Visual Basic) if the next page could not be determined.</returns>
		/// <exception cref="ArgumentNullException">If the thePage is null.</exception>
		[ComVisible(true)]
		public WizardPage NextPageFromPage(WizardPage thePage)
		{
			// Perform null check for the passed in page data.
			if (thePage == null)
			{
				throw new ArgumentNullException("thePage");
			}

			// First check to see if it's a BranchPage type. If it is, then the first thing we have to do is make sure the sub-pages of the BranchPage type are actually created.
			// If they are created, then we may go through the _subPage loop below. Otherwise use the standard wizard page sort order _pageList list to determine what is the
			// next page.
			if (thePage.SubPageCount > 0)
			{
				// Look for any sub pages.
				WizardPage subPage = thePage.GetSubPage(0);

				// Is this a branch page?
				if (subPage is BranchPage)
				{
					// When the first sub page is a BranchPage, the sub pages are alternative
					// branches. Only the branch selected by BranchPageId is entered, at its first
					// page. If no branch is selected, or the first branch has no pages, the code
					// falls through to the sibling or top-level lookup below.
					if (!string.IsNullOrEmpty(thePage.BranchPageId) && (subPage.SubPageCount > 0))
					{
						try
						{
							return thePage.GetSubPage(thePage.BranchPageId).GetSubPage(0);
						}
						catch (WizardFrameworkException)
						{
							//// in theory this shouldn't happen
						}
					}
				}
				else
				{
					// Ordinary sub pages are entered depth-first, so the next page after a parent
					// is its first sub page, not its top-level successor.
					return subPage;
				}
			}

			// Check if the page is a sub page of another page or not.
			if (thePage.ParentPage == null)
			{
				// This is not a sub page of another page.
				return this.GetPageAfter(thePage.Id);
			}

			// The given page is a sub page then we get the next sub page since the passed in thePage variable is a valid sub page in this case.
			return thePage.ParentPage.GetSubPageAfter(thePage.Id);
		}

		#endregion NextPageFromPage

		#region OnCancel

		/// <summary>
		/// Processes a cancel button click.
		/// </summary>
		[ComVisible(true)]
		public virtual void OnCancel()
		{
			// Close goes through OnClosing, so the cancel confirmation applies.
			this.Close();
		}

		#endregion OnCancel

		#region OnCancelClicked

		/// <summary>
		/// Event handler for the cancel button click.
		/// </summary>
		/// <param name="sender">The object that raised the event - it should be the cancel button.</param>
		/// <param name="e">The EventArgs arguments that pertains to the Click event.</param>
		internal void OnCancelClicked(object sender, EventArgs e)
		{
			this.OnCancel();
		}

		#endregion OnCancelClicked

		#region OnClosing

		/// <summary>
		/// Overrides the base class onclosing event handler.
		/// </summary>
		/// <param name="e">The event that specifies the form is closing.</param>
		protected override void OnClosing(CancelEventArgs e)
		{
			// Don't perform any checks if the ForceClosedWizard function was called.
			if (!this._forceClose)
			{
				// If on any page other than the Confirmation page,
				// thow a message box after cancel is pressed.
				if ((this._activePage != null) && (!(this._activePage.GetType() == typeof(ConfirmationPage))) && (this._displayConfirmation) && (ShowMessageBoxWithOptions(this.ConfirmationMessage, Resources.CancelConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.No))
				{
					// This runs for every close, including the title bar button and OnCancel. The
					// prompt is skipped when the close is forced, when no page is active, when the
					// active page is exactly a ConfirmationPage, or when DisplayConfirmation is
					// false. Answering No keeps the wizard open.
					e.Cancel = true;
				}
			}
		}

		#endregion OnClosing

		#region OnFinish

		/// <summary>
		/// Processes a finish button click.
		/// </summary>
		[ComVisible(true)]
		public virtual void OnFinish()
		{
			// The flag is set for both branches, so pages reacting to the move or to the close see
			// it as a forward move. The finally block clears it even if a page throws.
			this._movingNext = true;
			try
			{
				WizardPage currentPage = this.ActivePage;
				// If the page after the active one is a Summary, Progress or Confirmation page,
				// Finish moves forward to it instead of closing the wizard.
				if (currentPage != null && IsFinishPageType(this.NextPageFromPage(currentPage)))
				{
					this.OnNext();
				}
				else
				{
					// Forcing the close skips the cancel confirmation in OnClosing. The flag is
					// reset right after, so later closes ask again.
					this._forceClose = true;
					this.Close();
					this._forceClose = false;
					// Only a finish that closes the wizard gives its result: setting it closes a
					// modal wizard, so a move to a progress page would end the wizard there.
					this.DialogResult = DialogResult.OK;
				}
			}
			finally
			{
				this._movingNext = false;
			}
		}

		#endregion OnFinish

		#region OnFinishClicked

		/// <summary>
		/// Event handler for the finish button click.
		/// </summary>
		/// <param name="sender">The object that raised the event - it should be the finish button.</param>
		/// <param name="e">The EventArgs arguments that pertains to the Click event.</param>
		internal void OnFinishClicked(object sender, EventArgs e)
		{
			this.OnFinish();
		}

		#endregion OnFinishClicked

		#region OnHelpRequested

		/// <summary>
		/// After F1 or Help button was pressed on a wizard page, sets the correct HelpKeyword before
		/// base.OnHelpRequested(hevent) is called.
		/// </summary>
		/// <param name="hevent">EventArgs describing the event.</param>
		[ComVisible(true)]
		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			// If the base handling already dealt with the request, for example through a control's
			// own help, the page and wizard keywords are not used.
			base.OnHelpRequested(hevent);

			if (!hevent.Handled)
			{
				if (!string.IsNullOrEmpty(this.HelpFile))
				{
					// HelpFile can only be non-empty after its setter ran, and that setter creates
					// _helpProvider.
					string originalKeyword = this._helpProvider.GetHelpKeyword(this);

					// In case we should come back an empty string, make it null so we don't display help for this control.
					if (string.IsNullOrEmpty(originalKeyword))
					{
						originalKeyword = null;
					}

					// A keyword on the active page takes priority over the wizard-wide keyword.
					if (!string.IsNullOrEmpty(this._activePage.HelpKeyword))
					{
						// Use the HelpKeyword specified with the page.
						this.SetControlHelpKeyword(this, this._activePage.HelpKeyword);
						// The keyword is set only for this call and then restored, so the form's
						// own keyword is left as it was.
						base.OnHelpRequested(hevent);

						// Restore original keyword.
						this.SetControlHelpKeyword(this, originalKeyword);
					}
					else if (!string.IsNullOrEmpty(this._helpKeyword))
					{
						// Use the HelpKeyword for this wizard page.
						this.SetControlHelpKeyword(this, this._helpKeyword);
						base.OnHelpRequested(hevent);

						// Restore original keyword.
						this.SetControlHelpKeyword(this, originalKeyword);
					}
				}

				// The request is marked handled even when no help file is set, so it does not go
				// on to parent windows.
				hevent.Handled = true;
			}
		}

		#endregion

		#region OnLoad

		/// <summary>
		/// Occurs before the wizard is displayed for the first time.
		/// </summary>
		/// <param name="e">An EventArgs indicating the onload event.</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Fonts must exist before the regular font is applied.
			WizardSettings.CreateFonts(this);

			WizardSettings.InitFontRegular(this);

			// Ensure that the contrast between the link labels and the window is sufficient.
			this._navPanel.SetVSColors();

			this._navPanel.BackColor = this._interiorPagePanel.BackColor;
			// Escape now clicks the cancel button, which runs OnCancel.
			this.CancelButton = this._buttonBar.CancelButton;

			// Resizing must come before centering, so the form is centered at its final size.
			this.ResizeForm();

			// Move the form so that it is in the center of the main program form.
			this.CenterToParent();
		}

		#endregion OnLoad

		#region OnNavigationStepKeyPress

		/// <summary>
		/// When a navigation link label is activated with a key, the wizard takes the user to the page that is presented by the link.
		/// </summary>
		/// <param name="page">The WizardPage at which the user key pressed to.</param>
		[ComVisible(true)]
		public void OnNavigationStepKeyPress(WizardPage page)
		{
			// Pages can read MovingNavigationStepKeyPress during the move. The finally block
			// clears it even if a page throws.
			this._movingNavStepKeyPress = true;
			try
			{
				this.GoToPage(page);
			}
			finally
			{
				this._movingNavStepKeyPress = false;
			}
		}

		#endregion OnNavigationStepKeyPress

		#region OnNavigationStepMouseClicked

		/// <summary>
		/// When a navigation link label is clicked, the wizard takes the user to the page that is presented by the link.
		/// </summary>
		/// <param name="page">The WizardPage at which the user clicked to.</param>
		[ComVisible(true)]
		public void OnNavigationStepMouseClicked(WizardPage page)
		{
			// Pages can read MovingNavigationStepMouseClick during the move. The finally block
			// clears it even if a page throws.
			this._movingNavStepMouseClick = true;
			try
			{
				this.GoToPage(page);
			}
			finally
			{
				this._movingNavStepMouseClick = false;
			}
		}

		#endregion OnNavigationStepMouseClicked

		#region OnNext

		/// <summary>
		/// Processes a next button click.
		/// </summary>
		[ComVisible(true)]
		public void OnNext()
		{
			this._movingNext = true;
			try
			{
				// The skip target is used once and then cleared, even when GoToPage refused the
				// move because of CanDeactivate or CanActivate.
				if (this.SkipToWizardPage != null)
				{
					this.GoToPage(this.SkipToWizardPage);
					this.SkipToWizardPage = null;
				}
				else
				{
					// NextPage ignores SkipToWizardPage. If it is null, GoToPage does nothing.
					this.GoToPage(this.NextPage);
				}
			}
			finally
			{
				this._movingNext = false;
			}
		}

		#endregion OnNext

		#region OnNextClicked

		/// <summary>
		/// Event handler for the next button click.
		/// </summary>
		/// <param name="sender">The object that raised the event - it should be the next button.</param>
		/// <param name="e">The EventArgs arguments that pertains to the Click event.</param>
		internal void OnNextClicked(object sender, EventArgs e)
		{
			this.OnNext();
		}

		#endregion OnNextClicked

		#region OnPrevious

		/// <summary>
		/// Processes a previous button click.
		/// </summary>
		[ComVisible(true)]
		public void OnPrevious()
		{
			// Pages can read MovingPrevious during the move. The finally block clears it even if a
			// page throws.
			this._movingPrevious = true;
			try
			{
				this.GoToPage(this.PreviousPage);
			}
			finally
			{
				this._movingPrevious = false;
			}
		}

		#endregion OnPrevious

		#region OnPreviousClicked

		/// <summary>
		/// Event handler for the previous button click.
		/// </summary>
		/// <param name="sender">The object that raised the event - it should be the previous button.</param>
		/// <param name="e">The EventArgs arguments that pertains to the Click event.</param>
		internal void OnPreviousClicked(object sender, EventArgs e)
		{
			this.OnPrevious();
		}

		#endregion OnPreviousClicked

		#region OnValidationStateChanged

		/// <summary>
		/// Triggered when a wizard page states that it's validity code has changed.
		/// The parameter "page" passed in has it's valid data member set to false.
		/// </summary>
		/// <param name="page">Wizard page that triggered this event, or null to refresh with current page.</param>
		[ComVisible(true)]
		public virtual void OnValidationStateChanged(WizardPage page)
		{
			// not worrying about the passed in page here
			// check to see if the navigation steps should be enabled and enabled them if so
			this.EnableNavigationSteps();

			// check to see if the navigation buttons should be enabled and enabled them if so
			this.EnableNavigationButtons();
		}

		#endregion OnValidationStateChanged

		#region RefreshPageLogo

		/// <summary>
		/// Redraw the artwork on the headerBanner and only change the logo used.
		/// This is handy for updating logos in a frame that doesn't change, like 
		/// the logos that would represent defaults in Setup and Policy Editor.
		/// </summary>
		[ComVisible(true)]
		public void RefreshPageLogo()
		{
			// Only the logo is replaced. The headline keeps its current text.
			if ((this._headerBannerPanel != null) && (this.ActivePage != null))
			{
				// Transfer over the logo from the wizard page.
				this._headerBannerPanel.PageLogo = this.ActivePage.Logo;
			}
		}

		#endregion RefreshPageLogo

		#region RemovePage

		/// <summary>
		/// Remove a wizard page from the wizard. One cannot remove the active page or pages
		/// which have an active page within them.
		/// </summary>
		/// <param name="index">The index of the page to remove within the wizard.</param>
		[ComVisible(true)]
		public void RemovePage(int index)
		{
			// The index is resolved to the top-level id before removal.
			this.RemovePage(this._pageList[index]);
		}

		/// <summary>
		/// Remove a wizard page from the wizard. One cannot remove the active page or pages
		/// which have an active page within them.
		/// </summary>
		/// <param name="pageId">The page id of the wizard page to remove within the wizard.</param>
		/// <exception cref="ArgumentNullException">If the page id is a null reference (Nothing in Visual Basic).</exception>
		/// <exception cref="WizardFrameworkException">If the wizard page list wasn't created or there was a problem removing the page.</exception>
		[ComVisible(true)]
		public void RemovePage(string pageId)
		{
			if (pageId == null)
			{
				throw new ArgumentNullException("pageId");
			}

			// If nothing has been added to the wizard, then throw exception.
			if (this._pages == null || this._pages.Count == 0)
			{
				ThrowException(Resources.CouldNotRemovePageListEmpty, pageId);
			}

			WizardPage wizardPageToRemove = this._pages[pageId];
			if (wizardPageToRemove == null)
			{
				ThrowException(Resources.CouldNotRemovePageNotInList, pageId);
			}
			else if (wizardPageToRemove == this._activePage)
			{
				// The active page cannot be removed, and neither can a page whose sub page is
				// active (checked next).
				ThrowException(Resources.CouldNotRemoveActivePage);
			}
			else if (wizardPageToRemove.HasActiveSubPage())
			{
				ThrowException(Resources.CouldNotRemovePageWithActiveSubPage, pageId);
			}

			// Remove subpages of this page.
			if (wizardPageToRemove.SubPageCount > 0)
			{
				// Sub pages are removed before the page itself leaves the wizard.
				wizardPageToRemove.RemoveAllSubPages();
			}

			// The page leaves _pages before _pageList and the nav panel, and the catch below
			// restores only _pages.
			this._pages.Remove(wizardPageToRemove.Id);

			try
			{
				// The index is captured before the id is removed, so a neighbouring page can be
				// chosen if the active page has disappeared.
				int pageIndex = this._pageList.IndexOf(pageId);

				this._pageList.Remove(pageId);
				this._navPanel.RemoveStep(wizardPageToRemove);

				// After the last page is removed, both lists are reset to null. PageCount then
				// returns 0, and the next add recreates the lists.
				if (this._pages.Count == 0)
				{
					// No more pages in the wizard.
					this._pages = null;
					this._pageList = null;
				}
				else
				{
					// Check if active page still exists if not then activate the next page and therefore set
					// this page as the active page.
					// Confirm that neither the _activePage and _activePage.TopMostPage.Id pages were removed.
					// Before the wizard starts no page is active, and none is activated here.
					if (this._activePage != null && !this._pages.ContainsKey(this._activePage.Id) && !this._pages.ContainsKey(this._activePage.TopMostPage.Id))
					{
						// active page has been removed so activate next or previous page
						if (pageIndex >= this._pages.Count)
						{
							// Removed last page so activate the previous page.
							pageIndex--;
						}

						// The new active page will have the id of the _pageList[pageIndex] index.
						this._pages[this._pageList[pageIndex]].Activate();
					}
				}

				// refresh the validation state
				this.OnValidationStateChanged(null);
			}
			catch
			{
				// The page removed from _pages before the try is put back when a later step
				// throws.
				this._pages.Add(wizardPageToRemove.Id, wizardPageToRemove);
				throw;
			}
		}

		#endregion RemovePage

		#region ResizeForm

		/// <summary>
		/// Sizes the form based on whether the orientation panel is shown and determines the largest
		/// preferred size of the wizard pages.
		/// </summary>
		private void ResizeForm()
		{
			// Initialize max width and height based on whether or not we're using the orientation panel.
            if (this._showOrientationPanel)
            {
			    this.Width = WizardSettings.FormWidthWithOrientationPanel;
			    this.Height = WizardSettings.FormHeightWithOrientationPanel;
            }
            else
            {
                this.Width = WizardSettings.FormWidthStandard;
                this.Height = WizardSettings.FormHeightStandard;
            }

			// The panels are scaled by the font against the designer's 6x13 (Mono's menu font is larger): the form
			// grows as much. Mono docks the panels in the size set here only with AutoSize off.
			this.AutoSize = false;
			this.Width = Math.Max(this.ScaleX(this.Width), (int)(this.Width * this.CurrentAutoScaleDimensions.Width / 6F));
			this.Height = Math.Max(this.ScaleY(this.Height), (int)(this.Height * this.CurrentAutoScaleDimensions.Height / 13F));

			Size maxSize = new Size(this.Width, this.Height);

			if(this._pages != null && this._pageList != null)
            {
                for (int index = 0; index < this._pages.Count; index++)
                {
                    // Grab the wizard page at the current index.
                    WizardPage wizardPage = this._pages[this._pageList[index]];
                    Size preferredPageSize = wizardPage.PreferredSize;

                    if (!preferredPageSize.IsEmpty)
                    {
                        // Compare the size with our current max sizes.
                        if (maxSize.Width < preferredPageSize.Width)
                        {
                            maxSize.Width = preferredPageSize.Width;
                        }

                        if (maxSize.Height < preferredPageSize.Height)
                        {
                            maxSize.Height = preferredPageSize.Height;
                        }
                    }

                    // Traverse through the sub pages.
                    for (int subpageIndex = 0; subpageIndex < wizardPage.SubPageCount; subpageIndex++)
                    {
                        WizardPage subpage = wizardPage.GetSubPage(subpageIndex);

                        this.GetMaxSizeFromPage(subpage, ref maxSize);
                    }
                }
            }
		}

		#endregion ResizeForm

		#region ScaleForLanguage

		/// <summary>
		/// Returns scale factor for UI scaling based on language.
		/// </summary>
		/// <returns>Returns scale factor for UI.</returns>
		private double ScaleForLanguage()
		{
			// Cultures whose name starts with "en" keep the base size, and every other culture is
			// made 30% larger. This reads CurrentCulture, while the constructor checks
			// CurrentUICulture for right-to-left.
			return System.Globalization.CultureInfo.CurrentCulture.Name.StartsWith("en", StringComparison.Ordinal) ? 1.0 : 1.3;
		}

		#endregion ScaleForLanguage

		#region ScaleX

		/// <summary>
		/// Returns a new width scaled for the video dpi setting and the language.
		/// </summary>
		/// <param name="oldX">Old width of form.</param>
		/// <returns>Scaled width.</returns>
		private int ScaleX(int oldX)
		{
			Graphics g = this.CreateGraphics();

			// At 96 dpi this factor is 15*96/9600 + 0.85 = 1.0, and it grows by 0.15 for every
			// extra 96 dpi, so high-DPI screens get more than linear growth. For example, at 144
			// dpi f = 0.225 + 0.85 = 1.075.
			float f = (float)((15d * g.DpiX / 9600d) + 0.85d);

			// The width is the DPI ratio times f times the language factor, truncated toward zero.
			// For example, 600 at 144 dpi in English is 600 * 1.5 * 1.075 = 967.5, giving 967; for
			// a non-English culture it is 967.5 * 1.3 = 1257.75, giving 1257. At 96 dpi in English
			// the width comes back unchanged.
			return (int)((oldX * (g.DpiX / 96d)) * f * ScaleForLanguage());
		}

		#endregion ScaleX

		#region ScaleY

		/// <summary>
		/// Returns a new height scaled for the video dpi setting.
		/// </summary>
		/// <param name="oldY">The original height.</param>
		/// <returns>Returns a new height if the video dpi setting is not 96dpi.</returns>
		private int ScaleY(int oldY)
		{
			Graphics g = this.CreateGraphics();

			// Height scales by the DPI ratio only, with neither the extra factor nor the language
			// factor that ScaleX applies. For example, 600 at 120 dpi gives 750.
			return (int)(oldY * (g.DpiY / 96d));
		}

		#endregion ScaleY

		#region SetButtonAccessibilityName

		/// <summary>
		/// Sets the accessible name for a button.
		/// </summary>
		/// <param name="buttonType">Button for which to change accessible name.</param>
		/// <param name="accessibleName">New name for button.</param>
		public void SetButtonAccessibleName(ButtonType buttonType, string accessibleName)
		{
			this._buttonBar.SetButtonAccessibleName(buttonType, accessibleName);
		}

		#endregion SetButtonAccessibilityName

		#region SetButtonText

		/// <summary>
		/// Sets the text displayed on a button.
		/// </summary>
		/// <param name="buttonType">Button for which to change text.</param>
		/// <param name="buttonText">New text for button.</param>
		[ComVisible(true)]
		public void SetButtonText(ButtonType buttonType, string buttonText)
		{
			this._buttonBar.SetButtonText(buttonType, buttonText);
		}

		#endregion SetButtonText

		#region SetControlHelpKeyword

		/// <summary>
		/// This sets the associated help keyword with a given control. After this
		/// call, HelpRequested events will reference the associated help keyword when the
		/// resampling control has focus.
		/// </summary>
		/// <param name="ctrl">The control with which to associate the helpKeyword.</param>
		/// <param name="keyword">The help keyword to associate with the control.</param>
		[ComVisible(true)]
		public void SetControlHelpKeyword(Control ctrl, string keyword)
		{
			// Create the HelpProvider object if it hasn't already been created.
			this.CreateHelpProvider();

			// If we aren't going to use a helpKeyword, turn off the helpprovider for the control.
			if (string.IsNullOrEmpty(keyword))
			{
				// An empty keyword hides help for the control but is still stored, which clears
				// any earlier keyword.
				this._helpProvider.SetShowHelp(ctrl, false);
				this._helpProvider.SetHelpKeyword(ctrl, keyword);
				return;
			}

			this._helpProvider.SetShowHelp(ctrl, true);

			this._helpProvider.SetHelpKeyword(ctrl, keyword);
			// The keyword is interpreted as a topic id in the help file.
			this._helpProvider.SetHelpNavigator(ctrl, HelpNavigator.TopicId);
		}

		#endregion SetControlHelpKeyword

		#region SetControlHelpPopupText

		/// <summary>
		/// This sets the associated help popup text with a given control. After this
		/// call, HelpRequested events will display the associated help popup text when the Wizard
		/// form has focus and the control.
		/// </summary>
		/// <param name="ctrl">The control with which to associate the helpText.</param>
		/// <param name="helpText">The help popup text to associate with the control.</param>
		[ComVisible(true)]
		public void SetControlHelpPopupText(Control ctrl, string helpText)
		{
			// Create the HelpProvider object if it hasn't already been created.
			this.CreateHelpProvider();

			// If we aren't going to use a helpKeyword, turn off the helpprovider for the control.
			if (string.IsNullOrEmpty(helpText))
			{
				// An empty text hides the popup for the control but is still stored, which clears
				// any earlier text.
				this._helpProvider.SetShowHelp(ctrl, false);
				this._helpProvider.SetHelpString(ctrl, helpText);
				return;
			}

			this._helpProvider.SetShowHelp(ctrl, true);

			this._helpProvider.SetHelpString(ctrl, helpText);
		}

		#endregion SetControlHelpPopupText

		#region SetOrientationPaneContinueable

		/// <summary>
		/// Used to display a graphic by the next step in the Orientation Pane that
		/// indicates that they can or cannot continue to the next page.
		/// </summary>
		/// <param name="bCanContinue">True if they can continue, otherwise false.</param>
		internal void SetOrientationPaneContinueable(bool bCanContinue)
		{
			this._navPanel.SetContinueable(bCanContinue);
		}
	
		#endregion SetOrientationPaneContinueable
	
		#region SetUserData

		/// <summary>
		/// Sets user data in the wizard that one page may set and all pages
		/// may use.  Key values support strings and integers.
		/// </summary>
		/// <param name="key">The key from which the data will be retrieved.</param>
		/// <param name="data">The data to store.</param>
		/// <exception cref="ArgumentNullException">If the key passed in is a null reference (Nothing in Visual Basic).</exception>
		[ComVisible(true)]
		public void SetUserData(object key, object data)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}

			if (this._userData == null)
			{
				this._userData = new Hashtable();
			}

			// Storing under an existing key replaces the old value. A null value is stored as it
			// is.
			if (this._userData.ContainsKey(key))
			{
				this._userData.Remove(key);
			}

			this._userData.Add(key, data);
		}

		#endregion SetUserData

		#region SetUserDataStorageObject

		/// <summary>
		/// Sets user data storage object in the wizard that one page may set and populate
		/// and allow all pages to share the information.
		/// </summary>
		/// <param name="userStorageObject">The storage object that contains the user storage data.</param>
		/// <exception cref="ArgumentNullException">If the userStorageObject storage object is a null reference (Nothing in Visual Basic).</exception>
		[ComVisible(true)]
		public void SetUserDataStorageObject(Hashtable userStorageObject)
		{
			if (userStorageObject == null)
			{
				throw new ArgumentNullException("userStorageObject");
			}

			this._userData = null;
			// The caller's Hashtable is used directly, so later changes on either side are shared,
			// and any previously stored data is dropped.
			this._userData = userStorageObject;
		}

		#endregion

		#region ShouldEnableCancelButton

		/// <summary>
		/// Internal function to determine if the Cancel button should be enabled.
		/// </summary>
		/// <param name="page">WizardPage to check for starting evaluation.</param>
		/// <returns>True if the Cancel button should be enabled.</returns>
		internal static bool ShouldEnableCancelButton(WizardPage page)
		{
			// Assume they can always cancel if there's not an active page.
			if (page == null)
			{
				// With no active page, cancelling is always allowed.
				return true;
			}

			// Now, just check this page.
			if (!page.Cancelable)
			{
				return false;
			}

			return true;
		}

		#endregion ShouldEnableCancelButton

		#region ShouldEnableFinishButton

		/// <summary>
		/// Internal function to determine if the finish button should
		/// be enabled depending on what the current active page is.
		/// </summary>
		/// <param name="activePage">The page that is active, typically just a SummaryPage or a ProgressPage.</param>
		/// <returns>True if the finish button should be enabled.</returns>
		internal bool ShouldEnableFinishButton(WizardPage activePage)
		{
			// If the active page is null, let them finish.
			if (activePage == null)
			{
				// A null page here is normally the end of the chain reached by recursion, so a
				// valid last page lets the user finish.
				return true;
			}

			// If the active page is a BranchPage, do not allow them to finish because this is virtually non-existent.
			if (IsPageType(activePage, typeof(BranchPage)))
			{
				// IsPageType also matches classes derived from BranchPage, so none of them can
				// finish.
				return false;
			}

			// If the page is a summary page or a progress page,
			// they should be able to finish them no matter what,
			// since they numbers are gathered from logic in those pages.
			if (IsPageType(activePage, typeof(SummaryPage)) || IsPageType(activePage, typeof(ProgressPage)) || IsPageType(activePage, typeof(ConfirmationPage)))
			{
				// Finish-type pages end the walk without checking their own validity or visited
				// state.
				return true;
			}
			else
			{
				// Cannot finish if the page is not skippable and has not been visited.
				if (!activePage.Skippable && !activePage.Visited)
				{
					return false;
				}
			}

			// Return false if the page is not valid.
			if (!activePage.IsDataValid)
			{
				return false;
			}

			// Get the next page from the active page.
			WizardPage nextPage = this.NextPageFromPage(activePage);

			// The page cannot be its own next page.
			if (activePage == nextPage)
			{
				// This guards only against a page that names itself as next. A longer cycle would
				// keep the recursion going.
				return false;
			}

			// Recursively continue this call on the next page.
			return this.ShouldEnableFinishButton(nextPage);
		}

		#endregion ShouldEnableFinishButton

		#region ShouldEnableNextButton

		/// <summary>
		/// Internal function to determine if the next button should
		/// be enabled depending on what the current active page is.
		/// </summary>
		/// <param name="activePage">The page that is active, typically just a SummaryPage or a ProgressPage.</param>
		/// <returns>True if next button should be enabled.</returns>
		internal bool ShouldEnableNextButton(WizardPage activePage)
		{
			if (activePage == null)
			{
				return false;
			}

			if (!activePage.IsDataValid)
			{
				return false;
			}

			WizardPage nextPage = this.NextPageFromPage(activePage);

			if (nextPage == null)
			{
				return false;
			}

			// Next stays disabled when the following page is a finish-type page. The Finish button
			// is then used instead, and OnFinish advances to that page rather than closing.
			return !IsFinishPageType(nextPage);
		}

		#endregion ShouldEnableNextButton

		#region ShowMessageBoxWithOptions

		/// <summary>
		/// Wraps the MessageBox.Show method. Reason being is we need to support RTL
		/// operating systems because of RTL cultures.
		/// </summary>
		/// <param name="message">Same message as parameter value in the MessageBox.Show method.</param>
		/// <param name="caption">Same caption as parameter value in the MessageBox.Show method.</param>
		/// <param name="buttons">Same buttons as parameter value in the MessageBox.Show method.</param>
		/// <param name="icon">Same icon as parameter value in the MessageBox.Show method.</param>
		/// <param name="defaultButton">Same defaultButton as parameter value in the MessageBox.Show method.</param>
		/// <param name="options">Same options as parameter value in the MessageBox.Show method; only used on RTL systems.</param>
		/// <returns>Same DialogResult object as return value in the MessageBox.Show method.</returns>
		private static DialogResult ShowMessageBoxWithOptions(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
		{
			// MessageBoxOptions
			MessageBoxOptions msgOptions = 0;

			// See if we are running on an RTL system, if so, use the RightAlign and RtlReading options
			if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
			{
				// The options passed by the caller are applied only under a right-to-left
				// CurrentCulture. Otherwise no options are used, so DefaultDesktopOnly from
				// OnClosing has no effect there.
				msgOptions = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading | options;
			}

			return MessageBox.Show(message, caption, buttons, icon, defaultButton, msgOptions);
		}

		#endregion ShowMessageBoxWithOptions

		#region Start

		/// <summary>
		/// Starts the wizard by displaying it in Modal mode.
		/// </summary>
		/// <exception cref="WizardFrameworkException">If the wizard page list does not contain any page items.</exception>
		[ComVisible(false)]
		public void Start()
		{
			this.Start(null);
		}

		/// <summary>
		/// Starts the wizard by displaying it in Modal mode with an owner window.
		/// </summary>
		/// <param name="parent">The window that will own this wizard.</param>
		/// <exception cref="WizardFrameworkException">If the wizard page list does not contain any page items.</exception>
		[ComVisible(false)]
		public void Start(IWin32Window parent)
		{
			// If there's no active page assigned, then throw error because the form cannot start.
			if ((this._pages == null) || (this._pages.Count == 0))
			{
				ThrowException(Resources.CouldNotDisplayWizardNoPage);
			}

			// The first top-level page becomes active before branches are verified and Activate is
			// called. GoToPage and UpdateTitle do nothing while _activePage is null.
			this._activePage = this._pages[this._pageList[0]];

			// Verify the branch pages of every page.
			for (int index = 0; index < this._pageList.Count; index++)
			{
				// Branches are checked for every top-level page and, recursively, for all their
				// sub pages, so a next page can be found through each BranchPage.
				this.VerifyBranchPages(this._pages[this._pageList[index]]);
			}

			// Activate the first page so that the
			// nav panel displays correctly.
			this._activePage.Activate();

			// Update the title with proper page number.
			this.UpdateTitle();

			if (parent == null)
			{
				// ShowDialog blocks until the wizard closes.
				this.ShowDialog();
			}
			else
			{
				this.ShowDialog(parent);
			}
		}

		#endregion Start

		#region StartModeless

		/// <summary>
		/// Starts the wizard in Modeless mode.
		/// </summary>
		/// <param name="parent">The window that will own this wizard.</param>
		/// <exception cref="WizardFrameworkException">If the wizard page list does not contain any page items.</exception>
		[ComVisible(true)]
		public void StartModeless(IWin32Window parent)
		{
			// If there's no active page assigned, then throw error because the form cannot start.
			if ((this._pages == null) || (this._pages.Count == 0))
			{
				ThrowException(Resources.CouldNotDisplayWizardNoPage);
			}

			// This uses the same setup order as Start: active page first, then branch
			// verification, then activation and the title.
			this._activePage = this._pages[this._pageList[0]];

			// Verify the branch pages of every page.
			for (int index = 0; index < this._pageList.Count; index++)
			{
				this.VerifyBranchPages(this._pages[this._pageList[index]]);
			}

			// activate the first page so that the
			// nav panel displays correctly
			this._activePage.Activate();

			// Update the title with proper page number.
			this.UpdateTitle();

			// Bring up the form in modeless mode.
			if (parent == null)
			{
				// Show returns at once. The caller must keep the form alive and observe its
				// closing itself.
				this.Show();
			}
			else
			{
				this.Show(parent);
			}
		}

		#endregion StartModeless

		#region ThrowArgumentException

		/// <summary>
		/// Helper method to localize error strings to the current culture before passing the information to the exception class.
		/// </summary>
		/// <param name="msg">Source string with appropriate tokens included.</param>
		/// <param name="args">Arguments to insert in the token spaces of the original string.</param>
		/// <exception cref="ArgumentException">If there's a problem with the information passed into a method.</exception>
		public static void ThrowArgumentException(string msg, params object[] args)
		{
			// This always throws an ArgumentException formatted with the current culture, and
			// callers rely on it never returning.
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, msg, args));
		}

		#endregion ThrowArgumentException

		#region ThrowException

		/// <summary>
		/// Helper method to localize error strings to the current culture before passing the information to the exception class.
		/// </summary>
		/// <param name="msg">Source string with appropriate tokens included.</param>
		/// <param name="args">Arguments to insert in the token spaces of the original string.</param>
		/// <exception cref="WizardFrameworkException">If there's a problem with the wizard framework.</exception>
		public static void ThrowException(string msg, params object[] args)
		{
			// This always throws, so callers rely on it never returning. The message placeholders
			// must match args, or string.Format throws instead.
			throw new WizardFrameworkException(string.Format(System.Globalization.CultureInfo.CurrentCulture, msg, args));
		}

		#endregion ThrowException

		#region UpdateTitle

		/// <summary>
		/// Updates the title of the wizard with the appropriate page number and total count
		/// information.
		/// </summary>
		[ComVisible(true)]
		public void UpdateTitle()
		{
			// Don't bother if the active page or the navigation step hasn't been set yet.
			if ((this._navPanel != null) && (this._activePage != null))
			{
				// The page number is the 1-based position of the active page's step among the nav
				// panel's controls. A step that is not found gives 0. For example, the third of
				// five steps with NumberOfN formats the title with 3 and 5.
				int pageNumber = this._navPanel.Controls.IndexOf(this._activePage.NavStep.Parent) + 1;
				switch (this._wizardTitleType)
				{
					case TitleType.Number:
						this.Text = string.Format(CultureInfo.CurrentCulture, Resources.WizardTitleNumber, this._title, pageNumber);
						break;

					case TitleType.NumberOfN:
						this.Text = string.Format(CultureInfo.CurrentCulture, Resources.WizardTitleNumberOfN, this._title, pageNumber, this._navPanel.Controls.Count);
						break;

					default:
						this.Text = this._title;
						break;
				}
			}
		}

		#endregion UpdateTitle

		#region UserPreferenceChanged

		/// <summary>
		/// Need to listen for WM_SETTINGCHANGE so that system font changes, we can
		/// change our wizard form graphics.
		/// </summary>
		/// <param name="sender">The object that raised the event.</param>
		/// <param name="e">The Windows UserPreferenceChangedEventArgs.</param>
		private void UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
		{
			// Only window-category changes rebuild the fonts. Fonts are recreated before the
			// banner picks them up.
			if (e.Category == UserPreferenceCategory.Window)
			{
				WizardSettings.CreateFonts(this);

				this._headerBannerPanel.UpdateFonts();
			}
		}

		#endregion UserPreferenceChanged

		#region ValidatePage

		/// <summary>
		/// Checks the validity of a wizard page.
		/// </summary>
		/// <param name="page">The page to check for validity.</param>
		/// <exception cref="ArgumentException">If the page isn't valid to insert into the wizard.</exception>
		public static void ValidatePage(WizardPage page)
		{
			if (page == null)
			{
				// A null page throws ArgumentNullException, and an empty id throws
				// WizardFrameworkException below.
				throw new ArgumentNullException("page");
			}

			// Make sure that page has a valid id.
			if (string.IsNullOrEmpty(page.Id))
			{
				ThrowException(Resources.InvalidPageId);
			}
		}

		#endregion ValidatePage

		#endregion Functions

        #region Private Functions

        #region VerifyBranchPages

        /// <summary>
        /// Internal method used to make sure that the parent of a BranchPage has a branch selected, for the page and all of its sub pages.
        /// </summary>
        /// <param name="page">Wizard page to check for branch page type.</param>
        private void VerifyBranchPages(WizardPage page)
        {
            // Check to see if this page is a BranchPage.
            if ((page.GetType() == typeof(BranchPage)) && (string.IsNullOrEmpty(page.ParentPage.BranchPageId)))
            {
                // ParentPage is never null here, because an exact BranchPage cannot be added as a
                // top-level page. This runs only when the parent has no branch selected yet, and
                // sub pages are visited in index order, so the first BranchPage in that order is
                // the one offered.
                page.ParentPage.OnBranchChange(page.Id);
            }

            // Check to see if the page contains any sub pages.
            for (int index = 0; index < page.SubPageCount; index++)
            {
                this.VerifyBranchPages(page.GetSubPage(index));
            }
        }

        #endregion VerifyBranchPages

        #endregion Private Functions

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components is never created by InitializeComponent, so it is usually null. Child
			// controls are disposed by the base class.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			if (disposing)
			{
				SystemEvents.UserPreferenceChanged -= this.UserPreferenceChanged;
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._headerBannerPanel = new HeaderBanner();
			this._pagePanel = new Panel();
			this._navButtonBarBorderLine = new Panel();
			this._interiorPagePanel = new Panel();
			this._buttonBar = new NavigationButtonBar();
			this._navPanel = new OrientationPanel();
			this._orientationPanelBorderLine = new Panel();
			this._pagePanel.SuspendLayout();
			this.SuspendLayout();
			//
			// _headerBannerPanel
			//
			this._headerBannerPanel.BackColor = SystemColors.Window;
			this._headerBannerPanel.Dock = DockStyle.Top;
			this._headerBannerPanel.HeadlineText = "Headline Text";
			this._headerBannerPanel.Location = new Point(0, 0);
			this._headerBannerPanel.Margin = new Padding(0);
			this._headerBannerPanel.MaximumSize = new Size(0, 64);
			this._headerBannerPanel.MinimumSize = new Size(0, 61);
			this._headerBannerPanel.Name = "_headerBannerPanel";
			this._headerBannerPanel.PageLogo = null;
			this._headerBannerPanel.Size = new Size(615, 61);
			this._headerBannerPanel.TabIndex = 0;
			this._headerBannerPanel.TabStop = false;
			//
			// _pagePanel
			//
			this._pagePanel.Controls.Add(this._navButtonBarBorderLine);
			this._pagePanel.Controls.Add(this._interiorPagePanel);
			this._pagePanel.Controls.Add(this._buttonBar);
			this._pagePanel.Dock = DockStyle.Fill;
			this._pagePanel.Location = new Point(180, 61);
			this._pagePanel.Margin = new Padding(0);
			this._pagePanel.Name = "_pagePanel";
			this._pagePanel.Size = new Size(435, 357);
			this._pagePanel.TabIndex = 6;
			//
			// _navButtonBarBorderLine
			//
			this._navButtonBarBorderLine.BackColor = SystemColors.Window;
			this._navButtonBarBorderLine.Dock = DockStyle.Bottom;
			this._navButtonBarBorderLine.Location = new Point(0, 315);
			this._navButtonBarBorderLine.Name = "_navButtonBarBorderLine";
			this._navButtonBarBorderLine.Size = new Size(435, 1);
			this._navButtonBarBorderLine.TabIndex = 0;
			//
			// _interiorPagePanel
			//
			this._interiorPagePanel.AutoScroll = true;
			this._interiorPagePanel.Dock = DockStyle.Fill;
			this._interiorPagePanel.Location = new Point(0, 0);
			this._interiorPagePanel.Margin = new Padding(0);
			this._interiorPagePanel.Name = "_interiorPagePanel";
			this._interiorPagePanel.Size = new Size(435, 316);
			this._interiorPagePanel.TabIndex = 2;
			//
			// _buttonBar
			//
			this._buttonBar.AutoSize = true;
			this._buttonBar.Dock = DockStyle.Bottom;
			this._buttonBar.FlowDirection = FlowDirection.RightToLeft;
			this._buttonBar.Location = new Point(0, 316);
			this._buttonBar.Margin = new Padding(0);
			this._buttonBar.Name = "_buttonBar";
			this._buttonBar.Padding = new Padding(15, 9, 15, 9);
			this._buttonBar.Size = new Size(435, 41);
			this._buttonBar.TabIndex = 6;
			this._buttonBar.WrapContents = false;
			//
			// _navPanel
			//
			this._navPanel.ActiveStep = null;
			this._navPanel.AutoScroll = true;
			this._navPanel.BackColor = SystemColors.ButtonHighlight;
			this._navPanel.Dock = DockStyle.Left;
			this._navPanel.ForeColor = Color.Coral;
			this._navPanel.Location = new Point(0, 61);
			this._navPanel.Margin = new Padding(0);
			this._navPanel.Name = "_navPanel";
			this._navPanel.OrientationPanelStepMode = OrientationPanelStepMode.Automatic;
			this._navPanel.Padding = new Padding(0, 12, 0, 12);
			this._navPanel.PixelsPerIndentation = 15;
			this._navPanel.Size = new Size(180, 357);
			this._navPanel.TabIndex = 1;
			//
			// _orientationPanelBorderLine
			//
			this._orientationPanelBorderLine.BackColor = SystemColors.Window;
			this._orientationPanelBorderLine.Dock = DockStyle.Left;
			this._orientationPanelBorderLine.Location = new Point(180, 61);
			this._orientationPanelBorderLine.Name = "_orientationPanelBorderLine";
			this._orientationPanelBorderLine.Size = new Size(2, 357);
			this._orientationPanelBorderLine.TabIndex = 3;
			//
			// WizardForm
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new Size(615, 418);
			this.Controls.Add(this._orientationPanelBorderLine);
			this.Controls.Add(this._pagePanel);
			this.Controls.Add(this._navPanel);
			this.Controls.Add(this._headerBannerPanel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Margin = new Padding(0);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WizardForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.CenterParent;
			this._pagePanel.ResumeLayout(false);
			this._pagePanel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
