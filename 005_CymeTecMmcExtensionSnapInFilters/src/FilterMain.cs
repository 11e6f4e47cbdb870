/*
 * Hosts a tree editor for nested targeting filter items: the model lives in m_targetRoot, and
 * tvwItems mirrors it, with each node's Tag pairing an item with its parent collection. XML comes
 * in through SetXmlDocument, which only parses and caches the text in xDoc; Reload then hands the
 * cached document to SetXmlDoc, which reads its Filters root into the model and rebuilds the tree.
 * XML goes out through GetXmlDocument, which validates child controls, builds an empty Filters
 * root and lets GetXmlDoc have the model write into it. The add and insert methods keep model
 * order and node order in step, and refresh neighbouring node text because the first item in a
 * collection is described differently from the rest. The static functions register and remove the
 * class as a COM-creatable control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Security;
using IPAddressControlLib;
using Microsoft.Win32;
using System.Drawing.Imaging;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;
using System.Security.Principal;
using System.Security.AccessControl;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	public partial class FilterMain : UserControl, IFilterMain 
	{
		#region Contants

		/// <summary>
		/// Replaced by every SetXmlDoc call, even one whose document has no Filters root; exposed
		/// through FilterXml.
		/// </summary>
		private XmlDocument m_doc = new XmlDocument();

		#endregion
		private TargetControl m_targetControl = null;
		private CTarget m_clipBoard = null;
		/// <summary>
		/// Root of the model: SetXmlDoc fills it with Read, GetXmlDoc serializes it with Write, and
		/// the top-level tree nodes mirror its Objects in order.
		/// </summary>
		private CTargetRoot m_targetRoot = new CTargetRoot();

		private LabelTargetingItem m_LabelTargetingItem = new LabelTargetingItem();

  	    /// <summary>
  	    /// Backing field shared by the SecurityMode property and by SetFilterMode/GetFilterMode, so
  	    /// setting it through either route has the same effect.
  	    /// </summary>
  	    private SecurityMode m_securityMode;

        private IContainer components;
        private TreeView tvwItems;
        private ToolStripDropDownButton btnNewItem;
        private ToolStripMenuItem batteryPresentToolStripMenuItem;
        private ToolStripMenuItem computerNameToolStripMenuItem;
        private ToolStripMenuItem cPUSpeedToolStripMenuItem;
        private ToolStripMenuItem dateMatchToolStripMenuItem;
        private ToolStripMenuItem diskSpaceToolStripMenuItem;
        private ToolStripMenuItem domainToolStripMenuItem;
        private ToolStripMenuItem environmentVariableToolStripMenuItem;
        private ToolStripMenuItem fileMatchToolStripMenuItem;
        private ToolStripMenuItem iPAddressRangeToolStripMenuItem;
        private ToolStripMenuItem languageToolStripMenuItem;
        private ToolStripMenuItem lDAPQueryToolStripMenuItem;
        private ToolStripMenuItem mACAddressRangeToolStripMenuItem;
        private ToolStripMenuItem messageBoxToolStripMenuItem;
        private ToolStripMenuItem mSIQueryToolStripMenuItem;
        private ToolStripMenuItem operatingSystemToolStripMenuItem;
        private ToolStripMenuItem organizationalUnitToolStripMenuItem;
        private ToolStripMenuItem pCMCIAPresentToolStripMenuItem;
        private ToolStripMenuItem portableComputerToolStripMenuItem;
        private ToolStripMenuItem processingModeToolStripMenuItem;
        private ToolStripMenuItem rAMToolStripMenuItem;
        private ToolStripMenuItem registryMatchToolStripMenuItem;
        private ToolStripMenuItem securityGroupToolStripMenuItem;
        private ToolStripMenuItem siteToolStripMenuItem;
        private ToolStripMenuItem terminalSessionToolStripMenuItem;
        private ToolStripMenuItem timeRangeToolStripMenuItem;
        private ToolStripMenuItem wMIQueryToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton btnAddCollection;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripDropDownButton btnItemOptions;
        private ToolStripMenuItem andToolStripMenuItem;
        private ToolStripMenuItem orToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem isToolStripMenuItem;
        private ToolStripMenuItem isNotToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem labelToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton btnUp;
        private ToolStripButton btnDown;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton btnCut;
        private ToolStripButton btnCopy;
        private ToolStripDropDownButton btnPasteSpecial;
        private ToolStripButton btnDelete;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton btnHelp;
        private ToolStrip toolStrip1;
        private ToolStripMenuItem pasteAboveToolStripMenuItem;
        private ToolStripMenuItem pasteBelowToolStripMenuItem;
        private ToolStripMenuItem dialupConnectionToolStripMenuItem1;
        private ToolStripMenuItem userToolStripMenuItem1;
        private ImageList imageList1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem addTargetingItemToolStripMenuItem;
        private ToolStripMenuItem addCollectionToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem moveUpToolStripMenuItem;
        private ToolStripMenuItem moveDownToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem itemOptionsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem pasteSpecialToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem andToolStripMenuItem1;
        private ToolStripMenuItem orToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem isToolStripMenuItem1;
        private ToolStripMenuItem isNotToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem labelToolStripMenuItem1;
        private ToolStripMenuItem batteryPresentToolStripMenuItem1;
        private ToolStripMenuItem computerNameToolStripMenuItem1;
        private ToolStripMenuItem cPUSpeedToolStripMenuItem1;
        private ToolStripMenuItem dateMatchToolStripMenuItem1;
        private ToolStripMenuItem dialUpConnectionToolStripMenuItem;
        private ToolStripMenuItem diskSpaceToolStripMenuItem1;
        private ToolStripMenuItem domainToolStripMenuItem1;
        private ToolStripMenuItem environmentVariableToolStripMenuItem1;
        private ToolStripMenuItem fileMatchToolStripMenuItem1;
        private ToolStripMenuItem iPAddressRangeToolStripMenuItem1;
        private ToolStripMenuItem languageToolStripMenuItem1;
        private ToolStripMenuItem lDAPQueryToolStripMenuItem1;
        private ToolStripMenuItem mACAddressRangeToolStripMenuItem1;
        private ToolStripMenuItem messageBoxToolStripMenuItem1;
        private ToolStripMenuItem mSIQueryToolStripMenuItem1;
        private ToolStripMenuItem operatingSystemToolStripMenuItem1;
        private ToolStripMenuItem organizationalUnitToolStripMenuItem1;
        private ToolStripMenuItem pCMCIAPresentToolStripMenuItem1;
        private ToolStripMenuItem portableComputerToolStripMenuItem1;
        private ToolStripMenuItem processingModeToolStripMenuItem1;
        private ToolStripMenuItem rAMToolStripMenuItem1;
        private ToolStripMenuItem registryMatchToolStripMenuItem1;
        private ToolStripMenuItem securityGroupToolStripMenuItem1;
        private ToolStripMenuItem siteToolStripMenuItem1;
        private ToolStripMenuItem terminalSessionToolStripMenuItem1;
        private ToolStripMenuItem timeRangeToolStripMenuItem1;
        private ToolStripMenuItem userToolStripMenuItem;
        private ToolStripMenuItem wMIQueryToolStripMenuItem1;
        private ToolStripMenuItem pasteAboveToolStripMenuItem1;
        private ToolStripMenuItem pasteBelowToolStripMenuItem1;
        private ToolStripButton btnPaste;

		public FilterMain()
		{
			// This call is required by the Win Forms Designer.
			InitializeComponent();
			this.Focus();
			// Runs here with the default SecurityMode value, before any caller can set it; the two
			// click handlers at the end of the class run it again later.
			ShowHideSecurityModeControls();			
		}

        private bool _bWizardMode = false;
        public bool WizardMode
        {
            get { return _bWizardMode; }
            set { _bWizardMode = value; }
        }

        public TargetControl TargetControl
        {
            get { return m_targetControl; }
            set { m_targetControl = value; }
        }

        /// <summary>
        /// Returns the document last passed to SetXmlDoc, not what GetXmlDocument would produce
        /// from the current tree.
        /// </summary>
        public XmlDocument FilterXml
        {
            get { return m_doc; }
        }

        public SecurityMode SecurityMode
        {
            get { return m_securityMode; }
            set { m_securityMode = value; }
        }

        /// <summary>
        /// Used to support COM creatable
        /// </summary>
        [ComRegisterFunction]
        static private void RegisterForCOM(Type aType)
        {
            // Called during COM registration of the assembly; it adds Control, MiscStatus, TypeLib
            // and Version subkeys under the class's CLSID key and a CodeBase value on
            // InprocServer32.
            string keyName;
            string version;
            Guid typeLibGUID;

            // The "B" format writes the GUID in braces, the form used for CLSID key names.
            keyName = "CLSID\\" + aType.GUID.ToString("B");

            // Opened writable because subkeys and values are added below; the CLSID key and its
            // InprocServer32 subkey are expected to exist already when this runs.
            RegistryKey root = Registry.ClassesRoot.OpenSubKey(keyName, true);

            root.CreateSubKey("Control");
            // String.Empty, like the "" used below, targets the key's default value.
            root.CreateSubKey("MiscStatus").SetValue(String.Empty, "131457");
            typeLibGUID = Marshal.GetTypeLibGuidForAssembly(aType.Assembly);
            root.CreateSubKey("TypeLib").SetValue("", typeLibGUID.ToString("B"));

            Version v = aType.Assembly.GetName().Version;
            version = v.Major + "." + v.Minor;
            root.CreateSubKey("Version").SetValue("", version);

            RegistryKey extension = root.CreateSubKey("Control"), 
            inproc = root.OpenSubKey("InprocServer32", true);
            extension.Close();
            // Records where the executing assembly's file is located, so COM can load it from that
            // path.
            inproc.SetValue("CodeBase", System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            inproc.Close();
            root.Close();
        }

        /// <summary>
        /// Removes the COM registration
        /// </summary>
        [ComUnregisterFunction]
        static private void UnregisterForCOM(Type aType)
        {
            // DeleteSubKeyTree throws ArgumentException when the key does not exist; swallowing it
            // lets unregistering an already-removed class succeed quietly.
            try
            {
                Registry.ClassesRoot.DeleteSubKeyTree("CLSID\\" + aType.GUID.ToString("B"));
            }
            catch (ArgumentException)
            {
            }
        }

        private TreeNode m_OldSelectNode = null;
    

        /// <summary>
        /// Default size and position for the lower-pane editor; the ControlSize setter recomputes
        /// both from the new control size.
        /// </summary>
        Size _targetControlSize = new Size(740, 234);        
        Point _targetControlPoint = new Point(5, 225);

        /// <summary>
        /// Gets the size of the user control in points.
        /// </summary>
        public Size ControlSize
        {
          get { return this.Size; }
          set 
          {
            // Only the tree is resized here; the editor values are just stored. For example,
            // 800x600 gives a tree of 797x215 and an editor size of 797x352 placed at the tree's Y
            // plus 215 plus 4. The getter still returns the control's own Size.
            tvwItems.Size = new Size(value.Width-3, (value.Height/2-85));
            tvwItems.Location = new Point(0, tvwItems.Location.Y);
            _targetControlSize = new Size(value.Width-3, (value.Height/2 +52));
            int nTargetControlHeight = tvwItems.Location.Y + tvwItems.Size.Height + 4;
            _targetControlPoint = new Point(0, nTargetControlHeight);            
          }
        }


        public void SetFilterMode(SecurityMode securitymode)
        {
            m_securityMode = securitymode;
        }

        public SecurityMode GetFilterMode()
        {
            return m_securityMode;
        }

        /// <summary>
        /// Returns the serialized Filters document, or null. If validation fails, bSuccess is left
        /// as the caller passed it. An empty tree yields null with bSuccess true, because the root
        /// has no child nodes.
        /// </summary>
        public string GetXmlDocument(ref bool bSuccess)
        {
            // If adding targeting item and inner targeting item's validation fails, it might get focus back in other targeting item. To avoid this, validating the control forcefully using ValidateChildren()
            if (this.ValidateChildren())
            {
                XmlDocument xmlDoc = new XmlDocument();
                // The root must be named Filters, because GetXmlDoc looks it up by that name.
                xmlDoc.LoadXml(Global.StringFormat("<{0}/>", "Filters"));
                bSuccess = false;
                try
                {
                    if (!GetXmlDoc(ref xmlDoc))
                    {
                        bSuccess = false;
                    }
                    else
                    {
                        bSuccess = true;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are shown to the user and reported through bSuccess rather than
                    // rethrown.
                    MessageBox.Show(ex.Message, Resources.Common.Filter_MessageBox_Caption);
                    bSuccess = false;
                }
                // Requires both success and at least one written child; an empty but valid filter
                // counts as nothing to return.
                if (bSuccess && xmlDoc.DocumentElement.HasChildNodes)
                {
                    return xmlDoc.OuterXml;
                }            
            }
            return null;
        }
        
        internal bool GetXmlDoc(ref XmlDocument xDoc)
        {
            #region Code

            // Each failure path shows its own message, except a false return from Write, so
            // callers only need to check the bool.
            try
            {
                // On a document, this path matches only a root element named Filters.
                XmlNode xRootNode = xDoc.SelectSingleNode("Filters");
                if (xRootNode == null || xDoc.DocumentElement == null)
                {
                    MessageBox.Show(Resources.Common.Filter_XML_Error1, Resources.Common.Filter_MessageBox_Caption);
                    return false;
                }

                // A false return from Write passes straight through, with no message added here.
                if (!m_targetRoot.Write(ref xRootNode))
                    return false;
            }
            catch (InvalidOperationException ex)
            {
               // The exception text is shown as it is; any other exception type is replaced by the
               // generic Filter_XML_Error2 text below.
               MessageBox.Show(ex.Message, Resources.Common.Filter_MessageBox_Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
               return false;
            }
            catch
            {
                MessageBox.Show(Resources.Common.Filter_XML_Error2, Resources.Common.Filter_MessageBox_Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            #endregion
            return true;
        }

        /// <summary>
        /// Caches the parsed input between SetXmlDocument and Reload. The parameters of GetXmlDoc
        /// and SetXmlDoc share this name and hide it inside those methods.
        /// </summary>
        XmlDocument xDoc = null;
        /// <summary>
        /// Only parses the text; nothing is displayed until Reload is called. Null or empty input
        /// returns false and keeps any earlier cached document.
        /// </summary>
        public bool SetXmlDocument(string xmlDocument)
        {
            bool bResult = false;
            if (String.IsNullOrEmpty(xmlDocument))
                return bResult;
            try
            {
                xDoc = new XmlDocument();
                xDoc.LoadXml(xmlDocument);
                bResult = true;
            }
            catch (Exception ex)
            {
                // Clearing the cache on a parse error makes a later Reload do nothing, rather than
                // showing a stale document.
                xDoc = null;
                MessageBox.Show(ex.Message);
            }
            return bResult;
        }

        internal void SetXmlDoc(ref XmlDocument xDoc)
        {
            // A document without a Filters root still replaces m_doc, but the model and the tree
            // are left untouched.
            XmlNode xRootNode = xDoc.SelectSingleNode("Filters");

            m_doc = xDoc;

            if (xRootNode != null)
            {
                m_targetRoot.Read(xRootNode);
                // The tree is rebuilt from the model, not from the XML directly, so node order
                // matches the order of Objects.
                LoadTreeView(tvwItems.Nodes, m_targetRoot);

                if (tvwItems.Nodes.Count > 0)
                {
                    // Selecting the first node makes the selection-dependent code start from a
                    // known node after a load.
                    tvwItems.SelectedNode = tvwItems.Nodes[0];
                }
            }
        }

        public void Reload()
        {
            // Each call reapplies the same cached document, so calling Reload again re-reads the
            // same input.
            if (xDoc != null)
            {
                SetXmlDoc(ref xDoc);
            }             
        }



        /// <summary>
        /// Loads all nodes in the target collection recursively. Use input targetRoot. This is a recursive algorithm.
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="targetRoot"></param>
        public void LoadTreeView(TreeNodeCollection nodes, CTarget targetRoot)
        {
			// Clearing first lets a reload replace the existing nodes instead of appending to
			// them.
			nodes.Clear();
			bool isFirstItem = true;
			for(int i = 0; i < targetRoot.Objects.Count; i++)
			{
				CTarget target = targetRoot.Objects[i];
								
				// Only index 0 in each collection gets the first-item description; every later
				// sibling uses the other form.
				TreeNode node = nodes.Add(target.GetDescription(isFirstItem));
				node.ImageKey = GetImageKey(target.GetType());
				node.SelectedImageKey = node.ImageKey;
				isFirstItem = false;
				// The Tag keeps the item's parent collection, which InsertTargetingItem uses to
				// place new siblings.
				node.Tag = new CTreeNodeTargetItem(target, targetRoot);
				// The check uses exact type equality, so only CTargetCollection itself is recursed
				// into, not subclasses.
				if(target.GetType().Equals(typeof(CTargetCollection)))
				{
					LoadTreeView(node.Nodes, target);
					node.Expand();
				}
			}
            // These refreshes also run at the end of each recursive call; the outermost call runs
            // last, so its state is what remains.
            EnableDisableCutCopyDeleteControls();
            EnableDisablePasteOptions(false);
            EnableDisableItemOptions();
        }

		
		/// <summary>
		/// Adds the target to the collection
		/// </summary>
		/// <param name="nodes"></param>
		/// <param name="targetRoot"></param>
		/// <param name="target"></param>
		protected void AddTargetingItem(CTarget target, CTarget targetRoot, TreeNodeCollection nodes)
		{
			//set the condition to "And" and inslude not to "false"
			target.Properties["bool"] = "AND";
			// Every added item is reset to AND and not negated, whatever values it carried before.
			target.Properties["not"] = "0";

		    // Worked out before the add, so an empty collection gives true and the new item gets
		    // the first-item description.
		    bool isFirstItem = targetRoot.Objects.Count == 0;
		    // Using the current count as the position appends the item at the end, matching the
		    // node appended below.
		    targetRoot.Objects.Add(targetRoot.Objects.Count, target);
			TreeNode node = nodes.Add(target.GetDescription(isFirstItem));
			node.ImageKey = GetImageKey(target.GetType());
			node.SelectedImageKey = node.ImageKey;
			node.Tag = new CTreeNodeTargetItem(target, targetRoot);
			if(target.GetType().Equals(typeof(CTargetCollection)))
			{
				LoadTreeView(node.Nodes, target);
				node.Expand();
			}
			tvwItems.SelectedNode = node;
		    // Unlike InsertTargetingItem, this path also passes the new item to the lower-pane
		    // editor.
		    showTargetEditorInLowerPane((CTreeNodeTargetItem)node.Tag);
		}

        /// <summary>
        /// Check whether  before/After currentnode and insert the node accordingly~ ~ common funtion for all other targetting filters
        /// </summary>
        /// <param name="target"></param>
        /// <param name="currentNode"></param>
        protected void InsertTargetingItem(CTarget target, TreeNode currentNode)
        {
            // With nothing selected, the item is appended to the root; otherwise it goes after
            // currentNode.
            if (currentNode == null)
            {
                AddTargetingItem(target, m_targetRoot, tvwItems.Nodes);
                return;
            }
            InsertTargetingItem(target, currentNode, false);
        }

        protected void InsertTargetingItem(CTarget target, TreeNode currentNode, Boolean beforeCurrentNode)
		{
			if(currentNode == null)
			{
				AddTargetingItem(target, m_targetRoot, tvwItems.Nodes);
				return;
			}
			CTreeNodeTargetItem treeItem = (CTreeNodeTargetItem)currentNode.Tag;

            // Inserting after a collection puts the item inside it, as the first child, rather
            // than beside it. The child is added to tvwItems.SelectedNode, so callers pass the
            // selected node as currentNode.
            if(!beforeCurrentNode && treeItem.TargetItem.GetType().Equals(typeof(CTargetCollection)))
            {
                if(tvwItems != null && tvwItems.SelectedNode != null)
                {
                    CTarget target1 = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
                    target1.InsertObject(target, 0);
                    TreeNode node1 = tvwItems.SelectedNode.Nodes.Insert(0, target.GetDescription(true));
                    node1.ImageKey = GetImageKey(target.GetType());
                    node1.SelectedImageKey = node1.ImageKey;
                    // The old first child is now second, so its text is rebuilt with the non-first
                    // description.
                    if (node1.NextNode != null)
                    {
                        node1.NextNode.Text = target1.Objects[1].GetDescription(false);
                    }
                    node1.Tag = new CTreeNodeTargetItem(target, target1);
                    tvwItems.SelectedNode.Expand();
                }
                // In this branch the new node is not selected, and LoadTreeView is not run for a
                // collection being added.
                return;
            }

		    CTarget parentTarget = treeItem.TargetItemParent;
		    // For example, a current node at index 2 gives 2 when inserting before it and 3 when
		    // inserting after it.
		    int index = beforeCurrentNode ? currentNode.Index : currentNode.Index + 1;
		    // Only inserting before the first sibling makes the new item first.
		    bool isFirstItem = index == 0;
		    parentTarget.InsertObject(target, index);
		    // Root-level nodes have no Parent, so their siblings are the tree's own node
		    // collection.
		    TreeNodeCollection nodesCollection = currentNode.Parent == null ? tvwItems.Nodes : currentNode.Parent.Nodes;
		    TreeNode node = nodesCollection.Insert(index, target.GetDescription(isFirstItem));

		    node.ImageKey = GetImageKey(target.GetType());
		    node.SelectedImageKey = node.ImageKey;

            // InsertObject() adds the item before the focus of the node. thus it will be the second item which should be updated.
		    if (index == 0 && node.NextNode != null)
		    {
		        node.NextNode.Text = parentTarget.Objects[index + 1].GetDescription(false);
		    }
            
		    node.Tag = new CTreeNodeTargetItem(target, parentTarget);

		    if (target.GetType().Equals(typeof (CTargetCollection)))
		    {
		        // The inserted collection may already hold items, so its subtree is built from
		        // them.
		        LoadTreeView(node.Nodes, (CTargetCollection)target);
		        node.Expand();
		    }
		    tvwItems.SelectedNode = node;
		}

        /// <summary>
        /// Matches exact types only; any subclass or unlisted type gets "disable.ico". The returned
        /// keys are used as node ImageKey values.
        /// </summary>
        protected string GetImageKey(Type targetClass)
        {
            string imgKey;
            if (targetClass.Equals(typeof(CTargetRam)))
            {
                imgKey = "ram.ico";
            }
            else if (targetClass.Equals(typeof(CTargetCpuSpeed)))
            {
                imgKey = "cpu.ico";
            }
            else if (targetClass.Equals(typeof(CTargetDateMatch)))
            {
                imgKey = "date.ico";
            }
            else if (targetClass.Equals(typeof(CTargetCollection)))
            {
                imgKey = "Collection.ico";
            }
            else if (targetClass.Equals(typeof(CTargetBatteryPresent)))
            {
                imgKey = "battery.ico";
            }
            else if (targetClass.Equals(typeof(CTargetComputerName)))
            {
                imgKey = "computer.ico";
            }
            else if (targetClass.Equals(typeof(CTargetDiskSpace)))
            {
                imgKey = "disk.ico";
            }
            else if (targetClass.Equals(typeof(CTargetDomain)))
            {
                imgKey = "domain.ico";
            }
            else if (targetClass.Equals(typeof(CTargetEnvironmentVariable)))
            {
                imgKey = "enviro.ico";
            }
            else if (targetClass.Equals(typeof(CTargetFileMatch)))
            {
                imgKey = "file.ico";
            }
            else if (targetClass.Equals(typeof(CTargetIpAddressRange)))
            {
                imgKey = "iprange.ico";
            }
            else if (targetClass.Equals(typeof(CTargetLanguage)))
            {
                imgKey = "language.ico";
            }
            else if (targetClass.Equals(typeof(CTargetLdapQuery)))
            {
                imgKey = "ldap.ico";
            }
            else if (targetClass.Equals(typeof(CTargetMacAddressRange)))
            {
                imgKey = "mac.ico";
            }
            else if (targetClass.Equals(typeof(CTargetMsiQuery)))
            {
                imgKey = "msi.ico";
            }
            else if (targetClass.Equals(typeof(CTargetOperatingSystem)))
            {
                imgKey = "os.ico";
            }
            else if (targetClass.Equals(typeof(CTargetOrganizationalUnit)))
            {
                imgKey = "orgunit.ico";
            }
            else if (targetClass.Equals(typeof(CTargetPcmciaPresent)))
            {
                imgKey = "pcmcia.ico";
            }
            else if (targetClass.Equals(typeof(CTargetPortableComputer)))
            {
                imgKey = "portable.ico";
            }
            else if (targetClass.Equals(typeof(CTargetProcessingMode)))
            {
                imgKey = "policy.ico";
            }
            else if (targetClass.Equals(typeof(CTargetRegistryMatch)))
            {
                imgKey = "registry.ico";
            }
            else if (targetClass.Equals(typeof(CTargetSecurityGroup)))
            {
                imgKey = "security.ico";
            }
            else if (targetClass.Equals(typeof(CTargetSite)))
            {
                imgKey = "site.ico";
            }
            else if (targetClass.Equals(typeof(CTargetTerminalSession)))
            {
                imgKey = "termserv.ico";
            }
            else if (targetClass.Equals(typeof(CTargetTimeRange)))
            {
                imgKey = "time.ico";
            }
            else if (targetClass.Equals(typeof(CTargetWmiQuery)))
            {
                imgKey = "wmi.ico";
            }
            else if (targetClass.Equals(typeof(CTargetMessageBox)))
            {
                imgKey = "msgbox.ico";
            }
            else if (targetClass.Equals(typeof(CTargetDialupConnection)))
            {
                imgKey = "dialup.ico";
            }
            else if (targetClass.Equals(typeof(CTargetUser)))
            {
                imgKey = "user.ico";
            }
            else
            {
                imgKey = "disable.ico";
            }
            return imgKey;
        }

        /// <summary>
        /// Refreshes the selected node's text after its item has been edited, using the first-item
        /// form when the node is at index 0; with nothing selected, the lower pane is cleared by
        /// passing null.
        /// </summary>
        protected void UpdateSelectedNode()
        {
            if (tvwItems.SelectedNode != null)
            {
                CTarget target = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
                tvwItems.SelectedNode.Text = target.GetDescription(tvwItems.SelectedNode.Index == 0);
            }
            else
            {
                showTargetEditorInLowerPane(null);
            }
        }

        private void btnNewItem_Clicked(object sender, EventArgs e)
        {
            // Re-applies the security-mode rules to the menu items each time this button's
            // drop-down is clicked.
            ShowHideSecurityModeControls();
        }

        /// <summary>
        /// Adds the target item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addTargetItem_Clicked(object sender, EventArgs e)
        {
            // Same re-check as above, for the context menu's add-item entry.
            ShowHideSecurityModeControls();
        }
    }

}
