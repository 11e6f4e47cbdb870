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

    readonly Host host = new Host();

    public void Dispose() { host.Dispose(); }

    [Fact]
    public void LoadsAFilterAndSavesItBackUnchanged()
    {
        host.Open(Sample);
        Assert.Equal(3, host.Tree.Nodes.Count);
        XmlDocument saved = host.Save();
        XmlDocument expected = new XmlDocument();
        expected.LoadXml(Sample);
        Assert.Equal(expected.OuterXml, saved.OuterXml);
    }

    [Fact]
    public void AddsAnItemOfEachKindTheNewItemMenuOffers()
    {
        host.Open(null);
        host.Click("btnNewItem");
        ToolStripItem[] kinds = host.Field<ToolStripDropDownButton>("btnNewItem").DropDownItems.Cast<ToolStripItem>().Where(i => i.Enabled).ToArray();
        foreach (ToolStripItem kind in kinds)
        {
            kind.PerformClick();
            Application.DoEvents();
        }
        // Each new item is a node of its own kind, described in the tree; the user item is not
        // offered in computer mode. (A new MAC range 00-00-00-00-00-00 to itself is refused on
        // save until its range is set, as the item's own check says.)
        string[] expected = { "BatteryPresent", "ComputerName", "CpuSpeed", "DateMatch", "DialupConnection", "DiskSpace", "Domain",
            "EnvironmentVariable", "FileMatch", "IpAddressRange", "Language", "LdapQuery", "MacAddressRange", "MessageBox", "MsiQuery",
            "OperatingSystem", "OrganizationalUnit", "PcmciaPresent", "PortableComputer", "ProcessingMode", "Ram", "RegistryMatch",
            "SecurityGroup", "Site", "TerminalSession", "TimeRange", "WmiQuery" };
        TreeNode[] nodes = host.Tree.Nodes.Cast<TreeNode>().ToArray();
        Assert.Equal(expected, nodes.Select(n => ((CTreeNodeTargetItem)n.Tag).TargetItem.GetType().Name.Substring("CTarget".Length)).OrderBy(n => n));
        Assert.All(nodes, n => Assert.StartsWith(n.Index == 0 ? "" : "AND ", n.Text));
    }

    [Fact]
    public void CollectionsAndOrAndIsIsNot()
    {
        host.Open(null);
        host.Click("rAMToolStripMenuItem");
        host.Click("btnAddCollection");
        host.Select(host.Tree.Nodes[1]);
        // A new item at a selected collection goes into it.
        host.Click("siteToolStripMenuItem1");
        host.Select(host.Tree.Nodes[1]);
        host.Click("orToolStripMenuItem");
        host.Click("isNotToolStripMenuItem");

        XmlElement collection = (XmlElement)host.Save().DocumentElement.ChildNodes[1];
        Assert.Equal("FilterCollection", collection.Name);
        Assert.Equal("OR", collection.GetAttribute("bool"));
        Assert.Equal("1", collection.GetAttribute("not"));
        Assert.Equal(new[] { "FilterSite" }, Host.Names(collection));
    }

    [Fact]
    public void MovesItemsUpAndDown()
    {
        host.Open(Sample);
        host.Select(host.Tree.Nodes[2]);
        host.Click("btnUp");
        host.Click("btnUp");
        host.Select(host.Tree.Nodes[1]);
        host.Click("btnDown");
        Assert.Equal(new[] { "FilterDisk", "FilterCollection", "FilterRam" }, Host.Names(host.Save().DocumentElement));
    }

    [Fact]
    public void CutsCopiesAndPastesAboveAndBelow()
    {
        host.Open(Sample);
        host.Select(host.Tree.Nodes[0]);
        host.Click("btnCut");
        host.Select(host.Tree.Nodes[1]);
        host.Click("btnPaste");
        host.Select(host.Tree.Nodes[0].Nodes[0]);
        host.Click("btnCopy");
        host.Select(host.Tree.Nodes[0]);
        host.Click("pasteAboveToolStripMenuItem");

        XmlElement root = host.Save().DocumentElement;
        Assert.Equal(new[] { "FilterBattery", "FilterCollection", "FilterDisk", "FilterRam" }, Host.Names(root));
        Assert.Equal(new[] { "FilterBattery", "FilterComputer" }, Host.Names(root.ChildNodes[1]));
    }

    [Fact]
    public void DeletesItemsWhateverIsSelectedAfterwards()
    {
        host.Open(Sample);
        // Removing the last node leaves no node selected on Mono.
        host.Select(host.Tree.Nodes[2]);
        host.Click("btnDelete");
        host.Select(host.Tree.Nodes[1].Nodes[1]);
        host.Click("deleteToolStripMenuItem");

        XmlElement root = host.Save().DocumentElement;
        Assert.Equal(new[] { "FilterRam", "FilterCollection" }, Host.Names(root));
        Assert.Equal(new[] { "FilterBattery" }, Host.Names(root.ChildNodes[1]));
    }

    [Fact]
    public void SavesNoFilterWhenNoItemIsLeft()
    {
        host.Open("<Filters><FilterRam bool=\"AND\" not=\"0\" totalMB=\"512\" /></Filters>");
        host.Select(host.Tree.Nodes[0]);
        host.Click("btnDelete");
        Assert.Equal(DialogResult.OK, host.Ok());
        Assert.Null(host.Xml);
    }

    [Fact]
    public void RefusesToSaveAFilterWithAnInvalidItemWhereverItStands()
    {
        host.Open("<Filters><FilterIpRange bool=\"AND\" not=\"0\" min=\"10.0.0.9\" max=\"10.0.0.1\" />" +
            "<FilterRam bool=\"AND\" not=\"0\" totalMB=\"512\" /></Filters>");
        // The range's message box says why; the host stays open.
        bool told = false;
        host.WhenShown(f => f.Modal, f => { told = true; f.Close(); });
        Assert.NotEqual(DialogResult.OK, host.Ok());
        Assert.True(told);
    }

    // Item Options > Label...: the modal dialog, filled in by the user once it shows; returns the
    // name it showed. A null name keeps the one shown.
    string Label(string name, string info)
    {
        string shown = null;
        host.WhenShown(f => f is LabelTargetingItem, f =>
        {
            LabelTargetingItem dialog = (LabelTargetingItem)f;
            shown = dialog.txtName.Text;
            if (name != null) dialog.txtName.Text = name;
            dialog.txtInfo.Text = info;
            dialog.AcceptButton.PerformClick();
        });
        host.Click("labelToolStripMenuItem");
        return shown;
    }

    [Fact]
    public void LabelsAnItem()
    {
        host.Open(Sample);
        host.Select(host.Tree.Nodes[0]);
        Assert.Equal("", Label("memory", ""));
        // Labelled again, the dialog shows the item's name.
        Assert.Equal("memory", Label(null, "big machines only"));

        Assert.StartsWith("[memory]: ", host.Tree.Nodes[0].Text);
        XmlElement ram = (XmlElement)host.Save().DocumentElement.ChildNodes[0];
        Assert.Equal("memory", ram.GetAttribute("filterName"));
        Assert.Equal("big machines only", ram.GetAttribute("filterInfo"));
    }
}
