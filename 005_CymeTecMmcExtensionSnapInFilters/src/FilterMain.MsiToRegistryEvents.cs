/*
 * Keeps the target stored on the selected tree node in step with the editor control shown for it,
 * with one handler per editor widget. Each handler takes the CTarget held in
 * tvwItems.SelectedNode.Tag and casts the shared m_targetControl to the editor type it expects. It
 * then copies the widget's state into a string entry of the target's Properties, with check boxes
 * stored as "1" or "0", and calls UpdateSelectedNode so the node shows the new state. Handlers
 * that switch a target's kind also remove entries that no longer apply, seed defaults and ask the
 * control to show or hide fields. Both casts assume the selected node and m_targetControl belong
 * to the same kind of target.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
    public partial class FilterMain : UserControl, IFilterMain
    {
        #region MacAddressRange events

        /// <summary>
        /// Runs when focus leaves the fifth end block of a MAC address range and writes the rebuilt
        /// range end into the target's "max" property.
        /// </summary>
        private void targetMacAddressRangeControl_txtEndBlock5_Leave(object sender, System.EventArgs e)
        {
            // The as-cast gives null for a sender that is not a TextBox, so this handler must only
            // be attached to text boxes, or the Name access below throws.
            TextBox sndr = sender as TextBox;

            // Assumes a node is selected and its Tag is a CTreeNodeTargetItem; with no selection
            // SelectedNode is null, and another Tag type makes the cast throw.
            CTarget tar = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetMacAddressRangeControl tmac = (TargetMacAddressRangeControl)m_targetControl;

            // The block is keyed by the sending box's Name, so renaming the box in the designer
            // changes the key handed to the control.
            tmac.addUpdateBlockData(sndr.Name, sndr.Text);

            // "max" is rebuilt from all end-block data the control holds, not only from this box,
            // so earlier edits to other blocks are kept.
            tar.Properties["max"] = tmac.getEndBlockData();

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Identical to the fifth-block handler; the two differ only in which box raises them,
        /// since the key comes from the sender's Name.
        /// </summary>
        private void targetMacAddressRangeControl_txtEndBlock6_Leave(object sender, System.EventArgs e)
        {
            TextBox sndr = sender as TextBox;

            CTarget tar = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetMacAddressRangeControl tmac = (TargetMacAddressRangeControl)m_targetControl;

            tmac.addUpdateBlockData(sndr.Name, sndr.Text);

            tar.Properties["max"] = tmac.getEndBlockData();

            this.UpdateSelectedNode();
        }

        #endregion

        #region MSI Query events
        /// <summary>
        /// Changing the MSI query type rewrites the target's subtype and resets the dependent item,
        /// value and version entries to the defaults for that query type.
        /// </summary>
        private void targetMSIQueryControl_ddlQueryType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetMsiQueryControl mqc = (TargetMsiQueryControl)m_targetControl;

            // The subtype is stored first so that the switch below reads back the value just
            // chosen.
            tgt.Properties["subtype"] = mqc.ddlQueryType.SelectedValue.ToString();

            // A subtype outside these five cases leaves every other property unchanged, and only
            // the show/hide refresh and node update run.
            switch (tgt.GetDescriptionPropertyValue("subtype"))
            {
                case "GET_PROPERTY":
                    // In the chained assignment the box's Text is set first, which raises
                    // TextChanged if the text changes, and only then is "" stored in "item".
                    // Whatever a TextChanged handler wrote, "item" therefore ends as "".
                    tgt.Properties["item"] = mqc.txtName.Text = "";
                    // Property queries fill the value with the default variable description, which
                    // is also shown in the value box.
                    tgt.Properties["value"] = mqc.txtValue.Text = Common.Desc_MyVariable;
                    // Non-version subtypes drop all four version entries so that no stale range
                    // from an earlier VERSION choice stays on the target.
                    tgt.Properties.Remove("gte");
                    tgt.Properties.Remove("lte");
                    tgt.Properties.Remove("min");
                    tgt.Properties.Remove("max");
                    break;

                case "MATCH_INFORMATION":
                    // Information queries take the item from the name dropdown instead of the
                    // free-text name box used by the property queries.
                    tgt.Properties["item"] = mqc.ddlName.SelectedValue.ToString();
                    tgt.Properties["value"] = mqc.txtValue.Text = "";
                    tgt.Properties.Remove("gte");
                    tgt.Properties.Remove("lte");
                    tgt.Properties.Remove("min");
                    tgt.Properties.Remove("max");
                    // The item was stored from the selection before this reset. If the reset
                    // changes the index, SelectedIndexChanged fires and any handler on it sees
                    // index 0.
                    mqc.ddlName.SelectedIndex = 0;
                    break;

                case "GET_INFORMATION":
                    // Same as MATCH_INFORMATION except that the value is filled with the default
                    // variable description instead of being cleared.
                    tgt.Properties["item"] = mqc.ddlName.SelectedValue.ToString();
                    tgt.Properties["value"] = mqc.txtValue.Text = Common.Desc_MyVariable;
                    tgt.Properties.Remove("gte");
                    tgt.Properties.Remove("lte");
                    tgt.Properties.Remove("min");
                    tgt.Properties.Remove("max");
                    mqc.ddlName.SelectedIndex = 0;
                    break;

                case "MATCH_PROPERTY":
                    // Property matching clears both the name and the value, so the user starts
                    // from empty boxes.
                    tgt.Properties["item"] = mqc.txtName.Text = "";
                    tgt.Properties["value"] = mqc.txtValue.Text = "";
                    tgt.Properties.Remove("gte");
                    tgt.Properties.Remove("lte");
                    tgt.Properties.Remove("min");
                    tgt.Properties.Remove("max");
                    break;

                case "VERSION":
                    tgt.Properties["min"] = "0.0.0.0";
                    tgt.Properties["max"] = "0.0.0.0";
                    tgt.Properties["gte"] = "1";
                    tgt.Properties["lte"] = "0";
                    // The version text boxes are reset to match the seeded bounds; item and value
                    // are left as they were.
                    mqc.InitVersionControls();
                    break;
            }

            // Runs after every branch so the visible fields match the new subtype.
            mqc.ShowHideMsiQueryControls();

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Changing the MSI target type stores the new type and relabels the code field. Patch
        /// targets are locked to the EXISTS query.
        /// </summary>
        private void targetMSIQueryControl_ddlTargetType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetMsiQueryControl mqc = (TargetMsiQueryControl)m_targetControl;

            tgt.Properties["type"] = mqc.ddlTargetType.SelectedValue.ToString();

            // The label is the type's description followed by " Code"; for example, a description
            // "X" gives "X Code".
            mqc.lblTargetName.Text = mqc.GetTargetTypeDescriptionByValue(tgt.GetDescriptionPropertyValue("type")) + " Code";

            if ((tgt.GetDescriptionPropertyValue("type")).Equals("PATCH"))
            {
                // A patch target always gets subtype "EXISTS", whatever query type was chosen
                // before.
                tgt.Properties["subtype"] = "EXISTS";
                // The dropdown shows the description of EXISTS rather than its stored value, which
                // keeps the UI in step with the forced subtype.
                mqc.ddlQueryType.Text = mqc.GetQueryTypeDescriptionByValue(tgt.GetDescriptionPropertyValue("subtype"));
                // Disabling the dropdown stops the user from choosing another query type for a
                // patch.
                mqc.ddlQueryType.Enabled = false;
            }
            else
            {
                // Any non-patch type re-enables the dropdown but keeps the subtype already stored,
                // including an EXISTS left over from a patch.
                mqc.ddlQueryType.Enabled = true;
            }

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Copies the product code text into "code" on every keystroke, without validation.
        /// </summary>
        private void targetMSIQueryControl_txtProductCode_TextChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetMsiQueryControl mqc = (TargetMsiQueryControl)m_targetControl;

            tgt.Properties["code"] = mqc.txtProductCode.Text;

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Stores the chosen information name; SelectedValue must not be null here, or ToString
        /// throws.
        /// </summary>
        private void targetMSIQueryControl_ddlName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetMsiQueryControl mqc = (TargetMsiQueryControl)m_targetControl;

            tgt.Properties["item"] = mqc.ddlName.SelectedValue.ToString();

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Free-text counterpart of the dropdown above; both write the same "item" entry, and the
        /// most recent change wins.
        /// </summary>
        private void targetMSIQueryControl_txtName_TextChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetMsiQueryControl mqc = (TargetMsiQueryControl)m_targetControl;

            tgt.Properties["item"] = mqc.txtName.Text;

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Stores the value text and refreshes the preview label that shows which variable the
        /// result is returned in.
        /// </summary>
        private void targetMSIQueryControl_txtValue_TextChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetMsiQueryControl mqc = (TargetMsiQueryControl)m_targetControl;

            tgt.Properties["value"] = mqc.txtValue.Text;

            // Show the preview
            if (string.IsNullOrEmpty(mqc.txtValue.Text))
            {
                // An empty value fills the label's placeholder with "", so the template text still
                // appears without a variable name.
                mqc.lblReturnValueInMyVariable.Text = string.Format(
                    Common.Filter_ReturnVal_Lbl_Desc, "");
            }
            else
            {
                // A non-empty value is inserted into the template; for example, a value "V" fills
                // the placeholder with "V".
                mqc.lblReturnValueInMyVariable.Text = string.Format(
                    Common.Filter_ReturnVal_Lbl_Desc, mqc.txtValue.Text);
            }

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Maps the lower-bound operator to a flag: "&gt;=" gives gte "1", and any other selection
        /// gives "0".
        /// </summary>
        private void targetMSIQueryControl_cmbMinOp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetMsiQueryControl mqc = (TargetMsiQueryControl)m_targetControl;

            // SelectedItem is compared with the string by Equals, so this only matches if the
            // combo's items are the string ">=" itself.
            if (mqc.cmbMinOp.SelectedItem.Equals(">="))
                tgt.Properties["gte"] = "1";
            else
                tgt.Properties["gte"] = "0";

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Maps the upper-bound operator: "&lt;=" gives lte "1", and any other selection gives "0".
        /// </summary>
        private void targetMSIQueryControl_cmbMaxOp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetMsiQueryControl mqc = (TargetMsiQueryControl)m_targetControl;

            if (mqc.cmbMaxOp.SelectedItem.Equals("<="))
                tgt.Properties["lte"] = "1";
            else
                tgt.Properties["lte"] = "0";

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Runs when focus leaves the first block of the minimum version and rewrites "min" from
        /// all begin blocks.
        /// </summary>
        private void targetMSIQueryControl_txtVerMin_Block1_Leave(object sender, System.EventArgs e)
        {
            TextBox sndr = sender as TextBox;

            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetMsiQueryControl mqc = (TargetMsiQueryControl)m_targetControl;

            // An empty block is rejected before anything is stored, so "min" keeps its previous
            // value.
            if (string.IsNullOrEmpty(sndr.Text))
            {
                MessageBox.Show(
                    Common.Filter_Cell_Empty_Error,
                    Common.Filter_MessageBox_Caption);
                // The box is set to "0" and focus is returned so the user can correct it. Because
                // of the early return the node is not updated.
                sndr.Text = "0";
                sndr.Focus();
                return;
            }

            // Add updated block data
            mqc.addUpdateBlockData("txtVerMin_Block1", sndr.Text);

            // Assign the updated block data to min property
            tgt.Properties["min"] = mqc.getBeginBlockData();

            // Only reached once the block is non-empty, so every stored "min" is built from filled
            // blocks.
            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Same as the first block; the key passed to the control is the literal block name, not
        /// the sender's Name.
        /// </summary>
        private void targetMSIQueryControl_txtVerMin_Block2_Leave(object sender, System.EventArgs e)
        {
            TextBox sndr = sender as TextBox;

            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetMsiQueryControl mqc = (TargetMsiQueryControl)m_targetControl;

            if (string.IsNullOrEmpty(sndr.Text))
            {
                MessageBox.Show(
                    Common.Filter_Cell_Empty_Error,
                    Common.Filter_MessageBox_Caption);
                sndr.Text = "0";
                sndr.Focus();
                return;
            }

            // Add updated block data
            mqc.addUpdateBlockData("txtVerMin_Block2", sndr.Text);

            // Assign the updated block data to min property
            tgt.Properties["min"] = mqc.getBeginBlockData();

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Third minimum block; same empty check, reset to "0" and rebuild of "min".
        /// </summary>
        private void targetMSIQueryControl_txtVerMin_Block3_Leave(object sender, System.EventArgs e)
        {
            TextBox sndr = sender as TextBox;

            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetMsiQueryControl mqc = (TargetMsiQueryControl)m_targetControl;

            if (string.IsNullOrEmpty(sndr.Text))
            {
                MessageBox.Show(
                    Common.Filter_Cell_Empty_Error,
                    Common.Filter_MessageBox_Caption);
                sndr.Text = "0";
                sndr.Focus();
                return;
            }

            // Add updated block data
            mqc.addUpdateBlockData("txtVerMin_Block3", sndr.Text);

            // Assign the updated block data to min property
            tgt.Properties["min"] = mqc.getBeginBlockData();

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Fourth minimum block; same empty check, reset to "0" and rebuild of "min".
        /// </summary>
        private void targetMSIQueryControl_txtVerMin_Block4_Leave(object sender, System.EventArgs e)
        {
            TextBox sndr = sender as TextBox;

            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetMsiQueryControl mqc = (TargetMsiQueryControl)m_targetControl;

            if (string.IsNullOrEmpty(sndr.Text))
            {
                MessageBox.Show(
                    Common.Filter_Cell_Empty_Error,
                    Common.Filter_MessageBox_Caption);
                sndr.Text = "0";
                sndr.Focus();
                return;
            }

            // Add updated block data
            mqc.addUpdateBlockData("txtVerMin_Block4", sndr.Text);

            // Assign the updated block data to min property
            tgt.Properties["min"] = mqc.getBeginBlockData();

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// First block of the maximum version. It mirrors the minimum handlers but rebuilds "max"
        /// from the end-block data.
        /// </summary>
        private void targetMSIQueryControl_txtVerMax_Block1_Leave(object sender, System.EventArgs e)
        {
            TextBox sndr = sender as TextBox;

            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetMsiQueryControl mqc = (TargetMsiQueryControl)m_targetControl;

            if (string.IsNullOrEmpty(sndr.Text))
            {
                MessageBox.Show(
                    Common.Filter_Cell_Empty_Error,
                    Common.Filter_MessageBox_Caption);
                sndr.Text = "0";
                sndr.Focus();
                return;
            }

            // Add updated block data
            mqc.addUpdateBlockData("txtVerMax_Block1", sndr.Text);

            // Assign the updated block data to max property
            tgt.Properties["max"] = mqc.getEndBlockData();

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Second maximum block; same empty check, reset to "0" and rebuild of "max".
        /// </summary>
        private void targetMSIQueryControl_txtVerMax_Block2_Leave(object sender, System.EventArgs e)
        {
            TextBox sndr = sender as TextBox;

            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetMsiQueryControl mqc = (TargetMsiQueryControl)m_targetControl;

            if (string.IsNullOrEmpty(sndr.Text))
            {
                MessageBox.Show(
                    Common.Filter_Cell_Empty_Error,
                    Common.Filter_MessageBox_Caption);
                sndr.Text = "0";
                sndr.Focus();
                return;
            }

            // Add updated block data
            mqc.addUpdateBlockData("txtVerMax_Block2", sndr.Text);

            // Assign the updated block data to max property
            tgt.Properties["max"] = mqc.getEndBlockData();

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Third maximum block; same empty check, reset to "0" and rebuild of "max".
        /// </summary>
        private void targetMSIQueryControl_txtVerMax_Block3_Leave(object sender, System.EventArgs e)
        {
            TextBox sndr = sender as TextBox;

            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetMsiQueryControl mqc = (TargetMsiQueryControl)m_targetControl;

            if (string.IsNullOrEmpty(sndr.Text))
            {
                MessageBox.Show(
                    Common.Filter_Cell_Empty_Error,
                    Common.Filter_MessageBox_Caption);
                sndr.Text = "0";
                sndr.Focus();
                return;
            }

            // Add updated block data
            mqc.addUpdateBlockData("txtVerMax_Block3", sndr.Text);

            // Assign the updated block data to max property
            tgt.Properties["max"] = mqc.getEndBlockData();

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Fourth maximum block; same empty check, reset to "0" and rebuild of "max".
        /// </summary>
        private void targetMSIQueryControl_txtVerMax_Block4_Leave(object sender, System.EventArgs e)
        {
            TextBox sndr = sender as TextBox;

            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetMsiQueryControl mqc = (TargetMsiQueryControl)m_targetControl;

            if (string.IsNullOrEmpty(sndr.Text))
            {
                MessageBox.Show(
                    Common.Filter_Cell_Empty_Error,
                    Common.Filter_MessageBox_Caption);
                sndr.Text = "0";
                sndr.Focus();
                return;
            }

            // Add updated block data
            mqc.addUpdateBlockData("txtVerMax_Block4", sndr.Text);
            
            // Assign the updated block data to max property
            tgt.Properties["max"] = mqc.getEndBlockData();

            this.UpdateSelectedNode();
        }

        #endregion

        #region Operating System events
        /// <summary>
        /// Product is the head of the operating system cascade. A new product stores "version",
        /// clears release, role and edition, and refills the edition list.
        /// </summary>
        private void targetOperatingSystemControl_ddlProduct_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetOperatingSystemControl tosc = (TargetOperatingSystemControl)m_targetControl;

            tgt.Properties["version"] = tosc.ddlProduct.SelectedValue.ToString();

            // The same TargetItem as tgt, cast to the operating system type to reach its
            // description setters; any other target type makes the cast throw.
            CTargetOperatingSystem tos = (CTargetOperatingSystem)((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            // The description is looked up from the stored value, so the target keeps the
            // displayed text alongside the code value.
            string ddlValue = tosc.GetProductDescriptionByValue(tgt.GetDescriptionPropertyValue("version"));

            tos.SetProductDescriptionFromXML(ddlValue);

            // When product is changed, release, role and edition are reset

            //--Release
            tosc.ddlRelease.SelectedIndex = 0;
            tos.SetReleaseDescriptionFromXML("");
            
            //--Role
            tosc.ddlRole.SelectedIndex = 0;
            tos.SetRoleDescriptionFromXML("");
            
            //--Edition
            tosc.ddlEdition.SelectedIndex = 0;
            tos.SetEditionDescriptionFromXML("");
            
            // The edition list is refilled only after all three descriptions are cleared, so the
            // lists are rebuilt from the new product.
            tosc.FillEdition();

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Stores the edition, records its description and refills the release list, which is the
        /// next step of the cascade.
        /// </summary>
        private void targetOperatingSystemControl_ddlEdition_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetOperatingSystemControl tosc = (TargetOperatingSystemControl)m_targetControl;

            // The edition code goes into "edition"; SelectedValue must be non-null or ToString
            // throws.
            tgt.Properties["edition"] = tosc.ddlEdition.SelectedValue.ToString();

            CTargetOperatingSystem tos = (CTargetOperatingSystem)((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            string ddlValue = tosc.GetEditionDescriptionByValue(tgt.GetDescriptionPropertyValue("edition"));

            tos.SetEditionDescriptionFromXML(ddlValue);

            tosc.FillRelease();

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Stores the release under "sp", records its description and refills the role list.
        /// </summary>
        private void targetOperatingSystemControl_ddlRelease_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetOperatingSystemControl tosc = (TargetOperatingSystemControl)m_targetControl;

            tgt.Properties["sp"] = tosc.ddlRelease.SelectedValue.ToString();

            CTargetOperatingSystem tos = (CTargetOperatingSystem)((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            string ddlValue = tosc.GetReleaseDescriptionByValue(tgt.GetDescriptionPropertyValue("sp"));

            tos.SetReleaseDescriptionFromXML(ddlValue);

            tosc.FillRole();

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Last step of the cascade: it stores the role under "type" and refills nothing.
        /// </summary>
        private void targetOperatingSystemControl_ddlRole_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetOperatingSystemControl tosc = (TargetOperatingSystemControl)m_targetControl;

            tgt.Properties["type"] = tosc.ddlRole.SelectedValue.ToString();

            CTargetOperatingSystem tos = (CTargetOperatingSystem)((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            string ddlValue = tosc.GetRoleDescriptionByValue(tgt.GetDescriptionPropertyValue("type"));

            tos.SetRoleDescriptionFromXML(ddlValue);

            this.UpdateSelectedNode();
        }

        #endregion

        #region OrganizationalUnit events

        /// <summary>
        /// A single handler covers both radio buttons: the computer option gives userContext "0",
        /// and the other option gives "1".
        /// </summary>
        private void targetOrganizationalUnitControl_typeChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetOrganizationalUnitControl toc = (TargetOrganizationalUnitControl)m_targetControl;

            // Only rbnComputerInOu is tested, so the user context is "1" whenever it is unchecked.
            if (toc.rbnComputerInOu.Checked)
            {
                tgt.Properties["userContext"] = "0";                
            }
            else
            {
                tgt.Properties["userContext"] = "1";
            }

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Stores whether only direct members of the unit count, as "1" or "0".
        /// </summary>
        private void targetOrganizationalUnitControl_directMemberOnlyChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetOrganizationalUnitControl toc = (TargetOrganizationalUnitControl)m_targetControl;

            if (toc.chkDirectMemberOnly.Checked)
            {
                tgt.Properties["directMember"] = "1";
            }
            else
            {
                tgt.Properties["directMember"] = "0";
            }

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Copies the unit name text into "name" on each change, without validation.
        /// </summary>
        private void targetOrganizationalUnitControl_nameChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetOrganizationalUnitControl toc = (TargetOrganizationalUnitControl)m_targetControl;

            tgt.Properties["name"] = toc.txtOrganizationalUnit.Text;

            this.UpdateSelectedNode();
        }

        #endregion

        #region PortableComputer events

        /// <summary>
        /// The docked, undocked and unknown flags are stored independently, so any combination of
        /// them can be set.
        /// </summary>
        private void targetPortableComputerControl__chkDocked_CheckedChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetPortableComputerControl pc = (TargetPortableComputerControl)m_targetControl;

            tgt.Properties["docked"] = (pc.chkDocked.Checked) ? "1" : "0";

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Stores the undocked check box as "1" or "0".
        /// </summary>
        private void targetPortableComputerControl__chkUndocked_CheckedChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetPortableComputerControl pc = (TargetPortableComputerControl)m_targetControl;

            tgt.Properties["undocked"] = (pc.chkUndocked.Checked) ? "1" : "0";

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Stores the unknown check box as "1" or "0".
        /// </summary>
        private void targetPortableComputerControl__chkUnknown_CheckedChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetPortableComputerControl pc = (TargetPortableComputerControl)m_targetControl;

            tgt.Properties["unknown"] = (pc.chkUnknown.Checked) ? "1" : "0";

            this.UpdateSelectedNode();
        }

        #endregion

        #region RAM events

        /// <summary>
        /// TextChanged covers both typed text and list choices, so totalMB holds the raw text,
        /// which is not checked to be numeric here.
        /// </summary>
        private void targetRamControl_cmbTotalMB_TextChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetRamControl ram = (TargetRamControl)m_targetControl;

            tgt.Properties["totalMB"] = ram.cmbTotalMB.Text;

            this.UpdateSelectedNode();
        }

        #endregion

        #region ProcessingMode events

        /// <summary>
        /// Each processing-mode check box maps to its own flag. Here "backRefr" is "1" when
        /// background is checked and "0" otherwise.
        /// </summary>
        void targetProcessingModeControl_backgroundChanged(object sender, EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetProcessingModeControl tpm = (TargetProcessingModeControl)m_targetControl;

            if (tpm.chkBackground.Checked)
                tgt.Properties["backRefr"] = "1";
            else
                tgt.Properties["backRefr"] = "0";

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// The asynchronous check box sets "asyncFore" to "1" or "0".
        /// </summary>
        void targetProcessingModeControl_asynchChanged(object sender, EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetProcessingModeControl tpm = (TargetProcessingModeControl)m_targetControl;

            if (tpm.chkAsynchronous.Checked)
                tgt.Properties["asyncFore"] = "1";
            else
                tgt.Properties["asyncFore"] = "0";
            
            this.UpdateSelectedNode();
        }

        /// <summary>
        /// The synchronous check box sets "syncFore" to "1" or "0"; it is stored apart from the
        /// asynchronous flag, so both can be set.
        /// </summary>
        void targetProcessingModeControl_synchChanged(object sender, EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetProcessingModeControl tpm = (TargetProcessingModeControl)m_targetControl;

            if (tpm.chkSynchronous.Checked)
                tgt.Properties["syncFore"] = "1";
            else
                tgt.Properties["syncFore"] = "0";
            
            this.UpdateSelectedNode();
        }

        /// <summary>
        /// The forced-refresh check box sets "forceRefr" to "1" or "0".
        /// </summary>
        void targetProcessingModeControl_forcedRefreshChanged(object sender, EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetProcessingModeControl tpm = (TargetProcessingModeControl)m_targetControl;

            if (tpm.chkForcedRefresh.Checked)
                tgt.Properties["forceRefr"] = "1";
            else
                tgt.Properties["forceRefr"] = "0";
            
            this.UpdateSelectedNode();

        }

        /// <summary>
        /// The link-transition check box sets "linkTms" to "1" or "0".
        /// </summary>
        void targetProcessingModeControl_linkTransitionChanged(object sender, EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetProcessingModeControl tpm = (TargetProcessingModeControl)m_targetControl;


            if (tpm.chkLinkTransition.Checked)
                tgt.Properties["linkTms"] = "1";
            else
                tgt.Properties["linkTms"] = "0";
            
            this.UpdateSelectedNode();

        }

        /// <summary>
        /// The no-changes check box sets "noChg" to "1" or "0".
        /// </summary>
        void targetProcessingModeControl_noChangesChanged(object sender, EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetProcessingModeControl tpm = (TargetProcessingModeControl)m_targetControl;

            if (tpm.chkNoChanges.Checked)
                tgt.Properties["noChg"] = "1";
            else
                tgt.Properties["noChg"] = "0";

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// The RSoP-transition check box sets "rsopTms" to "1" or "0".
        /// </summary>
        void targetProcessingModeControl_rsopTransitionChanged(object sender, EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetProcessingModeControl tpm = (TargetProcessingModeControl)m_targetControl;


            if (tpm.chkrsopTransition.Checked)
                tgt.Properties["rsopTms"] = "1";
            else
                tgt.Properties["rsopTms"] = "0";
            
            this.UpdateSelectedNode();

        }

        /// <summary>
        /// The slow-link check box sets "slowLink" to "1" or "0".
        /// </summary>
        void targetProcessingModeControl_slowLinkChanged(object sender, EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetProcessingModeControl tpm = (TargetProcessingModeControl)m_targetControl;

            if (tpm.chkSlowLink.Checked)
                tgt.Properties["slowLink"] = "1";
            else
                tgt.Properties["slowLink"] = "0";
            
            this.UpdateSelectedNode();

        }

        /// <summary>
        /// The safe-boot check box sets "safeBoot" to "1" or "0".
        /// </summary>
        void targetProcessingModeControl_safeBootChanged(object sender, EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetProcessingModeControl tpm = (TargetProcessingModeControl)m_targetControl;

            if (tpm.chkSafeBoot.Checked)
                tgt.Properties["safeBoot"] = "1";
            else
                tgt.Properties["safeBoot"] = "0";
            
            this.UpdateSelectedNode();
        }

        /// <summary>
        /// The verbose-logging check box sets "verbLog" to "1" or "0".
        /// </summary>
        void targetProcessingModeControl_verboseLoggingChanged(object sender, EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetProcessingModeControl tpm = (TargetProcessingModeControl)m_targetControl;

            if (tpm.chkVerboseLogging.Checked)
                tgt.Properties["verbLog"] = "1";
            else
                tgt.Properties["verbLog"] = "0";

            this.UpdateSelectedNode();
        }

        #endregion

        #region Registry Match events
        /// <summary>
        /// Changing the registry match type stores the type, hive and key path, then sets the
        /// entries that type needs and drops those it does not.
        /// </summary>
        private void targetRegistryMatchControl_ddlMatchType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetRegistryMatchControl rmc = (TargetRegistryMatchControl)m_targetControl;

            tgt.Properties["type"] = rmc.ddlMatchType.SelectedValue.ToString();

            // Hive and key are written for every match type, including types the switch does not
            // handle.
            tgt.Properties["hive"] = rmc.ddlHive.Text;
            tgt.Properties["key"] = rmc.txtKeyPath.Text;

            switch (tgt.GetDescriptionPropertyValue("type"))
            {
                // A key-existence test needs only hive and key, so just the version entries are
                // dropped; earlier value entries stay.
                case "KEYEXISTS":
                    tgt.Properties.Remove("gte");
                    tgt.Properties.Remove("lte");
                    tgt.Properties.Remove("min");
                    tgt.Properties.Remove("max");
                    break;

                case "VALUEEXISTS":
                    // Text equal to the default placeholder counts as unset, so "valueName" keeps
                    // whatever it held before instead of being overwritten.
                    if (!rmc.txtValueName.Text.Equals(Common.Filter_Desc_Default))
                        tgt.Properties["valueName"] = rmc.txtValueName.Text;

                    // The value type is taken from the dropdown for each value-based match type.
                    tgt.Properties["valueType"] = rmc.ddlValueType.SelectedValue.ToString();
                    tgt.Properties.Remove("gte");
                    tgt.Properties.Remove("lte");
                    tgt.Properties.Remove("min");
                    tgt.Properties.Remove("max");
                    break;

                case "GETVALUE":

                    if (!rmc.txtValueName.Text.Equals(Common.Filter_Desc_Default))
                        tgt.Properties["valueName"] = rmc.txtValueName.Text;

                    tgt.Properties["valueType"] = rmc.ddlValueType.SelectedValue.ToString();
                    // The chained assignment fills the variable box first, which raises its
                    // TextChanged if the text changes, then stores the default variable
                    // description in "variableName".
                    tgt.Properties["variableName"] = rmc.txtVarName.Text = Common.Desc_MyVariable;
                    tgt.Properties.Remove("gte");
                    tgt.Properties.Remove("lte");
                    tgt.Properties.Remove("min");
                    tgt.Properties.Remove("max");
                    break;

                // Matching value data stores the data match subtype, value type and data, and
                // always seeds the version entries, whatever the subtype.
                case "MATCHVALUE":

                    if (!rmc.txtValueName.Text.Equals(Common.Filter_Desc_Default))
                        tgt.Properties["valueName"] = rmc.txtValueName.Text;

                    tgt.Properties["subtype"] = rmc.ddlValueDataMatchType.SelectedValue.ToString();
                    tgt.Properties["valueType"] = rmc.ddlValueType.SelectedValue.ToString();
                    tgt.Properties["valueData"] = rmc.txtValueData.Text;

                    // Initialize min and max operands and orientations
                    tgt.Properties["min"] = "0.0.0.0";
                    tgt.Properties["max"] = "0.0.0.0";
                    tgt.Properties["gte"] = "1";
                    tgt.Properties["lte"] = "0";
                    rmc.InitVersionControls();
                    break;
            }


            // Runs after the switch so the visible fields match the stored type and seeded
            // entries.
            rmc.ShowHideRegistryMatchControls();

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Stores only the value type; other entries are left alone.
        /// </summary>
        private void targetRegistryMatchControl_ddlValueType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetRegistryMatchControl rmc = (TargetRegistryMatchControl)m_targetControl;

            tgt.Properties["valueType"] = rmc.ddlValueType.SelectedValue.ToString();

            this.UpdateSelectedNode();
        }
        /// <summary>
        /// Changing the data match subtype refreshes the visible fields. Only a switch to VERSION
        /// reseeds the range entries.
        /// </summary>
        private void targetRegistryMatchControl_ddlValueDataMatchType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CTarget tgt = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;

            TargetRegistryMatchControl rmc = (TargetRegistryMatchControl)m_targetControl;

            tgt.Properties["subtype"] = rmc.ddlValueDataMatchType.SelectedValue.ToString();

            // The show/hide refresh runs before the version seeding here, whereas the match-type
            // handler refreshes afterwards.
            rmc.ShowHideRegistryMatchControls();

            // Subtypes other than VERSION leave any existing min, max, gte and lte entries in
            // place.
            if (rmc.ddlValueDataMatchType.SelectedValue.ToString().Equals("VERSION"))
            {
                // Is it a dataType version? If yes we need to initialize min and max operands and orientations
                tgt.Properties["min"] = "0.0.0.0";
                tgt.Properties["max"] = "0.0.0.0";
                tgt.Properties["gte"] = "1";
                tgt.Properties["lte"] = "0";
                rmc.InitVersionControls();
            }

            this.UpdateSelectedNode();
        }

        #endregion
    }

}
