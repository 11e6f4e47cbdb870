/*
 * Gives a wizard form's callers a filter string, help by topic, and next-page management.
 */
namespace CymeTec.Wizard.RuleWizard
{
    internal interface IRuleWizardForm
    {
        string GetFilter();
        void InvokeHelp(string topic);
        void ManageNextPages();
    }
}
