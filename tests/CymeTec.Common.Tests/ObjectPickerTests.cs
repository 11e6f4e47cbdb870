using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using CymeTec.Common;
using Xunit;

namespace CymeTec.Common.Tests
{
    /// <summary>
    /// The picks 005's browse buttons and F3 key make, through ObjectPicker, with the pick list
    /// driven as a user would: a timer finds the open dialog, chooses an item and presses a button.
    /// The domain is CORP.EXAMPLE of stubs/Directory, served by slapd (PBReports.Domain.Tests' Domain).
    /// </summary>
    [Collection("Domain")]
    public class ObjectPickerTests
    {
        /// <summary>Runs pick on the dialog once it is open, then presses the button named press.</summary>
        static T Drive<T>(Func<T> show, Action<TreeView> pick, string press = "OK")
        {
            Timer timer = new Timer { Interval = 200 };
            Exception error = null;
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (form == null || !form.Visible)
                    return;
                timer.Stop();
                // A failed pick closes the dialog and fails the test, instead of leaving it open.
                try { pick(form.Controls.OfType<TreeView>().Single()); }
                catch (Exception ex) { error = ex; press = "Cancel"; }
                form.Controls.OfType<Panel>().Single().Controls.OfType<Button>().Single(b => b.Text == press).PerformClick();
            };
            timer.Start();
            try
            {
                T result = show();
                if (error != null) throw new Exception("pick failed", error);
                return result;
            }
            finally { timer.Dispose(); }
        }

        static TreeNode Find(TreeNodeCollection nodes, params string[] path)
        {
            TreeNode node = null;
            foreach (string text in path)
            {
                node = nodes.Cast<TreeNode>().Single(n => n.Text == text);
                node.Expand();
                nodes = node.Nodes;
            }
            return node;
        }

        [Fact]
        public void FolderPickReturnsThePath()
        {
            string folder = Path.Combine(Path.GetTempPath(), "picker-root", "Inner");
            Directory.CreateDirectory(folder);

            XmlDocument result = Drive(() => new ObjectPicker().ShowDialogEx(0, "folders", "Select a folder to be matched"),
                tree => tree.SelectedNode = Find(tree.Nodes, new[] { "/" }.Concat(folder.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)).ToArray()));

            Assert.Equal(folder, result.InnerText);
        }

        [Fact]
        public void OrgUnitPickReturnsTheUnitsPath()
        {
            XmlDocument result = Drive(() => new ObjectPicker().ShowDialogEx(0, "orgunit", ""),
                tree => tree.SelectedNode = Find(tree.Nodes, "corp.example", "Users"));

            Assert.Equal("OU=Users,DC=corp,DC=example", result.SelectSingleNode("//OrgUnit[not(OrgUnit)]/@path").Value, ignoreCase: true);
        }

        [Fact]
        public void SecurityGroupPickReturnsDomainHostGroupAndSid()
        {
            string group = File.ReadAllLines("/etc/group")[0].Split(':')[0];
            string gid = File.ReadAllLines("/etc/group")[0].Split(':')[2];

            XmlDocument result = Drive(() => new ObjectPicker().ShowDialogEx(0, "SecGroup", ""),
                tree => tree.SelectedNode = Find(tree.Nodes, Environment.UserDomainName, Environment.MachineName, group));

            Assert.Equal(Environment.UserDomainName, result.SelectSingleNode("//Domain/@display").Value);
            Assert.Equal(Environment.MachineName, result.SelectSingleNode("//Domain/Host/@display").Value);
            Assert.Equal(group, result.SelectSingleNode("//Group/@display").Value);
            Assert.Equal("S-1-22-2-" + gid, result.SelectSingleNode("//Group/@sid").Value);
        }

        [Fact]
        public void VariablePickReturnsTheVariable()
        {
            Environment.SetEnvironmentVariable("PICKER_TEST_FOLDER", "/srv/apps");

            XmlDocument result = Drive(() => new ObjectPicker().ShowVariableSelector(0, false, true),
                tree => tree.SelectedNode = Find(tree.Nodes, "%PICKER_TEST_FOLDER% = /srv/apps"));

            Assert.Equal("%PICKER_TEST_FOLDER%", result.SelectSingleNode("//Selected/Variable/@name").Value);
        }

        [Fact]
        public void CancelledPickReturnsAnEmptyDocument()
        {
            XmlDocument result = Drive(() => new ObjectPicker().ShowDialogEx(0, "orgunit", ""),
                tree => tree.SelectedNode = Find(tree.Nodes, "corp.example", "Users"), "Cancel");

            Assert.False(result.HasChildNodes);
        }

        [Fact]
        public void ResolveToSidFindsADirectoryGroupAndRejectsOtherKinds()
        {
            ObjectPicker picker = new ObjectPicker();

            Assert.Equal(PBReports.Domain.Tests.Domain.Sid + "512", picker.ResolveToSID("CORP", "Domain Admins", Group.LocalGroup));
            Assert.Null(picker.ResolveToSID("corp.example", "Nobody", Group.LocalGroup));
            Assert.Throws<ArgumentException>(() => picker.ResolveToSID("corp.example", "Domain Admins", 3));
        }
    }
}
