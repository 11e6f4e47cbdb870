/*
 * Network states are numbered from 1, so the default value 0 matches no named member.
 */
namespace CymeTec.Wizard.RuleWizard
{
    public enum NetworkStatusEnum
    {
        Connected = 1,
        ConnectedLocal,
        ConnectedVPN,
        Disconnected,
    }
}
