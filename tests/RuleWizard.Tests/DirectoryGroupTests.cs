using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static RuleWizard.Tests.WizardRun;

namespace RuleWizard.Tests
{
    /// <summary>
    /// The domain the group picker reads: the directory stand-in's slapd (stubs/Directory), started
    /// on a free port for these tests and named as the user's domain.
    /// </summary>
    public class DomainController : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "rulewizard-slapd-" + Guid.NewGuid().ToString("N"));

        public DomainController()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string port = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
            free.Stop();
            Environment.SetEnvironmentVariable("USERDNSDOMAIN", "CORP.EXAMPLE");
            Environment.SetEnvironmentVariable("CYMETEC_LDAP_PORT", port);
            Environment.SetEnvironmentVariable("CYMETEC_SLAPD_DIR", _dir);
            Script("");
        }

        static void Script(string argument)
        {
            var start = new ProcessStartInfo("sh", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "start-slapd.sh") + "\" " + argument)
            {
                UseShellExecute = false,
                RedirectStandardError = true
            };
            using (Process script = Process.Start(start))
            {
                string error = script.StandardError.ReadToEnd();
                script.WaitForExit();
                Assert.True(script.ExitCode == 0, error);
            }
        }

        public void Dispose()
        {
            Script("stop");
            Directory.Delete(_dir, true);
            Environment.SetEnvironmentVariable("USERDNSDOMAIN", null);
        }
    }

    public class DirectoryGroupTests : IClassFixture<DomainController>
    {
        [Fact]
        public void SecurityGroupPickedFromTheDirectory()
        {
            string xml = LaunchIt("0~^",
                PastStart(),
                On("RuleTypePage", page => Find<ComboBox>(page, "SelectRuleTypeCmbBx").SelectedIndex = 1),
                On("PathRulePage", page => Find<TextBox>(page, "PathRuleTextBox").Text = @"%SYSTEM32%\cmd.exe"),
                On("SecurityPage", page => { }),
                At("PermissionsPage", page => Click(page, "TrusteeAddButton")),
                InDialog("SecurityGroupForm", dialog => Click(dialog, "browseButton")),
                // The picker's pick list of the domain's groups and the well-known ones.
                InDialog("Form", picker =>
                {
                    ListBox list = picker.Controls.OfType<ListBox>().Single();
                    list.SelectedItem = list.Items.Cast<object>().Single(i => i.ToString() == "Domain Admins");
                    return Press(picker.Controls.OfType<Panel>().Single().Controls.OfType<Button>().Single(b => b.Text == "OK"));
                }),
                InDialog("SecurityGroupForm", dialog =>
                {
                    ComboBox action = Find<ComboBox>(dialog, "actionComboBox");
                    action.SelectedIndex = 1;
                    return Click(dialog, "okButton");
                }),
                ToFinish());

            XElement group = XDocument.Parse(xml).Root.Element("ApplicationSecurity").Element("Properties")
                .Element("Permissions").Elements("Group").Last();
            Assert.Equal("Domain Admins", (string)group.Attribute("name"));
            Assert.Equal("S-1-5-21-1004336348-1177238915-682003330-512", (string)group.Attribute("sid"));
            Assert.Equal("1", (string)group.Attribute("remove"));
        }
    }
}
