/*
 * Picks help topics and sets menu state for the filter tree's selected target item.
 * ShowHelpByTopic reads the selected node's Tag as a CTreeNodeTargetItem and chooses a page in
 * Global.HelpFile from the runtime class name of its TargetItem. SetTargetItemOptions copies that
 * item's "bool" and "not" properties into two copies of each AND/OR and IS/IS NOT menu item,
 * setting both copies so they stay in step. ShowHideSecurityModeControls shows or hides the user
 * menu items from m_securityMode. The resize handler stores Size in ControlSize only in wizard
 * mode, and Dispose releases the designer components before the base cleanup.
 */
using System;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    /// <summary>
    /// Contains the filter controls for creating logic statements
    /// </summary>
    public partial class FilterMain : UserControl, IFilterMain
    {
        /// <summary>
        /// Opens the filter page for the selected target item
        /// </summary>
        public void ShowHelpByTopic()
        {
            // Without a tree or a selected node there is no target item to look at, so the else
            // branch opens the general item-level targeting page instead.
            if (this.tvwItems != null && this.tvwItems.SelectedNode != null)
            {
                // The cast requires the selected node's Tag to hold a CTreeNodeTargetItem; any
                // other non-null object throws InvalidCastException, and a null Tag leaves obj
                // null so reading TargetItem throws NullReferenceException.
                CTreeNodeTargetItem obj = (CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag;
                // GetType().Name gives the short class name without namespace, and the switch
                // compares it exactly and case-sensitively; for example a CTargetRam item yields
                // "CTargetRam" and opens the RAM page. A subclass or renamed type has a different
                // name and falls to the default page.
                switch (obj.TargetItem.GetType().Name.ToString())
                {
                    case "CTargetBatteryPresent":
                        {
                            // HelpNavigator.Topic makes Help.ShowHelp open Global.HelpFile at the
                            // given topic path, with this control as the parent window.
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/Battery.htm");
                            break;
                        }
                    case "CTargetCollection":
                        {
                            // Topic file names need not match the class names; the collection type
                            // opens the filter group page.
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/FilterGroup.htm");
                            break;
                        }
                    case "CTargetComputerName":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/Computer.htm");
                            break;
                        }
                    case "CTargetCpuSpeed":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/CPU.htm");
                            break;
                        }
                    case "CTargetDateMatch":
                        {
                            // The date match type opens the page named Recur rather than one named
                            // after dates.
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/Recur.htm");
                            break;
                        }
                    case "CTargetDialupConnection":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/DUN.htm");
                            break;
                        }
                    case "CTargetDiskSpace":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/DiskSpace.htm");
                            break;
                        }
                    case "CTargetDomain":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/Domain.htm");
                            break;
                        }
                    case "CTargetEnvironmentVariable":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/EnvVar.htm");
                            break;
                        }
                    case "CTargetFileMatch":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/FileMatch.htm");
                            break;
                        }
                    case "CTargetIpAddressRange":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/IPRange.htm");
                            break;
                        }
                    case "CTargetLanguage":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/Language.htm");
                            break;
                        }
                    case "CTargetLdapQuery":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/LdapQuery.htm");
                            break;
                        }
                    case "CTargetMacAddressRange":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/MACRange.htm");
                            break;
                        }
                    case "CTargetMessageBox":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/MsgBox.htm");
                            break;
                        }
                    case "CTargetMsiQuery":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/MsiQuery.htm");
                            break;
                        }
                    case "CTargetOperatingSystem":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/OperatingSystem.htm");
                            break;
                        }
                    case "CTargetOrganizationalUnit":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/OrgUnit.htm");
                            break;
                        }
                    case "CTargetPcmciaPresent":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/PCMCIA.htm");
                            break;
                        }
                    case "CTargetPortableComputer":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/Portable.htm");
                            break;
                        }
                    case "CTargetProcessingMode":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/ProcMode.htm");
                            break;
                        }
                    case "CTargetRam":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/RAM.htm");
                            break;
                        }
                    case "CTargetRegistryMatch":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/RegMatch.htm");
                            break;
                        }
                    case "CTargetSecurityGroup":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/SecurityGroup.htm");
                            break;
                        }
                    case "CTargetSite":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/Site.htm");
                            break;
                        }
                    case "CTargetTerminalSession":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/Terminal.htm");
                            break;
                        }
                    case "CTargetTimeRange":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/Time.htm");
                            break;
                        }
                    case "CTargetUser":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/User.htm");
                            break;
                        }
                    case "CTargetWmiQuery":
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"/How To/Use Item-Level Targeting/WmiQuery.htm");
                            break;
                        }
                    // Any target type not listed above, including types added later, opens the
                    // same general page used when nothing is selected.
                    default:
                        {
                            Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"How To/Use Item-Level Targeting/Task-Filtering.htm");
                            break;
                        }
                }
            }
            else
            {
                // Reached when the tree is null or has no selected node.
                Help.ShowHelp(this, Global.HelpFile, HelpNavigator.Topic, @"How To/Use Item-Level Targeting/Task-Filtering.htm");
            }
        }

        #region Filtering Methods

        /// <summary>
        /// Sets the menu items to the currently seleced target item
        /// </summary>
        private void SetTargetItemOptions()
        {
            // Only the node count is checked here, so when the tree holds nodes a node must be
            // selected; SelectedNode is read without its own null check.
            if (this.tvwItems != null && this.tvwItems.Nodes.Count > 0)
            {
                // The menu state always reflects the selected node's item, not the root or any
                // other node.
                CTarget myTargetItem = ((CTreeNodeTargetItem)this.tvwItems.SelectedNode.Tag).TargetItem;
                // Set the bool Menu Items
                if (myTargetItem.Properties["bool"].Equals("AND"))
                {
                    // Only the exact, case-sensitive string "AND" reaches this branch, and both
                    // copies of the AND item are checked while both OR copies are cleared, so
                    // exactly one choice shows as checked.
                    this.andToolStripMenuItem.Checked = true;
                    this.andToolStripMenuItem1.Checked = true;
                    this.orToolStripMenuItem.Checked = false;
                    this.orToolStripMenuItem1.Checked = false;
                }
                else
                {
                    // Any value other than "AND" lands here, so "OR" and also an unexpected value
                    // such as "and" check the OR items.
                    this.andToolStripMenuItem.Checked = false;
                    this.andToolStripMenuItem1.Checked = false;
                    this.orToolStripMenuItem.Checked = true;
                    this.orToolStripMenuItem1.Checked = true;
                }
                // Set the not/is menu items
                if (myTargetItem.Properties["not"].Equals("0"))
                {
                    // A "not" value of "0" means the condition is not negated, so the IS items are
                    // checked.
                    this.isToolStripMenuItem.Checked = true;
                    this.isToolStripMenuItem1.Checked = true;
                    this.isNotToolStripMenuItem.Checked = false;
                    this.isNotToolStripMenuItem1.Checked = false;
                }
                else
                {
                    // Every "not" value other than "0", for example "1", checks the IS NOT items,
                    // so the menu never shows both or neither.
                    this.isToolStripMenuItem.Checked = false;
                    this.isToolStripMenuItem1.Checked = false;
                    this.isNotToolStripMenuItem.Checked = true;
                    this.isNotToolStripMenuItem1.Checked = true;
                }
            }
        }

        /// <summary>
        /// Displays the UserToolStripMenuItem if m_securityMode == user filtering and visa versa for the computer mode 
        /// </summary>
        private void ShowHideSecurityModeControls()
        {
            // Only SecurityMode.Computer hides the user items; every other mode value enables and
            // shows them in the else branch.
            if (this.m_securityMode.Equals(SecurityMode.Computer))
            {
                // Both Enabled and Visible are cleared on both copies, so the user items can be
                // neither seen nor chosen in computer mode.
                this.userToolStripMenuItem.Enabled = false;
                this.userToolStripMenuItem.Visible = false;
                this.userToolStripMenuItem1.Enabled = false;
                this.userToolStripMenuItem1.Visible = false;
                
            }
            else
            {
                // Both copies are restored together, which undoes the computer-mode state if the
                // mode changes and this method runs again.
                this.userToolStripMenuItem.Enabled = true;
                this.userToolStripMenuItem.Visible = true;
                this.userToolStripMenuItem1.Enabled = true;
                this.userToolStripMenuItem1.Visible = true;
            }
        }

        /// <summary>
        /// On resizing of this control, set the Control size value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FilterMain_Resize(object sender, EventArgs e)
        {
            // Outside wizard mode resizing leaves ControlSize untouched, so it keeps whatever
            // value it last held.
            if (this.WizardMode)
            {
                // Size is a value type, so ControlSize receives a copy of the current width and
                // height at the moment of this resize.
                this.ControlSize = this.Size;
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer created no components, and managed objects
            // are only disposed when disposing is true, not on the finalizer path.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // The base class cleanup runs whatever the disposing flag is, so the control's own
            // resources are released after the components.
            base.Dispose(disposing);
        }
    }
}
