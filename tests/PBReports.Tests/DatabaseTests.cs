using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CymeTec.PBReports;
using Xunit;

namespace PBReports.Tests
{
    /// <summary>
    /// The console in database mode (db = "yes") on the SQL Server stand-in, a fresh database each:
    /// Update DB loads the exported log, and every list is read from the database.
    /// </summary>
    public class DatabaseTests
    {
        static string Msg(string path, string args, string hash, string publisher, string ruleType = null, string extra = "")
        {
            return "Header\n" + (ruleType != null ? "Rule Type: " + ruleType + "\n" : "") + "Path: " + path + "\nArguments: " + args +
                "\nVendor: Vendor\nProduct Name: Product\nVersion: 1.0\nHash: " + hash + "\nCertificate Publisher: " + publisher +
                "\nOriginal Filename: file.exe\nUser Type: Standard." + extra;
        }

        const string Debug = "\nRequired Privileges: \"Debug programs\"";

        // Launches of seven applications on three computers: elevation requests (28691) without a
        // rule, launches (notepad.exe twice) and a denial that a rule matched, and an ActiveX
        // install failure.
        static readonly string[] Log =
        {
            Gui.Event(1, 28692, "2026-12-01T09:00:00", "WS01", "S-1-5-18", Msg(@"C:\Windows\notepad.exe", "<None>", "A1", "Microsoft", "Allowed Location")),
            Gui.Event(2, 28691, "2026-12-02T09:00:00", "WS01", "S-1-5-20", Msg(@"C:\Tools\setup.exe", "<None>", "B2", "Contoso", null, Debug)),
            Gui.Event(3, 28691, "2026-12-03T09:00:00", "WS02", "S-1-5-18", Msg(@"C:\Windows\System32\msiexec.exe", @"/i c:\temp\tool.msi", "C3", "Microsoft")),
            Gui.Event(4, 28698, "2026-12-04T09:00:00", "WS02", "S-1-5-19", Msg(@"C:\Windows\System32\cmd.exe", "/c dir", "D4", "Microsoft", "Path")),
            Gui.Event(5, 28691, "2026-12-05T09:00:00", "WS03", "S-1-5-18", Msg(@"C:\Windows\System32\mmc.exe", "compmgmt.msc", "E5", "Microsoft")),
            Gui.Event(6, 28691, "2026-12-05T10:00:00", "WS03", "S-1-5-18", Msg(@"C:\Windows\System32\rundll32.exe", "shell32.dll,Control_RunDLL", "F6", "Microsoft")),
            Gui.Event(7, 28691, "2026-12-06T09:00:00", "WS03", "S-1-5-18", Msg(@"C:\Windows\regedit.exe", "<None>", "G7", "Microsoft")),
            Gui.Event(8, 28691, "2026-12-07T09:00:00", "WS01", "S-1-5-18", Msg(@"C:\Windows\regedit.exe", "<None>", "G7", "Microsoft")),
            Gui.Event(9, 28696, "2026-12-08T09:00:00", "WS02", "S-1-5-20", "Header\nRule Type: ActiveX\nSource URL: http://example.com/x.cab\nControl: Example Control\nCLSID/MIME: {0E5E1B4A-0000-0000-0000-000000000001}\nVersion: 1,0,0,1\nUser Type: Standard."),
            Gui.Event(10, 28692, "2026-12-08T12:00:00", "WS01", "S-1-5-18", Msg(@"C:\Windows\notepad.exe", "<None>", "A1", "Microsoft", "Allowed Location")),
        };

        static MainForm Loaded(params string[] log)
        {
            return Gui.Loaded(log.Length > 0 ? log : Log);
        }

