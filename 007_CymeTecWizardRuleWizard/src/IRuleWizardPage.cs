/*
 * Lets a wizard page report, as a bool, whether it validates.
 */
namespace CymeTec.Wizard.RuleWizard
{
    internal interface IRuleWizardPage
    {
        bool Validates();
    }
}
