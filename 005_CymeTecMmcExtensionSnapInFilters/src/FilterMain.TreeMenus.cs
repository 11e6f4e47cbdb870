namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    #region Using Directives

    using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    #endregion Using Directives

    /// <summary>
    /// This class defines an user control which allows an administrator to create a new Target.  The TargetControl object is specific to 
    /// the type of target; it is used to specify the definition of the Target.  The FilterMain object provides a framework for storing 
    /// similar Targets.  In addition, it allows an administrator to define Targets which may depend on or contain combinations of other Targets.
    /// </summary>
    public partial class FilterMain : UserControl, IFilterMain
    {
        //
        //  MenuTvw items event handlers
        //
        #region MenuTvw items event handlers
 
        /// <summary>
        /// The event handler for executing Move Down UI operation on Targeting items
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void moveDownToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Move Down shifts the selected item one place later among its siblings, in both the
            // target model and the tree, and keeps it selected.
            TreeNode tnTargetingItem = tvwItems.SelectedNode;

            // A node with no parent is a top-level item, so its siblings are the tree's own Nodes
            // collection.
            TreeNode tnTargetingItemParent = tnTargetingItem.Parent == null ? null : tnTargetingItem.Parent;  // root node
            TreeNodeCollection tnTargetingItemCollection = tnTargetingItemParent == null
                            ? (TreeNodeCollection)tvwItems.Nodes
                            : (TreeNodeCollection)tnTargetingItemParent.Nodes;

            // The last sibling has nowhere to go, so nothing changes. For example, with 3 siblings
            // only indexes 0 and 1 can move down.
            if (tnTargetingItem.Index < tnTargetingItemCollection.Count - 1)
            {
                // The model is reordered before the tree, using the node's index while it is still
                // attached, so both sides stay in the same order.
                CTarget parentTI = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItemParent;
                parentTI.MoveDownObject(tnTargetingItem.Index);

                // The index is read before Remove, because a detached node no longer has a
                // position in its old collection.
                int index = tnTargetingItem.Index;
                tvwItems.SelectedNode.Remove();

                tnTargetingItemCollection = 
                            tnTargetingItemParent == null
                            ? (TreeNodeCollection)tvwItems.Nodes
                            : (TreeNodeCollection)tnTargetingItemParent.Nodes;

                // After removal the later siblings have shifted up by one, so inserting at index +
                // 1 puts the node one place later. For example, the node at 0 of [A, B, C] is
                // removed to give [B, C], then inserted at 1 to give [B, A, C].
                tnTargetingItemCollection.Insert(index + 1, tnTargetingItem);

                tvwItems.SelectedNode = tnTargetingItem;
                // When the item leaves the first slot, another item takes that slot, so its text
                // is rebuilt with GetDescription(true), the way the first position is described
                // here.
                if (index == 0)
                {
                    tnTargetingItemCollection[index].Text =
                        parentTI.Objects[index].GetDescription(true);
                }

                // Refreshes the selected node's display after the move.
                UpdateSelectedNode();
            }
        }

        /// <summary>
        /// The event handler for executing Cut Targeting item operation
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void cutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

            // Cut detaches the selected item from the model, keeps it as the paste source and
            // removes its node from the tree.
            TreeNode tmpNode = tvwItems.SelectedNode;

            TreeNode tnTargetingItemParent = tmpNode.Parent == null ? null : tmpNode.Parent;  // root node
            TreeNodeCollection tnTargetingItemCollection = 
                                                tnTargetingItemParent == null
                                                ? (TreeNodeCollection)tvwItems.Nodes
                                                : (TreeNodeCollection)tnTargetingItemParent.Nodes;

            // The parent target owns the ordered list of items that sits under this node's parent
            // in the tree.
            CTarget parentTI = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItemParent;

            // The model item is detached while the node is still attached, because its Index is
            // needed to find the item.
            m_clipBoard = parentTI.DetachObject(tvwItems.SelectedNode.Index);
            EnableDisablePasteOptions(true);

            // The index is captured before Remove, for the same reason as in Move Down.
            int index = tmpNode.Index;
            tvwItems.SelectedNode.Remove();

            tnTargetingItemCollection = 
                                tnTargetingItemParent == null
                                ? (TreeNodeCollection)tvwItems.Nodes
                                : (TreeNodeCollection)tnTargetingItemParent.Nodes;
            // The cut node is set as the selection again even though it has already been removed
            // from the tree.
            tvwItems.SelectedNode = tmpNode;
            // The item that moves into slot 0 gets first-position text. The Count check covers
            // cutting the only item, which leaves nothing at index 0.
            if (index == 0 && parentTI.Objects.Count > 0)
            {
                tnTargetingItemCollection[index].Text = parentTI.Objects[index].GetDescription(true);
            }

            UpdateSelectedNode();
        }

        /// <summary>
        /// The event handler for executing Copy Targeting item operation 
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void copyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // A copy is stored, so later edits to the selected item do not change what will be
            // pasted.
            m_clipBoard = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem.CopyObject();
            // Once the clipboard holds an item, the paste commands are turned on.
            EnableDisablePasteOptions(true);
        }

        /// <summary>
        /// The event handler for executing Paste Targeting Item operation
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void pasteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Each paste inserts a fresh copy, so the same clipboard can be pasted many times and
            // give independent items.
            if (m_clipBoard != null)
                InsertTargetingItem(m_clipBoard.CopyObject(), tvwItems.SelectedNode);
        }

        /// <summary>
        /// The event handler for executing Delete Targeting item operation
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Delete removes the item from the model first, using the node's index while it is
            // still in the tree.
            CTarget parentTI = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItemParent;

            parentTI.DeleteObject(tvwItems.SelectedNode.Index);

            CTreeNodeTargetItem selTag = (CTreeNodeTargetItem)tvwItems.SelectedNode.Tag;
            // The editor control for this item is disposed here, because nothing else uses it once
            // the node is gone.
            selTag.TargetControl.Dispose();

            tvwItems.SelectedNode.Remove();
            // Refreshes the display for whatever node is selected after the removal.
            UpdateSelectedNode();
        }

        /// <summary>
        /// The event handler for executing Help opearation
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void helpToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
           ShowHelpByTopic();
        }

        /// <summary>
        /// The event handler for executing AND operation
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void andToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
                // The AND/OR choice exists as two menu items each, and both copies are kept in
                // step.
                andToolStripMenuItem.Checked = true;
                andToolStripMenuItem1.Checked = true;

                orToolStripMenuItem.Checked = false;
                orToolStripMenuItem1.Checked = false;

                // With no selection, only the menu check state changes and no target is modified.
                if (tvwItems.SelectedNode != null)
                {
                    //Get Target tag
                    CTarget trgt = ((CTreeNodeTargetItem) tvwItems.SelectedNode.Tag).TargetItem;

                        //Update bool property with value (case sensitive)
                        trgt.Properties["bool"] = "AND";

                    // Refreshes the node's text so it shows the new operator.
                    UpdateSelectedNode();
                }
        }


        /// <summary>
        /// The event handler for executing OR operation
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void orToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Mirrors the AND handler. Both OR menu items are checked and both AND items are
            // cleared.
            orToolStripMenuItem.Checked = true;
            orToolStripMenuItem1.Checked = true;

            andToolStripMenuItem.Checked = false;
            andToolStripMenuItem1.Checked = false;

            if (tvwItems.SelectedNode != null)
            {
                //Get Target tag
                CTarget trgt = ((CTreeNodeTargetItem) tvwItems.SelectedNode.Tag).TargetItem;
                //Update bool property with value (case sensitive)
                trgt.Properties["bool"] = "OR";              
                // Refreshes the node's text so it shows the new operator.
                UpdateSelectedNode();
            }

        }

        /// <summary>
        /// The event handler for executing IS operation
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void isToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The IS/IS NOT choice is kept in step across both menu copies, in the same way as
            // AND/OR.
            isToolStripMenuItem.Checked = true;
            isToolStripMenuItem1.Checked = true;
            
            // Clears both IS NOT menu items so only one of the pair stays checked.
            isNotToolStripMenuItem.Checked = false;
            isNotToolStripMenuItem1.Checked = false;

            // With no selection, only the menu check state changes and no target is modified.
            if (tvwItems.SelectedNode != null)
            {
                //Get Target tag
                CTarget trgt = ((CTreeNodeTargetItem) tvwItems.SelectedNode.Tag).TargetItem;
                
                //Update not property with value (case sensitive)
                trgt.Properties["not"] = "0";


                // The target type is matched by its class name. The cast assumes the lower pane
                // currently shows the LDAP editor for this same selected item.
                if (trgt.GetType().Name.Equals("CTargetLdapQuery"))
                    ((TargetLdapQueryControl)m_targetControl).ShowHideLDAPEnvVarControls(true);
                
                // Refreshes the node's text so it shows the new negation state.
                UpdateSelectedNode();
            }
        }

        /// <summary>
        /// The event handler for executing IS NOT operation
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void isNotToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Mirrors the IS handler. "1" marks the item as negated.
            isNotToolStripMenuItem.Checked = true;
            isNotToolStripMenuItem1.Checked = true;

            isToolStripMenuItem.Checked = false;
            isToolStripMenuItem1.Checked = false;

            // With no selection, only the menu check state changes and no target is modified.
            if (tvwItems.SelectedNode != null)
            {
                CTarget trgt = ((CTreeNodeTargetItem) tvwItems.SelectedNode.Tag).TargetItem;                                
                trgt.Properties["not"] = "1";

                // Under IS NOT the LDAP editor is told to hide its environment variable controls,
                // where IS shows them.
                if (trgt.GetType().Name.Equals("CTargetLdapQuery"))
                    ((TargetLdapQueryControl)m_targetControl).ShowHideLDAPEnvVarControls(false);

                // Refreshes the node's text so it shows the new negation state.
                UpdateSelectedNode();
            }
        }
        #endregion MenuTvw Items Event Handlers

        //
        //  Label Targeting Item context menu Event Handlers
        //
        #region Label Targeting Item context menu Event Handlers 

        private void labelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (tvwItems.SelectedNode != null)
            {
                // The label dialog edits the "filterName" and "filterInfo" properties of the
                // selected target.
                CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;

                if (!string.IsNullOrEmpty(trgt.Properties["filterName"]) || !string.IsNullOrEmpty(trgt.Properties["filterInfo"]))
                {
                    m_LabelTargetingItem.target = trgt;
                    m_LabelTargetingItem.SetLabelTargetingItemData(trgt.Properties["filterName"], trgt.Properties["filterInfo"]);
                }
                else
                {
                    m_LabelTargetingItem.target = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
                    m_LabelTargetingItem.SetLabelTargetingItemData("", "");
                }

                // The dialog is modal, so the node is refreshed only after it closes.
                m_LabelTargetingItem.ShowDialog(this);
                UpdateSelectedNode();
            }
        }




        #endregion Label Targeting Menu Event Handlers 


        //
        //    MenuTvw event handlers for Paste Above/Below items
        //
       #region MenuTvw event handlers for Paste Above/Below items

        /// <summary>
        /// The event handler for executing Paste Above opearation
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void pasteAboveToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Paste Above passes true to place the copy before the selected node. Plain Paste and
            // Paste Below leave that argument out.
            if (m_clipBoard != null)
                InsertTargetingItem(m_clipBoard.CopyObject(), tvwItems.SelectedNode, true);
        }

        /// <summary>
        /// The event handler for executing Paste Below opearation
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void pasteBelowToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Inserts a fresh copy of the clipboard item relative to the selected node.
            if (m_clipBoard != null)
                InsertTargetingItem(m_clipBoard.CopyObject(), tvwItems.SelectedNode);
        }      
        #endregion MenuTvw Event handlers for Paste below/above items

        //
        //  Tree View event handlers
        //
        #region TreeView Event Handlers
        /// <summary>
        /// The event handler for TreeView Mouse-up event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void tvwItems_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {            
            // Only a right click opens the context menu.
            if (e.Button == MouseButtons.Right)
            {                
                Point pt = new Point(e.X, e.Y);
                
                // The click point is in tree client coordinates, which is what both GetNodeAt and
                // Show expect.
                TreeNode tn = tvwItems.GetNodeAt(pt);                
                
                //======================================
                //If Tree View area is empty
                //======================================
                if (tn == null)
                {           
                    // A click on empty space changes no selection. The menu options are then
                    // refreshed for the current state.
                    contextMenuStrip1.Show(tvwItems, pt);
                    EnableDisableCutCopyDeleteControls();
                    EnableDisableItemOptions();
                    EnableDisableMoveUpDownButtons();
                }
                //=======================================
                //Else If we have a Tree Node
                //=======================================
                else
                {                    
                    // The previous selection is held only while the menu is open and is cleared
                    // once Show returns.
                    m_OldSelectNode = tvwItems.SelectedNode;                    
                    // A right click first selects the node under the pointer, so the menu acts on
                    // that node.
                    tvwItems.SelectedNode = tn;
                    
                    contextMenuStrip1.Show(tvwItems, pt);
                    m_OldSelectNode = null;
                }
            }
        }

        /// <summary>
        /// Before another item is selected, the focus leaves the editor shown while its own item
        /// is still selected, so that a box that commits on Leave (the MAC range blocks) does so
        /// to that item and editor: under Mono a hidden box keeps the focus, and its Leave would
        /// come later, against the next item's editor. With no item selected (the last one cut),
        /// there is none to commit to.
        /// </summary>
        private void tvwItems_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            if (tvwItems.SelectedNode != null)
                tvwItems.Focus();
        }

        /// <summary>
        /// The event handler for TreeView after select event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void tvwItems_AfterSelect (object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            //======================================
            //Change Target Editor
            //======================================
            showTargetEditorInLowerPane((CTreeNodeTargetItem) e.Node.Tag);
        }

        #endregion TreeView Event Handlers

        
        //
        //   Menu item Event Handlers
        //
        #region Menu Item Event Handlers

        #region MenuItem Event Handler for inserting new Battery Present Target
        /// <summary>
        /// The event handler for inserting a new "Battery Present Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void batteryPresentToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The menu bar version passes true to append a new item at the top level. The context
            // menu version passes false to insert it relative to the selected node.
            AddInsertBatteryPresent(true);
        }
        private void batteryPresentToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            // The context menu version inserts relative to the selected node.
            AddInsertBatteryPresent(false);
        }
        #endregion


        #region MenuItem Event Handler for inserting new Computer Name Target
        /// <summary>
        /// The event handler for inserting a new "Computer Name Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void computerNameToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertComputerName(true);
        }
        private void computerNameToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
           AddInsertComputerName(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new CPU Speed Target
        /// <summary>
        /// The event handler for inserting a new "CPU Speed Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void cPUSpeedToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertCPUSpeed(true);
        }

        private void cPUSpeedToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertCPUSpeed(false);
        }
        #endregion 

        #region MenuItem Event Handler for inserting new Date Match Target
        /// <summary>
        /// The event handler for inserting a new "Date Match Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        public void dateMatchToolStripMenuItem_Click (object sender, System.EventArgs e)
        {
            AddInsertDateMatch(true);   
        }

        public void dateMatchToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertDateMatch(false);
        }

        #endregion 


        #region MenuItem Event Handler for inserting new Dialup Connection Target
        /// <summary>
        /// The event handler for inserting a new "Dialup Connection Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void dialUpConnectionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertDialUpConnection(true);
        }

        private void dialUpConnectionToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertDialUpConnection(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new Disk Space Target
        /// <summary>
        /// The event handler for inserting a new "Disk Space Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void diskSpaceToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertDiskSpace(true);
        }

        private void diskSpaceToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertDiskSpace(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new Domain Target
        /// <summary>
        /// The event handler for inserting a new "Domain Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void domainToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertDomain(true);
        }

        private void domainToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertDomain(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new Environment Variable Target
        /// <summary>
        /// The event handler for inserting a new "Environment Variable Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void environmentVariableToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertEnvironmentVariable(true);
        }

        /// <summary>
        /// The event handler for inserting a new "Environment Variable Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        /// 
        private void environmentVariableToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertEnvironmentVariable(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new File Match Target
        /// <summary>
        /// The event handler for inserting a new "File Match Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void fileMatchToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertFileMatch (true);
        }

        /// <summary>
        /// The event handler for inserting a new "File Match Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        /// 
        private void fileMatchToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertFileMatch(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new IP Address Range Target
        /// <summary>
        /// The event handler for inserting a new "IP Address Range Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void iPAddressRangeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertIPAddressRange(true);
        }

        /// <summary>
        /// The event handler for inserting a new "IP Address Range Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void iPAddressRangeToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertIPAddressRange(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new Language Target
        /// <summary>
        /// The event handler for inserting a new "Language Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void languageToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertLanguage(true);
        }

        /// <summary>
        /// The event handler for inserting a new "Language Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void languageToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertLanguage(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new LDAP Query Target
        /// <summary>
        /// The event handler for inserting a new "LDAP Query Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void lDAPQueryToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertLDAPQuery(true);
        }

        /// <summary>
        /// The event handler for inserting a new "LDAP Query Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void lDAPQueryToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertLDAPQuery(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new MAC Address Range Target
        /// <summary>
        /// The event handler for inserting a new "MAC Address Range Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void macAddressRangeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertMACAddressRange(true);
        }

        /// <summary>
        /// The event handler for inserting a new "MAC Address Range Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void macAddressRangeToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertMACAddressRange(false);
        }
        #endregion 

        #region Helper for inserting new MessageBox Target
        /// <summary>
        /// Adds or inserts a new "MessageBox Target"
        /// </summary>
        /// <param name="add">True to add at the root, false to insert at the selected node</param>
        private void AddInsertMessageBox(bool add)
        {
            // A new message box item starts with empty text, type "QUESTION", and default button
            // and timeout both "0".
            CTarget newTarget = new CTargetMessageBox();
            newTarget.Properties["title"] = "";
            newTarget.Properties["body"] = "";
            newTarget.Properties["buttons"] = "";
            newTarget.Properties["type"] = "QUESTION";
            newTarget.Properties["defaultButton"] = "0";
            newTarget.Properties["timeout"] = "0";

            // True appends the item under the root target and the tree's top level. False inserts
            // it relative to the selected node.
            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }
        #endregion 

        #region MenuItem Event Handler for inserting new MSI Query Target
        /// <summary>
        /// The event handler for inserting a new "Windows Installer Query Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void mSIQueryToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertMSIQuery(true);
        }

        /// <summary>
        /// The event handler for inserting a new "Windows Installer Query Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void mSIQueryToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertMSIQuery(false);
        }
        #endregion 