        [Fact]
        public void UpdateDbLoadsTheLogAndASecondLoadAddsOnlyNewEventsMergingARepeatedElevation()
        {
            MainForm form = Loaded();
            Assert.Equal(10, Gui.Shown(form));

            // The log grows: a new launch, and setup.exe asks for elevation again on WS01 with
            // another privilege, which joins its first request instead of making a new row.
            Gui.WriteEvents(Environment.CurrentDirectory, Log.Concat(new[]
            {
                Gui.Event(11, 28692, "2026-12-09T09:00:00", "WS02", "S-1-5-18", Msg(@"C:\Windows\write.exe", "<None>", "H8", "Microsoft", "Allowed Location")),
                Gui.Event(12, 28691, "2026-12-10T09:00:00", "WS01", "S-1-5-20", Msg(@"C:\Tools\setup.exe", "<None>", "B2", "Contoso", null, "\nRequired Privileges: \"Back up files and directories\"")),
            }).ToArray());
            Gui.Get<Button>(form, "btnUpdateDB").PerformClick();
            Gui.Settle(form);

            Assert.Equal(11, Gui.Shown(form));
            Gui.Select(form.MainGridView, "setup.exe");
            string message = Gui.Get<TextBox>(form, "textBoxMessage").Text;
            Assert.Contains("Required Privileges: \"Debug programs\", \"Back up files and directories\"", message);
            Assert.Equal(new DateTime(2026, 12, 10, 9, 0, 0), form.MainGridView.SelectedRows[0].Cells["TimeCreated"].Value);
            form.Close();
        }

        [Fact]
        public void EachFilterAndTheFirstAndLastLaunchListsNarrowTheDatabaseList()
        {
            MainForm form = Loaded();
            Func<string, object, int> pick = (combo, item) =>
            {
                ComboBox box = Gui.Get<ComboBox>(form, combo);
                box.SelectedItem = item;
                Gui.Settle(form);
                int shown = Gui.Shown(form);
                box.SelectedIndex = 0;
                Gui.Settle(form);
                return shown;
            };
            ComboBox events = Gui.Get<ComboBox>(form, "comboBoxEventId");
            events.SelectedIndex = 1;                           // Apps Requiring Elevation (28691)
            Gui.Settle(form);
            Assert.Equal(6, Gui.Shown(form));
            events.SelectedIndex = 0;
            Gui.Settle(form);
            Assert.Equal(3, pick("comboBoxComputer", "WS02"));
            Assert.Equal(2, pick("comboBoxUser", @"NT AUTHORITY\NETWORK SERVICE"));
            Assert.Equal(2, pick("comboBoxApplication", "regedit.exe"));
            Assert.Equal(1, pick("comboBoxPublisher", "contoso"));
            Assert.Equal(1, pick("comboBoxRuleType", "Path"));

            Gui.Get<CheckBox>(form, "chkBoxReqPrivileges").Checked = true;
            Gui.Settle(form);
            Assert.Equal(new[] { "setup.exe" }, Gui.Column(form.MainGridView, "Application"));
            Gui.Get<CheckBox>(form, "chkBoxReqPrivileges").Checked = false;
            Gui.Settle(form);

            Gui.FilterDates(form, new DateTime(2026, 12, 5, 0, 0, 0), new DateTime(2026, 12, 6, 12, 0, 0));
            Assert.Equal(3, Gui.Shown(form));
            Gui.Get<CheckBox>(form, "checkBoxFilterDateTime").Checked = false;

            // notepad.exe ran twice on WS01: the last and first launch lists keep one of them;
            // regedit.exe ran on WS03 and WS01, and both stay (one per computer).
            Func<IEnumerable<DateTime>> notepad = () => form.MainGridView.Rows.Cast<DataGridViewRow>()
                .Where(r => (string)r.Cells["Application"].Value == "notepad.exe").Select(r => (DateTime)r.Cells["TimeCreated"].Value);
            ComboBox launches = Gui.Get<ComboBox>(form, "cmboBxLaunchTimes");
            launches.SelectedIndex = 1;                         // Last Time Application Launched
            Gui.Settle(form);
            Assert.Equal(9, Gui.Shown(form));
            Assert.Equal(new[] { new DateTime(2026, 12, 8, 12, 0, 0) }, notepad());
            launches.SelectedIndex = 2;                         // First Time Application Launched
            Gui.Settle(form);
            Assert.Equal(9, Gui.Shown(form));
            Assert.Equal(new[] { new DateTime(2026, 12, 1, 9, 0, 0) }, notepad());
            form.Close();
        }

