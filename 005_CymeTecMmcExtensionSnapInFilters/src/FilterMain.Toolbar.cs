/*
 * Event handlers for the targeting tree view tvwItems: showing an editor control in the lower pane
 * for the selected target item, and adding, moving, cutting, copying, pasting and deleting items.
 * Each tree node's Tag is a CTreeNodeTargetItem that links the node to its CTarget model object. A
 * structural action first changes that object's parent CTarget by child index, then repeats the
 * change on the TreeNode at the same index, so the model's Objects list and the sibling
 * TreeNodeCollection stay in the same order. The handlers share m_clipBoard for cut, copy and
 * paste, and m_targetControl for the editor currently shown. Most actions end with
 * UpdateSelectedNode.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;


namespace CymeTec.Mmc.ExtensionSnapIn.Filters {
    public partial class FilterMain : UserControl, IFilterMain {

        #region EVENT HANDLERS

        /// <summary>
        /// Picks the editor control for a tree node's target item, builds it on first use and
        /// caches it on the node, then places it in the lower pane in place of the editor shown
        /// before. A null tnt gets a TargetUnknownControl. After choosing the control, it refreshes
        /// the toolbar button states.
        /// </summary>
        private void showTargetEditorInLowerPane(CTreeNodeTargetItem tnt)
        {
            TargetControl newTargetControl = null;
            if (tnt != null)
            {
                // this will be the case for custom targets
                if (tnt.TargetControl != null)
                {
                    // A node that already has a control reuses it as is. SetData and
                    // AddEventHandlers are not run again, so each control's handlers are attached
                    // only once.
                    newTargetControl = tnt.TargetControl;
                }
                else
                {
                    // Each branch below follows the same steps. It creates the control, loads it
                    // through SetData with named description properties read from the target,
                    // wires FilterMain's handlers through AddEventHandlers, and calls
                    // UpdateSelectedNode.
                    CTarget target = tnt.TargetItem;
                    // The runtime type is matched with Equals, so only exact types match. An
                    // instance of a subclass of a listed type falls through to the final else and
                    // gets a TargetUnknownControl.
                    Type itemType = tnt.TargetItem.GetType();
                    if ( itemType.Equals(typeof(CTargetBatteryPresent)) )
                    {
                        newTargetControl = new TargetBatteryPresentControl();
                        UpdateSelectedNode();
                    }
                    else if ( itemType.Equals(typeof(CTargetCollection)))
                    {
                        newTargetControl = new TargetCollectionControl();
                        UpdateSelectedNode();
                    }
                    else if ( itemType.Equals(typeof(CTargetComputerName)))
                    {
                        TargetComputerNameControl targetControl = new TargetComputerNameControl();
                        // Both values are passed positionally, "type" first and then "name", so
                        // the order must match SetData's parameter order.
                        targetControl.SetData(target.GetDescriptionPropertyValue("type"), target.GetDescriptionPropertyValue("name"));
                        targetControl.AddEventHandlers(new EventHandler(targetComputerNameControl_typeChanged), new EventHandler(targetComputerNameControl_txtName_TextChanged));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetCpuSpeed)))
                    {
                        TargetCpuSpeedControl targetControl = new TargetCpuSpeedControl();                        
                        targetControl.SetData(target.GetDescriptionPropertyValue("speedMHz"));
                        targetControl.AddEventHandlers(new EventHandler(targetCpuSpeedControl_cmbSpeedMHz_TextChanged));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetDateMatch)))
                    {
                        TargetDateMatchControl targetControl = new TargetDateMatchControl();
                        targetControl.SetData(target.GetDescriptionPropertyValue("period"), target.GetDescriptionPropertyValue("day"), 
                            target.GetDescriptionPropertyValue("month"), target.GetDescriptionPropertyValue("year"), target.GetDescriptionPropertyValue("dow"));
                        // The five handlers are passed positionally, so their order must match the
                        // order of AddEventHandlers' parameters on the date match control.
                        targetControl.AddEventHandlers(new EventHandler(targetDateMatchControl_ddlFrequency_SelectedIndexChanged), 
                            new EventHandler(targetDateMatchControl_ddlDow_SelectedValueChanged), new EventHandler(targetDateMatchControl_spinDay_ValueChanged), 
                            new EventHandler(targetDateMatchControl_datePicker_ValueChanged), new EventHandler(targetDateMatchControl_chkEveryYear_CheckedChanged));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                        // This runs after SetData has loaded the period, day, month, year and
                        // day-of-week values, so the visibility pass has the stored values to work
                        // from.
                        targetControl.ShowHideDateMatchControls();
                    }
                    else if ( itemType.Equals(typeof(CTargetDialupConnection)))
                    {
                        TargetDialupConnectionControl targetControl = new TargetDialupConnectionControl();
                        targetControl.SetData(target.GetDescriptionPropertyValue("type"));
                        targetControl.AddEventHandlers(new EventHandler(targetDialupConnectionControl_ddlConnectionType_SelectedIndexChanged));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetDiskSpace)))
                    {
                        TargetDiskSpaceControl targetControl = new TargetDiskSpaceControl();
                        targetControl.SetData(target.GetDescriptionPropertyValue("freeSpace"), target.GetDescriptionPropertyValue("drive"));
                        targetControl.AddEventHandlers(new EventHandler(targetDiskSpaceControl_diskSpaceChanged), new EventHandler(targetDiskSpaceControl_driveLetterChanged));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetDomain)))
                    {
                        // This branch and the organizational unit, security group and terminal
                        // session branches pass m_securityMode into the control's constructor. The
                        // other controls take no argument.
                        TargetDomainControl targetControl = new TargetDomainControl(m_securityMode);
                        targetControl.SetData(target.GetDescriptionPropertyValue("userContext"), target.GetDescriptionPropertyValue("name"));
                        targetControl.AddEventHandlers(new EventHandler(targetDomainControl_typeChanged), new EventHandler(targetDomainControl_nameChanged));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetEnvironmentVariable)))
                    {
                        TargetEnvironmentVariableControl targetControl = new TargetEnvironmentVariableControl();
                        targetControl.SetData(target.GetDescriptionPropertyValue("variableName"), target.GetDescriptionPropertyValue("value"));
                        targetControl.AddEventHandlers(new EventHandler(targetEnvironmentVariableControl_txtName_TextChanged), new EventHandler(targetEnvironmentVariableControl_txtValue_TextChanged));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetFileMatch)))
                    {
                        TargetFileMatchControl targetControl = new TargetFileMatchControl();
                        // Six values are read: type, path, the two comparison flags "gte" and
                        // "lte", and the "min" and "max" bounds.
                        targetControl.SetData(target.GetDescriptionPropertyValue("type"), target.GetDescriptionPropertyValue("path"),
                            target.GetDescriptionPropertyValue("gte"), target.GetDescriptionPropertyValue("min"),
                            target.GetDescriptionPropertyValue("lte"), target.GetDescriptionPropertyValue("max"));
                        // Twelve handlers go in, in this order: type, path, the two operator
                        // boxes, then four Leave handlers for each of the min and max version
                        // blocks. The order is positional.
                        targetControl.AddEventHandlers(new EventHandler(targetFileMatchControl_cmbType_SelectedValueChanged),
                            new EventHandler(targetFileMatchControl_txtPath_TextChanged), new EventHandler(targetFileMatchControl_cmbMinOp_SelectedValueChanged), new EventHandler(targetFileMatchControl_cmbMaxOp_TextChanged),
                            new EventHandler(targetFileMatchControl_txtVerMin_Block1_Leave), new EventHandler(targetFileMatchControl_txtVerMin_Block2_Leave), new EventHandler(targetFileMatchControl_txtVerMin_Block3_Leave), new EventHandler(targetFileMatchControl_txtVerMin_Block4_Leave),
                            new EventHandler(targetFileMatchControl_txtVerMax_Block1_Leave), new EventHandler(targetFileMatchControl_txtVerMax_Block2_Leave), new EventHandler(targetFileMatchControl_txtVerMax_Block3_Leave), new EventHandler(targetFileMatchControl_txtVerMax_Block4_Leave));
                        UpdateSelectedNode();
                        // Unlike the date match branch, the visibility pass here runs after
                        // UpdateSelectedNode.
                        targetControl.ShowHideFileMatchControls();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetIpAddressRange)))
                    {
                        TargetIpAddressRangeControl targetControl = new TargetIpAddressRangeControl();
                        targetControl.SetData(target.GetDescriptionPropertyValue("min"), target.GetDescriptionPropertyValue("max"));
                        targetControl.AddEventHandlers(new EventHandler(targetIpAddressRangeControl_minChanged), new EventHandler(targetIpAddressRangeControl_maxChanged));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetLanguage)))
                    {
                        TargetLanguageControl targetControl = new TargetLanguageControl();
                        targetControl.SetData(target.GetDescriptionPropertyValue("language"), target.GetDescriptionPropertyValue("locale"), target.GetDescriptionPropertyValue("default"),
                            target.GetDescriptionPropertyValue("system"), target.GetDescriptionPropertyValue("native"));
                        targetControl.AddEventHandlers(new EventHandler(targetLanguageControl_ddlLanguages_SelectedIndexChanged), new EventHandler(targetLanguageControl_chkUser_CheckedChanged), 
                            new EventHandler(targetLanguageControl_chkSystem_CheckedChanged), new EventHandler(targetLanguageControl_chkNative_CheckedChanged));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetLdapQuery)))
                    {
                        TargetLdapQueryControl targetControl = new TargetLdapQueryControl();
                        targetControl.SetData(target.GetDescriptionPropertyValue("searchFilter"), target.GetDescriptionPropertyValue("binding"), target.GetDescriptionPropertyValue("attribute"), target.GetDescriptionPropertyValue("variableName"));
                        targetControl.AddEventHandlers(new EventHandler(targetLDAPQueryControl_txtSearchFilter_TextChanged), new EventHandler(targetLDAPQueryControl_txtBinding_TextChanged), 
                            new EventHandler(targetLDAPQueryControl_txtAttribute_TextChanged), new EventHandler(targetLDAPQueryControl_txtVariable_TextChanged));
                        // The argument is chosen from the stored "not" property. "1" gives
                        // ShowHideLDAPEnvVarControls(false), and any other value, for example "0",
                        // gives true.
                        if (target.GetDescriptionPropertyValue("not").Equals("1"))
                        {
                            targetControl.ShowHideLDAPEnvVarControls(false);
                        }
                        else
                        {
                            targetControl.ShowHideLDAPEnvVarControls(true);
                        }
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetMacAddressRange)))
                    {
                        TargetMacAddressRangeControl targetControl = new TargetMacAddressRangeControl();
                        targetControl.SetData(target.GetDescriptionPropertyValue("min"), target.GetDescriptionPropertyValue("max"));
                        // Twelve Leave handlers, six for the begin address blocks and six for the
                        // end address blocks, are passed positionally.
                        targetControl.AddEventHandlers(new EventHandler(targetMacAddressRangeControl_txtBeginBlock1_Leave), new EventHandler(targetMacAddressRangeControl_txtBeginBlock2_Leave),
                            new EventHandler(targetMacAddressRangeControl_txtBeginBlock3_Leave), new EventHandler(targetMacAddressRangeControl_txtBeginBlock4_Leave),
                            new EventHandler(targetMacAddressRangeControl_txtBeginBlock5_Leave), new EventHandler(targetMacAddressRangeControl_txtBeginBlock6_Leave),
                            new EventHandler(targetMacAddressRangeControl_txtEndBlock1_Leave), new EventHandler(targetMacAddressRangeControl_txtEndBlock2_Leave), 
                            new EventHandler(targetMacAddressRangeControl_txtEndBlock3_Leave), new EventHandler(targetMacAddressRangeControl_txtEndBlock4_Leave),
                            new EventHandler(targetMacAddressRangeControl_txtEndBlock5_Leave), new EventHandler(targetMacAddressRangeControl_txtEndBlock6_Leave));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetMessageBox)))
                    {
                        TargetMessageBoxControl targetControl = new TargetMessageBoxControl();
                        targetControl.SetData(target.GetDescriptionPropertyValue("title"), target.GetDescriptionPropertyValue("body"), target.GetDescriptionPropertyValue("buttons"), 
                            target.GetDescriptionPropertyValue("type"), target.GetDescriptionPropertyValue("defaultButton"), target.GetDescriptionPropertyValue("timeout"),
                            target.GetDescriptionPropertyValue("variableName"));
                        // Eleven handlers are passed positionally, covering title, body, the
                        // timeout radio buttons and spinner, the button set, style, default-no,
                        // the set-variable check and the variable name.
                        targetControl.AddEventHandlers(new EventHandler(targetMessageBoxControl_txtTitle_Changed), new EventHandler(targetMessageBoxControl_txtBody_Changed),
                            new EventHandler(targetMessageBoxControl_rbnShowUntilClosed_Changed), new EventHandler(targetMessageBoxControl_rbnSelectDefaultOnTimeout_Changed), 
                            new EventHandler(targetMessageBoxControl_scTimeOutSeconds_ValueChanged), new EventHandler(targetMessageBoxControl_rbnYesNo_Changed),
                            new EventHandler(targetMessageBoxControl_rbnOkCancel_Changed), new EventHandler(targetMessageBoxControl_ddlStyle_SelectedIndexChanged),
                            new EventHandler(targetMessageBoxControl_chkDefaultNo_CheckedChanged), new EventHandler(targetMessageBoxControl_chkSetVariable_CheckChanged), 
                            new EventHandler(targetMessageBoxControl_txtVariableName_Changed));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetMsiQuery)))
                    {
                        TargetMsiQueryControl targetControl = new TargetMsiQueryControl();
                        targetControl.SetData (target.GetDescriptionPropertyValue("subtype"), target.GetDescriptionPropertyValue("type"), target.GetDescriptionPropertyValue("code"), 
                            target.GetDescriptionPropertyValue("item"), target.GetDescriptionPropertyValue("value"), target.GetDescriptionPropertyValue("gte"), 
                            target.GetDescriptionPropertyValue("lte"), target.GetDescriptionPropertyValue("min"), target.GetDescriptionPropertyValue("max"));
                        // Sixteen handlers are passed positionally: eight for the query, target,
                        // code, name, value and operator fields, then four Leave handlers for each
                        // of the min and max version blocks.
                        targetControl.AddEventHandlers(new EventHandler(targetMSIQueryControl_ddlQueryType_SelectedIndexChanged), new EventHandler(targetMSIQueryControl_ddlTargetType_SelectedIndexChanged),
                            new EventHandler(targetMSIQueryControl_txtProductCode_TextChanged), new EventHandler(targetMSIQueryControl_ddlName_SelectedIndexChanged),
                            new EventHandler(targetMSIQueryControl_txtName_TextChanged), new EventHandler(targetMSIQueryControl_txtValue_TextChanged),
                            new EventHandler(targetMSIQueryControl_cmbMinOp_SelectedIndexChanged), new EventHandler(targetMSIQueryControl_cmbMaxOp_SelectedIndexChanged),
                            new EventHandler (targetMSIQueryControl_txtVerMin_Block1_Leave), new EventHandler (targetMSIQueryControl_txtVerMin_Block2_Leave), new EventHandler(targetMSIQueryControl_txtVerMin_Block3_Leave), new EventHandler(targetMSIQueryControl_txtVerMin_Block4_Leave),
                            new EventHandler(targetMSIQueryControl_txtVerMax_Block1_Leave), new EventHandler(targetMSIQueryControl_txtVerMax_Block2_Leave), new EventHandler(targetMSIQueryControl_txtVerMax_Block3_Leave), new EventHandler(targetMSIQueryControl_txtVerMax_Block4_Leave));
                        UpdateSelectedNode();
                        // The visibility pass runs after UpdateSelectedNode, the same order as the
                        // file match branch.
                        targetControl.ShowHideMsiQueryControls();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetOperatingSystem)))
                    {
                        TargetOperatingSystemControl targetControl = new TargetOperatingSystemControl();
                        targetControl.SetData(target.GetDescriptionPropertyValue("version"), target.GetDescriptionPropertyValue("type"),
                            target.GetDescriptionPropertyValue("sp"), target.GetDescriptionPropertyValue("edition"));
                        targetControl.AddEventHandlers(new EventHandler(targetOperatingSystemControl_ddlProduct_SelectedIndexChanged),
                            new EventHandler(targetOperatingSystemControl_ddlRole_SelectedIndexChanged), new EventHandler(targetOperatingSystemControl_ddlRelease_SelectedIndexChanged),
                            new EventHandler(targetOperatingSystemControl_ddlEdition_SelectedIndexChanged));
                        // Each stored code (version, service pack "sp", role "type", edition) is
                        // turned into a display description by the control's lookup methods. The
                        // edition lookup also takes the version, because it depends on both
                        // values.
                        string productDescription = targetControl.GetProductDescriptionByValue(target.GetDescriptionPropertyValue("version"));
                        string releaseDescription = targetControl.GetReleaseDescriptionByValue(target.GetDescriptionPropertyValue("sp"));
                        string roleDescription = targetControl.GetRoleDescriptionByValue(target.GetDescriptionPropertyValue("type"));
                        string editionDescription = targetControl.GetEditionDescriptionByValue(target.GetDescriptionPropertyValue("edition"), target.GetDescriptionPropertyValue("version"));
                        // The descriptions are written onto the target of tvwItems.SelectedNode,
                        // not onto tnt. This assumes tnt belongs to the selected node. It happens
                        // before UpdateSelectedNode runs.
                        CTargetOperatingSystem targetTmp = (CTargetOperatingSystem)((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
                        targetTmp.SetDescriptionsFromXML(productDescription, releaseDescription, editionDescription, roleDescription);                        
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetOrganizationalUnit)))
                    {
                        TargetOrganizationalUnitControl targetControl = new TargetOrganizationalUnitControl(m_securityMode);
                        targetControl.SetData(target.GetDescriptionPropertyValue("userContext"),  
                            target.GetDescriptionPropertyValue("name"), target.GetDescriptionPropertyValue("directMember"));
                        targetControl.AddEventHandlers(new EventHandler(targetOrganizationalUnitControl_typeChanged), new EventHandler(targetOrganizationalUnitControl_nameChanged),
                            new EventHandler(targetOrganizationalUnitControl_directMemberOnlyChanged));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetPcmciaPresent)))
                    {
                        // The PCMCIA control gets no SetData call, no event handlers and no
                        // UpdateSelectedNode call.
                        TargetPcmciaPresentControl targetControl = new TargetPcmciaPresentControl();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetPortableComputer)))
                    {
                        TargetPortableComputerControl targetControl = new TargetPortableComputerControl();
                        targetControl.SetData(target.GetDescriptionPropertyValue("docked"), target.GetDescriptionPropertyValue("undocked"), target.GetDescriptionPropertyValue("unknown"));
                        targetControl.AddEventHandlers(new EventHandler(targetPortableComputerControl__chkDocked_CheckedChanged), 
                            new EventHandler(targetPortableComputerControl__chkUndocked_CheckedChanged), new EventHandler(targetPortableComputerControl__chkUnknown_CheckedChanged));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetProcessingMode)))
                    {
                        TargetProcessingModeControl targetControl = new TargetProcessingModeControl();
                        // Ten processing-mode flags are read in a fixed order that has to line up
                        // with SetData's parameters.
                        targetControl.SetData(target.GetDescriptionPropertyValue("backRefr"), target.GetDescriptionPropertyValue("asyncFore"), target.GetDescriptionPropertyValue("syncFore"),
                            target.GetDescriptionPropertyValue("forceRefr"), target.GetDescriptionPropertyValue("linkTms"), target.GetDescriptionPropertyValue("noChg"),
                            target.GetDescriptionPropertyValue("rsopTms"), target.GetDescriptionPropertyValue("slowLink"), target.GetDescriptionPropertyValue("safeBoot"),
                            target.GetDescriptionPropertyValue("verbLog"));
                        targetControl.AddEventHandlers(new EventHandler (targetProcessingModeControl_backgroundChanged), new EventHandler(targetProcessingModeControl_asynchChanged), 
                            new EventHandler(targetProcessingModeControl_synchChanged), new EventHandler(targetProcessingModeControl_forcedRefreshChanged),
                            new EventHandler(targetProcessingModeControl_linkTransitionChanged), new EventHandler(targetProcessingModeControl_noChangesChanged),
                            new EventHandler(targetProcessingModeControl_rsopTransitionChanged), new EventHandler(targetProcessingModeControl_slowLinkChanged), 
                            new EventHandler(targetProcessingModeControl_safeBootChanged), new EventHandler(targetProcessingModeControl_verboseLoggingChanged));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetRam)))
                    {
                        TargetRamControl targetControl = new TargetRamControl();
                        targetControl.SetData(target.GetDescriptionPropertyValue("totalMB"));
                        targetControl.AddEventHandlers(new EventHandler(targetRamControl_cmbTotalMB_TextChanged));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetRegistryMatch)))
                    {
                        TargetRegistryMatchControl targetControl = new TargetRegistryMatchControl();
                        targetControl.SetData(target.GetDescriptionPropertyValue("type"), target.GetDescriptionPropertyValue("valueType"), target.GetDescriptionPropertyValue("subtype"),
                            target.GetDescriptionPropertyValue("hive"), target.GetDescriptionPropertyValue("key"), target.GetDescriptionPropertyValue("valueName"),
                            target.GetDescriptionPropertyValue("valueData"), target.GetDescriptionPropertyValue("variableName"), target.GetDescriptionPropertyValue("gte"),
                            target.GetDescriptionPropertyValue("lte"), target.GetDescriptionPropertyValue("min"), target.GetDescriptionPropertyValue("max"));
                        // Nineteen handlers are passed positionally: the match, value type, data
                        // match and hive lists, four text fields, the default-name check, two
                        // operator boxes, then four Leave handlers for each of the min and max
                        // version blocks.
                        targetControl.AddEventHandlers(new EventHandler(targetRegistryMatchControl_ddlMatchType_SelectedIndexChanged), new EventHandler(targetRegistryMatchControl_ddlValueType_SelectedIndexChanged),
                            new EventHandler(targetRegistryMatchControl_ddlValueDataMatchType_SelectedIndexChanged), new EventHandler(targetRegistryMatchControl_ddlHive_SelectedIndexChanged),
                            new EventHandler(targetRegistryMatchControl_txtKeyPath_TextChanged), new EventHandler(targetRegistryMatchControl_txtValueName_TextChanged),
                            new EventHandler(targetRegistryMatchControl_txtValueData_TextChanged), new EventHandler(targetRegistryMatchControl_txtVarName_TextChanged), new EventHandler(targetRegistryMatchControl_chkDefaultName),
                            new EventHandler(targetRegistryMatchControl_cmbMinOp_SelectedIndexChanged), new EventHandler(targetRegistryMatchControl_cmbMaxOp_SelectedIndexChanged), 
                            new EventHandler(targetRegistryMatchControl_txtVerMin_Block1_Leave), new EventHandler(targetRegistryMatchControl_txtVerMin_Block2_Leave), new EventHandler(targetRegistryMatchControl_txtVerMin_Block3_Leave), new EventHandler(targetRegistryMatchControl_txtVerMin_Block4_Leave),
                            new EventHandler(targetRegistryMatchControl_txtVerMax_Block1_Leave), new EventHandler(targetRegistryMatchControl_txtVerMax_Block2_Leave), new EventHandler(targetRegistryMatchControl_txtVerMax_Block3_Leave), new EventHandler(targetRegistryMatchControl_txtVerMax_Block4_Leave));
                        // Here the visibility pass runs before any node update.
                        targetControl.ShowHideRegistryMatchControls();
                        // Like the operating system branch, this reads the target from the
                        // selected node's Tag rather than from tnt.
                        CTargetRegistryMatch item = (CTargetRegistryMatch)((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem;
                        // UpdateSelectedNode is called only when the stored "valueName" is null or
                        // empty, after defaultIsChecked has been set to true. When a value name is
                        // stored, this branch does not call UpdateSelectedNode.
                        if (String.IsNullOrEmpty(target.GetDescriptionPropertyValue("valueName")))
                        {
                            item.defaultIsChecked = true;
                            UpdateSelectedNode();
                        }
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetSecurityGroup)))
                    {
                        TargetSecurityGroupControl targetControl = new TargetSecurityGroupControl(m_securityMode);
                        targetControl.SetData(target.GetDescriptionPropertyValue("userContext"), target.GetDescriptionPropertyValue("name"), 
                            target.GetDescriptionPropertyValue("primaryGroup"));
                        targetControl.AddEventHandlers(new EventHandler(targetSecurityGroupControl_typeChanged), new EventHandler(targetSecurityGroupControl_nameChanged),
                            new EventHandler(targetSecurityGroupControl_primaryGroupChanged));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetSite)))
                    {
                        TargetSiteControl targetControl = new TargetSiteControl();
                        targetControl.SetData(target.GetDescriptionPropertyValue("name"));
                        targetControl.AddEventHandlers(new EventHandler(targetSiteControl_txtSite_TextChanged));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetTerminalSession)))
                    {
                        TargetTerminalSessionControl targetControl = new TargetTerminalSessionControl(m_securityMode);
                        targetControl.SetData(target.GetDescriptionPropertyValue("type"),
                            target.GetDescriptionPropertyValue("option"), target.GetDescriptionPropertyValue("value"), target.GetDescriptionPropertyValue("min"),
                            target.GetDescriptionPropertyValue("max"));
                        targetControl.AddEventHandlers(new EventHandler(targetTerminalSessionControl_ddlType_SelectedIndexChanged), new EventHandler(targetTerminalSessionControl_ddlParameter_SelectedIndexChanged),
                            new EventHandler(targetTerminalSessionControl_txtValue_TextChanged), new EventHandler(targetTerminalSessionControl_txtIPMin_TextChanged), 
                            new EventHandler(targetTerminalSessionControl_txtIPMax_TextChanged));
                        // The visibility pass runs before UpdateSelectedNode here.
                        targetControl.ShowHideTerminalSessionControls();
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetTimeRange)))
                    {
                        TargetTimeRangeControl targetControl = new TargetTimeRangeControl();
                        targetControl.SetData(target.GetDescriptionPropertyValue("begin"), target.GetDescriptionPropertyValue("end"));
                        targetControl.AddEventHandlers(new EventHandler(targetTimeRangeControl__dtMin_ValueChanged), new EventHandler(targetTimeRangeControl__dtMax_ValueChanged));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetWmiQuery)))
                    {
                        TargetWmiQueryControl targetControl = new TargetWmiQueryControl();
                        targetControl.SetData(target.GetDescriptionPropertyValue("query"), target.GetDescriptionPropertyValue("nameSpace"),
                            target.GetDescriptionPropertyValue("property"), target.GetDescriptionPropertyValue("variableName"));
                        targetControl.AddEventHandlers(new EventHandler(targetWMIQueryControl_txtQuery_TextChanged), new EventHandler(targetWMIQueryControl_txtNamespace_TextChanged),
                            new EventHandler(targetWMIQueryControl_txtProperty_TextChanged), new EventHandler(targetWMIQueryControl_txtVariable_TextChanged));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else if ( itemType.Equals(typeof(CTargetUser)))
                    {
                        TargetUserControl targetControl = new TargetUserControl();
                        targetControl.SetData(target.GetDescriptionPropertyValue("name"), target.GetDescriptionPropertyValue("sid"));
                        targetControl.AddEventHandlers(new EventHandler(targetUserControl_txtUser_TextChanged), new EventHandler(targetUserControl_txtSID_TextChanged), new EventHandler(targetUserControl_cbMatchSID_CheckChanged));
                        UpdateSelectedNode();
                        newTargetControl = targetControl;
                    }
                    else
                    {
                        // Any target type not listed above gets a placeholder
                        // TargetUnknownControl. The node is still updated first.
                        UpdateSelectedNode();
                        TargetUnknownControl targetControl = new TargetUnknownControl();
                        newTargetControl = targetControl;
                    }

                    // The control is cached on the node, so the next selection of that node takes
                    // the reuse path above. Only controls built for a non-null tnt are cached.
                    tnt.TargetControl = newTargetControl;
                   
                }
            }
            else
            {
                // With no tree item, a new TargetUnknownControl is made on every call and is never
                // cached.
                TargetUnknownControl targetControl = new TargetUnknownControl();
                newTargetControl = targetControl;
            }

            // The move, item option and cut/copy/delete states are refreshed here, after any
            // UpdateSelectedNode call above, for both cached and newly built controls.
            EnableDisableMoveUpDownButtons();
            EnableDisableItemOptions();
            EnableDisableCutCopyDeleteControls();

            if (newTargetControl != null)
            {
                // Every editor takes the same stored position and size. Setting Parent to this
                // adds the control to FilterMain's own controls, so it shows in the lower pane.
                newTargetControl.SetBounds(_targetControlPoint.X, _targetControlPoint.Y, _targetControlSize.Width, _targetControlSize.Height);
                newTargetControl.BorderStyle = BorderStyle.Fixed3D;
                newTargetControl.Parent = this;
                newTargetControl.Visible = true;
                // The previous editor is only hidden, not disposed, because it may still be cached
                // on its tree node for later reuse. When the same node is selected again, the
                // references are equal and the control stays visible.
                if ((m_targetControl != null) && (m_targetControl != newTargetControl))
                {
                    m_targetControl.Visible = false;
                    m_targetControl = null;
                }
                m_targetControl = newTargetControl;
            }
        }    
 

        /// <summary>
        /// Always adds the new collection at the top level, under m_targetRoot and tvwItems.Nodes,
        /// whatever node is selected. The context-menu version instead inserts relative to the
        /// selection.
        /// </summary>
        private void btnAddCollection_Click(object sender, EventArgs e) {
            CTarget target = new CTargetCollection();
            AddTargetingItem(target, m_targetRoot, tvwItems.Nodes);
        }

        /// <summary>
        /// Moves the selected item one place earlier among its siblings. It changes the model first
        /// and then the tree, and rewrites the text of the item it swapped with.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e) {
            
            TreeNode node = tvwItems.SelectedNode;
            if (node != null) {
                // The parent is captured before Remove, because Remove detaches the node and its
                // Parent no longer gives the original sibling collection.
                TreeNode nodeParent = node.Parent == null ? null : node.Parent;
                TreeNodeCollection nodeCollection = nodeParent == null ? tvwItems.Nodes : nodeParent.Nodes;

                // The first sibling, at index 0, cannot move up, so nothing happens for it.
                if (node.Index > 0) {
                    // TargetItemParent is the CTarget whose Objects list holds the selected item.
                    // Its order mirrors the sibling nodes, so moving by node.Index keeps both in
                    // step.
                    CTarget target = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItemParent;
                    target.MoveUpObject(node.Index);

                    // The index is saved before Remove, because the removed node no longer reports
                    // its old position.
                    int index = node.Index;
                    tvwItems.SelectedNode.Remove();
                    nodeCollection = nodeParent == null ? tvwItems.Nodes : nodeParent.Nodes;
                    // The same TreeNode object is put back, so its Tag and cached editor control
                    // move with it.
                    nodeCollection.Insert(index - 1, node);

                    // Reselected because removing the node cleared the selection.
                    tvwItems.SelectedNode = node;

                    // Change the text of the previous first item to say AND (if it was the first item)
                    if (index == 1) {
                        // Example: siblings [A, B] with B selected (index 1). After the move they
                        // are [B, A], and A, now at index 1, has its text rebuilt with
                        // GetDescription(false). Among these handlers, the argument is true for an
                        // item moved into first place and false for one moved out of it.
                        nodeCollection[index].Text = target.Objects[index].GetDescription(false);
                    }
                    UpdateSelectedNode();
                }
            }
        }

        /// <summary>
        /// Moves the selected item one place later among its siblings, mirroring btnUp_Click. It
        /// updates the model, then the tree, then the text of the item that became first.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e) {

            TreeNode node = tvwItems.SelectedNode;
            if (node != null) {
                // Captured before Remove for the same reason as in btnUp_Click.
                TreeNode nodeParent = node.Parent == null ? null : node.Parent;
                TreeNodeCollection nodeCollection = nodeParent == null ? tvwItems.Nodes : nodeParent.Nodes;
                // The last sibling, at Count - 1, cannot move down.
                if (node.Index < nodeCollection.Count - 1) {
                    CTarget target = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItemParent;
                    // The model move goes through the parent CTarget, so the Objects list and the
                    // tree keep the same order.
                    target.MoveDownObject(node.Index);

                    int index = node.Index;
                    tvwItems.SelectedNode.Remove();
                    nodeCollection = nodeParent == null ? tvwItems.Nodes : nodeParent.Nodes;
                    // Reinserting the same TreeNode keeps its Tag and cached editor attached.
                    nodeCollection.Insert(index + 1, node);

                    tvwItems.SelectedNode = node;

                    // Change the text of the previous first item to say AND (if it was the first item)
                    if (index == 0) {
                        // Example: siblings [A, B] with A selected (index 0). After the move they
                        // are [B, A], and B, now first, has its text rebuilt with
                        // GetDescription(true).
                        nodeCollection[index].Text = target.Objects[index].GetDescription(true);
                    }
                    UpdateSelectedNode();
                }
            }
        }

        /// <summary>
        /// Removes the selected item from both the model and the tree and keeps the detached model
        /// object in m_clipBoard for a later paste. The node's cached editor control is not
        /// disposed here.
        /// </summary>
        private void btnCut_Click(object sender, EventArgs e) {
            
            TreeNode node = tvwItems.SelectedNode;
            if (node != null) {
                TreeNode nodeParent = node.Parent == null ? null : node.Parent;
                TreeNodeCollection nodeCollection = nodeParent == null ? tvwItems.Nodes : nodeParent.Nodes;

                // The parent CTarget is read while the node is still attached, because its Tag is
                // how the owning list is found.
                CTarget target = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItemParent;
                // DetachObject takes the item out of the parent's Objects list by the node's
                // current index and returns it. That object becomes the clipboard contents.
                m_clipBoard = target.DetachObject(tvwItems.SelectedNode.Index);
                // Turns on the paste options now that the clipboard holds an item.
                EnableDisablePasteOptions(true);

                // The position is saved before Remove so the text of the new first sibling can be
                // fixed below.
                int index = node.Index;
                tvwItems.SelectedNode.Remove();
                nodeCollection = nodeParent == null ? tvwItems.Nodes : nodeParent.Nodes;

                tvwItems.SelectedNode = node;

                // Change the text of the previous first item to say AND (if it was the first item)
                if (index == 0 && target.Objects.Count > 0) {
                    // When the first item was cut and siblings remain, the item now at index 0 is
                    // rebuilt with GetDescription(true). Example: cutting A from [A, B] leaves
                    // [B], and B's text is rebuilt. If A was the only child, the Count check skips
                    // this.
                    nodeCollection[index].Text = target.Objects[index].GetDescription(true);
                }
                UpdateSelectedNode();
            }
        }

        /// <summary>
        /// Puts a CopyObject result of the selected item into m_clipBoard. The tree and the model
        /// are left unchanged.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)          {
            if (tvwItems.SelectedNode != null)          {
                // The clipboard holds the copy returned by CopyObject, not the item that sits in
                // the tree.
                m_clipBoard = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItem.CopyObject();
                EnableDisablePasteOptions(true);
            }
        }

        /// <summary>
        /// Does nothing until a cut or copy has filled m_clipBoard.
        /// </summary>
        private void btnPaste_Click(object sender, EventArgs e)          {
            if (m_clipBoard != null)          {

                // Each paste inserts a fresh CopyObject result rather than m_clipBoard itself, so
                // the same clipboard contents can be pasted more than once. The position is taken
                // relative to the selected node.
                InsertTargetingItem(m_clipBoard.CopyObject(), tvwItems.SelectedNode);
            }
        }
        
        /// <summary>
        /// Deletes the selected item from the model and the tree and disposes its cached editor
        /// control. Unlike cut, nothing is kept for pasting, and no sibling's text is rewritten.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)          {

            if (tvwItems.SelectedNode != null)
            {
                CTarget target = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItemParent;
                
                // The index is taken while the node is still attached, so it matches the item's
                // slot in the parent's Objects list.
                target.DeleteObject(tvwItems.SelectedNode.Index);

                CTreeNodeTargetItem item = (CTreeNodeTargetItem)tvwItems.SelectedNode.Tag;               
                // The cached editor for this node is disposed here, because the node that held it
                // is about to be removed.
                item.TargetControl.Dispose();
                
                // The tree node is removed only after the model and its control have been handled,
                // because both were reached through this node's Tag and Index.
                tvwItems.SelectedNode.Remove();
                UpdateSelectedNode();
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens help through ShowHelpByTopic.
            ShowHelpByTopic();
        }
        #endregion

        #region HANDLERS

        /// <summary>
        /// Add collection event handler
        /// </summary>
        private void addCollectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike btnAddCollection_Click, the new collection is placed by InsertTargetingItem
            // relative to the selected node instead of always at the top level.
            CTarget target = new CTargetCollection();
            InsertTargetingItem(target, tvwItems.SelectedNode);
        }
        /// <summary>
        /// Move item up
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event Arguments</param>
        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Expects a selected node. SelectedNode is dereferenced here without the null check
            // that btnUp_Click makes first.
            TreeNode node = tvwItems.SelectedNode;
            // The parent is captured before Remove, because Remove detaches the node.
            TreeNode nodeParent = node.Parent == null ? null : node.Parent;
            TreeNodeCollection nodeCollection = nodeParent == null ? tvwItems.Nodes : nodeParent.Nodes;

            // Nothing happens for the first sibling, which has no earlier slot.
            if (node.Index > 0)
            {
                CTarget target = ((CTreeNodeTargetItem)tvwItems.SelectedNode.Tag).TargetItemParent;
                // The model moves first through the owning CTarget, keeping its Objects list in
                // the same order as the sibling nodes.
                target.MoveUpObject(node.Index);

                int index = node.Index;
                tvwItems.SelectedNode.Remove();
                nodeCollection = nodeParent == null ? tvwItems.Nodes : nodeParent.Nodes;
                // The same node object is reinserted one slot earlier, keeping its Tag and cached
                // editor.
                nodeCollection.Insert(index - 1, node);

                // Reselected because Remove cleared the selection.
                tvwItems.SelectedNode = node;

                // Change the text of the previous first item to say AND (if it was the first item)
                if (index == 1)
                {
                    // Same rule as btnUp_Click. With [A, B] and B selected, the result is [B, A],
                    // and A's text is rebuilt with GetDescription(false).
                    nodeCollection[index].Text = target.Objects[index].GetDescription(false);
                }
                UpdateSelectedNode();
            }
        }
        #endregion
    }
} // end of namespace Filters
