using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CymeTec.Mmc.ExtensionSnapIn.Filters;
using SnapInHost;
using Xunit;

// The filter editor's jobs, each from the snap-in host's start on a filter file: the host's form
// loads the file into FilterMain, the user works the menus, and OK writes GetXmlDocument() back.
public class FilterEditorTests : IDisposable
{
    const string Sample =
        "<Filters>" +
        "<FilterRam bool=\"AND\" not=\"0\" filterName=\"\" filterInfo=\"\" totalMB=\"1024\" />" +
        "<FilterCollection bool=\"OR\" not=\"1\" filterName=\"\" filterInfo=\"\">" +
        "<FilterBattery bool=\"AND\" not=\"0\" filterName=\"\" filterInfo=\"\" />" +
        "<FilterComputer bool=\"AND\" not=\"0\" filterName=\"\" filterInfo=\"\" type=\"NETBIOS\" name=\"HOST1\" />" +
        "</FilterCollection>" +
        "<FilterDisk bool=\"AND\" not=\"0\" filterName=\"disk\" filterInfo=\"free space\" freeSpace=\"80\" drive=\"%SystemDrive%\" />" +
        "</Filters>";

    readonly string file = Path.GetTempFileName();
    FilterHostForm form;

    public void Dispose()
    {
        if (form != null) form.Dispose();
        File.Delete(file);
    }

    // The host's start: the form on the file's filter, shown.
    FilterMain Open(string xml)
    {
        form = new FilterHostForm(SecurityMode.Computer);
        if (xml != null) form.Load(xml);
        form.Show();
        Application.DoEvents();
        return form.FilterMain;
    }

    // OK: the host writes the control's XML to the file; returns what the file holds.
    XmlDocument Save()
    {
        form.OkButton.PerformClick();
        Assert.Equal(DialogResult.OK, form.DialogResult);
        File.WriteAllText(file, form.Xml ?? "");
        XmlDocument doc = new XmlDocument();
        doc.Load(file);
        return doc;
    }

    static T Field<T>(FilterMain fm, string name)
    {
        return (T)typeof(FilterMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fm);
    }

    static TreeView Tree(FilterMain fm) { return Field<TreeView>(fm, "tvwItems"); }

    static void Click(FilterMain fm, string menuItem)
    {
        Field<ToolStripItem>(fm, menuItem).PerformClick();
        Application.DoEvents();
    }

    static void Select(FilterMain fm, TreeNode node)
    {
        Tree(fm).SelectedNode = node;
        Application.DoEvents();
    }

    static string[] Names(XmlNode parent)
    {
        return parent.ChildNodes.Cast<XmlNode>().Select(n => n.Name).ToArray();
    }

    [Fact]
    public void LoadsAFilterAndSavesItBackUnchanged()
    {
        FilterMain fm = Open(Sample);
        Assert.Equal(3, Tree(fm).Nodes.Count);
        XmlDocument saved = Save();
        XmlDocument expected = new XmlDocument();
        expected.LoadXml(Sample);
        Assert.Equal(expected.OuterXml, saved.OuterXml);
    }

    [Fact]
    public void AddsAnItemOfEachKindTheNewItemMenuOffers()
    {
        FilterMain fm = Open(null);
        Click(fm, "btnNewItem");
        ToolStripItem[] kinds = Field<ToolStripDropDownButton>(fm, "btnNewItem").DropDownItems.Cast<ToolStripItem>().Where(i => i.Enabled).ToArray();
        foreach (ToolStripItem kind in kinds)
        {
            kind.PerformClick();
            Application.DoEvents();
        }
        // Each new item is a node of its own kind, described in the tree; the user item is not
        // offered in computer mode. (A new MAC range 00-00-00-00-00-00 to itself is refused on
        // save until its range is set, as the item's own check says.)
        string[] expected = { "BatteryPresent", "ComputerName", "CpuSpeed", "DateMatch", "DialupConnection", "DiskSpace", "Domain",
            "EnvironmentVariable", "FileMatch", "IpAddressRange", "Language", "LdapQuery", "MacAddressRange", "MsiQuery",
            "OperatingSystem", "OrganizationalUnit", "PcmciaPresent", "PortableComputer", "ProcessingMode", "Ram", "RegistryMatch",
            "SecurityGroup", "Site", "TerminalSession", "TimeRange", "WmiQuery" };
        TreeNode[] nodes = Tree(fm).Nodes.Cast<TreeNode>().ToArray();
        Assert.Equal(expected, nodes.Select(n => ((CTreeNodeTargetItem)n.Tag).TargetItem.GetType().Name.Substring("CTarget".Length)).OrderBy(n => n));
        Assert.All(nodes, n => Assert.StartsWith(n.Index == 0 ? "" : "AND ", n.Text));
    }

