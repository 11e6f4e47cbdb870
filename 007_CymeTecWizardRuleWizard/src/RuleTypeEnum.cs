/*
 * Values follow member order from 0, so inserting a member shifts every later value; TypeRuleUAC
 * is 8.
 */
namespace CymeTec.Wizard.RuleWizard
{
    public enum RuleTypeEnum
    {
        TypeRulePath = 0,
        TypeRuleHash,
        TypeRulePublisher,     
        TypeRuleFolder,   
        TypeRuleMSIPath,
        TypeRuleActiveX,
        TypeRuleShell,
        TypeRuleCDROM,
        TypeRuleUAC,
    }
}