        [Fact]
        public void MultipleRuleCreationListsOneRowPerApplicationAndMakesRulesForSeveralRows()
        {
            MainForm form = Loaded();
            Gui.Get<CheckBox>(form, "chkBxMultiARG").Checked = true;
            Gui.Settle(form);
            ComboBox kinds = Gui.Get<ComboBox>(form, "cmboBxMultiArg");
            string[][] expected =
            {
                new[] { "regedit.exe", "setup.exe" },           // All Other Applications
                new[] { "http://example.com/x.cab" },           // ActiveX Controls
                new[] { "cmd.exe" },                            // Denied Applications
                new[] { "msiexec.exe" },                        // MsiExec.exe
                new[] { "mmc.exe" },                            // MMC.exe
                new[] { "rundll32.exe" },                       // Rundll32.exe
            };
            for (int i = expected.Length - 1; i >= 0; i--)
            {
                kinds.SelectedIndex = i;
                Gui.Settle(form);
                Assert.Equal(expected[i], Gui.Column(form.MainGridView, "Application").OrderBy(a => a));
            }

            Gui.Select(form.MainGridView, "regedit.exe", "setup.exe");
            string rules = null;
            Gui.Do(Gui.MenuItem(form, "_contextMenuMain", "Generate Path Rule").PerformClick,
                ruleForm => { rules = Gui.Get<TextBox>(ruleForm, "txtBoxRule").Text; ruleForm.Close(); });
            Assert.Contains("program=\"C:\\Windows\\regedit.exe\"", rules);
            Assert.Contains("program=\"C:\\Tools\\setup.exe\"", rules);

            // With the box cleared, a rule is made as in the normal mode, whatever kind was chosen.
            kinds.SelectedIndex = 2;   // Denied Applications
            Gui.Settle(form);
            Gui.Get<CheckBox>(form, "chkBxMultiARG").Checked = false;
            Gui.Settle(form);
            Gui.Select(form.MainGridView, "mmc.exe");
            Gui.Do(Gui.MenuItem(form, "_contextMenuMain", "Generate Path Rule").PerformClick,
                ruleForm => { rules = Gui.Get<TextBox>(ruleForm, "txtBoxRule").Text; ruleForm.Close(); });
            Assert.Contains("program=\"C:\\Windows\\System32\\mmc.exe\"", rules);
            Assert.DoesNotContain("NOCHANGE", rules);
            Assert.DoesNotContain("compmgmt.msc", rules);

            // A query that fails while the list is loaded again is reported, and the console keeps
            // its list and stays usable.
            using (SqlServer.Data.SqlClient.SqlConnection con = new SqlServer.Data.SqlClient.SqlConnection(DBConnect.GetConnectStr()))
            {
                con.Open();
                new SqlServer.Data.SqlClient.SqlCommand("DROP TABLE Exclusions", con).ExecuteNonQuery();
            }
            string told = null;
            Gui.Do(() => { Gui.Get<CheckBox>(form, "chkBxMultiARG").Checked = true; Gui.Settle(form); }, box => { told = box.Text; Gui.Press(box, "OK"); });
            Assert.Equal("Exception Loading Events", told);
            Assert.True(Gui.Get<CheckBox>(form, "chkBxMultiARG").Enabled);
            Assert.Contains("mmc.exe", Gui.Column(form.MainGridView, "Application"));
            form.Close();
        }

        [Fact]
        public void PublisherPathHashAndMsiRulesAreGeneratedFromTheSelectedEvent()
        {
            MainForm form = Loaded();
            Func<string, string, string, string> rule = (app, menu, item) =>
            {
                string text = null;
                Gui.Select(form.MainGridView, app);
                Gui.Do(Gui.MenuItem(form, menu, item).PerformClick, ruleForm => { text = Gui.Get<TextBox>(ruleForm, "txtBoxRule").Text; ruleForm.Close(); });
                return text;
            };

            string publisher = rule("setup.exe", "_contextMenuMain", "Generate Publisher Rule");
            Assert.Contains("type=\"PUBLISHER\"", publisher);
            Assert.Contains("program=\"Contoso\"", publisher);
            Assert.Contains("<Privilege name=\"SeDebugPrivilege\"", publisher);
            Assert.Contains("type=\"PATH\"", rule("setup.exe", "_contextMenuMain", "Generate Path Rule"));
            Assert.Contains("program=\"B2\"", rule("setup.exe", "_contextMenuMain", "Generate Hash Rule"));
            string msi = rule("msiexec.exe", "_contextMenuMsi", "Generate MSI Rule");
            Assert.Contains("name=\"tool.msi\"", msi);
            Assert.Contains("type=\"MSI_PATH\"", msi);
            form.Close();
        }

        [Fact]
        public void TheApplicationReportCarriesTheJustificationOfAShellRuleEvent()
        {
            MainForm form = Loaded(Gui.Event(1, 28694, "2026-12-09T09:00:00", "WS01", "S-1-5-18",
                Msg(@"C:\Windows\System32\cmd.exe", "/c build.bat", "D4", "Microsoft", "Shell", "\nJustification: R&D <build> scripts")));

            Assert.Contains("<td class=\"Justification\">R&amp;D &lt;build&gt; scripts</td>", Gui.Report(form, "Shell rules"));
            form.Close();
        }