    [Fact]
    public void CollectionsAndOrAndIsIsNot()
    {
        FilterMain fm = Open(null);
        Click(fm, "rAMToolStripMenuItem");
        Click(fm, "btnAddCollection");
        Select(fm, Tree(fm).Nodes[1]);
        // A new item at a selected collection goes into it.
        Click(fm, "siteToolStripMenuItem1");
        Select(fm, Tree(fm).Nodes[1]);
        Click(fm, "orToolStripMenuItem");
        Click(fm, "isNotToolStripMenuItem");

        XmlElement collection = (XmlElement)Save().DocumentElement.ChildNodes[1];
        Assert.Equal("FilterCollection", collection.Name);
        Assert.Equal("OR", collection.GetAttribute("bool"));
        Assert.Equal("1", collection.GetAttribute("not"));
        Assert.Equal(new[] { "FilterSite" }, Names(collection));
    }

    [Fact]
    public void MovesItemsUpAndDown()
    {
        FilterMain fm = Open(Sample);
        Select(fm, Tree(fm).Nodes[2]);
        Click(fm, "btnUp");
        Click(fm, "btnUp");
        Select(fm, Tree(fm).Nodes[1]);
        Click(fm, "btnDown");
        Assert.Equal(new[] { "FilterDisk", "FilterCollection", "FilterRam" }, Names(Save().DocumentElement));
    }

    [Fact]
    public void CutsCopiesAndPastesAboveAndBelow()
    {
        FilterMain fm = Open(Sample);
        Select(fm, Tree(fm).Nodes[0]);
        Click(fm, "btnCut");
        Select(fm, Tree(fm).Nodes[1]);
        Click(fm, "btnPaste");
        Select(fm, Tree(fm).Nodes[0].Nodes[0]);
        Click(fm, "btnCopy");
        Select(fm, Tree(fm).Nodes[0]);
        Click(fm, "pasteAboveToolStripMenuItem");

        XmlElement root = Save().DocumentElement;
        Assert.Equal(new[] { "FilterBattery", "FilterCollection", "FilterDisk", "FilterRam" }, Names(root));
        Assert.Equal(new[] { "FilterBattery", "FilterComputer" }, Names(root.ChildNodes[1]));
    }

    [Fact]
    public void DeletesItemsWhateverIsSelectedAfterwards()
    {
        FilterMain fm = Open(Sample);
        // Removing the last node leaves no node selected on Mono.
        Select(fm, Tree(fm).Nodes[2]);
        Click(fm, "btnDelete");
        Select(fm, Tree(fm).Nodes[1].Nodes[1]);
        Click(fm, "deleteToolStripMenuItem");

        XmlElement root = Save().DocumentElement;
        Assert.Equal(new[] { "FilterRam", "FilterCollection" }, Names(root));
        Assert.Equal(new[] { "FilterBattery" }, Names(root.ChildNodes[1]));
    }

    [Fact]
    public void LabelsAnItem()
    {
        FilterMain fm = Open(Sample);
        Select(fm, Tree(fm).Nodes[0]);
        // The Label dialog is modal: the user fills it in once it shows.
        EventHandler fill = null;
        fill = (s, e) =>
        {
            LabelTargetingItem dialog = Application.OpenForms.OfType<LabelTargetingItem>().FirstOrDefault();
            if (dialog == null || !dialog.Visible) return;
            Application.Idle -= fill;
            dialog.txtName.Text = "memory";
            dialog.txtInfo.Text = "big machines only";
            dialog.AcceptButton.PerformClick();
        };
        Application.Idle += fill;
        Click(fm, "labelToolStripMenuItem");

        Assert.StartsWith("[memory]: ", Tree(fm).Nodes[0].Text);
        XmlElement ram = (XmlElement)Save().DocumentElement.ChildNodes[0];
        Assert.Equal("memory", ram.GetAttribute("filterName"));
        Assert.Equal("big machines only", ram.GetAttribute("filterInfo"));
    }
}
