using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using PBDAutoRules;
using Xunit;

namespace PBDAutoRules.Tests
{
    public class CommandCreateDbTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pbdautorules-" + Guid.NewGuid().ToString("N"));
        private readonly TextBox console = new TextBox();
        private readonly CommandCreateDb db = new CommandCreateDb();

        public CommandCreateDbTests()
        {
            Directory.CreateDirectory(dir);
            db.createDB("", "PC1", dir, console);
        }

        public void Dispose()
        {
            db.closeDB();
            Directory.Delete(dir, true);
        }

        private void App(string appId, string path, string company, string file = "app.exe")
        {
            db.insertApplicationsDB(appId, path, "", "CN=" + company, company, "Product", file, "1.0", "1.0.0.1", "ABCD", console);
        }

        // Writes the rules inside a caller-owned root, as a form would, and reads them back.
        private XElement[] Rules(bool deDuped = false, string maskFilter = "", string maskApps = "", string onlyCompanies = "", string onlyApps = "")
        {
            var text = new StringWriter();
            var writer = new XmlTextWriter(text);
            writer.WriteStartElement("ApplicationSecuritySettings");
            if (deDuped)
                db.getDeDupedRules(maskFilter, maskApps, onlyCompanies, onlyApps, writer, "PC1", console, new ProgressBar());
            else
                db.getRule(maskFilter, maskApps, onlyCompanies, onlyApps, writer, "PC1", console, new ProgressBar());
            writer.WriteEndElement();
            writer.Flush();
            return XElement.Parse(text.ToString()).Elements("ApplicationSecurity").ToArray();
        }

        [Fact]
        public void CreateDb_MakesTheFileInTheFolder_AndReopensIt()
        {
            App("1", @"C:\Apps\a.exe", "Contoso");
            db.insertPermissionsDB("1", "Alice", "S-1-5-21-1", console);
            db.closeDB();

            db.createDB("", "PC1", dir, console);

            Assert.True(File.Exists(Path.Combine(dir, "PBDAutoRules.db")));
            Assert.Equal("Alice", Rules().Single().Element("Properties").Element("Permissions").Element("Group").Attribute("name").Value);
        }

        [Fact]
        public void InsertApplications_LastRowForAnAppIdWins()
        {
            App("1", @"C:\Apps\old.exe", "Contoso");
            App("1", @"C:\Apps\new.exe", "Contoso");
            db.insertPermissionsDB("1", "Alice", "S-1-5-21-1", console);

            var rule = Rules().Single();
            Assert.Equal("Contoso-app.exe", rule.Attribute("name").Value);
            Assert.Equal(@"C:\Apps\new.exe", rule.Element("Properties").Attribute("program").Value);
            Assert.Equal("0xABCD", rule.Element("Properties").Attribute("Hash").Value);
        }

        [Fact]
        public void InsertProcesses_StoresTheValuesLowercased()
        {
            db.insertProcessesDB("1", @"C:\Apps\A.EXE", "/Q", "CN=Contoso", "Contoso", "Product", "A.EXE", "1.0", "1.0", "ABCD", console);
            db.insertPermissionsDB("1", "Alice", "S-1-5-21-1", console);

            var properties = Rules(deDuped: true).Single().Element("Properties");
            Assert.Equal(@"c:\apps\a.exe", properties.Attribute("program").Value);
            Assert.Equal("/q", properties.Attribute("args").Value);
            Assert.Equal("0xabcd", properties.Attribute("Hash").Value);
        }

        [Fact]
        public void InsertPermissions_GivesOneRulePerDistinctUser()
        {
            App("1", @"C:\Apps\a.exe", "Contoso");
            db.insertPermissionsDB("1", "Alice", "S-1-5-21-1", console);
            db.insertPermissionsDB("1", "Alice", "S-1-5-21-1", console);
            db.insertPermissionsDB("1", "Bob", "S-1-5-21-2", console);

            var groups = Rules().Select(r => r.Element("Properties").Element("Permissions").Element("Group")).ToArray();
            Assert.Equal(new[] { "Alice", "Bob" }, groups.Select(g => g.Attribute("name").Value).OrderBy(n => n));
            Assert.Contains(groups, g => g.Attribute("sid").Value == "S-1-5-21-2");
        }

        [Fact]
        public void InsertPrivileges_GivesOnePrivilegesElementEach()
        {
            App("1", @"C:\Apps\a.exe", "Contoso");
            db.insertPermissionsDB("1", "Alice", "S-1-5-21-1", console);
            db.insertPrivilegesDB("1", "SeBackupPrivilege", "Back up files", console);
            db.insertPrivilegesDB("1", "SeDebugPrivilege", "Debug programs", console);

            var privileges = Rules().Single().Element("Properties").Elements("Privileges").ToArray();
            Assert.Equal(2, privileges.Length);
            Assert.Equal(new[] { "SeBackupPrivilege", "SeDebugPrivilege" }, privileges.Select(p => p.Element("Privilege").Attribute("name").Value).OrderBy(n => n));
        }

