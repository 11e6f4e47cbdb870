using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static RuleWizard.Tests.WizardRun;

namespace RuleWizard.Tests
{
    public class DirectoryGroupTests : IClassFixture<PBReports.Domain.Tests.Domain>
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
