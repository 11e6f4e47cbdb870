using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static RuleWizard.Tests.WizardRun;

namespace RuleWizard.Tests
{
    /// <summary>
    /// The snap-in's jobs on the rule wizard, each through RuleWizard.LaunchIt.
    /// </summary>
    public class RuleWizardJobTests : IDisposable
    {
        const string LaunchUid = "{11111111-2222-3333-4444-555555555555}";
        readonly string _dir = Path.Combine(Path.GetTempPath(), "rulewizard-" + Guid.NewGuid().ToString("N"));
        readonly string _messages;

        public RuleWizardJobTests()
        {
            Directory.CreateDirectory(_dir);
            // A messages file as the message editor writes it: one launch message, one blocked one.
            _messages = Path.Combine(_dir, "MineVel.xml");
            File.WriteAllText(_messages,
                "<MineVel>" +
                "<BTMessage uid=\"" + LaunchUid + "\" messageType=\"ApplicationLaunch\" name=\"Launch notice\">" +
                "<ApplicationLaunch title=\"Launch\" header=\"Starting\" messageBody=\"Runs with more rights.\" okBtn=\"OK\" cancelBtn=\"Cancel\" /></BTMessage>" +
                "<BTMessage uid=\"{66666666-2222-3333-4444-555555555555}\" messageType=\"BlockedApplication\" name=\"Blocked notice\">" +
                "<BlockedApplication title=\"Blocked\" messageBody=\"Blocked.\" cancelBtn=\"Close\" /></BTMessage>" +
                "</MineVel>");
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        static Func<Form, bool> PathRuleType()
        {
            return On("RuleTypePage", page => Find<ComboBox>(page, "SelectRuleTypeCmbBx").SelectedIndex = 1);
        }

        [Fact]
        public void PathRuleThroughEveryPageCarriesEachChoice()
        {
            string xml = LaunchIt("1~^" + _messages,
                PastStart(),
                PathRuleType(),
                On("PathRulePage", page =>
                {
                    Find<TextBox>(page, "PathRuleTextBox").Text = @"%windir%\notepad.exe";
                    Find<TextBox>(page, "ArgsTextBox").Text = "/p";
                }),
                On("SecurityPage", page =>
                {
                    ComboBox messages = Find<ComboBox>(page, "comboBoxMessages");
                    // "(None)" and the launch message; the blocked message is not offered.
                    Assert.Equal(2, messages.Items.Count);
                    messages.SelectedIndex = 1;
                    Find<CheckBox>(page, "adminCheckBox").Checked = true;
                }),
                At("PermissionsPage", page => Click(page, "TrusteeAddButton")),
                InDialog("SecurityGroupForm", dialog =>
                {
                    Find<TextBox>(dialog, "nameTextBox").Text = "Administrators";
                    Find<TextBox>(dialog, "sidTextBox").Text = "S-1-5-32-544";
                    return Click(dialog, "okButton");
                }),
                On("PermissionsPage", page => { }),
                On("PrivilegesPage", page =>
                {
                    ListView privileges = Find<ListView>(page, "privilegesListView");
                    privileges.Items.Cast<ListViewItem>().First(i => i.Tag.ToString() == "SeDebugPrivilege").Selected = true;
                    Find<Button>(page, "denyButton").PerformClick();
                }),
                On("IntegrityLevelPage", page => Find<RadioButton>(page, "lowRadioBtn").Checked = true),
                On("ExecutionOptionsPage", page =>
                {
                    Find<CheckBox>(page, "numberOfTimesCheckBox").Checked = true;
                    Find<NumericUpDown>(page, "numberOfTimesUpDown").Value = 3;
                }),
                On("TargetingPage", page =>
                {
                    // New Item > Computer Name, for one computer.
                    ToolStripDropDownItem newItem = (ToolStripDropDownItem)Find<ToolStrip>(page, "toolStrip1").Items["btnNewItem"];
                    newItem.DropDownItems["computerNameToolStripMenuItem"].PerformClick();
                    Find<TextBox>(page, "txtName").Text = "WS042";
                }),
                On("RuleNamePage", page =>
                {
                    Find<TextBox>(page, "nameTextBox").Text = "Notepad for admins";
                    Find<TextBox>(page, "descriptionTextBox").Text = "made by the test";
                }, "_btnFinish"));

            XElement rule = XDocument.Parse(xml).Root.Element("ApplicationSecurity");
            Assert.Equal("Notepad for admins", (string)rule.Attribute("name"));
            Assert.Equal("made by the test", (string)rule.Attribute("description"));
            XElement properties = rule.Element("Properties");
            Assert.Equal("PATH", (string)properties.Attribute("type"));
            Assert.Equal(@"%WINDIR%\notepad.exe", (string)properties.Attribute("program"));
            Assert.Equal("/p", (string)properties.Attribute("args"));
            Assert.Equal(LaunchUid, (string)properties.Attribute("messageGuid"));
            Assert.Equal("CUSTOMTOKEN", (string)properties.Attribute("action"));
            Assert.Equal("1", (string)properties.Attribute("admin"));
            Assert.Equal("S-1-16-4096", (string)properties.Attribute("IntegrityLevel"));
            Assert.Equal("1", (string)properties.Attribute("EnableNumberOfTimes"));
            Assert.Equal("3", (string)properties.Attribute("ScheduleNumber"));
            XElement privilege = properties.Element("Privileges").Element("Privilege");
            Assert.Equal("SeDebugPrivilege", (string)privilege.Attribute("name"));
            Assert.Equal("1", (string)privilege.Attribute("deny"));
            Assert.Equal("WS042", (string)rule.Element("Filters").Element("FilterComputer").Attribute("name"));
            Assert.Contains(properties.Element("Permissions").Elements("Group"),
                g => (string)g.Attribute("name") == "Administrators" && (string)g.Attribute("sid") == "S-1-5-32-544");
        }

        [Fact]
        public void F3InsertsTheChosenVariableAtTheCaret()
        {
            string xml = LaunchIt("0~^" + _messages,
                PastStart(),
                PathRuleType(),
                At("PathRulePage", page =>
                {
                    TextBox path = Find<TextBox>(page, "PathRuleTextBox");
                    path.Text = @"\notepad.exe";
                    path.SelectionStart = 0;
                    return PressKey(path, Keys.F3);
                }),
                InDialog("SelectVariableForm", dialog =>
                {
                    Find<ListBox>(dialog, "variableListBox").SelectedItem = "%WINDIR%";
                    return Click(dialog, "okButton");
                }),
                ToFinish());

            Assert.Equal(@"%WINDIR%\notepad.exe",
                (string)XDocument.Parse(xml).Root.Element("ApplicationSecurity").Element("Properties").Attribute("program"));
        }

        [Fact]
        public void CancelReturnsNothing()
        {
            string xml = LaunchIt("0~^" + _messages,
                PastStart(),
                PathRuleType(),
                form => Click(form, "_btnCancel"));

            Assert.Equal(string.Empty, xml);
        }

        [Fact]
        public void TemplateFillsPathArgumentsPermissionsAndPrivileges()
        {
            string commandXml = Path.Combine(Environment.CurrentDirectory, "Command.xml");
            Assert.True(File.Exists(commandXml), "Command.xml ships beside the wizard");

            string xml = LaunchIt("0~^" + _messages,
                PastStart(),
                PathRuleType(),
                At("PathRulePage", page => Click(page, "PathRuleSlctTmpltButton")),
                InDialog("SelectTemplateForm", dialog =>
                {
                    TreeView tree = Find<TreeView>(dialog, "selectTemplateTreeView");
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    return Click(dialog, "okButton");
                }),
                // "Replace the permissions and privileges?" Yes.
                InDialog("MessageBoxForm", dialog =>
                {
                    return Press(dialog.Controls.OfType<Button>().First(b => b.Text == "Yes"));
                }),
                ToFinish());

            XElement rule = XDocument.Parse(xml).Root.Element("ApplicationSecurity");
            XElement properties = rule.Element("Properties");
            Assert.Equal(@"%SYSTEM32%\cmd.exe", (string)properties.Attribute("program"));
            Assert.Equal(@"%SYSTEM32%\cmd.exe", (string)rule.Attribute("name"));
            Assert.Equal(new[] { "S-1-5-32-544" },
                properties.Element("Permissions").Elements("Group").Select(g => (string)g.Attribute("sid")));
            Assert.Equal(new[] { "SeBackupPrivilege", "SeRestorePrivilege" },
                properties.Element("Privileges").Elements("Privilege").Select(p => (string)p.Attribute("name")).OrderBy(n => n));
        }
    }
}
