using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CymeTec.PBReports;
using PBReports.Tests;
using Xunit;

namespace PBReports.Domain.Tests
{
    [Collection("Domain")]
    public class DomainJobsTests
    {
        static readonly string[] Events =
        {
            Gui.Event(1, 28692, "2026-12-01T09:00:00", "PC01.corp.example", Domain.Sid + "1104", Gui.AppMessage("Allowed Location", @"C:\Windows\notepad.exe", "A1")),
            Gui.Event(2, 28692, "2026-12-02T09:00:00", "PC01.corp.example", Domain.Sid + "1105", Gui.AppMessage("Allowed Location", @"C:\Windows\notepad.exe", "A1")),
            Gui.Event(3, 28698, "2026-12-03T09:00:00", "PC02.corp.example", Domain.Sid + "1106", Gui.AppMessage("Path", @"C:\Windows\System32\cmd.exe", "D4")),
            Gui.Event(4, 28692, "2026-12-04T09:00:00", "PC02.corp.example", Domain.Sid + "1104", Gui.AppMessage("Allowed Location", @"C:\Windows\notepad.exe", "A1")),
            Gui.Event(5, 28692, "2026-12-05T09:00:00", "PC02.corp.example", Domain.Sid + "1107", Gui.AppMessage("Allowed Location", @"C:\Windows\notepad.exe", "A1")),
        };

        /// <summary>Picks the entry with this name in the directory pick list and presses OK.</summary>
        static void Pick(Form picker, string name)
        {
            ListBox list = picker.Controls.OfType<ListBox>().Single();
            list.SelectedItem = list.Items.Cast<object>().Single(i => i.ToString() == name);
            Gui.Press(picker, "OK");
        }

        [Fact]
        public void AUserAComputerAndAGroupPickedFromTheDirectoryFilterTheEvents()
        {
            MainForm form = Gui.Loaded(Events);

            Gui.Click(Gui.Get<Button>(form, "btnBrwsUser"), picker => Pick(picker, "Alice Archer"));
            Gui.Settle(form);
            Assert.Equal(@"CORP\alice", Gui.Get<ComboBox>(form, "comboBoxUser").SelectedItem);
            Assert.Equal(new[] { "4", "1" }, Gui.Column(form.MainGridView, "EventRecordId"));
            Gui.Get<ComboBox>(form, "comboBoxUser").SelectedIndex = 0;
            Gui.Settle(form);

            Gui.Click(Gui.Get<Button>(form, "btnBrwsComputer"), picker => Pick(picker, "PC02"));
            Gui.Settle(form);
            Assert.Equal("PC02.corp.example", Gui.Get<ComboBox>(form, "comboBoxComputer").SelectedItem);
            Assert.Equal(new[] { "5", "4", "3" }, Gui.Column(form.MainGridView, "EventRecordId"));
            Gui.Get<ComboBox>(form, "comboBoxComputer").SelectedIndex = 0;
            Gui.Settle(form);

            // Sales holds bob, carol and, through Sales Managers, dave: their events only.
            Gui.Click(Gui.Get<Button>(form, "btnBrwsGroup"), picker => Pick(picker, "Sales"));
            Gui.Settle(form);
            Assert.Equal(@"CORP\Sales", Gui.Get<TextBox>(form, "txtBxGrp").Text);
            Assert.Equal(new[] { "5", "3", "2" }, Gui.Column(form.MainGridView, "EventRecordId"));
            form.Close();
        }

        [Fact]
        public void LocalUsersOfTheDomainsActiveComputersAreCollectedWithTheAdministratorsMarked()
        {
            MainForm form = Gui.Start(true, Events);

            DomainHelper.UpdateLocalUsers();

            Assert.Equal(new[] { "PC01", "PC02" }, DBHelper.GetLocalUsersComputersDB());
            Dictionary<string, bool?> pc01 = DBHelper.GetLocalUsersDB("PC01").ToDictionary(u => u.UserName, u => u.AdminGroupMember);
            Assert.Equal(true, pc01["PC01/Administrator"]);
            Assert.Equal(true, pc01[@"CORP.EXAMPLE/alice"]);   // through Domain Admins
            Assert.Equal(true, pc01[@"CORP.EXAMPLE/bob"]);     // a member of its own
            Assert.Equal(false, pc01[@"CORP.EXAMPLE/carol"]);
            Assert.Equal(false, pc01["PC01/support"]);
            Assert.DoesNotContain("CORP.EXAMPLE/krbtgt", pc01.Keys);   // the Kerberos service account
            form.Close();
        }

        [Fact]
        public void TheLocalUserReportListsAComputersUsersAsHtml()
        {
            MainForm form = Gui.Start(true, Events);
            DomainHelper.UpdateLocalUsers();
            DBHelper.InsertLocalUser("CORP.EXAMPLE", "PC02", "PC02/R&D <lab>", "S-1-5-21-3344556677-1122334455-1234567002-1002", false);

            Gui.Click(Gui.Get<Button>(form, "btnGenRpt"),
                report =>
                {
                    Gui.Get<RadioButton>(report, "rbLocalUsers").Checked = true;
                    Gui.Get<ComboBox>(report, "cmboComputers").SelectedItem = "PC02";
                    // Mono cannot hand the .html file to a browser: the form says so.
                    Gui.Click(Gui.Get<Button>(report, "btnCreateReport"), box => Gui.Press(box, "OK"));
                    report.Close();
                });

            string html = File.ReadAllText("pbreportsLocalUser.html");
            Assert.Equal(10, html.Split(new[] { "<tr>" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("<td>PC02/R&amp;D &lt;lab&gt;</td>", html);
            Assert.Contains("<td>PC02</td><td>PC02/support</td><td>S-1-5-21-3344556677-1122334455-1234567002-1001</td><td>CORP.EXAMPLE</td><td>True</td>",
                Regex.Replace(html, @"\s+", ""));
            Assert.DoesNotContain("PC01", html);
            form.Close();
        }

        [Fact]
        public void AnAccountOfAnEventsOwnComputerIsNamedByThatComputerWhenLoaded()
        {
            // SIDs of PC01's own support account and of an account on a computer the directory lacks.
            MainForm form = Gui.Loaded(
                Gui.Event(1, 28692, "2026-12-01T09:00:00", "PC01.corp.example", "S-1-5-21-3344556677-1122334455-1234567001-1001", Gui.AppMessage("Allowed Location", @"C:\Windows\notepad.exe", "A1")),
                Gui.Event(2, 28692, "2026-12-02T09:00:00", "PC09.corp.example", "S-1-5-21-3344556677-1122334455-1234567009-1001", Gui.AppMessage("Allowed Location", @"C:\Windows\notepad.exe", "A1")));

            Assert.Equal(new[] { "Unknown", @"PC01\support" }, Gui.Column(form.MainGridView, "User"));
            form.Close();
        }
    }
}
