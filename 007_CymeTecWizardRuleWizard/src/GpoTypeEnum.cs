/*
 * Names two GPO targets, Computer with value 0 and User with value 1.
 */
namespace CymeTec.Wizard.RuleWizard
{
    public enum GpoTypeEnum
    {
        Computer,
        User,
    }
}
