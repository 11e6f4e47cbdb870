/*
 * Add is 0, so it is the default value; Remove is 1.
 */
namespace CymeTec.Wizard.RuleWizard
{
    public enum SecurityGroupActionEnum
    {
        Add = 0,
        Remove,
    }
}
