using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CymeTec.Mmc.ExtensionSnapIn.Filters;
using Xunit;

// Every item kind: a new item of the kind, each of its settings set in its editor, saved by the
// host; the file carries each value, and the editor shows it again when the file is reopened.
public class ItemEditorTests : IDisposable
{
    readonly Host host = new Host();

    public void Dispose() { host.Dispose(); }

    // Adds the kind, lets edit work its editor, saves, checks the element's attributes
    // ("name=value"), reopens the saved filter and lets shown check the editor.
    XmlElement RoundTrip<T>(string kind, Action<T> edit, string[] attributes, Action<T> shown, SecurityMode mode = SecurityMode.Computer) where T : TargetControl
    {
        host.Open(null, mode);
        host.Add(kind);
        edit((T)host.Editor.TargetControl);
        XmlElement item = (XmlElement)host.Save().DocumentElement.FirstChild;
        foreach (string attribute in attributes)
        {
            string[] nameValue = attribute.Split(new[] { '=' }, 2);
            Assert.Equal(nameValue[1], item.GetAttribute(nameValue[0]));
        }
        host.Open(item.OwnerDocument.OuterXml, mode);
        shown((T)host.Editor.TargetControl);
        return item;
    }

    [Fact]
    public void ComputerName()
    {
        RoundTrip<TargetComputerNameControl>("Computer Name", c => { c.rbnDns.Checked = true; c.txtName.Text = "pc1.corp.example"; },
            new[] { "type=DNS", "name=pc1.corp.example" },
            c => { Assert.True(c.rbnDns.Checked); Assert.Equal("pc1.corp.example", c.txtName.Text); });
    }

    [Fact]
    public void CpuSpeed()
    {
        RoundTrip<TargetCpuSpeedControl>("CPU Speed", c => c.cmbSpeedMHz.Text = "2500", new[] { "speedMHz=2500" },
            c => Assert.Equal("2500", c.cmbSpeedMHz.Text));
    }

    [Fact]
    public void DateMatch()
    {
        RoundTrip<TargetDateMatchControl>("Date Match", c =>
            {
                c.ddlFrequency.SelectedValue = "YEARLY";
                c.datePicker.Value = new DateTime(2027, 3, 5);
            },
            new[] { "period=YEARLY", "day=05", "month=3", "year=2027" },
            c => { Assert.Equal("YEARLY", c.ddlFrequency.SelectedValue); Assert.Equal(new DateTime(2027, 3, 5), c.datePicker.Value.Date); Assert.False(c.chkEveryYear.Checked); });
        RoundTrip<TargetDateMatchControl>("Date Match", c =>
            {
                c.ddlFrequency.SelectedValue = "YEARLY";
                c.datePicker.Value = new DateTime(2028, 2, 29);
                c.chkEveryYear.Checked = true;
            },
            new[] { "period=YEARLY", "day=29", "month=2", "year=" },
            c => { Assert.Equal(29, c.datePicker.Value.Day); Assert.True(c.chkEveryYear.Checked); });
    }

    [Fact]
    public void DialupConnection()
    {
        RoundTrip<TargetDialupConnectionControl>("Dial-Up Connection", c => c.ddlConnectionType.SelectedIndex = 4, new[] { "type=vpn" },
            c => Assert.Equal("vpn", c.ConnectionType));
    }

    [Fact]
    public void DiskSpace()
    {
        RoundTrip<TargetDiskSpaceControl>("Disk Space", c => { c.txtFreeSpace.Text = "20"; c.cmbDrive.Text = "D:"; },
            new[] { "freeSpace=20", "drive=D:" },
            c => { Assert.Equal("20", c.txtFreeSpace.Text); Assert.Equal("D:", c.cmbDrive.Text); });
    }

    [Fact]
    public void Domain()
    {
        RoundTrip<TargetDomainControl>("Domain", c => { c.rbnComputerInDomain.Checked = true; c.txtDomain.Text = "CORP"; },
            new[] { "userContext=0", "name=CORP" },
            c => { Assert.True(c.rbnComputerInDomain.Checked); Assert.Equal("CORP", c.txtDomain.Text); }, SecurityMode.User);
    }

