using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using CymeTec.PBReports;

namespace PBReports.Tests
{
    /// <summary>
    /// Starts the reporting console as Main does, in a fresh directory holding the exported
    /// ForwardedEvents.xml, the report style sheets and the exe's config, and drives it as a user.
    /// </summary>
    static class Gui
    {
        const string Ns = "http://schemas.microsoft.com/win/2004/08/events/event";

        public static string Event(int recordId, int eventId, string time, string computer, string sid, string message)
        {
            return "<Event xmlns='" + Ns + "'><System><EventID>" + eventId + "</EventID><TimeCreated SystemTime='" + time +
                ".000Z'/><EventRecordID>" + recordId + "</EventRecordID><Computer>" + computer + "</Computer><Security UserID='" + sid +
                "'/></System><RenderingInfo><Message>" + SecurityElement.Escape(message) + "</Message></RenderingInfo></Event>";
        }

        public static string AppMessage(string ruleType, string path, string hash, string extra = "")
        {
            return "Header\nRule Type: " + ruleType + "\nPath: " + path + "\nArguments: <None>\nVendor: Vendor\nProduct Name: Product\nVersion: 1.0\nHash: " +
                hash + "\nCertificate Publisher: Publisher\nOriginal Filename: file.exe\nUser Type: Standard." + extra;
        }

        // Five events: three computers/users/applications, ids 28691, 28692 and 28698.
        public static readonly string[] Events =
        {
            Event(1, 28692, "2026-12-01T09:00:00", "WS01", "S-1-5-18", AppMessage("Allowed Location", @"C:\Windows\notepad.exe", "A1")),
            Event(2, 28691, "2026-12-02T09:00:00", "WS01", "S-1-5-20", AppMessage("Hash", @"C:\Tools\setup.exe", "B2", "\nRequired Privileges: \"Debug programs\"")),
            Event(3, 28691, "2026-12-03T09:00:00", "WS02", "S-1-5-18", AppMessage("Valid Signature", @"C:\Windows\System32\msiexec.exe", "C3", "\nRequired Privileges: \"Back up files and directories\"")),
            Event(4, 28698, "2026-12-04T09:00:00", "WS02", "S-1-5-19", AppMessage("Path", @"C:\Windows\System32\CMD.exe", "D4")),
            Event(5, 28692, "2026-12-05T09:00:00", "WS03", "S-1-5-18", AppMessage("Allowed Location", @"C:\Windows\notepad.exe", "A1")),
        };

