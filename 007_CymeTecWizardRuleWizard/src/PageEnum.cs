/*
 * Indexes wizard pages from BeforeYouStartPage as 0, counting up by one to SecurityPage as 16.
 */
namespace CymeTec.Wizard.RuleWizard
{
    enum PageEnum
    {
        BeforeYouStartPage = 0,
        RuleTypePage,
        PermissionsPage,
        PrivilegesPage,
        IntegrityLevelPage,
        ExecutionOptionsPage,
        TargetingPage,
        RuleNamePage,
        /// <summary>
        /// The rule-specific pages start here, so PathRulePage is 8 and PublisherRulePage is 15.
        /// </summary>
        PathRulePage,
        HashRulePage,
        MSIRulePage,
        ShellRulePage,
        CDROMRulePage,
        UACRulePage,
        ActiveXRulePage,
        PublisherRulePage,
        SecurityPage,
    }
}
