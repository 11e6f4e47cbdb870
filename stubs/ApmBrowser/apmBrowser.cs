// Stands in for apmBrowser, the browse control of the native ncbrowser COM server (the two
// IapmBrowser members ObjectPicker calls). It shows a plain pick list over the data this machine
// has: the file system, the directory of the domain USERDNSDOMAIN names (CymeTec.Stubs.LdapDirectory,
// stubs/Directory), this host's users and groups and the environment variables. The choice comes
// back as XML in the shapes ObjectPicker's callers read; a cancelled pick returns null.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CymeTec.Stubs;
using Novell.Directory.Ldap;

namespace CymeTec.Common
{
    public class apmBrowser
    {
        public IXMLDOMDocument ShowBrowserEx(long hWnd, Behaviors eBehavior, BrowserType eType, string strCaption, string strText, string strAlternateRoot)
        {
            PickForm form = new PickForm(strCaption);
            string pick;
            if ((eType & (BrowserType.BROWSE_DOMAIN_GROUPS | BrowserType.BROWSE_DOMAIN_USERS)) != 0)
            {
                pick = (eType & BrowserType.BROWSE_DOMAIN_GROUPS) != 0 ? "Group" : "User";
                AddAccounts(form.Tree, pick);
            }
            else if ((eType & BrowserType.BROWSE_OU) != 0)
            {
                AddOrgUnits(form.Tree);
                pick = "OrgUnit";
            }
            else if ((eType & BrowserType.BROWSE_FILE_SYSTEM) != 0)
            {
                foreach (string root in string.IsNullOrEmpty(strAlternateRoot) ? Directory.GetLogicalDrives() : new[] { strAlternateRoot })
                    form.Tree.Nodes.Add(FolderNode(root, root));
                form.Tree.BeforeExpand += (s, e) => LoadFolders(e.Node);
                pick = "Folder";
            }
            else
                throw new NotSupportedException("Browser type " + eType + " is not available here.");

            TreeNode node = form.Pick(hWnd, pick);
            if (node == null)
                return null;
            if (pick == "Folder")
                return new XmlDom(new XElement("Selected", node.Tag));

            // The chosen item inside the items above it: Domain[/Host]/Group or User, Domain/OrgUnit/.../OrgUnit.
            XElement result = null;
            for (; node != null; node = node.Parent)
            {
                XElement element = new XElement((XElement)node.Tag);
                if (result != null)
                    element.Add(result);
                result = element;
            }
            return new XmlDom(result);
        }

        public IXMLDOMDocument ShowVariableSelectorBrowserEx(long hWnd, bool bWantVariableName, bool bDisplayResolveCheckbox)
        {
            PickForm form = new PickForm("Select a variable");
            var variables = Environment.GetEnvironmentVariables();
            foreach (string name in variables.Keys.Cast<string>().OrderBy(n => n, StringComparer.OrdinalIgnoreCase))
                form.Tree.Nodes.Add(new TreeNode("%" + name + "% = " + variables[name]) { Tag = new XElement("Variable", new XAttribute("name", name)) });
            form.Resolve.Visible = bDisplayResolveCheckbox;

            TreeNode node = form.Pick(hWnd, "Variable");
            if (node == null)
                return null;
            string chosen = (string)((XElement)node.Tag).Attribute("name");
            string value = form.Resolve.Checked ? (string)variables[chosen] : bWantVariableName ? chosen : "%" + chosen + "%";
            return new XmlDom(new XElement("Selected", new XElement("Variable", new XAttribute("name", value))));
        }

        private static TreeNode FolderNode(string text, string path)
        {
            TreeNode node = new TreeNode(text) { Tag = new XElement("Folder", path) };
            node.Nodes.Add("");
            return node;
        }

