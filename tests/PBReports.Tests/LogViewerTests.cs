using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CymeTec.GPO.Policy;
using CymeTec.PBReports;
using Xunit;

namespace PBReports.Tests
{
    /// <summary>
    /// The console as a log viewer (setting db other than "yes"): the events come from the
    /// exported ForwardedEvents log and every filter is applied in memory.
    /// </summary>
    public class LogViewerTests
    {
        [Fact]
        public void EventsAreListedNewestFirstAndPaged()
        {
            MainForm form = Gui.Start(Gui.Events);

            Assert.Equal("5", Gui.Get<TextBox>(form, "txtBxTotalEvents").Text);
            Assert.Equal(new[] { 5, 4, 3, 2, 1 }, form.MainGridView.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["EventRecordId"].Value));
            Assert.Equal("notepad.exe", form.MainGridView.Rows[0].Cells["Application"].Value);

            Gui.Get<NumericUpDown>(form, "numUpDwnMaxEvents").Value = 2;
            Gui.Get<Button>(form, "btnNext").PerformClick();
            Gui.Get<Button>(form, "btnNext").PerformClick();

            Assert.Equal("3", Gui.Get<Label>(form, "lblPgNum").Text);
            Assert.Equal("3", Gui.Get<Label>(form, "lblPages").Text);
            Assert.Equal(new[] { 1 }, form.MainGridView.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["EventRecordId"].Value));
            form.Close();
        }

        [Fact]
        public void EachFilterNarrowsTheList()
        {
            MainForm form = Gui.Start(Gui.Events);
            Func<string, int> pick = (combo) =>
            {
                ComboBox box = Gui.Get<ComboBox>(form, combo);
                box.SelectedIndex = 1;
                Gui.Settle(form);
                int shown = Gui.Shown(form);
                box.SelectedIndex = 0;
                Gui.Settle(form);
                return shown;
            };

            Assert.Equal(2, pick("comboBoxEventId"));      // Apps Requiring Elevation (28691)
            Assert.Equal(2, pick("comboBoxComputer"));     // WS01
            Assert.Equal(1, pick("comboBoxApplication"));  // CMD.exe, listed and matched in lower case
            Assert.Equal(2, pick("comboBoxRuleType"));     // Allowed Location
            Assert.Equal(5, Gui.Shown(form));

            ComboBox users = Gui.Get<ComboBox>(form, "comboBoxUser");
            users.SelectedItem = @"NT AUTHORITY\SYSTEM";
            Gui.Settle(form);
            Assert.Equal(3, Gui.Shown(form));
            users.SelectedIndex = 0;
            Gui.Settle(form);

            Gui.Get<CheckBox>(form, "chkBoxReqPrivileges").Checked = true;
            Gui.Settle(form);
            Assert.Equal(2, Gui.Shown(form));
            Gui.Get<CheckBox>(form, "chkBoxReqPrivileges").Checked = false;
            Gui.Settle(form);

            Gui.FilterDates(form, new DateTime(2026, 12, 2, 0, 0, 0), new DateTime(2026, 12, 4, 12, 0, 0));
            Assert.Equal(3, Gui.Shown(form));
            form.Close();
        }

        [Fact]
        public void SelectedEventShowsItsMessage()
        {
            MainForm form = Gui.Start(Gui.Events);

            form.MainGridView.Rows[3].Selected = true;

            string text = Gui.Get<TextBox>(form, "textBoxMessage").Text;
            Assert.Contains("Path: C:\\Tools\\setup.exe\r\nArguments: <None>\r\n", text);
            Assert.Contains("Required Privileges: \"Debug programs\"", text);
            form.Close();
        }

        [Fact]
        public void ApplicationReportIsWrittenAsHtml()
        {
            MainForm form = Gui.Start(Gui.Events);

            string html = Gui.Report(form, "Weekly & \"daily\"");
            Assert.Contains("<h2>Weekly &amp; \"daily\"</h2>", html);
            Assert.Equal(6, html.Split(new[] { "<tr>" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("Path: C:\\Tools\\setup.exe\nArguments: &lt;None&gt;", html);
            form.Close();
        }
    }
}