        [Fact]
        public void InsertApplicationCounters_AreWrittenAsGivenAndDescribeTheRule()
        {
            App("1", @"C:\Apps\a.exe", "Contoso");
            db.insertPermissionsDB("1", "Alice", "S-1-5-21-1", console);
            db.insertApplicationCountersDB("1", "2024-01-02 03:04", "2024-02-03 04:05", "3", "1", "S-1-5-21-1", console);

            var rule = Rules().Single();
            Assert.Equal("FirstLaunchTime: 2024-01-02 03:04; LastLaunchTime:2024-02-03 04:05; NumberOfLaunches: 3; NumberOfPMLaunches: 1; UserSid: S-1-5-21-1", rule.Attribute("description").Value);
            var counters = rule.Element("Properties").Element("ApplicationCounters");
            Assert.Equal("3", counters.Attribute("NumberOfLaunches").Value);
            Assert.Equal("2024-02-03 04:05", counters.Attribute("LastLaunchTime").Value);
        }

        [Fact]
        public void GetRule_ExcludeFiltersDropMatchingCompaniesAndApplications()
        {
            App("1", @"C:\Apps\a.exe", "Contoso");
            App("2", @"C:\Tools\b.exe", "Fabrikam");
            App("3", @"C:\Tools\c.exe", "Northwind");
            foreach (var id in new[] { "1", "2", "3" })
                db.insertPermissionsDB(id, "Alice", "S-1-5-21-1", console);

            var rules = Rules(maskFilter: "contoso", maskApps: "b.exe+nothing");

            Assert.Equal("3", rules.Single().Element("Properties").Attribute("AppID").Value);
        }

        [Fact]
        public void GetRule_IncludeFiltersKeepOnlyMatchesAndOverrideTheExcludes()
        {
            App("1", @"C:\Apps\a.exe", "Contoso");
            App("2", @"C:\Tools\b.exe", "Fabrikam");
            App("3", @"C:\Tools\c.exe", "Fabrikam");
            foreach (var id in new[] { "1", "2", "3" })
                db.insertPermissionsDB(id, "Alice", "S-1-5-21-1", console);

            var rules = Rules(maskFilter: "fabrikam", maskApps: "tools", onlyCompanies: "FABRIKAM", onlyApps: "c.exe");

            Assert.Equal("3", rules.Single().Element("Properties").Attribute("AppID").Value);
        }

        [Fact]
        public void GetDeDupedRules_WritesOneRulePerPath()
        {
            App("1", @"C:\Apps\a.exe", "Contoso");
            App("2", @"C:\APPS\A.exe", "Contoso");
            db.insertProcessesDB("1", @"C:\Apps\a.exe", "", "", "Contoso", "Product", "a.exe", "1.0", "1.0", "ABCD", console);
            db.insertProcessesDB("2", @"C:\APPS\A.exe", "", "", "Contoso", "Product", "a.exe", "1.0", "1.0", "ABCD", console);
            db.insertPermissionsDB("1", "Alice", "S-1-5-21-1", console);
            db.insertPermissionsDB("2", "Alice", "S-1-5-21-1", console);

            Assert.Equal(2, Rules().Length);
            var rule = Rules(deDuped: true).Single();
            Assert.Equal("2", rule.Element("Properties").Attribute("AppID").Value);
            Assert.Equal("contoso-a.exe", rule.Attribute("name").Value);
        }

        [Fact]
        public void PermissionWithoutUserName_WritesNoRuleAndLeavesTheCallersXmlWellFormed()
        {
            App("1", @"C:\Apps\a.exe", "Contoso");
            db.insertProcessesDB("1", @"C:\Apps\a.exe", "", "", "Contoso", "Product", "a.exe", "1.0", "1.0", "ABCD", console);
            db.insertPermissionsDB("1", "", "S-1-5-21-1", console);
            db.insertPermissionsDB("1", null, "S-1-5-21-2", console);
            db.insertPermissionsDB("1", "Alice", "S-1-5-21-3", console);

            Assert.Equal("S-1-5-21-3", Rules().Single().Element("Properties").Element("Permissions").Element("Group").Attribute("sid").Value);
            Assert.Single(Rules(deDuped: true));
            Assert.DoesNotContain("Failure", console.Text);
        }
    }
}
