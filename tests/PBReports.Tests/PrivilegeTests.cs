using CymeTec.GPO.Policy;
using CymeTec.PBReports;
using Xunit;

namespace PBReports.Tests
{
    public class PrivilegeTests
    {
        // A required privilege whose description the map lacks adds no privilege to the rule
        // (a known one, "Debug programs", is in the publisher rule test).
        [Fact]
        public void APrivilegeDescriptionTheMapLacksGivesNone()
        {
            using (MainForm form = new MainForm())
            {
                Assert.Equal(PrivilegesEnum.None, form.GetPrivEnumFromDesc("\"Fly\""));
            }
        }
    }
}
