using System;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
    /// <summary>
    /// The Message Box entries of the New Item menus, and the editor handlers of the date match
    /// (period), dial-up, disk space, domain, environment variable, file match, IP range,
    /// language, LDAP, MAC address (begin blocks, end blocks 1-4) and message box items: each
    /// writes its control's value into the selected item's properties, under the key that item's
    /// CTarget class saves, and refreshes the node text.
    /// </summary>
    public partial class FilterMain : UserControl, IFilterMain
    {
        #region DateMatch events

        /// <summary>
        /// A new period also stores the values its now visible controls show.
        /// </summary>
        private void targetDateMatchControl_ddlFrequency_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetDateMatchControl targetControl = ((TargetDateMatchControl)m_targetControl);
            trgt.Properties["period"] = targetControl.ddlFrequency.SelectedValue.ToString();
            targetControl.ShowHideDateMatchControls();
            switch (trgt.Properties["period"])
            {
                case "WEEKLY":
                    trgt.Properties["dow"] = targetControl.ddlDow.SelectedValue.ToString();
                    break;
                case "MONTHLY":
                    trgt.Properties["day"] = targetControl.spinDay.Value.ToString();
                    break;
                case "YEARLY":
                    trgt.Properties["day"] = targetControl.datePicker.Value.Day.ToString("D2");
                    trgt.Properties["month"] = targetControl.datePicker.Value.Month.ToString();
                    trgt.Properties["year"] = targetControl.chkEveryYear.Checked ? "" : targetControl.datePicker.Value.Year.ToString();
                    break;
            }
            UpdateSelectedNode();
        }

        #endregion

        #region DialupConnection, DiskSpace, Domain, EnvironmentVariable events

        private void targetDialupConnectionControl_ddlConnectionType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetDialupConnectionControl targetControl = ((TargetDialupConnectionControl)m_targetControl);
            trgt.Properties["type"] = targetControl.ConnectionType;
            UpdateSelectedNode();
        }

        private void targetDiskSpaceControl_diskSpaceChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetDiskSpaceControl targetControl = ((TargetDiskSpaceControl)m_targetControl);
            trgt.Properties["freeSpace"] = targetControl.txtFreeSpace.Text;
            UpdateSelectedNode();
        }

        private void targetDiskSpaceControl_driveLetterChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetDiskSpaceControl targetControl = ((TargetDiskSpaceControl)m_targetControl);
            trgt.Properties["drive"] = targetControl.cmbDrive.Text;
            UpdateSelectedNode();
        }

        private void targetDomainControl_typeChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetDomainControl targetControl = ((TargetDomainControl)m_targetControl);
            trgt.Properties["userContext"] = targetControl.rbnUserInDomain.Checked ? "1" : "0";
            UpdateSelectedNode();
        }

        private void targetDomainControl_nameChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetDomainControl targetControl = ((TargetDomainControl)m_targetControl);
            trgt.Properties["name"] = targetControl.txtDomain.Text;
            UpdateSelectedNode();
        }

        private void targetEnvironmentVariableControl_txtName_TextChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetEnvironmentVariableControl targetControl = ((TargetEnvironmentVariableControl)m_targetControl);
            trgt.Properties["variableName"] = targetControl.txtName.Text;
            UpdateSelectedNode();
        }

        private void targetEnvironmentVariableControl_txtValue_TextChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetEnvironmentVariableControl targetControl = ((TargetEnvironmentVariableControl)m_targetControl);
            trgt.Properties["value"] = targetControl.txtValue.Text;
            UpdateSelectedNode();
        }

        #endregion

        #region FileMatch events

        /// <summary>
        /// VERSION starts from the range 0.0.0.0 to 0.0.0.0 (>= and <), as the MSI query does;
        /// EXISTS drops the range.
        /// </summary>
        private void targetFileMatchControl_cmbType_SelectedValueChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetFileMatchControl targetControl = ((TargetFileMatchControl)m_targetControl);
            trgt.Properties["type"] = targetControl.cmbType.SelectedValue.ToString();
            if (trgt.Properties["type"] == "VERSION")
            {
                targetControl.InitVersionControls();
                trgt.Properties["min"] = "0.0.0.0";
                trgt.Properties["max"] = "0.0.0.0";
                trgt.Properties["gte"] = "1";
                trgt.Properties["lte"] = "0";
            }
            else
            {
                trgt.Properties.Remove("gte");
                trgt.Properties.Remove("lte");
                trgt.Properties.Remove("min");
                trgt.Properties.Remove("max");
            }
            targetControl.ShowHideFileMatchControls();
            UpdateSelectedNode();
        }

        private void targetFileMatchControl_txtPath_TextChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetFileMatchControl targetControl = ((TargetFileMatchControl)m_targetControl);
            trgt.Properties["path"] = targetControl.txtPath.Text;
            UpdateSelectedNode();
        }

        private void targetFileMatchControl_cmbMinOp_SelectedValueChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetFileMatchControl targetControl = ((TargetFileMatchControl)m_targetControl);
            trgt.Properties["gte"] = ">=".Equals(targetControl.cmbMinOp.SelectedItem) ? "1" : "0";
            UpdateSelectedNode();
        }

        private void targetFileMatchControl_cmbMaxOp_TextChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetFileMatchControl targetControl = ((TargetFileMatchControl)m_targetControl);
            trgt.Properties["lte"] = "<=".Equals(targetControl.cmbMaxOp.SelectedItem) ? "1" : "0";
            UpdateSelectedNode();
        }

        /// <summary>
        /// An empty version block is refused as in the registry and MSI editors: it is reset to
        /// "0" and the stored range keeps its last value.
        /// </summary>
        private void targetFileMatchControl_VersionBlock_Leave(object sender, string blockName, bool min)
        {
            TextBox txtControl = sender as TextBox;
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetFileMatchControl targetControl = ((TargetFileMatchControl)m_targetControl);
            if (string.IsNullOrEmpty(txtControl.Text))
            {
                MessageBox.Show(Common.Filter_Cell_Empty_Error, Common.Filter_MessageBox_Caption);
                txtControl.Text = "0";
                txtControl.Focus();
                return;
            }
            targetControl.addUpdateBlockData(blockName, txtControl.Text);
            if (min)
                trgt.Properties["min"] = targetControl.getBeginBlockData();
            else
                trgt.Properties["max"] = targetControl.getEndBlockData();
            UpdateSelectedNode();
        }

        private void targetFileMatchControl_txtVerMin_Block1_Leave(object sender, System.EventArgs e)
        {
            targetFileMatchControl_VersionBlock_Leave(sender, Global.MIN_BLOCK1, true);
        }

        private void targetFileMatchControl_txtVerMin_Block2_Leave(object sender, System.EventArgs e)
        {
            targetFileMatchControl_VersionBlock_Leave(sender, Global.MIN_BLOCK2, true);
        }

        private void targetFileMatchControl_txtVerMin_Block3_Leave(object sender, System.EventArgs e)
        {
            targetFileMatchControl_VersionBlock_Leave(sender, Global.MIN_BLOCK3, true);
        }

        private void targetFileMatchControl_txtVerMin_Block4_Leave(object sender, System.EventArgs e)
        {
            targetFileMatchControl_VersionBlock_Leave(sender, Global.MIN_BLOCK4, true);
        }

        private void targetFileMatchControl_txtVerMax_Block1_Leave(object sender, System.EventArgs e)
        {
            targetFileMatchControl_VersionBlock_Leave(sender, Global.MAX_BLOCK1, false);
        }

        private void targetFileMatchControl_txtVerMax_Block2_Leave(object sender, System.EventArgs e)
        {
            targetFileMatchControl_VersionBlock_Leave(sender, Global.MAX_BLOCK2, false);
        }

        private void targetFileMatchControl_txtVerMax_Block3_Leave(object sender, System.EventArgs e)
        {
            targetFileMatchControl_VersionBlock_Leave(sender, Global.MAX_BLOCK3, false);
        }

        private void targetFileMatchControl_txtVerMax_Block4_Leave(object sender, System.EventArgs e)
        {
            targetFileMatchControl_VersionBlock_Leave(sender, Global.MAX_BLOCK4, false);
        }

        #endregion

        #region IpAddressRange events

        private void targetIpAddressRangeControl_minChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetIpAddressRangeControl targetControl = ((TargetIpAddressRangeControl)m_targetControl);
            trgt.Properties["min"] = targetControl.ipMin.Text;
            UpdateSelectedNode();
        }

        private void targetIpAddressRangeControl_maxChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetIpAddressRangeControl targetControl = ((TargetIpAddressRangeControl)m_targetControl);
            trgt.Properties["max"] = targetControl.ipMax.Text;
            UpdateSelectedNode();
        }

        #endregion

        #region Language events

        /// <summary>
        /// The list's values are "language|locale"; the descriptions come from the item's text,
        /// such as "[9|1, English (United States)]".
        /// </summary>
        private void targetLanguageControl_ddlLanguages_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CTargetLanguage trgt = (CTargetLanguage)((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetLanguageControl targetControl = ((TargetLanguageControl)m_targetControl);
            if (targetControl.ddlLanguages.SelectedValue == null)
                return;
            string[] languageLocale = targetControl.ddlLanguages.SelectedValue.ToString().Split('|');
            string selected = targetControl.ddlLanguages.SelectedItem.ToString();
            trgt.Properties["language"] = languageLocale[0];
            trgt.Properties["locale"] = languageLocale[1];
            trgt.Properties["languageDescription"] = trgt.GetSelectedDescriptionLanguage(selected);
            trgt.Properties["localeDescription"] = trgt.GetLocaleFromSelectedDescriptionLanguage(selected, languageLocale[1]);
            UpdateSelectedNode();
        }

        private void targetLanguageControl_chkUser_CheckedChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetLanguageControl targetControl = ((TargetLanguageControl)m_targetControl);
            trgt.Properties["default"] = targetControl.chkUser.Checked ? "1" : "0";
            UpdateSelectedNode();
        }

        private void targetLanguageControl_chkSystem_CheckedChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetLanguageControl targetControl = ((TargetLanguageControl)m_targetControl);
            trgt.Properties["system"] = targetControl.chkSystem.Checked ? "1" : "0";
            UpdateSelectedNode();
        }

        private void targetLanguageControl_chkNative_CheckedChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetLanguageControl targetControl = ((TargetLanguageControl)m_targetControl);
            trgt.Properties["native"] = targetControl.chkNative.Checked ? "1" : "0";
            UpdateSelectedNode();
        }

        #endregion

        #region LdapQuery events

        private void targetLDAPQueryControl_txtSearchFilter_TextChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetLdapQueryControl targetControl = ((TargetLdapQueryControl)m_targetControl);
            trgt.Properties["searchFilter"] = targetControl.txtSearchFilter.Text;
            UpdateSelectedNode();
        }

        private void targetLDAPQueryControl_txtBinding_TextChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetLdapQueryControl targetControl = ((TargetLdapQueryControl)m_targetControl);
            trgt.Properties["binding"] = targetControl.txtBinding.Text;
            UpdateSelectedNode();
        }

        private void targetLDAPQueryControl_txtAttribute_TextChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetLdapQueryControl targetControl = ((TargetLdapQueryControl)m_targetControl);
            trgt.Properties["attribute"] = targetControl.txtAttribute.Text;
            UpdateSelectedNode();
        }

        private void targetLDAPQueryControl_txtVariable_TextChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetLdapQueryControl targetControl = ((TargetLdapQueryControl)m_targetControl);
            trgt.Properties["variableName"] = targetControl.txtVariable.Text;
            UpdateSelectedNode();
        }

        #endregion

        #region MacAddressRange events

        /// <summary>
        /// Like the end blocks 5 and 6 (FilterMain.MsiToRegistryEvents.cs): the edited block is
        /// recorded and the whole address rebuilt into "min" (begin) or "max" (end).
        /// </summary>
        private void targetMacAddressRangeControl_Block_Leave(object sender, bool begin)
        {
            TextBox sndr = sender as TextBox;
            CTarget tar = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;
            TargetMacAddressRangeControl tmac = (TargetMacAddressRangeControl)m_targetControl;
            tmac.addUpdateBlockData(sndr.Name, sndr.Text);
            if (begin)
                tar.Properties["min"] = tmac.getBeginBlockData();
            else
                tar.Properties["max"] = tmac.getEndBlockData();
            this.UpdateSelectedNode();
        }

        private void targetMacAddressRangeControl_txtBeginBlock1_Leave(object sender, System.EventArgs e)
        {
            targetMacAddressRangeControl_Block_Leave(sender, true);
        }

        private void targetMacAddressRangeControl_txtBeginBlock2_Leave(object sender, System.EventArgs e)
        {
            targetMacAddressRangeControl_Block_Leave(sender, true);
        }

        private void targetMacAddressRangeControl_txtBeginBlock3_Leave(object sender, System.EventArgs e)
        {
            targetMacAddressRangeControl_Block_Leave(sender, true);
        }

        private void targetMacAddressRangeControl_txtBeginBlock4_Leave(object sender, System.EventArgs e)
        {
            targetMacAddressRangeControl_Block_Leave(sender, true);
        }

        private void targetMacAddressRangeControl_txtBeginBlock5_Leave(object sender, System.EventArgs e)
        {
            targetMacAddressRangeControl_Block_Leave(sender, true);
        }

        private void targetMacAddressRangeControl_txtBeginBlock6_Leave(object sender, System.EventArgs e)
        {
            targetMacAddressRangeControl_Block_Leave(sender, true);
        }

        private void targetMacAddressRangeControl_txtEndBlock1_Leave(object sender, System.EventArgs e)
        {
            targetMacAddressRangeControl_Block_Leave(sender, false);
        }

        private void targetMacAddressRangeControl_txtEndBlock2_Leave(object sender, System.EventArgs e)
        {
            targetMacAddressRangeControl_Block_Leave(sender, false);
        }

        private void targetMacAddressRangeControl_txtEndBlock3_Leave(object sender, System.EventArgs e)
        {
            targetMacAddressRangeControl_Block_Leave(sender, false);
        }

        private void targetMacAddressRangeControl_txtEndBlock4_Leave(object sender, System.EventArgs e)
        {
            targetMacAddressRangeControl_Block_Leave(sender, false);
        }

        #endregion

        #region MessageBox events

        /// <summary>
        /// The Message Box entries of the New Item and Add Targeting Item menus, as for every
        /// other kind: the toolbar's appends at the root, the context menu's inserts at the
        /// selection.
        /// </summary>
        private void messageBoxToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertMessageBox(true);
        }

        private void messageBoxToolStrip_ContextMenuItem_Click(object sender, System.EventArgs e)
        {
            AddInsertMessageBox(false);
        }

        private void targetMessageBoxControl_txtTitle_Changed(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetMessageBoxControl targetControl = ((TargetMessageBoxControl)m_targetControl);
            trgt.Properties["title"] = targetControl.txtTitle.Text;
            UpdateSelectedNode();
        }

        private void targetMessageBoxControl_txtBody_Changed(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetMessageBoxControl targetControl = ((TargetMessageBoxControl)m_targetControl);
            trgt.Properties["body"] = targetControl.txtBody.Text;
            UpdateSelectedNode();
        }

        private void targetMessageBoxControl_scTimeOutSeconds_ValueChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetMessageBoxControl targetControl = ((TargetMessageBoxControl)m_targetControl);
            trgt.Properties["timeout"] = targetControl.scTimeOutSeconds.Value.ToString();
            UpdateSelectedNode();
        }

        private void targetMessageBoxControl_ddlStyle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetMessageBoxControl targetControl = ((TargetMessageBoxControl)m_targetControl);
            trgt.Properties["type"] = targetControl.ddlStyle.Text.ToUpper();
            UpdateSelectedNode();
        }

        private void targetMessageBoxControl_chkDefaultNo_CheckedChanged(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetMessageBoxControl targetControl = ((TargetMessageBoxControl)m_targetControl);
            trgt.Properties["defaultButton"] = targetControl.chkDefaultNo.Checked ? "1" : "0";
            UpdateSelectedNode();
        }

        /// <summary>
        /// Shown until closed: no timeout, the seconds are greyed out.
        /// </summary>
        private void targetMessageBoxControl_rbnShowUntilClosed_Changed(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetMessageBoxControl targetControl = ((TargetMessageBoxControl)m_targetControl);
            if (targetControl.rbnShowUntilClosed.Checked)
            {
                targetControl.scTimeOutSeconds.Enabled = false;
                trgt.Properties["timeout"] = "0";
                UpdateSelectedNode();
            }
        }

        private void targetMessageBoxControl_rbnSelectDefaultOnTimeout_Changed(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetMessageBoxControl targetControl = ((TargetMessageBoxControl)m_targetControl);
            if (targetControl.rbnSelectDefaultOnTimeout.Checked)
            {
                targetControl.scTimeOutSeconds.Enabled = true;
                trgt.Properties["timeout"] = targetControl.scTimeOutSeconds.Value.ToString();
                UpdateSelectedNode();
            }
        }

        /// <summary>
        /// The default-button box names the second button of the pair chosen.
        /// </summary>
        private void targetMessageBoxControl_rbnYesNo_Changed(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetMessageBoxControl targetControl = ((TargetMessageBoxControl)m_targetControl);
            if (targetControl.rbnYesNo.Checked)
            {
                targetControl.chkDefaultNo.Text = Common.FilterMessageBox_Lbl_Button_No_Default;
                trgt.Properties["buttons"] = CTargetMessageBox.VALUE_YN;
                UpdateSelectedNode();
            }
        }

        private void targetMessageBoxControl_rbnOkCancel_Changed(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetMessageBoxControl targetControl = ((TargetMessageBoxControl)m_targetControl);
            if (targetControl.rbnOkCancel.Checked)
            {
                targetControl.chkDefaultNo.Text = Common.FilterMessageBox_Lbl_Button_Cancel_Default;
                trgt.Properties["buttons"] = CTargetMessageBox.VALUE_OC;
                UpdateSelectedNode();
            }
        }

        /// <summary>
        /// Clearing the box also clears the variable name.
        /// </summary>
        private void targetMessageBoxControl_chkSetVariable_CheckChanged(object sender, System.EventArgs e)
        {
            TargetMessageBoxControl targetControl = ((TargetMessageBoxControl)m_targetControl);
            targetControl.txtVariableName.Enabled = targetControl.chkSetVariable.Checked;
            if (!targetControl.chkSetVariable.Checked)
                targetControl.txtVariableName.Text = "";
        }

        private void targetMessageBoxControl_txtVariableName_Changed(object sender, System.EventArgs e)
        {
            CTarget trgt = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
            TargetMessageBoxControl targetControl = ((TargetMessageBoxControl)m_targetControl);
            trgt.Properties["variableName"] = targetControl.txtVariableName.Text;
            targetControl.lblVariableNameExample.Text = String.Format(Common.FilterMessageBox_Lbl_VarName_Desc, targetControl.txtVariableName.Text);
            UpdateSelectedNode();
        }

        #endregion
    }
}