        private static void LoadFolders(TreeNode node)
        {
            if (node.Nodes.Count != 1 || node.Nodes[0].Tag != null)
                return;
            node.Nodes.Clear();
            string path = (string)(XElement)node.Tag;
            try
            {
                foreach (string folder in Directory.GetDirectories(path).OrderBy(f => f, StringComparer.Ordinal))
                    node.Nodes.Add(FolderNode(Path.GetFileName(folder), folder));
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private static TreeNode DomainNode(string display)
        {
            return new TreeNode(display) { Tag = new XElement("Domain", new XAttribute("display", display)) };
        }

        private static TreeNode AccountNode(string pick, string display, string sid)
        {
            XElement account = new XElement(pick, new XAttribute("display", display));
            if (sid != null)
                account.Add(new XAttribute("sid", sid));
            // BUILTIN\... groups have SIDs in the S-1-5-32 authority.
            if (sid != null && sid.StartsWith("S-1-5-32-"))
                account.Add(new XAttribute("builtin", "1"));
            return new TreeNode(display) { Tag = account };
        }

        /// <summary>The domain's groups or users in one list (the callers' DontWalkOUs), and this host's.</summary>
        private static void AddAccounts(TreeView tree, string pick)
        {
            bool user = pick == "User";
            string domain = Environment.GetEnvironmentVariable("USERDNSDOMAIN");
            if (!string.IsNullOrEmpty(domain))
            {
                TreeNode node = DomainNode(domain.ToLowerInvariant());
                foreach (var account in DomainEntries(domain, user ? "(&(objectClass=user)(!(objectClass=computer)))" : "(objectClass=group)").OrderBy(a => a.Name))
                    node.Nodes.Add(AccountNode(pick, account.Name, account.Sid));
                tree.Nodes.Add(node);
            }

            TreeNode local = DomainNode(Environment.UserDomainName);
            TreeNode host = new TreeNode(Environment.MachineName) { Tag = new XElement("Host", new XAttribute("display", Environment.MachineName)) };
            foreach (string name in File.ReadAllLines(user ? "/etc/passwd" : "/etc/group").Select(l => l.Split(':')[0]).Where(n => n.Length > 0).OrderBy(n => n))
                host.Nodes.Add(AccountNode(pick, name, ResolveSID.LocalSid(name, user ? ResolveSID.SID_NAME_USE.SidTypeUser : ResolveSID.SID_NAME_USE.SidTypeGroup)));
            local.Nodes.Add(host);
            tree.Nodes.Add(local);
        }

        /// <summary>The domain with its organizational units nested as in the directory.</summary>
        private static void AddOrgUnits(TreeView tree)
        {
            string domain = Environment.GetEnvironmentVariable("USERDNSDOMAIN");
            if (string.IsNullOrEmpty(domain))
                return;
            var nodes = new Dictionary<string, TreeNode>(StringComparer.OrdinalIgnoreCase);
            nodes[LdapDirectory.DomainDn(domain)] = DomainNode(domain.ToLowerInvariant());
            tree.Nodes.Add(nodes[LdapDirectory.DomainDn(domain)]);
            // Parents come before children: fewer DN parts first.
            foreach (var unit in DomainEntries(domain, "(objectClass=organizationalUnit)").OrderBy(e => LdapDirectory.Split(e.Dn).Count))
            {
                List<string> parts = LdapDirectory.Split(unit.Dn);
                TreeNode parent;
                if (!nodes.TryGetValue(string.Join(",", parts.Skip(1)), out parent))
                    continue;
                nodes[string.Join(",", parts)] = new TreeNode(unit.Get("ou")) { Tag = new XElement("OrgUnit", new XAttribute("display", unit.Get("ou")), new XAttribute("path", unit.Dn)) };
                parent.Nodes.Add(nodes[string.Join(",", parts)]);
            }
        }

        /// <summary>
        /// The domain's entries that match filter. A directory that does not answer is reported, as
        /// the object picker's stand-in does, and the rest of the list is offered.
        /// </summary>
        private static List<DirectoryObject> DomainEntries(string domain, string filter)
        {
            try
            {
                return LdapDirectory.Search(LdapDirectory.DomainDn(domain), filter);
            }
            catch (LdapException ex)
            {
                MessageBox.Show("The domain " + domain + " could not be contacted: " + ex.Message, "Select");
                return new List<DirectoryObject>();
            }
        }

        /// <summary>The browse control hands back an MSXML document; callers read its xml.</summary>
        private class XmlDom : IXMLDOMDocument
        {
            private readonly string text;

            public XmlDom(XElement root)
            {
                text = root.ToString(SaveOptions.DisableFormatting);
            }

            public string xml
            {
                get { return text; }
            }
        }
    }

    /// <summary>The pick list: a tree of items, an optional Resolve box, OK and Cancel.</summary>
    internal class PickForm : Form
    {
        public readonly TreeView Tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        public readonly CheckBox Resolve = new CheckBox { Text = "Resolve", Visible = false, Location = new System.Drawing.Point(8, 8), AutoSize = true };
        private readonly Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Enabled = false };
        private readonly Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public PickForm(string caption)
        {
            Text = string.IsNullOrEmpty(caption) ? "Select an item" : caption;
            ClientSize = new System.Drawing.Size(400, 440);
            StartPosition = FormStartPosition.CenterParent;
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            ok.Location = new System.Drawing.Point(230, 8);
            cancel.Location = new System.Drawing.Point(315, 8);
            buttons.Controls.AddRange(new Control[] { Resolve, ok, cancel });
            Controls.Add(Tree);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>Shows the list; returns the chosen node, whose Tag is an element named pick, or null.</summary>
        public TreeNode Pick(long hWnd, string pick)
        {
            TreeNode chosen = null;
            Tree.AfterSelect += (s, e) =>
            {
                ok.Enabled = e.Node.Tag is XElement && ((XElement)e.Node.Tag).Name == pick;
                chosen = ok.Enabled ? e.Node : null;
            };
            Control owner = Control.FromHandle(new IntPtr(hWnd));
            DialogResult result = owner != null ? ShowDialog(owner) : ShowDialog();
            Dispose();
            return result == DialogResult.OK ? chosen : null;
        }
    }
}
