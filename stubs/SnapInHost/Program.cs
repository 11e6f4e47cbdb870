// Stands in for the MMC snap-in console: the native extension snap-in hosted the filter control
// (005's FilterMain, through its COM interface IFilterMain) and called the rule wizard (007).
// Each command does only the host's part:
//   filter FILE [user]   opens FilterMain on the filter XML in FILE (a new filter when FILE does not
//                        exist), in computer or user mode, and writes GetXmlDocument() back on OK.
//   rule <1|2> MESSAGES  runs the rule wizard as the snap-in called it through COM,
//                        RuleWizard.LaunchIt("<GPO type>~^<messages file>") (1 a user GPO, 2 a
//                        computer GPO), and prints the new rule's XML; nothing when cancelled.
//   publisher [DATA]     runs RuleWizard.ShowPublisher(DATA) and prints the publisher fields it
//                        returns ("~^" between them); nothing when cancelled.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CymeTec.Mmc.ExtensionSnapIn.Filters;
using CymeTec.Wizard.RuleWizard;

namespace SnapInHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            CymeTec.Stubs.ThreadExceptionDefault.Install();
            string command = args.Length > 0 ? args[0] : "";
            switch (command)
            {
                case "filter":
                    if (args.Length < 2)
                        break;
                    return EditFilter(args[1], args.Length > 2 && args[2] == "user" ? SecurityMode.User : SecurityMode.Computer);
                case "rule":
                    if (args.Length < 3)
                        break;
                    return Print(new RuleWizard().LaunchIt(args[1] + "~^" + args[2]));
                case "publisher":
                    return Print(new RuleWizard().ShowPublisher(args.Length > 1 ? args[1] : ""));
            }
            Console.Error.WriteLine("usage: SnapInHost filter FILE [user] | rule <1|2> MESSAGES | publisher [DATA]");
            return 2;
        }

        /// <summary>
        /// Prints what the wizard returned: 0 when it returned something, 1 when it was cancelled.
        /// </summary>
        private static int Print(string result)
        {
            if (string.IsNullOrEmpty(result))
                return 1;
            Console.WriteLine(result);
            return 0;
        }

        /// <summary>
        /// 0 when the filter was saved, 1 when the dialog was cancelled or the filter could not be
        /// saved.
        /// </summary>
        public static int EditFilter(string file, SecurityMode mode)
        {
            using (FilterHostForm form = new FilterHostForm(mode))
            {
                if (File.Exists(file))
                    form.Load(File.ReadAllText(file));
                Application.Run(form);
                if (form.DialogResult != DialogResult.OK)
                    return 1;
                File.WriteAllText(file, form.Xml ?? "");
                return 0;
            }
        }
    }

    /// <summary>
    /// The snap-in's property page around the filter control: the control, OK and Cancel.
    /// </summary>
    public class FilterHostForm : Form
    {
        public readonly FilterMain FilterMain = new FilterMain();
        public readonly Button OkButton = new Button();
        public readonly Button CancelButton2 = new Button();
        public string Xml;

        public FilterHostForm(SecurityMode mode)
        {
            Text = "Item-Level Targeting";
            ClientSize = new Size(760, 600);
            FilterMain.Location = new Point(5, 5);
            FilterMain.Size = new Size(750, 550);
            FilterMain.ControlSize = FilterMain.Size;
            FilterMain.SetFilterMode(mode);
            OkButton.Text = "OK";
            OkButton.Location = new Point(590, 565);
            OkButton.Click += OkButton_Click;
            CancelButton2.Text = "Cancel";
            CancelButton2.Location = new Point(675, 565);
            CancelButton2.DialogResult = DialogResult.Cancel;
            CancelButton2.Click += (s, e) => Close();
            Controls.Add(FilterMain);
            Controls.Add(OkButton);
            Controls.Add(CancelButton2);
            CancelButton = CancelButton2;
        }

        public new void Load(string xml)
        {
            if (FilterMain.SetXmlDocument(xml))
                FilterMain.Reload();
        }

        /// <summary>
        /// A filter the control refuses to save keeps the dialog open. An empty filter gives null
        /// and is written as an empty file.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            bool success = false;
            Xml = FilterMain.GetXmlDocument(ref success);
            if (!success)
                return;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
