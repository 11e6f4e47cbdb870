using System.Collections.Generic;
using System.Linq;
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
            Gui.Event(5, 28692, "2026-12-05T09:00:00", "PC02.corp.example", "S-1-5-18", Gui.AppMessage("Allowed Location", @"C:\Windows\notepad.exe", "A1")),
        };

        /// <summary>Picks the entry with this name in the directory pick list and presses OK.</summary>
        static void Pick(Form picker, string name)
        {
            ListBox list = picker.Controls.OfType<ListBox>().Single();
            list.SelectedItem = list.Items.Cast<object>().Single(i => i.ToString() == name);
            Gui.Press(picker, "OK");
        }

        [Fact]
        public void AUserAComputerAndAGroupPickedFromTheDirectorySelectTheFilters()
        {
            MainForm form = Gui.Start(Events);

            Gui.Click(Gui.Get<Button>(form, "btnBrwsUser"), picker => Pick(picker, "Alice Archer"));
            Gui.Settle(form);
            Assert.Equal(@"CORP\alice", Gui.Get<ComboBox>(form, "comboBoxUser").SelectedItem);
            Assert.Equal(2, Gui.Shown(form));
            Gui.Get<ComboBox>(form, "comboBoxUser").SelectedIndex = 0;
            Gui.Settle(form);

            Gui.Click(Gui.Get<Button>(form, "btnBrwsComputer"), picker => Pick(picker, "PC02"));
            Gui.Settle(form);
            Assert.Equal("PC02.corp.example", Gui.Get<ComboBox>(form, "comboBoxComputer").SelectedItem);
            Assert.Equal(3, Gui.Shown(form));
            Gui.Get<ComboBox>(form, "comboBoxComputer").SelectedIndex = 0;
            Gui.Settle(form);

            Gui.Click(Gui.Get<Button>(form, "btnBrwsGroup"), picker => Pick(picker, "Sales"));
            Gui.Settle(form);
            Assert.Equal(@"CORP\Sales", Gui.Get<TextBox>(form, "txtBxGrp").Text);
            form.Close();
        }

        [Fact]
        public void OnlyComputersWhoseMachinePasswordChangedWithin35DaysAreCollected()
        {
            Assert.Equal(new[] { "PC01", "PC02" }, new DomainHelper().GetComputers("CORP.EXAMPLE"));
        }

        [Fact]
        public void AGroupExpandsThroughItsNestedGroupsToItsUsers()
        {
            Assert.Equal(new[] { @"CORP\bob", @"CORP\carol", @"CORP\dave" }, DomainHelper.GetUsrGrp("CORP.EXAMPLE", @"CORP\Sales"));
        }

        [Fact]
        public void AComputersAccountsAreNamedByTheComputerAndTheDomainsByTheDomain()
        {
            Dictionary<string, string> users = DomainHelper.GetLocalUsers("PC01", "CORP.EXAMPLE");
            Assert.Equal(Domain.Sid + "1104", users["CORP.EXAMPLE/alice"]);
            Assert.Equal("S-1-5-21-3344556677-1122334455-1234567001-1001", users["PC01/support"]);
            Assert.DoesNotContain("CORP.EXAMPLE/krbtgt", users.Keys);

            // A SID an event names is resolved on its computer: a local account, or "Unknown".
            Assert.Equal(@"PC01\support", DBHelper.GetLocalUserName("PC01", "S-1-5-21-3344556677-1122334455-1234567001-1001"));
            Assert.Equal("Unknown", DBHelper.GetLocalUserName("PC02", "S-1-5-21-3344556677-1122334455-1234567001-1001"));
        }
    }
}
