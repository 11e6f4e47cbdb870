/*
 * Builds a tree of the Windows Installer products on the machine, one root node per product with
 * its product code in Tag and its name as text. ShowMsiData must be called once to fill it, and
 * its option picks the second level. PRODUCT adds nothing below the roots, PATCH loads patches at
 * once, and FILECOMPONENT loads components lazily, swapping a "null" placeholder child for the
 * real list on first expansion. Selecting a node copies a tag into Value and raises ItemSelected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using CymeTec.Common;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters.Controls
{
    internal class MsiTreeView : UserControl
    {
        /// <summary>
        /// Set by ShowMsiData; the select handler reads it later to decide whether root nodes count
        /// as a selection.
        /// </summary>
        private string _Option = "";
        private string _Value = "";

        public const int ERROR_SUCCESS = 0;
        public const int ERROR_MORE_DATA = 234;
        public const int ERROR_NO_MORE_ITEMS = 259;
        public const int GUID_LENGTH = 39;
        public const int INSTALLSTATE_LOCAL = 3;
        public const int INSTALLSTATE_SOURCE = 4;

        private IContainer components = null;
        private TreeView treeView1;
        private ImageList imageList1;

        internal delegate void ValueChanged(EventArgs e);
        internal event ValueChanged ItemSelected;

        internal string Value
        {
            get
            {
                return _Value;
            }
        }

        internal MsiTreeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Root nodes are added before the option is checked, so an unknown option throws only
        /// after the product nodes are already in the tree; each call appends nodes rather than
        /// replacing them.
        /// </summary>
        internal void ShowMsiData(string pOption)
        {
            _Option = pOption;
            DataSet dsele = GetMsiProduct();
            XmlDocument xd = new XmlDocument();

            // GetXml yields a root element with one element per row whose children follow column
            // order, so FirstChild is the Guid column and LastChild the name column. A null name
            // is omitted from the XML, and then LastChild is the Guid element.
            xd.LoadXml(dsele.GetXml());

            foreach (XmlElement ele in xd.FirstChild)
            {
                TreeNode tn = new TreeNode(ele.LastChild.InnerText);
                tn.Tag = ele.FirstChild.FirstChild.Value;
                treeView1.Nodes.Add(tn);
            }

            switch (_Option)
            {
                case "PRODUCT":
                    treeView1.ShowRootLines = false;
                    break;
                case "PATCH":
                    GetMsiPatch();
                    break;
                case "FILECOMPONENT":
                    // The expand handler is attached only in this mode, since only here are
                    // children loaded on demand.
                    treeView1.BeforeExpand += new TreeViewCancelEventHandler(TrvMsiElement_BeforeExpand);
                    GetMsiComponentNull();
                    break;
                default:
                    throw new ArgumentException("Invalid Argument!!");
            }
        }

        /// <summary>
        /// Enumerates products by index from 0 until EnumProducts returns anything but
        /// ERROR_SUCCESS. Each product code is paired with its InstalledProductName in a two-column
        /// table.
        /// </summary>
        private static DataSet GetMsiProduct()
        {
            int index;
            StringBuilder sb;
            string strAssignmentGuid;
            string strDisplayName;
            DataSet dsTemp = new DataSet();

            Cursor.Current = Cursors.WaitCursor;
            DataTable dtProduct = new DataTable();
            dtProduct.Columns.Add("Guid");
            dtProduct.Columns.Add("Product Name");

            index = 0;
            while (true)
            {
                // 38 characters fit a braced GUID string, the form product codes take.
                sb = new StringBuilder(38);
                if (MsiWrapper.EnumProducts(index, sb) != MsiTreeView.ERROR_SUCCESS)
                    break;
                else
                {
                    strAssignmentGuid = sb.ToString();
                    strDisplayName = MsiWrapper.GetPropertyProduct(strAssignmentGuid, "InstalledProductName");
                    dtProduct.Rows.Add(new object[] { strAssignmentGuid, strDisplayName });
                }
                index++;
            }
            dsTemp.Tables.Add(dtProduct);
            Cursor.Current = Cursors.Default;

            return dsTemp;
        }

        /// <summary>
        /// Adds under each product node one child per patch, labelled with its DisplayName and
        /// tagged with its patch code.
        /// </summary>
        private void GetMsiPatch()
        {
            int index;
            int dw;
            StringBuilder sbPatchCode;
            StringBuilder sbTargetProductCode;
            string strPatchCode;
            string strDisplayName;
            TreeNode tnSubPatch;

            Cursor.Current = Cursors.WaitCursor;

            foreach (TreeNode tn in treeView1.Nodes)
            {
                index = 0;
                while (true)
                {
                    dw = 0;
                    sbPatchCode = new StringBuilder(38);
                    // dw is raised to 1 here, so a one-character builder and a length of 1 are
                    // passed by reference.
                    sbTargetProductCode = new StringBuilder(++dw);
                    MsiWrapper.EnumPatches(tn.Tag.ToString(), index, sbPatchCode, sbTargetProductCode, ref dw);

                    // The end of the patch list is detected by an empty patch-code buffer, not by
                    // the return code.
                    if (sbPatchCode.Length <= 0)
                        break;
                    else
                    {
                        strPatchCode = sbPatchCode.ToString();
                        strDisplayName =
                            MsiWrapper.GetPropertyPatch(strPatchCode, tn.Tag.ToString(), "DisplayName");
                        tnSubPatch = new TreeNode(strDisplayName);
                        tnSubPatch.Tag = strPatchCode;
                        tn.Nodes.Add(tnSubPatch);
                    }
                    index++;
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Adds a "null" placeholder under each product whose cached local package has at least one
        /// Component row. The node then shows an expand glyph without every component being loaded
        /// up front.
        /// </summary>
        private void GetMsiComponentNull()
        {
            int intRet;
            string strLocalPackage;
            IntPtr hDatabase;
            IntPtr hRecord;
            IntPtr hView;

            Cursor.Current = Cursors.WaitCursor;

            foreach (TreeNode tn in treeView1.Nodes)
            {
                    intRet = -1;
                    strLocalPackage = MsiWrapper.GetPropertyProduct(tn.Tag.ToString(), "LocalPackage");

                    hDatabase = default(IntPtr);
                    IntPtr persist = new IntPtr(0);
                    intRet = MsiWrapper.OpenDatabase(strLocalPackage, persist, out hDatabase);

                    if (intRet == MsiTreeView.ERROR_SUCCESS)
                    {
                        hView = default(IntPtr);
                        intRet = MsiWrapper.DatabaseOpenView(hDatabase, "SELECT * FROM `Component`", out hView);
                        if (intRet == MsiTreeView.ERROR_SUCCESS)
                        {
                            intRet = MsiWrapper.ViewExecute(hView, new IntPtr(0));
                            if (intRet == MsiTreeView.ERROR_SUCCESS)
                            {
                                hRecord = default(IntPtr);
                                // Fetching only the first record is enough to know the table is
                                // non-empty.
                                intRet = MsiWrapper.ViewFetch(hView, out hRecord);
                                if (intRet == MsiTreeView.ERROR_SUCCESS)
                                {
                                    TreeNode tnNull = new TreeNode("null");
                                    tn.Nodes.Add(tnNull);
                                }
                                // Handles are closed innermost first; the database handle is
                                // closed even when opening failed.
                                MsiWrapper.CloseHandle(hRecord);
                            }
                            MsiWrapper.ViewClose(hView);
                        }
                    }
                    MsiWrapper.CloseHandle(hDatabase);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// On first expansion the placeholder is replaced by the real list, after which the first
        /// child is a real component and later expansions do nothing.
        /// </summary>
        private void TrvMsiElement_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode tn = e.Node;

            if (tn.GetNodeCount(false) > 0)
            {
                if (tn.Nodes[0].Text == "null")
                {
                    tn.Nodes[0].Remove();
                    GetMsiComponent(tn);
                }
            }
            else
            {
                GetMsiComponent(tn);
            }
        }

        /// <summary>
        /// Static, since the node's Tag (the product code) is all it needs. Rows are fetched until
        /// ViewFetch stops returning ERROR_SUCCESS.
        /// </summary>
        private static void GetMsiComponent(TreeNode Tn)
        {
            Cursor.Current = Cursors.WaitCursor;

            string strLocalPackage = MsiWrapper.GetPropertyProduct(Tn.Tag.ToString(), "LocalPackage");

            IntPtr hDatabase;
            hDatabase = default(IntPtr);
            IntPtr persist = new IntPtr(0);
            MsiWrapper.OpenDatabase(strLocalPackage, persist, out hDatabase);

            IntPtr hView;
            hView = default(IntPtr);
            MsiWrapper.DatabaseOpenView(hDatabase, "SELECT * FROM `Component`", out hView);
            MsiWrapper.ViewExecute(hView, new IntPtr(0));

            int intRet = MsiTreeView.ERROR_SUCCESS;
            while (intRet == MsiTreeView.ERROR_SUCCESS)
            {
                IntPtr hRecord;
                hRecord = default(IntPtr);
                intRet = MsiWrapper.ViewFetch(hView, out hRecord);

                if (intRet == MsiTreeView.ERROR_SUCCESS)
                {
                    // With SELECT * on the Component table, field 1 is the Component key, used as
                    // the label, and field 2 the ComponentId GUID, used as the Tag.
                    string strComponent = MsiWrapper.GetPropertyComponent(hRecord, 1);
                    string strComponentId = MsiWrapper.GetPropertyComponent(hRecord, 2);

                    TreeNode tnComponent = new TreeNode(strComponent, 1, 1);
                    tnComponent.Tag = strComponentId;
                    Tn.Nodes.Add(tnComponent);
                }

                // Closed on every pass, including the final failed fetch.
                MsiWrapper.CloseHandle(hRecord);
            }
            MsiWrapper.CloseHandle(hDatabase);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// In PRODUCT mode every node is a product, so its code is the value. In other modes a root
        /// clears Value and only a patch or component child yields its tag. Subscribers get null
        /// args.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode tn = e.Node;

            if (_Option == "PRODUCT") _Value = tn.Tag.ToString();
            else if (tn.Parent == null)
                _Value = "";
            else
                _Value = tn.Tag.ToString();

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

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MsiTreeView));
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
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new Size(237, 201);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Msi.gif");
            this.imageList1.Images.SetKeyName(1, "Dir.gif");
            // 
            // MsiTreeView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.treeView1);
            this.Name = "MsiTreeView";
            this.Size = new Size(237, 201);
            this.ResumeLayout(false);
        }
    }
}
