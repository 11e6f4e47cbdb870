using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CymeTec.Mmc.ExtensionSnapIn.Filters;
using SnapInHost;
using Xunit;

// The snap-in host's start on a filter file, and what a user does in the editor.
sealed class Host : IDisposable
{
    readonly Timer guard = new Timer { Interval = 20000 };
    FilterHostForm form;
    bool dialogLeftOpen;
    EventHandler pending;
    public FilterMain Editor { get { return form.FilterMain; } }

    // A dialog (a message box, say) open at two ticks of 20 seconds running is closed and fails
    // the test.
    public Host()
    {
        Form[] open = new Form[0];
        guard.Tick += (s, e) =>
        {
            Form[] stillOpen = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray();
            foreach (Form dialog in stillOpen.Intersect(open))
            {
                dialogLeftOpen = true;
                dialog.Close();
            }
            open = stillOpen;
        };
        guard.Start();
    }

    public void Dispose()
    {
        if (pending != null) pending(this, EventArgs.Empty);
        guard.Dispose();
        if (form != null) form.Dispose();
        Assert.False(dialogLeftOpen, "a dialog was left open");
    }

    // The host's form on the file's filter, shown; the first item is selected and in its editor.
    public FilterMain Open(string xml, SecurityMode mode = SecurityMode.Computer)
    {
        if (form != null) form.Dispose();
        form = new FilterHostForm(mode);
        if (xml != null) form.Load(xml);
        form.Show();
        Application.DoEvents();
        return form.FilterMain;
    }

    // OK: the host closes with DialogResult.OK when the editor gives the filter's XML.
    public DialogResult Ok()
    {
        form.OkButton.PerformClick();
        return form.DialogResult;
    }

    // What OK gave the host to write: null for no filter.
    public string Xml { get { return form.Xml; } }

    // OK: the XML the host writes to the file.
    public XmlDocument Save()
    {
        Assert.Equal(DialogResult.OK, Ok());
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(form.Xml);
        return doc;
    }

    public T Field<T>(string name)
    {
        return (T)typeof(FilterMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Editor);
    }

    public TreeView Tree { get { return Field<TreeView>("tvwItems"); } }

    public void Click(string menuItem)
    {
        Field<ToolStripItem>(menuItem).PerformClick();
        Application.DoEvents();
    }

    // New Item > kind, as the toolbar offers it.
    public void Add(string kind)
    {
        Click("btnNewItem");
        Field<ToolStripDropDownButton>("btnNewItem").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == kind).PerformClick();
        Application.DoEvents();
    }

    // The user answers the first dialog that matches once it shows: dialogs are modal, so the
    // click that opens one returns after answer has closed it. An answer still waiting when the
    // test ends is dropped, not left for the next test's dialogs.
    public void WhenShown(Func<Form, bool> match, Action<Form> answer)
    {
        EventHandler idle = null;
        idle = (s, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
            if (dialog == null) return;
            Application.Idle -= idle;
            answer(dialog);
        };
        Application.Idle += idle;
        pending += (s, e) => Application.Idle -= idle;
    }

    public void Select(TreeNode node)
    {
        Tree.SelectedNode = node;
        Application.DoEvents();
    }

    // The user leaves a box, as by Tab.
    public static void Leave(Control box)
    {
        typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).Single();
    }

    public static T Private<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    // Types a version into the four blocks of a version box.
    public static void Version(VersionUserControl box, string version)
    {
        string[] blocks = version.Split('.');
        box.txtVer_Block1.Text = blocks[0];
        box.txtVer_Block2.Text = blocks[1];
        box.txtVer_Block3.Text = blocks[2];
        box.txtVer_Block4.Text = blocks[3];
    }

    public static string[] Names(XmlNode parent)
    {
        return parent.ChildNodes.Cast<XmlNode>().Select(n => n.Name).ToArray();
    }
}
