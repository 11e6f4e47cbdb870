namespace CymeTec.Wizard.Framework
{
	/// <summary>
	/// A page that sums up the wizard's work; the wizard treats it like a progress or confirmation page.
	/// </summary>
	public class SummaryPage : WizardPage
	{
		public SummaryPage()
		{
		}

		public SummaryPage(WizardForm wizard)
			: base(wizard)
		{
		}

		public SummaryPage(WizardForm wizard, WizardPage parentPage)
			: base(wizard, parentPage)
		{
		}
	}
}
