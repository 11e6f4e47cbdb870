/*
 * Handlers in this part of the FilterMain user control copy edits from the per-type target editor
 * controls into the property bag of the filter item selected in the tvwItems tree, then refresh
 * that node. Each handler finds the model item through the selected node's Tag, which holds a
 * CTreeNodeTargetItem, and casts the shared m_targetControl field to the editor type it expects.
 * It writes one or more Properties keys and ends with UpdateSelectedNode, so the tree reflects the
 * new values. The rest of the part sets the Enabled state of toolbar buttons and menu items from
 * the tree's nodes and selection, and handles the Delete and F1 keys.
 */
using System;
using System.Windows.Forms;
using IPAddressControlLib;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    public partial class FilterMain : UserControl, IFilterMain
    {
        /// <summary>
        /// Stores the hive drop-down's visible text, not its index, under "hive". Like every
        /// handler below, it assumes a node is selected, that its Tag is a CTreeNodeTargetItem, and
        /// that m_targetControl is the matching editor type; otherwise the casts or the
        /// SelectedNode access throw.
        /// </summary>
        private void targetRegistryMatchControl_ddlHive_SelectedIndexChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetRegistryMatchControl ctl = (TargetRegistryMatchControl)this.m_targetControl;
            // The property is written before UpdateSelectedNode runs, so the refresh sees the new
            // value; the same order holds in each handler.
            targetItem.Properties["hive"] = ctl.ddlHive.Text;

            this.UpdateSelectedNode();
        }

        private void targetRegistryMatchControl_txtKeyPath_TextChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetRegistryMatchControl ctl = (TargetRegistryMatchControl)this.m_targetControl;
            // The key path is copied verbatim on every keystroke; an empty box stores an empty
            // string rather than removing the key.
            targetItem.Properties["key"] = ctl.txtKeyPath.Text;

            this.UpdateSelectedNode();
        }

        private void targetRegistryMatchControl_txtValueName_TextChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetRegistryMatchControl ctl = (TargetRegistryMatchControl)this.m_targetControl;
            // The literal "(Default)" shown in the box stands for the key's default value, which
            // is stored as an empty value name. For example, typing "Version" stores "Version",
            // while the text "(Default)" stores "".
            if (ctl.txtValueName.Text.Equals("(Default)"))
                targetItem.Properties["valueName"] = "";
            else
                targetItem.Properties["valueName"] = ctl.txtValueName.Text;

            this.UpdateSelectedNode();
        }

        private void targetRegistryMatchControl_txtValueData_TextChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetRegistryMatchControl ctl = (TargetRegistryMatchControl)this.m_targetControl;
            targetItem.Properties["valueData"] = ctl.txtValueData.Text;

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Stores the name of the variable that receives the matched value, and rewrites the
        /// descriptive label by placing that name into the format resource.
        /// </summary>
        private void targetRegistryMatchControl_txtVarName_TextChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetRegistryMatchControl ctl = (TargetRegistryMatchControl)this.m_targetControl;
            targetItem.Properties["variableName"] = ctl.txtVarName.Text;

            // An empty name still formats the label, with an empty string in place of the name, so
            // the label is never left showing an earlier variable name.
            if (string.IsNullOrEmpty(ctl.txtVarName.Text))
            {
                ctl.lblReturnValueInMyVariable.Text = string.Format(Resources.Common.Filter_ReturnVal_Lbl_Desc, "");
            }
            else
            {
                ctl.lblReturnValueInMyVariable.Text = string.Format(Resources.Common.Filter_ReturnVal_Lbl_Desc, ctl.txtVarName.Text);
            }
            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Toggles between matching the default value and a named value, keeping the value-name
        /// box, the stored "valueName" and the item's defaultIsChecked flag in step.
        /// </summary>
        private void targetRegistryMatchControl_chkDefaultName(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            bool defVaue = false;
            TargetRegistryMatchControl ctl = (TargetRegistryMatchControl)this.m_targetControl;
            if (ctl.chkDefaultName.Checked)
            {
                // Shows the "(Default)" placeholder and locks the box, so the stored value name
                // stays "" while the box is checked.
                ctl.txtValueName.Text = "(Default)";
                ctl.txtValueName.Enabled = false;
                targetItem.Properties["valueName"] = "";
                defVaue = true;
            }    
            else
            {
                ctl.txtValueName.Enabled = true;
                // Unchecking clears the box and stores the empty text, so the item's value name
                // stays blank until the user types a new one.
                ctl.txtValueName.Text = "";
                targetItem.Properties["valueName"] = ctl.txtValueName.Text;
            }

            // Reads the same selected node again and casts its item to CTargetRegistryMatch,
            // because defaultIsChecked is a field of that subclass and not of CTarget; this throws
            // if the item is of another target type.
            CTreeNodeTargetItem n = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTargetRegistryMatch regMatch = (CTargetRegistryMatch)n.TargetItem;
            regMatch.defaultIsChecked = defVaue;

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Maps the lower-bound operator choice to a "1"/"0" flag under "gte": "&gt;=" gives "1",
        /// and any other selection gives "0".
        /// </summary>
        private void targetRegistryMatchControl_cmbMinOp_SelectedIndexChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetRegistryMatchControl ctl = (TargetRegistryMatchControl)this.m_targetControl;
            // SelectedItem is compared with the string ">=", so the combo's items must be plain
            // strings for this test to match; a null SelectedItem would throw here.
            if (ctl.cmbMinOp.SelectedItem.Equals(">=")) //Selection changed to Greater Than or equal to
            {
                targetItem.Properties["gte"] = "1";
            }
            else
            {
                targetItem.Properties["gte"] = "0";
            }

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Mirrors the minimum-operator handler for the upper bound: "&lt;=" stores "lte" = "1",
        /// any other selection stores "0".
        /// </summary>
        private void targetRegistryMatchControl_cmbMaxOp_SelectedIndexChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetRegistryMatchControl ctl = (TargetRegistryMatchControl)this.m_targetControl;
            if (ctl.cmbMaxOp.SelectedItem.Equals("<="))  //Selection is Less Than or Equal to 
            {
                targetItem.Properties["lte"] = "1";
            }
            else
            {
                targetItem.Properties["lte"] = "0";
            }
            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Runs when focus leaves the first box of the four-part minimum version. It records the
        /// box text under the block name and rebuilds the whole "min" string from all four minimum
        /// blocks.
        /// </summary>
        private void targetRegistryMatchControl_txtVerMin_Block1_Leave(object sender, EventArgs e)
        {
            TextBox txtControl = sender as TextBox;
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;
            TargetRegistryMatchControl ctl = (TargetRegistryMatchControl)this.m_targetControl;

            // An empty block is rejected: the user is warned, the box is reset to "0" and focus is
            // moved back to it. The method returns before "min" is updated or the node is
            // refreshed, so the stored minimum keeps its previous value.
            if (string.IsNullOrEmpty(txtControl.Text))
            {
                MessageBox.Show(Resources.Common.Filter_Cell_Empty_Error, Resources.Common.Filter_MessageBox_Caption);
                txtControl.Text = "0";
                txtControl.Focus();
                return;
            }
            else
            {
                // The block name passed here must match the name that addUpdateBlockData and
                // getBeginBlockData use for this box, or the update lands under the wrong block.
                ctl.addUpdateBlockData("txtVerMin_Block1", txtControl.Text);
                // getBeginBlockData joins the stored minimum blocks, so "min" is always written
                // from all four parts, not just the one that changed.
                targetItem.Properties["min"] = ctl.getBeginBlockData();
             }
            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Same validation and update as block 1, for the second part of the minimum version.
        /// </summary>
        private void targetRegistryMatchControl_txtVerMin_Block2_Leave(object sender, EventArgs e)
        {
            TextBox txtControl = sender as TextBox;
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;
            TargetRegistryMatchControl ctl = (TargetRegistryMatchControl)this.m_targetControl;

            if (string.IsNullOrEmpty(txtControl.Text))
            {
                MessageBox.Show(Resources.Common.Filter_Cell_Empty_Error, Resources.Common.Filter_MessageBox_Caption);
                txtControl.Text = "0";
                txtControl.Focus();
                return;
            }
            else
            {
                ctl.addUpdateBlockData("txtVerMin_Block2", txtControl.Text);
                targetItem.Properties["min"] = ctl.getBeginBlockData();
            }
        
            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Same validation and update as block 1, for the third part of the minimum version.
        /// </summary>
        private void targetRegistryMatchControl_txtVerMin_Block3_Leave(object sender, EventArgs e)
        {
            TextBox txtControl = sender as TextBox;
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;
            TargetRegistryMatchControl ctl = (TargetRegistryMatchControl)this.m_targetControl;

            if (string.IsNullOrEmpty(txtControl.Text))
            {
                MessageBox.Show(Resources.Common.Filter_Cell_Empty_Error, Resources.Common.Filter_MessageBox_Caption);
                txtControl.Text = "0";
                txtControl.Focus();
                return;
            }
            else
            {
                ctl.addUpdateBlockData("txtVerMin_Block3", txtControl.Text);
                targetItem.Properties["min"] = ctl.getBeginBlockData();
            }
            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Same validation and update as block 1, for the fourth part of the minimum version.
        /// </summary>
        private void targetRegistryMatchControl_txtVerMin_Block4_Leave(object sender, EventArgs e)
        {
            TextBox txtControl = sender as TextBox;
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;
            TargetRegistryMatchControl ctl = (TargetRegistryMatchControl)this.m_targetControl;

            if (string.IsNullOrEmpty(txtControl.Text))
            {
                MessageBox.Show(Resources.Common.Filter_Cell_Empty_Error, Resources.Common.Filter_MessageBox_Caption);
                txtControl.Text = "0";
                txtControl.Focus();
                return;
            }
            else
            {
                ctl.addUpdateBlockData("txtVerMin_Block4", txtControl.Text);
                targetItem.Properties["min"] = ctl.getBeginBlockData();
            }
            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Upper-bound counterpart of the minimum block handlers: the block name carries the
        /// "txtVerMax" prefix and the result is written to "max" through getEndBlockData.
        /// </summary>
        private void targetRegistryMatchControl_txtVerMax_Block1_Leave(object sender, EventArgs e)
        {

            TextBox txtControl = sender as TextBox;
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;
            TargetRegistryMatchControl ctl = (TargetRegistryMatchControl)this.m_targetControl;

            // As on the minimum side, an empty block is reset to "0" and refocused, and the
            // handler exits without touching "max" or refreshing the node.
            if (string.IsNullOrEmpty(txtControl.Text))
            {
                MessageBox.Show(Resources.Common.Filter_Cell_Empty_Error, Resources.Common.Filter_MessageBox_Caption);
                txtControl.Text = "0";
                txtControl.Focus();
                return;
            }
            else
            {
                ctl.addUpdateBlockData("txtVerMax_Block1", txtControl.Text);
                targetItem.Properties["max"] = ctl.getEndBlockData();
            }   
            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Same validation and update as maximum block 1, for the second part of the maximum
        /// version.
        /// </summary>
        private void targetRegistryMatchControl_txtVerMax_Block2_Leave(object sender, EventArgs e)
        {
            TextBox txtControl = sender as TextBox;
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;
            TargetRegistryMatchControl ctl = (TargetRegistryMatchControl)this.m_targetControl;

            if (string.IsNullOrEmpty(txtControl.Text))
            {
                MessageBox.Show(Resources.Common.Filter_Cell_Empty_Error, Resources.Common.Filter_MessageBox_Caption);
                txtControl.Text = "0";
                txtControl.Focus();
                return;
            }
            else
            {
                ctl.addUpdateBlockData("txtVerMax_Block2", txtControl.Text);
                targetItem.Properties["max"] = ctl.getEndBlockData();
            }
        
            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Same validation and update as maximum block 1, for the third part of the maximum
        /// version.
        /// </summary>
        private void targetRegistryMatchControl_txtVerMax_Block3_Leave(object sender, EventArgs e)
        {
            TextBox txtControl = sender as TextBox;
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;
            TargetRegistryMatchControl ctl = (TargetRegistryMatchControl)this.m_targetControl;

            if (string.IsNullOrEmpty(txtControl.Text))
            {
                MessageBox.Show(Resources.Common.Filter_Cell_Empty_Error, Resources.Common.Filter_MessageBox_Caption);
                txtControl.Text = "0";
                txtControl.Focus();
                return;
            }
            else
            {
                ctl.addUpdateBlockData("txtVerMax_Block3", txtControl.Text);
                targetItem.Properties["max"] = ctl.getEndBlockData();
            }
            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Same validation and update as maximum block 1, for the fourth part of the maximum
        /// version.
        /// </summary>
        private void targetRegistryMatchControl_txtVerMax_Block4_Leave(object sender, EventArgs e)
        {
            TextBox txtControl = sender as TextBox;
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;
            TargetRegistryMatchControl ctl = (TargetRegistryMatchControl)this.m_targetControl;

            if (string.IsNullOrEmpty(txtControl.Text))
            {
                MessageBox.Show(Resources.Common.Filter_Cell_Empty_Error, Resources.Common.Filter_MessageBox_Caption);
                txtControl.Text = "0";
                txtControl.Focus();
                return;
            }
            else
            {
                ctl.addUpdateBlockData("txtVerMax_Block4", txtControl.Text);
                targetItem.Properties["max"] = ctl.getEndBlockData();
            }
            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Stores which kind of account the group test applies to, as a flag under "userContext".
        /// </summary>
        private void targetSecurityGroupControl_typeChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetSecurityGroupControl ctl = (TargetSecurityGroupControl)this.m_targetControl;
            // The computer radio button gives "0"; any other state, including the user button,
            // gives "1".
            if (ctl.rbnComputer.Checked)
            {
                targetItem.Properties["userContext"] = "0";
            }
            else
            {
                targetItem.Properties["userContext"] = "1";
            }

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Stores the primary-group check box as "1" when checked and "0" when not.
        /// </summary>
        private void targetSecurityGroupControl_primaryGroupChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetSecurityGroupControl ctl = (TargetSecurityGroupControl)this.m_targetControl;
            if (ctl.chkPrimary.Checked)
                targetItem.Properties["primaryGroup"] = "1";
            else
                targetItem.Properties["primaryGroup"] = "0";

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Writes three related keys together: the group name from the text box, the editor's
        /// localGroup flag converted to a string, and its SID. The name and SID therefore stay
        /// paired after each change.
        /// </summary>
        private void targetSecurityGroupControl_nameChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetSecurityGroupControl ctl = (TargetSecurityGroupControl)this.m_targetControl;
            targetItem.Properties["name"] = ctl.txtGroup.Text;
            // Convert.ToString on a bool yields "True" or "False", so "localGroup" is stored in
            // that form rather than as "1"/"0" like the other flags here.
            targetItem.Properties["localGroup"] = Convert.ToString(ctl.localGroup);
            targetItem.Properties["sid"] = ctl.SID;

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Stores the site name text under "name" on every edit.
        /// </summary>
        private void targetSiteControl_txtSite_TextChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetSiteControl ctl = (TargetSiteControl)this.m_targetControl;
            targetItem.Properties["name"] = ctl.txtSite.Text;

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Stores the free-text comparison value for the terminal-session test under "value".
        /// </summary>
        private void targetTerminalSessionControl_txtValue_TextChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetTerminalSessionControl ctl = (TargetTerminalSessionControl)this.m_targetControl;
            targetItem.Properties["value"] = ctl.txtValue.Text;

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Stores the encoded session type under "type", using GetTSTypeValue to translate the
        /// displayed text into the stored value.
        /// </summary>
        private void targetTerminalSessionControl_ddlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetTerminalSessionControl ctl = (TargetTerminalSessionControl)this.m_targetControl;
            targetItem.Properties["type"] = ctl.GetTSTypeValue(ctl.ddlType.Text);

            // The console type takes no parameter or value: the parameter is forced to the "any"
            // option and both inputs are disabled. Every other type re-enables them.
            if(ctl.ddlType.Text.Equals(Resources.Common.FilterTerminalSession_Console))
            {
                ctl.ddlParameter.Text = Resources.Common.Desc_Opt_Any;
                ctl.ddlParameter.Enabled = false;
                ctl.txtValue.Enabled = false;
            }
            else
            {
                ctl.ddlParameter.Enabled = true;
                ctl.txtValue.Enabled = true;
            }

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Stores the encoded parameter option under "option" and lets the editor switch which
        /// inputs it shows, then prunes keys that belong to the other kind of input.
        /// </summary>
        private void targetTerminalSessionControl_ddlParameter_SelectedIndexChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetTerminalSessionControl ctl = (TargetTerminalSessionControl)this.m_targetControl;
            targetItem.Properties["option"] = ctl.GetTSParamValue(ctl.ddlParameter.Text);

            // ShowHideTerminalSessionControls runs after "option" is written and before the
            // pruning below.
            ctl.ShowHideTerminalSessionControls();

            // The IP-address option uses the "min"/"max" range, so the single "value" key is
            // removed and its box cleared. Any other option uses "value", so the range keys are
            // removed instead. Removing keys keeps data from the previous input kind out of the
            // item.
            if (ctl.ddlParameter.Text.Equals(Resources.Common.FilterTerminalSession_IP_Address))
            {
                targetItem.Properties.Remove("value");
                ctl.txtValue.Text = "";
            }
            else
            {
                targetItem.Properties.Remove("min");
                targetItem.Properties.Remove("max");
            }

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Stores the lower IP address of the range from the ipMin control's text.
        /// </summary>
        private void targetTerminalSessionControl_txtIPMin_TextChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetTerminalSessionControl ctl = (TargetTerminalSessionControl)this.m_targetControl;
            targetItem.Properties["min"] = ctl.ipMin.Text;

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Stores the upper IP address of the range from the ipMax control's text.
        /// </summary>
        private void targetTerminalSessionControl_txtIPMax_TextChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetTerminalSessionControl ctl = (TargetTerminalSessionControl)this.m_targetControl;
            targetItem.Properties["max"] = ctl.ipMax.Text;

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Turns the picker's DateTime into a string with Convert.ToString, which follows the
        /// current culture's format. It then passes that string through
        /// CTargetTimeRange.convertTimeForProperties before storing it as "begin".
        /// </summary>
        private void targetTimeRangeControl__dtMin_ValueChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetTimeRangeControl ctl = (TargetTimeRangeControl)this.m_targetControl;
            targetItem.Properties["begin"] = CTargetTimeRange.convertTimeForProperties(Convert.ToString(ctl.dtMin.Value));

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Same conversion as the start time, for the end of the range stored under "end".
        /// </summary>
        private void targetTimeRangeControl__dtMax_ValueChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetTimeRangeControl ctl = (TargetTimeRangeControl)this.m_targetControl;
            targetItem.Properties["end"] = CTargetTimeRange.convertTimeForProperties(Convert.ToString(ctl.dtMax.Value));

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Stores the user name text under "name".
        /// </summary>
        private void targetUserControl_txtUser_TextChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetUserControl ctl = (TargetUserControl)this.m_targetControl;
            targetItem.Properties["name"] = ctl.txtUser.Text;

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Stores the SID text under "sid" whenever the box changes.
        /// </summary>
        private void targetUserControl_txtSID_TextChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetUserControl ctl = (TargetUserControl)this.m_targetControl;
            targetItem.Properties["sid"] = ctl.txtSID.Text;

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Toggles SID matching. When it is checked, the current SID text is stored and the SID box
        /// and label are shown, with the box read-only. When it is unchecked, "sid" is set to an
        /// empty string and both are hidden.
        /// </summary>
        private void targetUserControl_cbMatchSID_CheckChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetUserControl ctl = (TargetUserControl)this.m_targetControl;
            if (ctl.chkMatchBySid.Checked)
            {
                targetItem.Properties["sid"] = ctl.txtSID.Text;
                ctl.txtSID.Show();
                ctl.txtSID.Enabled = false;
                ctl.lblSID.Show();
            }
            else
            {
                // The key is blanked rather than removed, so the item still carries a "sid" entry
                // with an empty value.
                targetItem.Properties["sid"] = "";
                ctl.txtSID.Hide();
                ctl.lblSID.Hide();
            }

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Stores the WMI query text under "query".
        /// </summary>
        private void targetWMIQueryControl_txtQuery_TextChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetWmiQueryControl ctl = (TargetWmiQueryControl)this.m_targetControl;
            targetItem.Properties["query"] = ctl.txtQuery.Text;

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Stores the WMI namespace text under the key "nameSpace", whose casing differs from the
        /// control's name.
        /// </summary>
        private void targetWMIQueryControl_txtNamespace_TextChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetWmiQueryControl ctl = (TargetWmiQueryControl)this.m_targetControl;
            targetItem.Properties["nameSpace"] = ctl.txtNamespace.Text;

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Stores the name of the property to read from the query result under "property".
        /// </summary>
        private void targetWMIQueryControl_txtProperty_TextChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetWmiQueryControl ctl = (TargetWmiQueryControl)this.m_targetControl;
            targetItem.Properties["property"] = ctl.txtProperty.Text;

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Stores the receiving variable name and shows the descriptive label only while a name is
        /// present. This differs from the registry editor, which keeps its label visible with an
        /// empty name.
        /// </summary>
        private void targetWMIQueryControl_txtVariable_TextChanged(object sender, EventArgs e)
        {
            CTreeNodeTargetItem treeNode = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
            CTarget targetItem = treeNode.TargetItem;

            TargetWmiQueryControl ctl = (TargetWmiQueryControl)this.m_targetControl;
            targetItem.Properties["variableName"] = ctl.txtVariable.Text;

            if (!string.IsNullOrEmpty(ctl.txtVariable.Text))
            {
                ctl.lblReturnValueInMyVariable.Text = string.Format(Resources.Common.Filter_ReturnVal_Lbl_Desc, ctl.txtVariable.Text);
                ctl.lblReturnValueInMyVariable.Show();
            }   
            else
            {
                ctl.lblReturnValueInMyVariable.Hide();
            }   
            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Enables cut, copy and delete on both the toolbar and the menu only while the tree has at
        /// least one top-level node. The test does not depend on whether a node is selected.
        /// </summary>
        private void EnableDisableCutCopyDeleteControls()
        {
            // Nothing is changed if the tree does not exist yet.
            if (tvwItems != null)
            {
                if (tvwItems.Nodes.Count < 1)
                {
                    this.btnCut.Enabled = false;
                    this.btnCopy.Enabled = false;
                    this.btnDelete.Enabled = false;
                    this.cutToolStripMenuItem.Enabled = false;
                    this.copyToolStripMenuItem.Enabled = false;
                    this.deleteToolStripMenuItem.Enabled = false;
                }
                else
                {
                    this.btnCut.Enabled = true;
                    this.btnCopy.Enabled = true;
                    this.btnDelete.Enabled = true;
                    this.cutToolStripMenuItem.Enabled = true;
                    this.copyToolStripMenuItem.Enabled = true;
                    this.deleteToolStripMenuItem.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Sets every paste entry point, including the above/below variants in both menus and the
        /// toolbar button, to one shared Enabled state chosen by the caller.
        /// </summary>
        private void EnableDisablePasteOptions(bool enable)
        {
            if (enable)
            {
                this.pasteToolStripMenuItem.Enabled = true;
                this.pasteSpecialToolStripMenuItem.Enabled = true;

                this.pasteAboveToolStripMenuItem.Enabled = true;
                this.pasteAboveToolStripMenuItem1.Enabled = true;

                this.pasteBelowToolStripMenuItem.Enabled = true;
                this.pasteBelowToolStripMenuItem1.Enabled = true;

                this.btnPaste.Enabled = true;
            }
            else
            {
                this.pasteToolStripMenuItem.Enabled = false;
                this.pasteSpecialToolStripMenuItem.Enabled = false;

                this.pasteAboveToolStripMenuItem.Enabled = false;
                this.pasteAboveToolStripMenuItem1.Enabled = false;

                this.pasteBelowToolStripMenuItem.Enabled = false;
                this.pasteBelowToolStripMenuItem1.Enabled = false;

                this.btnPaste.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the move-up and move-down commands from the selected node's position among its
        /// siblings. The state is left unchanged when the tree is empty or nothing is selected.
        /// </summary>
        private void EnableDisableMoveUpDownButtons()
        {
            if (tvwItems != null)
            {
                if (tvwItems.Nodes.Count > 0 && tvwItems.SelectedNode != null)
                {
                    int count = 0;
                    // The sibling count comes from the parent model item when that parent is
                    // exactly a CTargetCollection with children; a subclass of it would not match
                    // this exact type test.
                    CTarget parent = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItemParent;

                    // Otherwise the number of top-level tree nodes is used. For example, a
                    // selected child of a collection with three objects gives count 3, while a
                    // top-level node in a tree of five roots gives count 5.
                    if (parent.GetType().Equals(typeof(CTargetCollection)) && parent.Objects.Count > 0)
                        count = parent.Objects.Count;
                    else
                        count = this.tvwItems.Nodes.Count;

                    // With fewer than two siblings there is nowhere to move, so all four controls
                    // are disabled and the method exits.
                    if (count < 2)
                    {
                        this.moveUpToolStripMenuItem.Enabled = false;
                        this.moveDownToolStripMenuItem.Enabled = false;
                        this.btnUp.Enabled = false;
                        this.btnDown.Enabled = false;
                        return;
                    }

                    // The node's index within its own tree level is compared with count. The first
                    // position allows only moving down, the last allows only moving up, and any
                    // other allows both. With count 3, index 0 gives down only, index 2 gives up
                    // only, and index 1 gives both.
                    int index = this.tvwItems.SelectedNode.Index;

                    if (index.Equals(0))
                    {
                        if (count.Equals(1))
                        {
                            this.moveUpToolStripMenuItem.Enabled = false;
                            this.moveDownToolStripMenuItem.Enabled = false;
                            this.btnUp.Enabled = false;
                            this.btnDown.Enabled = false;
                        }
                        else
                        {
                            this.moveUpToolStripMenuItem.Enabled = false;
                            this.moveDownToolStripMenuItem.Enabled = true;
                            this.btnUp.Enabled = false;
                            this.btnDown.Enabled = true;
                        }
                    }
                    else if (this.tvwItems.SelectedNode.Index.Equals(count - 1))
                    {
                        this.moveUpToolStripMenuItem.Enabled = true;
                        this.moveDownToolStripMenuItem.Enabled = false;
                        this.btnUp.Enabled = true;
                        this.btnDown.Enabled = false;
                    }
                    else
                    {
                        this.moveUpToolStripMenuItem.Enabled = true;
                        this.moveDownToolStripMenuItem.Enabled = true;
                        this.btnUp.Enabled = true;
                        this.btnDown.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Enables the item-option commands (item options, is, is not, label) whenever the tree has
        /// any top-level node. It then sets the and/or connector choices from the selection.
        /// </summary>
        private void EnableDisableItemOptions()
        {
            if (tvwItems != null)
            {
                int count = this.tvwItems.Nodes.Count;
                if (count.Equals(0))
                {
                    this.btnItemOptions.Enabled = false;
                    this.itemOptionsToolStripMenuItem.Enabled = false;
                    this.isToolStripMenuItem.Enabled = false;
                    this.isToolStripMenuItem1.Enabled = false;
                    this.isNotToolStripMenuItem.Enabled = false;
                    this.isNotToolStripMenuItem1.Enabled = false;
                    this.labelToolStripMenuItem.Enabled = false;
                    this.labelToolStripMenuItem1.Enabled = false;
                }
                else
                {
                    this.btnItemOptions.Enabled = true;
                    this.itemOptionsToolStripMenuItem.Enabled = true;
                    this.isToolStripMenuItem.Enabled = true;
                    this.isToolStripMenuItem1.Enabled = true;
                    this.isNotToolStripMenuItem.Enabled = true;
                    this.isNotToolStripMenuItem1.Enabled = true;
                    this.labelToolStripMenuItem.Enabled = true;
                    this.labelToolStripMenuItem1.Enabled = true;
                    
                    if (tvwItems.SelectedNode != null)
                    {
                        // The first node at its level has nothing before it to combine with, so
                        // the connector is fixed to "and": it is checked and both connector
                        // choices are disabled in both menus.
                        if (this.tvwItems.SelectedNode.Index.Equals(0))
                        {
                            this.andToolStripMenuItem.Checked = true;
                            this.andToolStripMenuItem.Enabled = false;
                            this.andToolStripMenuItem1.Checked = true;
                            this.andToolStripMenuItem1.Enabled = false;
                            this.orToolStripMenuItem.Enabled = false;
                            this.orToolStripMenuItem1.Enabled = false;
                         }
                        else
                        {
                            // Any later node may use either connector, so both choices are
                            // enabled.
                            this.itemOptionsToolStripMenuItem.Enabled = true;
                            this.andToolStripMenuItem.Enabled = true;
                            this.andToolStripMenuItem1.Enabled = true;
                            this.orToolStripMenuItem.Enabled = true;
                            this.orToolStripMenuItem1.Enabled = true;
                        }

						// SetTargetItemOptions runs only when a node is selected, after the
						// connector choices have been set.
						this.SetTargetItemOptions();
                    }
                    else
                    {
                        // With nodes present but none selected, item options and both connectors
                        // are disabled, although the is, is not and label entries stay enabled.
                        this.itemOptionsToolStripMenuItem.Enabled = false;
                        this.andToolStripMenuItem.Enabled = false;
                        this.andToolStripMenuItem1.Enabled = false;
                        this.orToolStripMenuItem.Enabled = false;
                        this.orToolStripMenuItem1.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Delete key by removing the selected item from the model and the tree, and
        /// the F1 key by opening help for the current topic.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only a bare Delete matches; Shift+Delete or
            // Ctrl+Delete do nothing here.
            if (e.KeyData.Equals(Keys.Delete))
            {
                if (this.tvwItems.SelectedNode != null)
                {
                    CTarget targetItemParent = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItemParent;
                    // The model item is removed by the tree node's index before the node itself is
                    // removed, while that index still identifies it among its siblings; the order
                    // relies on the tree level and the parent's object list being in step.
                    targetItemParent.DeleteObject(this.tvwItems.SelectedNode.Index);
                    CTreeNodeTargetItem node = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
                    // The editor control attached to the deleted node is disposed before the node
                    // is removed.
                    node.TargetControl.Dispose();
                    this.tvwItems.SelectedNode.Remove();
                    // Refreshes the display once the node has been removed and another node may
                    // have become selected.
                    this.UpdateSelectedNode();
                }
            }

            // This is a separate check, not an else branch, but a single KeyData value can match
            // only one of the two keys.
            if (e.KeyData.Equals(Keys.F1))
            {
                this.ShowHelpByTopic();
            }
        }
    }
}
