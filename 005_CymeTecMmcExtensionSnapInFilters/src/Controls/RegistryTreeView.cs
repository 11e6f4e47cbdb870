/*
 * Shows the local registry as a tree under a "My Computer (Local System)" root with five fixed
 * hive nodes. Subkeys are read only when a node expands, using a "null" placeholder child to show
 * an expand glyph beforehand. On selection a node's path is split into the hive name (Key) and the
 * subkey path below it (Value). ValidSubKey is true only below a hive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters.Controls
{
    internal class RegistryTreeView : UserControl
    {
        private string _RootElementName = "";
        private string _Key = "";
        private string _Value = "";
        private bool _ValidSubKey = false;

        private IContainer components = null;
        private TreeView treeView1;
        private ImageList imageList1;

        internal delegate void ValueChanged(EventArgs e);
        internal event ValueChanged ItemSelected;

        /// <summary>
        /// The fallback matches the root node's text; the trailing backslash lets a FullPath
        /// replace drop the root and its separator together.
        /// </summary>
        public string RootElementName
        {
            get
            {
                return string.IsNullOrEmpty(_RootElementName) ? "My Computer (Local System)\\" : _RootElementName + "\\";
            }
            set { _RootElementName = value; }
        }
        internal string Key
        {
            get
            {
                return _Key;
            }
        }
        internal string Value
        {
            get
            {
                return _Value;
            }
        }
        internal bool ValidSubKey
        {
            get
            {
                return _ValidSubKey;
            }
        }

        /// <summary>
        /// The placeholders need the nodes InitializeComponent builds, so this order is required.
        /// </summary>
        internal RegistryTreeView()
        {
            InitializeComponent();
            LoadRegistryValueNull();
        }

        private void LoadRegistryValueNull()
        {
            Cursor.Current = Cursors.WaitCursor;

            treeView1.Nodes[0].Expand();
            for (int i = 0; i < treeView1.Nodes[0].GetNodeCount(false); i++)
            {
                if (treeView1.Nodes[0].Nodes[i].GetNodeCount(false) == 0)
                {
                    treeView1.Nodes[0].Nodes[i].Nodes.Add("null");
                }
            }

            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// A first pass adds a child per subkey name. A second pass opens each child and adds a
        /// placeholder only if it has subkeys of its own. A key that cannot be opened gets neither.
        /// </summary>
        private void LoadRegistryValue(TreeNode pSelectedNode)
        {
            Cursor.Current = Cursors.WaitCursor;

            RegistryKey rk = GetSubKey(pSelectedNode);
            if (rk != null)
            {
                string[] strRegSubKey = rk.GetSubKeyNames();
                for (int i = 0; i < strRegSubKey.Length; i++)
                    pSelectedNode.Nodes.Add(strRegSubKey[i], strRegSubKey[i], 0, 1);
                for (int i = 0; i < strRegSubKey.Length; i++)
                {
                    RegistryKey sk = GetSubKey(pSelectedNode.Nodes[i]);
                    if (sk != null && sk.SubKeyCount > 0)
                    {
                        pSelectedNode.Nodes[i].Nodes.Add("null");
                    }
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Hive nodes, whose parent is named "Root", return the hive key itself. Deeper nodes open
        /// their path under the hive, and any exception there, such as denied access, yields null.
        /// </summary>
        private RegistryKey GetSubKey(TreeNode pSelectedNode)
        {
            RegistryKey rk = GetRegistry(pSelectedNode);

            if (pSelectedNode.Parent.Name != "Root")
            {
                try
                {
                    rk = GetValue(rk, pSelectedNode, "");
                }
                catch
                {
                    rk = null;
                }
            }
            return rk;
        }

        /// <summary>
        /// The first path segment below the root names the hive, e.g.
        /// "...\HKEY_CURRENT_USER\Software" gives HKEY_CURRENT_USER. The root itself never reaches
        /// here. Also sets _Key to the hive name.
        /// </summary>
        private RegistryKey GetRegistry(TreeNode pSelectedNode)
        {
            string [] strRegRoot = pSelectedNode.FullPath.Replace(RootElementName, "").Split('\\');

            RegistryKey rk = null;
            switch (strRegRoot[0])
            {
                case "HKEY_CLASSES_ROOT":
                    rk = Registry.ClassesRoot;
                    break;
                case "HKEY_CURRENT_USER":
                    rk = Registry.CurrentUser;
                    break;
                case "HKEY_LOCAL_MACHINE":
                    rk = Registry.LocalMachine;
                    break;
                case "HKEY_USERS":
                    rk = Registry.Users;
                    break;
                case "HKEY_CURRENT_CONFIG":
                    rk = Registry.CurrentConfig;
                    break;
            }
            _Key = rk.ToString();
            return rk;

        }

        /// <summary>
        /// pPath carries the path built from deeper nodes and is empty on the first call; the hive
        /// key passes down unchanged.
        /// </summary>
        private RegistryKey GetValue(RegistryKey pRegKey, TreeNode pSelectedNode, string pPath)
        {
            RegistryKey rk = null;
            string tmpPath = pSelectedNode.Text;

            if (!string.IsNullOrEmpty(pPath))
                tmpPath = tmpPath + "\\" + pPath;

            // Prefixes one ancestor per call until the parent is the hive, then opens the full path.
            // For "Microsoft" under "Software" it opens "Software\Microsoft".
            // Once the parent is the tagged root it returns null.
            if (pSelectedNode.Parent.Tag == null)
            {
                if (pSelectedNode.Parent.Parent.Tag != null)
                    rk = pRegKey.OpenSubKey(tmpPath);
                else
                    rk = GetValue(pRegKey, pSelectedNode.Parent, tmpPath);
            }
            return rk;
        }

        /// <summary>
        /// The root is skipped because its hive children are fixed; a node already holding real
        /// children is left alone.
        /// </summary>
        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode tn = e.Node;

            if (treeView1.Nodes[0] != tn)
            {
                if (tn.GetNodeCount(false) > 0)
                {
                    if (tn.Nodes[0].Text == "null")
                    {
                        tn.Nodes[0].Remove();
                        LoadRegistryValue(tn);
                    }
                }
                else
                {
                    LoadRegistryValue(tn);
                }
            }
        }

        /// <summary>
        /// For "HKEY_LOCAL_MACHINE\SOFTWARE\Classes", Key is HKEY_LOCAL_MACHINE and Value becomes
        /// "SOFTWARE\Classes" with ValidSubKey true. A hive keeps its own name as Value with
        /// ValidSubKey false, and the tagged root clears all three.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeView tv = (TreeView)sender;
            TreeNode tn = tv.SelectedNode;

            if (tn.Tag == null)
            {
                _Value = tn.FullPath.Replace(RootElementName, "");
                if (_Value == GetRegistry(tn).ToString())
                {
                    _ValidSubKey = false;
                }
                else
                {
                    _Value = _Value.Replace(_Key+"\\", "");
                    _ValidSubKey = true;
                }
            }
            else
            {
                _Key = "";
                _Value = "";
                _ValidSubKey = false;
            }

            ItemSelected(null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The root has Name "Root", checked by GetSubKey, and Tag "Root", checked by GetValue and
        /// the select handler; the hives are untagged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            TreeNode nodeClassesRoot = new TreeNode("HKEY_CLASSES_ROOT", 0, 1);
            TreeNode nodeCurrentUser = new TreeNode("HKEY_CURRENT_USER", 0, 1);
            TreeNode nodeLocalMachine = new TreeNode("HKEY_LOCAL_MACHINE", 0, 1);
            TreeNode nodeUsers = new TreeNode("HKEY_USERS", 0, 1);
            TreeNode nodeCurrentConfig = new TreeNode("HKEY_CURRENT_CONFIG", 0, 1);
            TreeNode nodeRoot = new TreeNode("My Computer (Local System)", 2, 2, new TreeNode[] {
                nodeClassesRoot,
                nodeCurrentUser,
                nodeLocalMachine,
                nodeUsers,
                nodeCurrentConfig});
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RegistryTreeView));
            this.treeView1 = new TreeView();
            this.imageList1 = new ImageList(this.components);
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new Point(0, 0);
            this.treeView1.Name = "treeView1";
            nodeClassesRoot.ImageIndex = 0;
            nodeClassesRoot.Name = "HKCR";
            nodeClassesRoot.SelectedImageIndex = 1;
            nodeClassesRoot.Text = "HKEY_CLASSES_ROOT";
            nodeCurrentUser.ImageIndex = 0;
            nodeCurrentUser.Name = "HKCU";
            nodeCurrentUser.SelectedImageIndex = 1;
            nodeCurrentUser.Text = "HKEY_CURRENT_USER";
            nodeLocalMachine.ImageIndex = 0;
            nodeLocalMachine.Name = "HKLM";
            nodeLocalMachine.SelectedImageIndex = 1;
            nodeLocalMachine.Text = "HKEY_LOCAL_MACHINE";
            nodeUsers.ImageIndex = 0;
            nodeUsers.Name = "HKU";
            nodeUsers.SelectedImageIndex = 1;
            nodeUsers.Text = "HKEY_USERS";
            nodeCurrentConfig.ImageIndex = 0;
            nodeCurrentConfig.Name = "HKCC";
            nodeCurrentConfig.SelectedImageIndex = 1;
            nodeCurrentConfig.Text = "HKEY_CURRENT_CONFIG";
            nodeRoot.ImageIndex = 2;
            nodeRoot.Name = "Root";
            nodeRoot.SelectedImageIndex = 2;
            nodeRoot.Tag = "Root";
            nodeRoot.Text = "My Computer (Local System)";
            this.treeView1.Nodes.AddRange(new TreeNode[] {
                nodeRoot});
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new Size(226, 186);
            this.treeView1.TabIndex = 0;
            this.treeView1.BeforeExpand += new TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "closed.bmp");
            this.imageList1.Images.SetKeyName(1, "open.bmp");
            this.imageList1.Images.SetKeyName(2, "root.bmp");
            // 
            // RegistryTreeView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.treeView1);
            this.Name = "RegistryTreeView";
            this.Size = new Size(226, 186);
            this.ResumeLayout(false);
        }

    }
}
