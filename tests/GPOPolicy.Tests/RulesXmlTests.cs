using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CymeTec.GPO.Policy;
using Xunit;

public class RulesXmlTests
{
    static GPORule PathRule(string name, string messageGuid)
    {
        GPORule rule = new GPORule { Name = name, Description = "demo" };
        rule.GPOProperties.Type = RuleTypesEnum.PATH.ToString();
        rule.GPOProperties.Program = @"%windir%\notepad.exe";
        rule.GPOProperties.MessageGuid = messageGuid;
        return rule;
    }

    static string WriteRules(params GPORule[] rules)
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, new RulesXMLWriter(rules.ToList()).GetRuleXml());
        return file;
    }

    [Fact]
    public void RuleWrittenByWriterReadsBackWithNameAndMessageId()
    {
        string file = WriteRules(PathRule("Notepad", "{11111111-1111-1111-1111-111111111111}"));

        RulesXMLReader reader = new RulesXMLReader();
        reader.LoadRulesFromFile(file);

        Assert.Equal("{11111111-1111-1111-1111-111111111111}", reader.RulesMap["Notepad"]);
        XElement root = XElement.Load(file);
        Assert.Equal(Constants.AppSecSettingsClsId, (string)root.Attribute("clsid"));
        Assert.Equal(Constants.AppSecClsId, (string)root.Element("ApplicationSecurity").Attribute("clsid"));
    }

    [Fact]
    public void PermissionsPrivilegesAndFiltersAreWrittenInsideTheRuleAndReadBack()
    {
        GPORule rule = PathRule("Tool", "");
        GPOGroup group = rule.GPOPermissions.NewGroup(@"BUILTIN\Administrators");
        group.Sid = "S-1-5-32-544";
        rule.GPOPermissions.GPOGroups.Add(group);
        rule.GPOProperties.GPOPrivileges.bClear = true;
        GPOPrivilege privilege = rule.GPOPrivileges.NewPrivilege(PrivilegesEnum.SeDebugPrivilege);
        privilege.Deny = "1";
        rule.GPOPrivileges.GPOPrivilegesList.Add(privilege);
        rule.FilterXml = "<Filters><FilterComputer name=\"PC1\" /></Filters>";
        rule.GPOProperties.bEnableTimeRange = true;
        rule.GPOProperties.ScheduleTimeFrom = "2021-03-05T09:07:03";

        XElement xRule = rule.Serialize();

        XElement xProperties = xRule.Element("Properties");
        Assert.Equal("S-1-5-32-544", (string)xProperties.Element("Permissions").Element("Group").Attribute("sid"));
        Assert.Equal("1", (string)xProperties.Element("Privileges").Attribute("clear"));
        XElement xPrivilege = xProperties.Element("Privileges").Element("Privilege");
        Assert.Equal("SeDebugPrivilege", (string)xPrivilege.Attribute("name"));
        Assert.Equal("1", (string)xPrivilege.Attribute("deny"));
        Assert.Equal("PC1", (string)xRule.Element("Filters").Element("FilterComputer").Attribute("name"));

        GPORule read = new GPORule();
        read.DeSerialize(xRule);
        Assert.Equal(@"BUILTIN\Administrators", read.GPOPermissions.GPOGroups.Single().Name);
        Assert.Equal("SeDebugPrivilege", read.GPOPrivileges.GPOPrivilegesList.Single().Name);
        Assert.Equal("2021-03-05T09:07:03", read.GPOProperties.ScheduleTimeFrom);
    }

    [Fact]
    public void UserAndMachineFilesFillOneMapTheLaterFileWinning()
    {
        string user = WriteRules(PathRule("A", "{a}"), PathRule("Same", "{user}"));
        string machine = WriteRules(PathRule("Same", "{machine}"));

        RulesXMLReader reader = new RulesXMLReader();
        reader.LoadRulesFromFile(user);
        reader.LoadRulesFromFile(machine);

        Assert.Equal(new Dictionary<string, string> { { "A", "{a}" }, { "Same", "{machine}" } }, reader.RulesMap);
    }
}