#region MenuItem Event Handler for inserting new Operating System Target
        /// <summary>
        /// The event handler for inserting a new "Operating System Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void operatingSystemToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertOperatingSystem(true);
        }

        /// <summary>
        /// The event handler for inserting a new "Operating System Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void operatingSystemToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertOperatingSystem(false);
        }
        #endregion 



        #region MenuItem Event Handler for inserting new Organizational Unit Target
        /// <summary>
        /// The event handler for inserting a new "Organizational Unit Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void organizationalUnitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertOrganizationalUnit(true);
        }

        /// <summary>
        /// The event handler for inserting a new "Organizational Unit Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void organizationalUnitToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertOrganizationalUnit(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new PCMCIA Present Target
        /// <summary>
        /// The event handler for inserting a new "PCMCIA Present Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void pCMCIAPresentToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertPCMCIAPresent(true);
        }

        private void pCMCIAPresentToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertPCMCIAPresent(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new Portable Computer Target
        /// <summary>
        /// The event handler for inserting a new "Portable Computer Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void portableComputerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertPortableComputer(true);
        }

        /// <summary>
        /// The event handler for inserting a new "Portable Computer Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void portableComputerToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertPortableComputer(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new Processing Mode Target
        /// <summary>
        /// The event handler for inserting a new "Processing Mode Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void processingModeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertProcessingMode(true);
        }

        /// <summary>
        /// The event handler for inserting a new "Processing Mode Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void processingModeToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertProcessingMode(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new RAM Target
        /// <summary>
        /// The event handler for inserting a new "RAM Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void rAMToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertRAM(true);
        }

        /// <summary>
        /// The event handler for inserting a new "RAM Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void rAMToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertRAM(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new Registry Match Target
        /// <summary>
        /// The event handler for inserting a new "Registry Match Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void registryMatchToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertRegistryMatch(true);
        }

        /// <summary>
        /// The event handler for inserting a new "Registry Match Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void registryMatchToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertRegistryMatch(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new Security Group Target
        /// <summary>
        /// The event handler for inserting a new "Security Group Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void securityGroupToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertSecurityGroup(true);
        }

        /// <summary>
        /// The event handler for inserting a new "Security Group Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void securityGroupToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertSecurityGroup(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new Site Target
        /// <summary>
        /// The event handler for inserting a new "Site Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void siteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertSite(true);
        }

        /// <summary>
        /// The event handler for inserting a new "Site Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void siteToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertSite(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new Terminal Session Target
        /// <summary>
        /// The event handler for inserting a new "Terminal Session Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void terminalSessionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertTerminalSession(true);
        }

        /// <summary>
        /// The event handler for inserting a new "Terminal Session Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void terminalSessionToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertTerminalSession(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new Time Range Target
        /// <summary>
        /// The event handler for inserting a new "Time Range Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void timeRangeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertTimeRange(true);
        }

        /// <summary>
        /// The event handler for inserting a new "Time Range Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void timeRangeToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertTimeRange(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new User Target
        /// <summary>
        /// The event handler for inserting a new "User Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void userToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertUser(true);
        }

        /// <summary>
        /// The event handler for inserting a new "User Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void userToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertUser(false);
        }
        #endregion 


        #region MenuItem Event Handler for inserting new WMI Query Target
        /// <summary>
        /// The event handler for inserting a new "WMI Query Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void wMIQueryToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertWMIQuery(true);
        }

        /// <summary>
        /// The event handler for inserting a new "WMI Query Target"
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void wMIQueryToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertWMIQuery(false);
        }
        #endregion

        #endregion //Menu Item Event Handlers

        //
        //  Helper Methods
        //
        #region Helper Methods

        private void AddInsertBatteryPresent(bool add)
        {
            // This target is created without any properties set.
            CTarget newTarget = new CTargetBatteryPresent();

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertComputerName(bool add)
        {
            CTarget newTarget = new CTargetComputerName();
            // Starts with an empty name and the NetBIOS name type. The type is stored upper-cased,
            // matching the type change handler.
            newTarget.Properties["name"] = "";
            newTarget.Properties["type"] = Common.FilterCName_NetBios.ToUpper();


            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertCPUSpeed(bool add)
        {
            CTarget newTarget = new CTargetCpuSpeed();
            // Default speed threshold is 1000 MHz.
            newTarget.Properties["speedMHz"] = "1000";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertDateMatch(bool add)
        {
            CTarget newTarget = new CTargetDateMatch();
                // Defaults to a weekly match on Sunday.
                newTarget.Properties["period"] = "WEEKLY";
                newTarget.Properties["dow"] = "SUN";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertDialUpConnection(bool add)
        {
            CTarget newTarget = new CTargetDialupConnection();
            // Defaults to the "any" connection option.
            newTarget.Properties["type"] = Common.Desc_Opt_Any;

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertDiskSpace(bool add)
        {
            CTarget newTarget = new CTargetDiskSpace();
            // Defaults to 80 for "freeSpace" on the system drive, given as an environment variable
            // for later expansion.
            newTarget.Properties["freeSpace"] = "80";
            newTarget.Properties["drive"] = "%SystemDrive%";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertDomain(bool add)
        {
            CTarget newTarget = new CTargetDomain();
            newTarget.Properties["name"] = "";

            // In user security mode the check runs in user context ("1"). Otherwise it runs in
            // computer context ("0").
            if (m_securityMode.Equals(SecurityMode.User))
                newTarget.Properties["userContext"] = "1";
            else
                newTarget.Properties["userContext"] = "0";


            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);

        }

        private void AddInsertEnvironmentVariable(bool add)
        {
            CTarget newTarget = new CTargetEnvironmentVariable();
            // Starts with an empty variable name and value.
            newTarget.Properties["variableName"] = "";
            newTarget.Properties["value"] = "";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertFileMatch(bool add)
        {
            CTarget newTarget = new CTargetFileMatch();
            // Defaults to an existence test on an empty path.
            newTarget.Properties["type"] = "EXISTS";
            newTarget.Properties["path"] = "";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertIPAddressRange(bool add)
        {
            CTarget newTarget = new CTargetIpAddressRange();
            // Both ends of the range start as the all-zero address, which the user must edit.
            newTarget.Properties["min"] = "0.0.0.0";
            newTarget.Properties["max"] = "0.0.0.0";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertLanguage(bool add)
        {
            CTarget newTarget = new CTargetLanguage();
            // Language defaults are the codes "9" and locale "1", with their display descriptions
            // stored next to them.
            newTarget.Properties["default"] = "0";
            newTarget.Properties["system"] = "0";
            newTarget.Properties["native"] = "0";
            newTarget.Properties["language"] = "9";
            newTarget.Properties["languageDescription"] = "English";
            newTarget.Properties["locale"] = "1";
            newTarget.Properties["localeDescription"] = "United States";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertLDAPQuery(bool add)
        {
            CTarget newTarget = new CTargetLdapQuery();

            // Defaults to a placeholder search filter and an "LDAP:" binding prefix, with no
            // attribute and no output variable.
            newTarget.Properties["searchFilter"] = "(&(objectCategory=cn))";
            newTarget.Properties["binding"] = "LDAP:";
            newTarget.Properties["attribute"] = "";
            newTarget.Properties["variableName"] = "";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertMACAddressRange(bool add)
        {
            CTarget newTarget = new CTargetMacAddressRange();
                // Both ends of the range start as the all-zero MAC address.
                newTarget.Properties["min"] = "00-00-00-00-00-00";
                newTarget.Properties["max"] = "00-00-00-00-00-00";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertMSIQuery(bool add)
        {
            CTarget newTarget = new CTargetMsiQuery();
            // Defaults to a product existence query.
            newTarget.Properties["subtype"] = "EXISTS";
            newTarget.Properties["type"] = "PRODUCT";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);

        }

        private void AddInsertOperatingSystem(bool add)
        {
            CTarget newTarget = new CTargetOperatingSystem();
            // The class starts as "NT" and every narrower field starts as "NE".
            newTarget.Properties["class"] = "NT";
            newTarget.Properties["version"] = "NE";
            newTarget.Properties["type"] = "NE";
            newTarget.Properties["sp"] = "NE";
            newTarget.Properties["edition"] = "NE";     
            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertOrganizationalUnit(bool add)
        {
            CTarget newTarget = new CTargetOrganizationalUnit();
            // Starts with an empty unit name and "directMember" set to "0".
            newTarget.Properties["name"] = "";
            newTarget.Properties["directMember"] = "0";

            // The user context flag follows the security mode, in the same way as for Domain.
            if (m_securityMode.Equals(SecurityMode.User))
                newTarget.Properties["userContext"] = "1";
            else
                newTarget.Properties["userContext"] = "0";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertPCMCIAPresent(bool add)
        {
            // This target is created without any properties set.
            CTarget newTarget = new CTargetPcmciaPresent();

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertPortableComputer(bool add)
        {
            CTarget newTarget = new CTargetPortableComputer();
            // All three docking states start selected.
            newTarget.Properties["unknown"] = "1";
            newTarget.Properties["docked"] = "1";
            newTarget.Properties["undocked"] = "1";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertProcessingMode(bool add)
        {
            CTarget newTarget = new CTargetProcessingMode();
            // Only the synchronous foreground, asynchronous foreground and background refresh
            // modes start selected. All other flags start at "0".
            newTarget.Properties["syncFore"] = "1";
            newTarget.Properties["asyncFore"] = "1";
            newTarget.Properties["backRefr"] = "1";
            newTarget.Properties["forceRefr"] = "0";
            newTarget.Properties["linkTms"] = "0";
            newTarget.Properties["noChg"] = "0";
            newTarget.Properties["rsopTms"] = "0";
            newTarget.Properties["safeBoot"] = "0";
            newTarget.Properties["slowLink"] = "0";
            newTarget.Properties["verbLog"] = "0";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertRAM(bool add)
        {
            CTarget newTarget = new CTargetRam();
            // Default memory threshold is 512 MB.
            newTarget.Properties["totalMB"] = "512";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertRegistryMatch(bool add)
        {
            CTarget newTarget = new CTargetRegistryMatch();
            // Defaults to a key existence test under HKEY_CURRENT_USER with an empty key.
            newTarget.Properties["type"] = "KEYEXISTS";
            newTarget.Properties["hive"] = "HKEY_CURRENT_USER";
            newTarget.Properties["key"] = "";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);

        }

        private void AddInsertSecurityGroup(bool add)
        {
            CTarget newTarget = new CTargetSecurityGroup();
            // Starts with no group name or SID and both group flags off.
            newTarget.Properties["name"] = "";
            newTarget.Properties["primaryGroup"] = "0";
            newTarget.Properties["sid"] = "";
            newTarget.Properties["localGroup"] = "0";

            // The user context flag follows the security mode, in the same way as for Domain.
            if (m_securityMode.Equals(SecurityMode.User))
                newTarget.Properties["userContext"] = "1";
            else
                newTarget.Properties["userContext"] = "0";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertSite(bool add)
        {
            CTarget newTarget = new CTargetSite();
            newTarget.Properties["name"] = "";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertTerminalSession(bool add)
        {
            CTarget newTarget = new CTargetTerminalSession();

            // The default session type depends on the security mode. Computer mode starts with
            // "CONSOLE".
            if (SecurityMode.Equals(SecurityMode.Computer))            
                newTarget.Properties["type"] = "CONSOLE";            
            else
                newTarget.Properties["type"] = "NE";
            
            // Starts with option "NE" and an empty value.
            newTarget.Properties["option"] = "NE";
            newTarget.Properties["value"] = "";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        private void AddInsertTimeRange(bool add)
        {
            CTarget newTarget = new CTargetTimeRange();
            // Defaults to office hours, 09:00:00 to 17:00:00, in 24-hour form.
            newTarget.Properties["begin"] = "09:00:00";
            newTarget.Properties["end"] = "17:00:00";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);

        }

        private void AddInsertUser(bool add)
        {
            CTarget newTarget = new CTargetUser();
            // Starts with an empty user name.
            newTarget.Properties["name"] = "";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }
  
  
        private void AddInsertWMIQuery(bool add)
        {
            CTarget newTarget = new CTargetWmiQuery();
            // The namespace is a C# escaped string, so the stored value has a single backslash.
            newTarget.Properties["query"] = "";
            newTarget.Properties["nameSpace"] = "Root\\cimv2";
            newTarget.Properties["property"] = "";
            newTarget.Properties["variableName"] = "";

            if (add == true)
                AddTargetingItem(newTarget, m_targetRoot, tvwItems.Nodes);
            else
                InsertTargetingItem(newTarget, tvwItems.SelectedNode);
        }

        #endregion /Helper methods
 
        //
        //  Event handler for the target controls
        //
        #region Target Control Event Handlers
        
        private void targetCpuSpeedControl_cmbSpeedMHz_TextChanged(object sender, System.EventArgs e)
        {
            // Each editor handler writes straight into the selected item's properties. It assumes
            // a node is selected and that m_targetControl is the matching editor type.
            CTarget trgt = ((CTreeNodeTargetItem) tvwItems.SelectedNode.Tag).TargetItem;
            TargetCpuSpeedControl targetControl = ((TargetCpuSpeedControl) m_targetControl);
            trgt.Properties["speedMHz"] = targetControl.cmbSpeedMHz.Text;
            // Refreshes the node's text so it shows the edited value.
            UpdateSelectedNode();
        }

        private void targetComputerNameControl_txtName_TextChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem) tvwItems.SelectedNode.Tag).TargetItem;
            TargetComputerNameControl targetControl = ((TargetComputerNameControl) m_targetControl);
            trgt.Properties["name"] = targetControl.txtName.Text;
            UpdateSelectedNode();
        }

        private void targetComputerNameControl_typeChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem) tvwItems.SelectedNode.Tag).TargetItem;
            TargetComputerNameControl targetControl = ((TargetComputerNameControl) m_targetControl);

            // Switching to DNS clears the name field before the type is stored.
            if (targetControl.rbnDns.Checked == true)
            {
                targetControl.txtName.Text = "";
                trgt.Properties["type"] = Common.FilterCName_DNS.ToUpper();
            }
            else
                trgt.Properties["type"] = Common.FilterCName_NetBios.ToUpper();

            UpdateSelectedNode();
        }

        private void targetDateMatchControl_chkEveryYear_CheckedChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem) tvwItems.SelectedNode.Tag).TargetItem;
            TargetDateMatchControl targetControl = ((TargetDateMatchControl) m_targetControl);

            // An empty "year" means the date matches every year. Otherwise the picker's year is
            // stored, for example "2024".
            if (targetControl.chkEveryYear.Checked == true)
                trgt.Properties["year"] = "";
            else
                trgt.Properties["year"] = targetControl.datePicker.Value.Year.ToString();

            UpdateSelectedNode();
        }

        private void targetDateMatchControl_datePicker_ValueChanged(object sender, System.EventArgs e)
        {

            CTarget trgt = ((CTreeNodeTargetItem) tvwItems.SelectedNode.Tag).TargetItem;
            TargetDateMatchControl targetControl = ((TargetDateMatchControl) m_targetControl);


            // The day is zero-padded to two digits and the month is not. For example, 5 March
            // gives day "05" and month "3".
            if (targetControl.chkEveryYear.Checked == true)
            {
                trgt.Properties["day"] = targetControl.datePicker.Value.Day.ToString("D2");
                trgt.Properties["month"] = targetControl.datePicker.Value.Month.ToString();
                // Under "every year" the year is kept empty even when the picker value changes.
                trgt.Properties["year"] = "";
            }
            else
            {
                trgt.Properties["day"] = targetControl.datePicker.Value.Day.ToString("D2");
                trgt.Properties["month"] = targetControl.datePicker.Value.Month.ToString();
                trgt.Properties["year"] = targetControl.datePicker.Value.Year.ToString();
            }

             UpdateSelectedNode();
        }

        private void targetDateMatchControl_spinDay_ValueChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem) tvwItems.SelectedNode.Tag).TargetItem;
            TargetDateMatchControl targetControl = ((TargetDateMatchControl) m_targetControl);
            // The spin box value is stored without padding, so day 5 becomes "5", unlike the
            // picker's "05".
            trgt.Properties["day"] = targetControl.spinDay.Value.ToString();
            UpdateSelectedNode();
        }

        private void targetDateMatchControl_ddlDow_SelectedValueChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem) tvwItems.SelectedNode.Tag).TargetItem;
            TargetDateMatchControl targetControl = ((TargetDateMatchControl) m_targetControl);
            // Stores the selected day-of-week value as text.
            trgt.Properties["dow"] = targetControl.ddlDow.SelectedValue.ToString();
            UpdateSelectedNode();
        }

        #endregion //Target Control Event Handlers
    }
}