        // One database file for the process: DBConnect keeps the first connection string it builds.
        static readonly string DbFile = Path.Combine(Path.GetTempPath(), "pbreports-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id + ".db");

        public static MainForm Start(params string[] events)
        {
            return Start(false, events);
        }

        /// <summary>Starts the console; in database mode (db = "yes") on a fresh database.</summary>
        public static MainForm Start(bool db, params string[] events)
        {
            string dir = Path.Combine(Path.GetTempPath(), "pbreports-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in new[] { "PBReports.xsl", "pbreportsLocalUser.xsl" })
                File.Copy(Path.Combine(bin, file), Path.Combine(dir, file));
            File.Copy(Path.Combine(bin, "PBReports.exe.config"), Application.ExecutablePath + ".config", true);
            WriteEvents(dir, events);
            Environment.CurrentDirectory = dir;

            CymeTec.PBReports.Properties.Settings settings = CymeTec.PBReports.Properties.Settings.Default;
            settings["db"] = db ? "yes" : "no";
            settings["DBAuto"] = "false";
            File.Delete(DbFile);
            settings["pbdatabaseConnectionString"] = DbFile + ";Schema=" + Path.Combine(bin, "pbdatabase.sql");

            MainForm form = new MainForm();
            form.Show();
            Settle(form);
            return form;
        }

        /// <summary>Starts the console in database mode and loads the events, as Update DB and Refresh Data do.</summary>
        public static MainForm Loaded(params string[] events)
        {
            MainForm form = Start(true, events);
            Get<Button>(form, "btnUpdateDB").PerformClick();
            Settle(form);
            // The filter lists are built again from the loaded events by Refresh Data.
            Get<Button>(form, "buttonRefresh").PerformClick();
            Settle(form);
            return form;
        }

        public static void WriteEvents(string dir, params string[] events)
        {
            File.WriteAllText(Path.Combine(dir, "ForwardedEvents.xml"), "<Events>" + string.Concat(events) + "</Events>");
        }

        /// <summary>Runs the message loop until the console has finished loading its event list.</summary>
        public static void Settle(MainForm form)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            do
            {
                Application.DoEvents();
                Thread.Sleep(20);
            } while ((form.Text.Contains("Loading") || form.MainGridView.DataSource == null) && DateTime.Now < end);
            Application.DoEvents();
        }

        public static T Get<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static int Shown(MainForm form)
        {
            return int.Parse(Get<TextBox>(form, "textBoxNumEvents").Text);
        }

        /// <summary>
        /// Clicks button and answers each dialog it opens in turn: every action gets the newest
        /// open form once it is visible.
        /// </summary>
        public static void Click(Button button, params Action<Form>[] dialogs)
        {
            Do(button.PerformClick, dialogs);
        }

        // When a dialog was last answered, by this Do or one a step runs.
        static DateTime lastAnswer;

        /// <summary>
        /// Runs act (a click, a menu item) and answers the dialogs it opens in turn. A dialog still
        /// open 30 seconds after the last answer (an unexpected message box, a step that failed)
        /// is closed and fails the test.
        /// </summary>
        public static void Do(Action act, params Action<Form>[] dialogs)
        {
            Queue<Action<Form>> steps = new Queue<Action<Form>>(dialogs);
            List<Form> answered = new List<Form>();
            bool leftOpen = false;
            lastAnswer = DateTime.Now;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (top != null && !answered.Contains(top) && top.Visible && !(top is MainForm) && steps.Count > 0)
                {
                    answered.Add(top);
                    lastAnswer = DateTime.Now;
                    steps.Dequeue()(top);
                }
                else if (DateTime.Now - lastAnswer > TimeSpan.FromSeconds(30))
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        leftOpen = true;
                        dialog.Close();
                    }
                }
            };
            timer.Start();
            try { act(); }
            finally
            {
                timer.Dispose();
                // The program leaves its dialogs to the finalizer, which cannot dispose a form.
                foreach (Form dialog in answered)
                    if (!dialog.IsDisposed) dialog.Dispose();
            }
            Xunit.Assert.False(leftOpen, "a dialog was left open");
        }

        /// <summary>Filters the list to the events between from and to, as Filter DateTime does.</summary>
        public static void FilterDates(MainForm form, DateTime from, DateTime to)
        {
            Get<DateTimePicker>(form, "dateFromPicker").Value = from;
            Get<DateTimePicker>(form, "timeFromPicker").Value = from;
            Get<DateTimePicker>(form, "dateToPicker").Value = to;
            Get<DateTimePicker>(form, "timeToPicker").Value = to;
            Get<CheckBox>(form, "checkBoxFilterDateTime").Checked = true;
            Get<Button>(form, "buttonFilterDT").PerformClick();
            Settle(form);
        }

        /// <summary>Writes the application report of the listed events; returns its HTML.</summary>
        public static string Report(MainForm form, string name)
        {
            // Mono cannot hand a .html file to a browser: Process.Start fails and the form says so.
            Click(Get<Button>(form, "btnGenRpt"),
                report =>
                {
                    Get<TextBox>(report, "textBoxReportName").Text = name;
                    Click(Get<Button>(report, "btnCreateReport"), box => Press(box, "OK"));
                    report.Close();
                });
            return File.ReadAllText("pbreports.html");
        }

        /// <summary>The rows the grid shows, by the value of one column.</summary>
        public static List<string> Column(DataGridView grid, string column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        /// <summary>Selects the grid rows whose Application is one of apps.</summary>
        public static void Select(DataGridView grid, params string[] apps)
        {
            grid.ClearSelection();
            foreach (DataGridViewRow row in grid.Rows)
                if (apps.Contains(Convert.ToString(row.Cells["Application"].Value)))
                    row.Selected = true;
        }

        /// <summary>The item of one of the main form's row menus, as a right click on a row offers it.</summary>
        public static MenuItem MenuItem(Form form, string menu, string text)
        {
            ContextMenu contextMenu = (ContextMenu)form.GetType().GetField(menu, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
            return contextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text == text);
        }

        /// <summary>Presses the button with this text on a dialog (a message box included).</summary>
        public static void Press(Form dialog, string text)
        {
            List<Control> all = new List<Control>();
            Queue<Control> next = new Queue<Control>(new[] { (Control)dialog });
            while (next.Count > 0)
            {
                Control c = next.Dequeue();
                all.Add(c);
                foreach (Control child in c.Controls)
                    next.Enqueue(child);
            }
            all.OfType<Button>().First(b => b.Text == text).PerformClick();
        }
    }
}