        [Fact]
        public void ExcludedPublishersAndApplicationsLeaveTheListAndFlaggedOnesFormTheirOwn()
        {
            MainForm form = Loaded();
            Action<string, string> exclude = (app, item) =>
            {
                Gui.Select(form.MainGridView, app);
                Gui.MenuItem(form, "_contextMenuMain", item).PerformClick();
                Gui.Get<Button>(form, "buttonRefresh").PerformClick();
                Gui.Settle(form);
            };

            exclude("setup.exe", "Exclude Publisher");
            exclude("notepad.exe", "Exclude Application");
            exclude("cmd.exe", "Flag Application");
            Assert.Equal(6, Gui.Shown(form));
            Assert.DoesNotContain("setup.exe", Gui.Column(form.MainGridView, "Application"));

            Gui.Get<CheckBox>(form, "chkBxFlagged").Checked = true;
            Gui.Settle(form);
            Assert.Equal(new[] { "cmd.exe" }, Gui.Column(form.MainGridView, "Application"));
            Gui.Get<CheckBox>(form, "chkBxFlagged").Checked = false;
            Gui.Settle(form);

            // The lists are edited in their own dialog: an application is added in its list's new
            // row, the application exclusion deleted, the flagged name changed to one no event has.
            Gui.Click(Gui.Get<Button>(form, "btnExclusions"), exclusions =>
            {
                DataGridView apps = Gui.Get<DataGridView>(exclusions, "dataGridViewExcludedApps");
                apps.CurrentCell = apps.Rows[apps.NewRowIndex].Cells[1];
                Application.DoEvents();
                apps.BeginEdit(true);
                apps.EditingControl.Text = "regedit.exe";
                apps.EndEdit();
                apps.Rows[0].Selected = true;
                Gui.MenuItem(exclusions, "_contextMenuExcludedApps", "Delete Application").PerformClick();
                DataGridView flagged = Gui.Get<DataGridView>(exclusions, "dataGridViewFlagged");
                flagged.CurrentCell = flagged.Rows[0].Cells[3];
                flagged.BeginEdit(true);
                flagged.EditingControl.Text = "calc.exe";
                flagged.EndEdit();
                exclusions.Close();
            });
            Gui.Get<Button>(form, "buttonRefresh").PerformClick();
            Gui.Settle(form);
            Assert.Equal(new[] { "cmd.exe", "notepad.exe" }, Gui.Column(form.MainGridView, "Application").Intersect(new[] { "cmd.exe", "notepad.exe", "regedit.exe", "setup.exe" }).OrderBy(a => a));
            form.Close();
        }

        [Fact]
        public void PurgeEmptiesTheDatabaseOrDeletesTheEventsBeforeADate()
        {
            MainForm form = Loaded();
            Gui.Click(Gui.Get<Button>(form, "btnPurgeDB"), purge =>
            {
                Gui.Get<RadioButton>(purge, "rbPurgeEventsDate").Checked = true;
                Gui.Get<DateTimePicker>(purge, "datePurgePicker").Value = new DateTime(2026, 12, 5);
                Gui.Get<DateTimePicker>(purge, "timePurgePicker").Value = new DateTime(2026, 12, 5, 9, 30, 0);
                Gui.Click(Gui.Get<Button>(purge, "btnPurge"), sure => Gui.Press(sure, "Yes"));
                purge.Close();
            });
            Gui.Get<Button>(form, "buttonRefresh").PerformClick();
            Gui.Settle(form);
            Assert.Equal(new[] { 6, 7, 8, 9, 10 }, Gui.Column(form.MainGridView, "EventRecordId").Select(int.Parse).OrderBy(i => i));

            Gui.Click(Gui.Get<Button>(form, "btnPurgeDB"), purge =>
            {
                Gui.Get<RadioButton>(purge, "rbPurgeDB").Checked = true;
                Gui.Click(Gui.Get<Button>(purge, "btnPurge"), sure => Gui.Press(sure, "Yes"));
                purge.Close();
            });
            Gui.Settle(form);
            Assert.Equal(0, Gui.Shown(form));
            form.Close();
        }
    }
}
