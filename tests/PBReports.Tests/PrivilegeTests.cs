using CymeTec.GPO.Policy;
using CymeTec.PBReports;
using Xunit;

namespace PBReports.Tests
{
    public class PrivilegeTests
    {
        // The required privileges an event lists by description become the rule's privileges by
        // the policy's own names; a description the map lacks adds none.
        [Fact]
        public void EventPrivilegeDescriptionsMapToThePolicyPrivilegeNames()
        {
            using (MainForm form = new MainForm())
            {
                Assert.Equal(PrivilegesEnum.SeDebugPrivilege, form.GetPrivEnumFromDesc("\"Debug programs\""));
                Assert.Equal(PrivilegesEnum.SeMachineAccountPrivilege, form.GetPrivEnumFromDesc("Add workstations to a domain"));
                Assert.Equal(PrivilegesEnum.SeRelabelPrivilege, form.GetPrivEnumFromDesc("Modify an object label (Vista)"));
                Assert.Equal(PrivilegesEnum.None, form.GetPrivEnumFromDesc("Fly"));
            }
        }
    }
}
