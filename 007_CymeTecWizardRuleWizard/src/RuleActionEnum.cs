/*
 * Three rule actions numbered 0 to 2, so CustomTokenAction is the default value.
 */
namespace CymeTec.Wizard.RuleWizard
{
    public enum RuleActionEnum
    {
        CustomTokenAction,
        DenyAction,
        NoChangeAction,
    }
}
