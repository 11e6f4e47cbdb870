using CymeTec.Wizard.Framework.Properties;

namespace CymeTec.Wizard.Framework
{
	/// <summary>
	/// A branch page is a wizard page that exists to allow a wizard to branch one of two (or more) paths at runtime. It
	/// is never meant to be used as part of the natural flow of actions in a wizard.
	/// </summary>
	public sealed class BranchPage : WizardPage
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The default constructor. This is to allow the visual studio designer to create an instance.
		/// </summary>
		public BranchPage()
		{
			// The designer relies on this constructor; pages used at runtime should come through
			// the wizard-aware one below.
			InitializeComponent();
		}

		/// <summary>
		/// The main constructor used to create a page
		/// </summary>
		/// <param name="wizard">The wizard the page belongs to. A page must always live inside a wizard</param>
		/// <param name="parentPage">The page that displays a &quot;Next&quot; button that can result in this page displaying</param>
		public BranchPage(WizardForm wizard, WizardPage parentPage)
			: base(wizard, parentPage)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Invoked when the page is about to be displayed in the Wizard. We need to override this one to throw our
		/// exception.
		/// </summary>
		/// <exception cref="WizardFrameworkException">Always thrown when we are asked to display this page</exception>
		public override void OnDisplayedInWizard()
		{
			// Throwing here turns any navigation that lands on a branch page into a failure, so a
			// wizard must route past it before it is shown.
			throw new WizardFrameworkException(Resources.NoBranchPageDisplayedInWizard);
		}

		/// <summary>
		/// Required to properly dispose the form
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// The designer may leave components null when nothing was added, so the guard stops a
			// null dereference.
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			// The base call runs whether or not disposing is true, so base cleanup happens on
			// every path.
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Headline = "BranchPage";
			Id = "BranchPage";
			Name = "BranchPage";
		}
	}
}