    [Fact]
    public void EnvironmentVariable()
    {
        RoundTrip<TargetEnvironmentVariableControl>("Environment Variable", c => { c.txtName.Text = "OS"; c.txtValue.Text = "Windows_NT"; },
            new[] { "variableName=OS", "value=Windows_NT" },
            c => { Assert.Equal("OS", c.txtName.Text); Assert.Equal("Windows_NT", c.txtValue.Text); });
    }

    [Fact]
    public void FileMatch()
    {
        XmlElement item = RoundTrip<TargetFileMatchControl>("File Match", c =>
            {
                c.cmbType.SelectedValue = "VERSION";
                c.txtPath.Text = @"C:\Apps\edit.exe";
                c.cmbMinOp.SelectedIndex = 1;
                c.cmbMaxOp.SelectedIndex = 0;
                Host.Version(Host.Private<VersionUserControl>(c, "verMinUserControl"), "1.2.0.0");
                Host.Version(Host.Private<VersionUserControl>(c, "verMaxUserControl"), "2.0.10.0");
            },
            new[] { "type=VERSION", @"path=C:\Apps\edit.exe", "gte=0", "lte=1", "min=1.2.0.0", "max=2.0.10.0" },
            c =>
            {
                Assert.Equal("VERSION", c.cmbType.SelectedValue);
                Assert.Equal(">", c.cmbMinOp.Text);
                Assert.Equal("10", Host.Private<VersionUserControl>(c, "verMaxUserControl").txtVer_Block3.Text);
            });

        // A stored version of fewer than four blocks opens with the missing blocks at 0.
        item.SetAttribute("max", "2.1");
        host.Open(item.OwnerDocument.OuterXml, SecurityMode.Computer);
        Assert.Equal("0", Host.Private<VersionUserControl>(host.Editor.TargetControl, "verMaxUserControl").txtVer_Block3.Text);

        // Stored blocks line up by position: a five-digit build is below the next minor version,
        // and a blank block leaves the range empty.
        item.SetAttribute("min", "1.0.0.10000");
        item.SetAttribute("max", "1.0.1.0");
        host.Open(item.OwnerDocument.OuterXml);
        Assert.Equal("1.0.0.10000", ((XmlElement)host.Save().DocumentElement.FirstChild).GetAttribute("min"));
        item.SetAttribute("max", "2.0.0.");
        host.Open(item.OwnerDocument.OuterXml);
        string told = null;
        host.WhenShown(f => f.Modal, f => { told = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f); f.Close(); });
        Assert.NotEqual(DialogResult.OK, host.Ok());
        Assert.Equal("The version range must not be empty.", told);
    }

    [Fact]
    public void IpAddressRange()
    {
        RoundTrip<TargetIpAddressRangeControl>("IP Address Range", c => { c.ipMin.Text = "10.0.0.1"; c.ipMax.Text = "10.0.0.90"; },
            new[] { "min=10.0.0.1", "max=10.0.0.90" },
            c => { Assert.Equal("10.0.0.1", c.ipMin.Text); Assert.Equal("10.0.0.90", c.ipMax.Text); });
    }

    [Fact]
    public void Language()
    {
        RoundTrip<TargetLanguageControl>("Language", c => { c.ddlLanguages.SelectedValue = "7|2"; c.chkSystem.Checked = true; c.chkNative.Checked = true; },
            new[] { "language=7", "locale=2", "languageDescription=German", "localeDescription=Swiss", "default=0", "system=1", "native=1" },
            c => { Assert.Equal("German (Swiss)", c.ddlLanguages.Text); Assert.True(c.chkSystem.Checked); Assert.False(c.chkUser.Checked); });
    }

    [Fact]
    public void LdapQuery()
    {
        RoundTrip<TargetLdapQueryControl>("LDAP Query", c =>
            {
                c.txtSearchFilter.Text = "(objectClass=user)";
                c.txtBinding.Text = "LDAP://corp.example";
                c.txtAttribute.Text = "mail";
                c.txtVariable.Text = "MAIL";
            },
            new[] { "searchFilter=(objectClass=user)", "binding=LDAP://corp.example", "attribute=mail", "variableName=MAIL" },
            c => { Assert.Equal("mail", c.txtAttribute.Text); Assert.Equal("MAIL", c.txtVariable.Text); });
    }

    [Fact]
    public void MacAddressRange()
    {
        RoundTrip<TargetMacAddressRangeControl>("MAC Address Range", c =>
            {
                foreach (string block in new[] { "Begin2=1A", "Begin6=05", "End2=1A", "End5=FF", "End6=FF" })
                {
                    TextBox box = Host.Find<TextBox>(c, block.Split('=')[0].Replace("Begin", "BeginBlock").Replace("End", "EndBlock"));
                    box.Text = block.Split('=')[1];
                    Host.Leave(box);
                }
            },
            new[] { "min=00-1A-00-00-00-05", "max=00-1A-00-00-FF-FF" },
            c => Assert.Equal("FF", Host.Find<TextBox>(c, "EndBlock5").Text));
    }

    // A block typed in, then another item added and its editor used: the block is the MAC item's.
    [Fact]
    public void MacAddressRangeBlockKeptWhenAnotherItemIsAdded()
    {
        host.Open(null);
        host.Add("MAC Address Range");
        TextBox block = Host.Find<TextBox>(host.Editor.TargetControl, "EndBlock6");
        block.Focus();
        block.Text = "FF";
        host.Add("RAM");
        ((TargetRamControl)host.Editor.TargetControl).cmbTotalMB.Focus();
        Assert.EndsWith("00-00-00-00-00-FF", host.Tree.Nodes[0].Text);
    }

    [Fact]
    public void MessageBox()
    {
        XmlElement item = RoundTrip<TargetMessageBoxControl>("Message Box", c =>
            {
                c.txtTitle.Text = "Notice";
                c.txtBody.Text = "Go on?";
                c.rbnOkCancel.Checked = true;
                c.ddlStyle.SelectedIndex = 2;
                c.chkDefaultNo.Checked = true;
                c.rbnSelectDefaultOnTimeout.Checked = true;
                c.scTimeOutSeconds.Value = 30;
                c.chkSetVariable.Checked = true;
                c.txtVariableName.Text = "ANSWER";
            },
            new[] { "title=Notice", "buttons=OC", "type=WARNING", "defaultButton=1", "timeout=30", "variableName=ANSWER" },
            c =>
            {
                Assert.Equal("Go on?", c.txtBody.Text);
                Assert.True(c.rbnOkCancel.Checked);
                Assert.Equal("Warning", c.ddlStyle.Text, StringComparer.OrdinalIgnoreCase);
                Assert.True(c.rbnSelectDefaultOnTimeout.Checked);
                Assert.Equal("ANSWER", c.txtVariableName.Text);
            });
        Assert.Equal("Go on?", item.InnerText);
    }

    [Fact]
    public void MsiQuery()
    {
        RoundTrip<TargetMsiQueryControl>("MSI Query", c =>
            {
                c.ddlQueryType.SelectedValue = "MATCH_PROPERTY";
                c.txtProductCode.Text = "{11111111-2222-3333-4444-555555555555}";
                c.txtName.Text = "ProductLanguage";
                c.txtValue.Text = "1033";
            },
            new[] { "subtype=MATCH_PROPERTY", "type=PRODUCT", "code={11111111-2222-3333-4444-555555555555}", "item=ProductLanguage", "value=1033" },
            c => { Assert.Equal("MATCH_PROPERTY", c.ddlQueryType.SelectedValue); Assert.Equal("ProductLanguage", c.txtName.Text); Assert.Equal("1033", c.txtValue.Text); });
    }

    [Fact]
    public void OperatingSystem()
    {
        RoundTrip<TargetOperatingSystemControl>("Operating System", c =>
            {
                c.ddlProduct.SelectedValue = "7";
                c.ddlRole.SelectedValue = "WS";
                c.ddlRelease.SelectedValue = "SP1";
                c.ddlEdition.SelectedValue = "ENT";
            },
            new[] { "class=NT", "version=7", "type=WS", "sp=SP1", "edition=ENT" },
            c => { Assert.Equal("7", c.ddlProduct.SelectedValue); Assert.Equal("SP1", c.ddlRelease.SelectedValue); Assert.Equal("ENT", c.ddlEdition.SelectedValue); });
    }

    [Fact]
    public void OrganizationalUnit()
    {
        RoundTrip<TargetOrganizationalUnitControl>("Organizational Unit", c =>
            {
                c.rbnUserInOu.Checked = true;
                c.txtOrganizationalUnit.Text = "OU=Sales,DC=corp,DC=example";
                c.chkDirectMemberOnly.Checked = true;
            },
            new[] { "userContext=1", "name=OU=Sales,DC=corp,DC=example", "directMember=1" },
            c => { Assert.True(c.rbnUserInOu.Checked); Assert.True(c.chkDirectMemberOnly.Checked); }, SecurityMode.User);
    }

    [Fact]
    public void PortableComputer()
    {
        RoundTrip<TargetPortableComputerControl>("Portable Computer", c => { c.chkDocked.Checked = false; c.chkUnknown.Checked = false; },
            new[] { "docked=0", "undocked=1", "unknown=0" },
            c => { Assert.False(c.chkDocked.Checked); Assert.True(c.chkUndocked.Checked); });
    }

    [Fact]
    public void ProcessingMode()
    {
        RoundTrip<TargetProcessingModeControl>("Processing Mode", c => { c.chkSynchronous.Checked = false; c.chkForcedRefresh.Checked = true; c.chkSafeBoot.Checked = true; },
            new[] { "syncFore=0", "asyncFore=1", "forceRefr=1", "safeBoot=1", "slowLink=0" },
            c => { Assert.False(c.chkSynchronous.Checked); Assert.True(c.chkForcedRefresh.Checked); });
    }

    [Fact]
    public void Ram()
    {
        RoundTrip<TargetRamControl>("RAM", c => c.cmbTotalMB.Text = "4096", new[] { "totalMB=4096" }, c => Assert.Equal("4096", c.cmbTotalMB.Text));
    }

    [Fact]
    public void RegistryMatch()
    {
        RoundTrip<TargetRegistryMatchControl>("Registry Match", c =>
            {
                c.ddlMatchType.SelectedValue = "MATCHVALUE";
                c.ddlHive.SelectedValue = "HKEY_LOCAL_MACHINE";
                c.txtKeyPath.Text = @"SOFTWARE\Contoso";
                c.txtValueName.Text = "Build";
                c.ddlValueType.SelectedValue = "REG_DWORD";
                c.ddlValueDataMatchType.SelectedValue = "VERSION";
                Host.Version(Host.Private<VersionUserControl>(c, "verMaxUserControl"), "3.0.0.0");
            },
            new[] { "type=MATCHVALUE", "hive=HKEY_LOCAL_MACHINE", @"key=SOFTWARE\Contoso", "valueName=Build", "valueType=REG_DWORD", "subtype=VERSION", "min=0.0.0.0", "max=3.0.0.0" },
            c => { Assert.Equal("MATCHVALUE", c.ddlMatchType.SelectedValue); Assert.Equal(@"SOFTWARE\Contoso", c.txtKeyPath.Text); Assert.Equal("VERSION", c.ddlValueDataMatchType.SelectedValue); });
    }

    [Fact]
    public void SecurityGroup()
    {
        RoundTrip<TargetSecurityGroupControl>("Security Group", c => { c.txtGroup.Text = @"CORP\Sales"; c.chkPrimary.Checked = true; },
            new[] { @"name=CORP\Sales", "primaryGroup=1", "userContext=0" },
            c => { Assert.Equal(@"CORP\Sales", c.txtGroup.Text); Assert.True(c.chkPrimary.Checked); });
    }

    // Browse: a group of this host picked in the object picker is saved as a local group.
    [Fact]
    public void SecurityGroupOfThisHostPickedInTheObjectPicker()
    {
        string group = System.IO.File.ReadAllLines("/etc/group")[0].Split(':')[0];
        host.Open(null);
        host.Add("Security Group");
        PickOnThisHost(group);

        XmlElement item = (XmlElement)host.Save().DocumentElement.FirstChild;
        Assert.Equal(Environment.MachineName + "\\" + group, item.GetAttribute("name"));
        Assert.Equal("1", item.GetAttribute("localGroup"));
    }

    // The editor's Browse; in the object picker the user picks the account of this host.
    void PickOnThisHost(string account)
    {
        host.WhenShown(f => f.Modal, picker =>
        {
            TreeView list = picker.Controls.OfType<TreeView>().Single();
            TreeNode hostNode = list.Nodes.Cast<TreeNode>().Single(n => n.Text == Environment.UserDomainName).Nodes[0];
            list.SelectedNode = hostNode.Nodes.Cast<TreeNode>().Single(n => n.Text == account);
            ((Button)picker.AcceptButton).PerformClick();
        });
        Host.Find<Button>(host.Editor.TargetControl, "btnBrowse").PerformClick();
    }

    [Fact]
    public void Site()
    {
        RoundTrip<TargetSiteControl>("Site", c => c.txtSite.Text = "Head-Office", new[] { "name=Head-Office" }, c => Assert.Equal("Head-Office", c.txtSite.Text));
    }

    [Fact]
    public void TerminalSession()
    {
        RoundTrip<TargetTerminalSessionControl>("Terminal Session", c =>
            {
                c.ddlType.SelectedValue = "ICA";
                c.ddlParameter.SelectedValue = "CLIENT";
                c.txtValue.Text = "thin01";
            },
            new[] { "type=ICA", "option=CLIENT", "value=thin01" },
            c => { Assert.Equal("ICA", c.ddlType.SelectedValue); Assert.Equal("CLIENT", c.ddlParameter.SelectedValue); Assert.Equal("thin01", c.txtValue.Text); }, SecurityMode.User);
    }

    [Fact]
    public void TimeRange()
    {
        RoundTrip<TargetTimeRangeControl>("Time Range", c => { c.dtMin.Value = DateTime.Today.AddHours(8.5); c.dtMax.Value = DateTime.Today.AddHours(18.25); },
            new[] { "begin=08:30:00", "end=18:15:00" },
            c => { Assert.Equal(new TimeSpan(8, 30, 0), c.dtMin.Value.TimeOfDay); Assert.Equal(new TimeSpan(18, 15, 0), c.dtMax.Value.TimeOfDay); });
    }

    [Fact]
    public void User()
    {
        RoundTrip<TargetUserControl>("User", c => c.txtUser.Text = @"CORP\alice", new[] { @"name=CORP\alice" },
            c => { Assert.Equal(@"CORP\alice", c.txtUser.Text); Assert.False(c.chkMatchBySid.Checked); }, SecurityMode.User);
    }

    // A user matched by SID shows the SID read-only; unchecking the match drops the SID on save.
    [Fact]
    public void UserMatchedBySidUntilUnchecked()
    {
        host.Open("<Filters><FilterUser bool=\"AND\" not=\"0\" name=\"CORP\\alice\" sid=\"S-1-5-21-1-2-3-1104\" /></Filters>", SecurityMode.User);
        TargetUserControl c = (TargetUserControl)host.Editor.TargetControl;
        Assert.True(c.chkMatchBySid.Checked);
        Assert.False(c.txtSID.Enabled);
        c.chkMatchBySid.Checked = false;
        XmlElement item = (XmlElement)host.Save().DocumentElement.FirstChild;
        Assert.Equal(@"CORP\alice", item.GetAttribute("name"));
        Assert.False(item.HasAttribute("sid"));
    }

    // Browse: a user of this host picked in the object picker gives HOST\name and its SID.
    [Fact]
    public void UserPickedInTheObjectPicker()
    {
        string[] account = System.IO.File.ReadAllLines("/etc/passwd")[0].Split(':');
        host.Open(null, SecurityMode.User);
        host.Add("User");
        PickOnThisHost(account[0]);

        XmlElement item = (XmlElement)host.Save().DocumentElement.FirstChild;
        Assert.Equal(Environment.MachineName + "\\" + account[0], item.GetAttribute("name"));
        Assert.Equal("S-1-22-1-" + account[2], item.GetAttribute("sid"));
    }

    [Fact]
    public void WmiQuery()
    {
        RoundTrip<TargetWmiQueryControl>("WMI Query", c =>
            {
                c.txtQuery.Text = "SELECT Caption FROM Win32_OperatingSystem";
                c.txtNamespace.Text = @"root\cimv2";
                c.txtProperty.Text = "Caption";
                c.txtVariable.Text = "OSNAME";
            },
            new[] { "query=SELECT Caption FROM Win32_OperatingSystem", @"nameSpace=root\cimv2", "property=Caption", "variableName=OSNAME" },
            c => { Assert.Equal("Caption", c.txtProperty.Text); Assert.True(c.lblReturnValueInMyVariable.Visible); });
    }

    // F3 in a box opens the variable picker; the variable picked goes into the box.
    [Fact]
    public void RamVariableInsertedWithF3()
    {
        host.Open(null);
        host.Add("RAM");
        TargetRamControl editor = (TargetRamControl)host.Editor.TargetControl;
        host.WhenShown(f => f.Modal, picker =>
        {
            TreeView list = picker.Controls.OfType<TreeView>().Single();
            list.SelectedNode = list.Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("%HOME%"));
            ((Button)picker.AcceptButton).PerformClick();
        });
        typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .Invoke(editor.cmbTotalMB, new object[] { new KeyEventArgs(Keys.F3) });

        Assert.Equal("%HOME%", ((XmlElement)host.Save().DocumentElement.FirstChild).GetAttribute("totalMB"));
    }

    [Fact]
    public void RegistryMatchKeyPickedInTheRegistryBrowser()
    {
        string key = @"Software\FiltersTest" + Guid.NewGuid().ToString("N");
        Microsoft.Win32.Registry.CurrentUser.CreateSubKey(key + @"\Settings").Close();
        try
        {
            host.Open(null);
            host.Add("Registry Match");
            TargetRegistryMatchControl editor = (TargetRegistryMatchControl)host.Editor.TargetControl;
            // The browser is modal: the user opens the hive's keys down to Settings and picks it
            // (Mono's registry keeps key names in lower case).
            host.WhenShown(f => f.Name == "FormRegistry", browser =>
            {
                TreeView tree = browser.Controls.Find("treeView1", true).OfType<TreeView>().Single();
                TreeNode node = tree.Nodes[0];
                foreach (string name in (@"HKEY_CURRENT_USER\" + key + @"\Settings").Split('\\'))
                {
                    node.Expand();
                    node = node.Nodes.Cast<TreeNode>().Single(n => string.Equals(n.Text, name, StringComparison.OrdinalIgnoreCase));
                }
                tree.SelectedNode = node;
                ((Button)browser.AcceptButton).PerformClick();
            });
            Host.Find<Button>(editor, "btnBrowse").PerformClick();

            Assert.Equal("HKEY_CURRENT_USER", editor.ddlHive.Text);
            Assert.Equal(key + @"\Settings", editor.txtKeyPath.Text, StringComparer.OrdinalIgnoreCase);
            XmlElement item = (XmlElement)host.Save().DocumentElement.FirstChild;
            Assert.Equal(editor.txtKeyPath.Text, item.GetAttribute("key"));
        }
        finally
        {
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(key);
        }
    }
}
