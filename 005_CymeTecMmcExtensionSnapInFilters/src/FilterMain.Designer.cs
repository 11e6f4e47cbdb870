using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	public partial class FilterMain : System.Windows.Forms.UserControl, IFilterMain
	{
		/// <summary>
		/// Both toolbar and context menu items share the same click handlers for item options.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterMain));
			this.tvwItems = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnNewItem = new System.Windows.Forms.ToolStripDropDownButton();
			this.batteryPresentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.computerNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cPUSpeedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dateMatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dialupConnectionToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.diskSpaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.domainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.environmentVariableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileMatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.iPAddressRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lDAPQueryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mACAddressRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.messageBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mSIQueryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.operatingSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.organizationalUnitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pCMCIAPresentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.portableComputerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.processingModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rAMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.registryMatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.securityGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.siteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.terminalSessionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timeRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.userToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.wMIQueryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.btnAddCollection = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.btnItemOptions = new System.Windows.Forms.ToolStripDropDownButton();
			this.andToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.orToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.isToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.isNotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.labelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.btnUp = new System.Windows.Forms.ToolStripButton();
			this.btnDown = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.btnCut = new System.Windows.Forms.ToolStripButton();
			this.btnCopy = new System.Windows.Forms.ToolStripButton();
			this.btnPasteSpecial = new System.Windows.Forms.ToolStripDropDownButton();
			this.pasteAboveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteBelowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btnDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.btnHelp = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btnPaste = new System.Windows.Forms.ToolStripButton();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addTargetingItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.batteryPresentToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.computerNameToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.cPUSpeedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.dateMatchToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.dialUpConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.diskSpaceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.domainToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.environmentVariableToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.fileMatchToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.iPAddressRangeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.languageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.lDAPQueryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mACAddressRangeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.messageBoxToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mSIQueryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.operatingSystemToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.organizationalUnitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.pCMCIAPresentToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.portableComputerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.processingModeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.rAMToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.registryMatchToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.securityGroupToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.siteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.terminalSessionToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.timeRangeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.userToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.wMIQueryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.addCollectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.itemOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.andToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.orToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.isToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.isNotToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.labelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteSpecialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteAboveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteBelowToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tvwItems
			// 
			this.tvwItems.ImageIndex = 0;
			this.tvwItems.ImageList = this.imageList1;
			this.tvwItems.Location = new System.Drawing.Point(5, 26);
			this.tvwItems.Name = "tvwItems";
			this.tvwItems.SelectedImageIndex = 0;
			this.tvwItems.Size = new System.Drawing.Size(740, 195);
			this.tvwItems.TabIndex = 3;
			this.tvwItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvwItems_MouseUp);
			this.tvwItems.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvwItems_BeforeSelect);
			this.tvwItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwItems_AfterSelect);
			this.tvwItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "battery.ico");
			this.imageList1.Images.SetKeyName(1, "Collection.ico");
			this.imageList1.Images.SetKeyName(2, "computer.ico");
			this.imageList1.Images.SetKeyName(3, "Copy.png");
			this.imageList1.Images.SetKeyName(4, "cpu.ico");
			this.imageList1.Images.SetKeyName(5, "Cut.png");
			this.imageList1.Images.SetKeyName(6, "date.ico");
			this.imageList1.Images.SetKeyName(7, "Delete.png");
			this.imageList1.Images.SetKeyName(8, "dialup.ico");
			this.imageList1.Images.SetKeyName(9, "disable.ico");
			this.imageList1.Images.SetKeyName(10, "disk.ico");
			this.imageList1.Images.SetKeyName(11, "domain.ico");
			this.imageList1.Images.SetKeyName(12, "enviro.ico");
			this.imageList1.Images.SetKeyName(13, "file.ico");
			this.imageList1.Images.SetKeyName(14, "filter.ico");
			this.imageList1.Images.SetKeyName(15, "Filter.png");
			this.imageList1.Images.SetKeyName(16, "help.ico");
			this.imageList1.Images.SetKeyName(17, "Help.png");
			this.imageList1.Images.SetKeyName(18, "iprange.ico");
			this.imageList1.Images.SetKeyName(19, "language.ico");
			this.imageList1.Images.SetKeyName(20, "ldap.ico");
			this.imageList1.Images.SetKeyName(21, "mac.ico");
			this.imageList1.Images.SetKeyName(22, "MoveDown.png");
			this.imageList1.Images.SetKeyName(23, "MoveUp.png");
			this.imageList1.Images.SetKeyName(24, "msi.ico");
			this.imageList1.Images.SetKeyName(25, "orgunit.ico");
			this.imageList1.Images.SetKeyName(26, "os.ico");
			this.imageList1.Images.SetKeyName(27, "Paste.png");
			this.imageList1.Images.SetKeyName(28, "pcmcia.ico");
			this.imageList1.Images.SetKeyName(29, "Policy.ico");
			this.imageList1.Images.SetKeyName(30, "portable.ico");
			this.imageList1.Images.SetKeyName(31, "ram.ico");
			this.imageList1.Images.SetKeyName(32, "registry.ico");
			this.imageList1.Images.SetKeyName(33, "runonce.ico");
			this.imageList1.Images.SetKeyName(34, "scroll.ico");
			this.imageList1.Images.SetKeyName(35, "security.ico");
			this.imageList1.Images.SetKeyName(36, "site.ico");
			this.imageList1.Images.SetKeyName(37, "termserv.ico");
			this.imageList1.Images.SetKeyName(38, "time.ico");
			this.imageList1.Images.SetKeyName(39, "user.ico");
			this.imageList1.Images.SetKeyName(40, "wmi.ico");
			this.imageList1.Images.SetKeyName(41, "msgbox.ico");
			// 
			// btnNewItem
			// 
			this.btnNewItem.BackColor = System.Drawing.SystemColors.MenuBar;
			this.btnNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnNewItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.batteryPresentToolStripMenuItem,
            this.computerNameToolStripMenuItem,
            this.cPUSpeedToolStripMenuItem,
            this.dateMatchToolStripMenuItem,
            this.dialupConnectionToolStripMenuItem1,
            this.diskSpaceToolStripMenuItem,
            this.domainToolStripMenuItem,
            this.environmentVariableToolStripMenuItem,
            this.fileMatchToolStripMenuItem,
            this.iPAddressRangeToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.lDAPQueryToolStripMenuItem,
            this.mACAddressRangeToolStripMenuItem,
            this.messageBoxToolStripMenuItem,
            this.mSIQueryToolStripMenuItem,
            this.operatingSystemToolStripMenuItem,
            this.organizationalUnitToolStripMenuItem,
            this.pCMCIAPresentToolStripMenuItem,
            this.portableComputerToolStripMenuItem,
            this.processingModeToolStripMenuItem,
            this.rAMToolStripMenuItem,
            this.registryMatchToolStripMenuItem,
            this.securityGroupToolStripMenuItem,
            this.siteToolStripMenuItem,
            this.terminalSessionToolStripMenuItem,
            this.timeRangeToolStripMenuItem,
            this.userToolStripMenuItem1,
            this.wMIQueryToolStripMenuItem});
			this.btnNewItem.Image = ((System.Drawing.Image)(resources.GetObject("btnNewItem.Image")));
			this.btnNewItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnNewItem.Name = "btnNewItem";
			this.btnNewItem.Size = new System.Drawing.Size(71, 22);
			this.btnNewItem.Text = "New Item";
			this.btnNewItem.Click += new System.EventHandler(this.btnNewItem_Clicked);
			// 
			// batteryPresentToolStripMenuItem
			// 
			this.batteryPresentToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
			this.batteryPresentToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("batteryPresentToolStripMenuItem.Image")));
			this.batteryPresentToolStripMenuItem.Name = "batteryPresentToolStripMenuItem";
			this.batteryPresentToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.batteryPresentToolStripMenuItem.Text = "Battery Present";
			this.batteryPresentToolStripMenuItem.Click += new System.EventHandler(this.batteryPresentToolStripMenuItem_Click);
			// 
			// computerNameToolStripMenuItem
			// 
			this.computerNameToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("computerNameToolStripMenuItem.Image")));
			this.computerNameToolStripMenuItem.Name = "computerNameToolStripMenuItem";
			this.computerNameToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.computerNameToolStripMenuItem.Text = "Computer Name";
			this.computerNameToolStripMenuItem.Click += new System.EventHandler(this.computerNameToolStripMenuItem_Click);
			// 
			// cPUSpeedToolStripMenuItem
			// 
			this.cPUSpeedToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cPUSpeedToolStripMenuItem.Image")));
			this.cPUSpeedToolStripMenuItem.Name = "cPUSpeedToolStripMenuItem";
			this.cPUSpeedToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.cPUSpeedToolStripMenuItem.Text = "CPU Speed";
			this.cPUSpeedToolStripMenuItem.Click += new System.EventHandler(this.cPUSpeedToolStripMenuItem_Click);
			// 
			// dateMatchToolStripMenuItem
			// 
			this.dateMatchToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dateMatchToolStripMenuItem.Image")));
			this.dateMatchToolStripMenuItem.Name = "dateMatchToolStripMenuItem";
			this.dateMatchToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.dateMatchToolStripMenuItem.Text = "Date Match";
			this.dateMatchToolStripMenuItem.Click += new System.EventHandler(this.dateMatchToolStripMenuItem_Click);
			// 
			// dialupConnectionToolStripMenuItem1
			// 
			this.dialupConnectionToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("dialupConnectionToolStripMenuItem1.Image")));
			this.dialupConnectionToolStripMenuItem1.Name = "dialupConnectionToolStripMenuItem1";
			this.dialupConnectionToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.dialupConnectionToolStripMenuItem1.Text = "Dial-Up Connection";
			this.dialupConnectionToolStripMenuItem1.Click += new System.EventHandler(this.dialUpConnectionToolStripMenuItem_Click);
			// 
			// diskSpaceToolStripMenuItem
			// 
			this.diskSpaceToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("diskSpaceToolStripMenuItem.Image")));
			this.diskSpaceToolStripMenuItem.Name = "diskSpaceToolStripMenuItem";
			this.diskSpaceToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.diskSpaceToolStripMenuItem.Text = "Disk Space";
			this.diskSpaceToolStripMenuItem.Click += new System.EventHandler(this.diskSpaceToolStripMenuItem_Click);
			// 
			// domainToolStripMenuItem
			// 
			this.domainToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("domainToolStripMenuItem.Image")));
			this.domainToolStripMenuItem.Name = "domainToolStripMenuItem";
			this.domainToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.domainToolStripMenuItem.Text = "Domain";
			this.domainToolStripMenuItem.Click += new System.EventHandler(this.domainToolStripMenuItem_Click);
			// 
			// environmentVariableToolStripMenuItem
			// 
			this.environmentVariableToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("environmentVariableToolStripMenuItem.Image")));
			this.environmentVariableToolStripMenuItem.Name = "environmentVariableToolStripMenuItem";
			this.environmentVariableToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.environmentVariableToolStripMenuItem.Text = "Environment Variable";
			this.environmentVariableToolStripMenuItem.Click += new System.EventHandler(this.environmentVariableToolStripMenuItem_Click);
			// 
			// fileMatchToolStripMenuItem
			// 
			this.fileMatchToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("fileMatchToolStripMenuItem.Image")));
			this.fileMatchToolStripMenuItem.Name = "fileMatchToolStripMenuItem";
			this.fileMatchToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.fileMatchToolStripMenuItem.Text = "File Match";
			this.fileMatchToolStripMenuItem.Click += new System.EventHandler(this.fileMatchToolStripMenuItem_Click);
			// 
			// iPAddressRangeToolStripMenuItem
			// 
			this.iPAddressRangeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("iPAddressRangeToolStripMenuItem.Image")));
			this.iPAddressRangeToolStripMenuItem.Name = "iPAddressRangeToolStripMenuItem";
			this.iPAddressRangeToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.iPAddressRangeToolStripMenuItem.Text = "IP Address Range";
			this.iPAddressRangeToolStripMenuItem.Click += new System.EventHandler(this.iPAddressRangeToolStripMenuItem_Click);
			// 
			// languageToolStripMenuItem
			// 
			this.languageToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("languageToolStripMenuItem.Image")));
			this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
			this.languageToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.languageToolStripMenuItem.Text = "Language";
			this.languageToolStripMenuItem.Click += new System.EventHandler(this.languageToolStripMenuItem_Click);
			// 
			// lDAPQueryToolStripMenuItem
			// 
			this.lDAPQueryToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("lDAPQueryToolStripMenuItem.Image")));
			this.lDAPQueryToolStripMenuItem.Name = "lDAPQueryToolStripMenuItem";
			this.lDAPQueryToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.lDAPQueryToolStripMenuItem.Text = "LDAP Query";
			this.lDAPQueryToolStripMenuItem.Click += new System.EventHandler(this.lDAPQueryToolStripMenuItem_Click);
			// 
			// mACAddressRangeToolStripMenuItem
			// 
			this.mACAddressRangeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mACAddressRangeToolStripMenuItem.Image")));
			this.mACAddressRangeToolStripMenuItem.Name = "mACAddressRangeToolStripMenuItem";
			this.mACAddressRangeToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.mACAddressRangeToolStripMenuItem.Text = "MAC Address Range";
			this.mACAddressRangeToolStripMenuItem.Click += new System.EventHandler(this.macAddressRangeToolStripMenuItem_Click);
			// 
			// messageBoxToolStripMenuItem
			// 
			this.messageBoxToolStripMenuItem.Name = "messageBoxToolStripMenuItem";
			this.messageBoxToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.messageBoxToolStripMenuItem.Text = "Message Box";
			this.messageBoxToolStripMenuItem.Click += new System.EventHandler(this.messageBoxToolStripMenuItem_Click);
			// 
			// mSIQueryToolStripMenuItem
			// 
			this.mSIQueryToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mSIQueryToolStripMenuItem.Image")));
			this.mSIQueryToolStripMenuItem.Name = "mSIQueryToolStripMenuItem";
			this.mSIQueryToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.mSIQueryToolStripMenuItem.Text = "MSI Query";
			this.mSIQueryToolStripMenuItem.Click += new System.EventHandler(this.mSIQueryToolStripMenuItem_Click);
			// 
			// operatingSystemToolStripMenuItem
			// 
			this.operatingSystemToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("operatingSystemToolStripMenuItem.Image")));
			this.operatingSystemToolStripMenuItem.Name = "operatingSystemToolStripMenuItem";
			this.operatingSystemToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.operatingSystemToolStripMenuItem.Text = "Operating System";
			this.operatingSystemToolStripMenuItem.Click += new System.EventHandler(this.operatingSystemToolStripMenuItem_Click);
			// 
			// organizationalUnitToolStripMenuItem
			// 
			this.organizationalUnitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("organizationalUnitToolStripMenuItem.Image")));
			this.organizationalUnitToolStripMenuItem.Name = "organizationalUnitToolStripMenuItem";
			this.organizationalUnitToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.organizationalUnitToolStripMenuItem.Text = "Organizational Unit";
			this.organizationalUnitToolStripMenuItem.Click += new System.EventHandler(this.organizationalUnitToolStripMenuItem_Click);
			// 
			// pCMCIAPresentToolStripMenuItem
			// 
			this.pCMCIAPresentToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pCMCIAPresentToolStripMenuItem.Image")));
			this.pCMCIAPresentToolStripMenuItem.Name = "pCMCIAPresentToolStripMenuItem";
			this.pCMCIAPresentToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.pCMCIAPresentToolStripMenuItem.Text = "PCMCIA Present";
			this.pCMCIAPresentToolStripMenuItem.Click += new System.EventHandler(this.pCMCIAPresentToolStripMenuItem_Click);
			// 
			// portableComputerToolStripMenuItem
			// 
			this.portableComputerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("portableComputerToolStripMenuItem.Image")));
			this.portableComputerToolStripMenuItem.Name = "portableComputerToolStripMenuItem";
			this.portableComputerToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.portableComputerToolStripMenuItem.Text = "Portable Computer";
			this.portableComputerToolStripMenuItem.Click += new System.EventHandler(this.portableComputerToolStripMenuItem_Click);
			// 
			// processingModeToolStripMenuItem
			// 
			this.processingModeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("processingModeToolStripMenuItem.Image")));
			this.processingModeToolStripMenuItem.Name = "processingModeToolStripMenuItem";
			this.processingModeToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.processingModeToolStripMenuItem.Text = "Processing Mode";
			this.processingModeToolStripMenuItem.Click += new System.EventHandler(this.processingModeToolStripMenuItem_Click);
			// 
			// rAMToolStripMenuItem
			// 
			this.rAMToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("rAMToolStripMenuItem.Image")));
			this.rAMToolStripMenuItem.Name = "rAMToolStripMenuItem";
			this.rAMToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.rAMToolStripMenuItem.Text = "RAM";
			this.rAMToolStripMenuItem.Click += new System.EventHandler(this.rAMToolStripMenuItem_Click);
			// 
			// registryMatchToolStripMenuItem
			// 
			this.registryMatchToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("registryMatchToolStripMenuItem.Image")));
			this.registryMatchToolStripMenuItem.Name = "registryMatchToolStripMenuItem";
			this.registryMatchToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.registryMatchToolStripMenuItem.Text = "Registry Match";
			this.registryMatchToolStripMenuItem.Click += new System.EventHandler(this.registryMatchToolStripMenuItem_Click);
			// 
			// securityGroupToolStripMenuItem
			// 
			this.securityGroupToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("securityGroupToolStripMenuItem.Image")));
			this.securityGroupToolStripMenuItem.Name = "securityGroupToolStripMenuItem";
			this.securityGroupToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.securityGroupToolStripMenuItem.Text = "Security Group";
			this.securityGroupToolStripMenuItem.Click += new System.EventHandler(this.securityGroupToolStripMenuItem_Click);
			// 
			// siteToolStripMenuItem
			// 
			this.siteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("siteToolStripMenuItem.Image")));
			this.siteToolStripMenuItem.Name = "siteToolStripMenuItem";
			this.siteToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.siteToolStripMenuItem.Text = "Site";
			this.siteToolStripMenuItem.Click += new System.EventHandler(this.siteToolStripMenuItem_Click);
			// 
			// terminalSessionToolStripMenuItem
			// 
			this.terminalSessionToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("terminalSessionToolStripMenuItem.Image")));
			this.terminalSessionToolStripMenuItem.Name = "terminalSessionToolStripMenuItem";
			this.terminalSessionToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.terminalSessionToolStripMenuItem.Text = "Terminal Session";
			this.terminalSessionToolStripMenuItem.Click += new System.EventHandler(this.terminalSessionToolStripMenuItem_Click);
			// 
			// timeRangeToolStripMenuItem
			// 
			this.timeRangeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("timeRangeToolStripMenuItem.Image")));
			this.timeRangeToolStripMenuItem.Name = "timeRangeToolStripMenuItem";
			this.timeRangeToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.timeRangeToolStripMenuItem.Text = "Time Range";
			this.timeRangeToolStripMenuItem.Click += new System.EventHandler(this.timeRangeToolStripMenuItem_Click);
			// 
			// userToolStripMenuItem1
			// 
			this.userToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("userToolStripMenuItem1.Image")));
			this.userToolStripMenuItem1.Name = "userToolStripMenuItem1";
			this.userToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.userToolStripMenuItem1.Text = "User";
			this.userToolStripMenuItem1.Click += new System.EventHandler(this.userToolStripMenuItem_Click);
			// 
			// wMIQueryToolStripMenuItem
			// 
			this.wMIQueryToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("wMIQueryToolStripMenuItem.Image")));
			this.wMIQueryToolStripMenuItem.Name = "wMIQueryToolStripMenuItem";
			this.wMIQueryToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.wMIQueryToolStripMenuItem.Text = "WMI Query";
			this.wMIQueryToolStripMenuItem.Click += new System.EventHandler(this.wMIQueryToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// btnAddCollection
			// 
			this.btnAddCollection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnAddCollection.Image = ((System.Drawing.Image)(resources.GetObject("btnAddCollection.Image")));
			this.btnAddCollection.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnAddCollection.Name = "btnAddCollection";
			this.btnAddCollection.Size = new System.Drawing.Size(90, 22);
			this.btnAddCollection.Text = "Add Collection";
			this.btnAddCollection.Click += new System.EventHandler(this.btnAddCollection_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// btnItemOptions
			// 
			this.btnItemOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnItemOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.andToolStripMenuItem,
            this.orToolStripMenuItem,
            this.toolStripSeparator1,
            this.isToolStripMenuItem,
            this.isNotToolStripMenuItem,
            this.toolStripSeparator2,
            this.labelToolStripMenuItem});
			this.btnItemOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnItemOptions.Image")));
			this.btnItemOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnItemOptions.Name = "btnItemOptions";
			this.btnItemOptions.Size = new System.Drawing.Size(89, 22);
			this.btnItemOptions.Text = "Item Options";
			// 
			// andToolStripMenuItem
			// 
			this.andToolStripMenuItem.Checked = true;
			this.andToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.andToolStripMenuItem.Name = "andToolStripMenuItem";
			this.andToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.andToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.andToolStripMenuItem.Text = "And";
			this.andToolStripMenuItem.Click += new System.EventHandler(this.andToolStripMenuItem_Click);
			// 
			// orToolStripMenuItem
			// 
			this.orToolStripMenuItem.Name = "orToolStripMenuItem";
			this.orToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.orToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.orToolStripMenuItem.Text = "Or";
			this.orToolStripMenuItem.Click += new System.EventHandler(this.orToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(148, 6);
			// 
			// isToolStripMenuItem
			// 
			this.isToolStripMenuItem.Checked = true;
			this.isToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.isToolStripMenuItem.Name = "isToolStripMenuItem";
			this.isToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
			this.isToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.isToolStripMenuItem.Text = "Is";
			this.isToolStripMenuItem.Click += new System.EventHandler(this.isToolStripMenuItem_Click);
			// 
			// isNotToolStripMenuItem
			// 
			this.isNotToolStripMenuItem.Name = "isNotToolStripMenuItem";
			this.isNotToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F8;
			this.isNotToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.isNotToolStripMenuItem.Text = "Is Not";
			this.isNotToolStripMenuItem.Click += new System.EventHandler(this.isNotToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(148, 6);
			// 
			// labelToolStripMenuItem
			// 
			this.labelToolStripMenuItem.Name = "labelToolStripMenuItem";
			this.labelToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
			this.labelToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.labelToolStripMenuItem.Text = "Label...";
			this.labelToolStripMenuItem.Click += new System.EventHandler(this.labelToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// btnUp
			// 
			this.btnUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
			this.btnUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(23, 22);
			this.btnUp.Text = "toolStripButton2";
			this.btnUp.ToolTipText = "Move Up";
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnDown
			// 
			this.btnDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
			this.btnDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(23, 22);
			this.btnDown.Text = "toolStripButton3";
			this.btnDown.ToolTipText = "Move Down";
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// btnCut
			// 
			this.btnCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCut.Image = ((System.Drawing.Image)(resources.GetObject("btnCut.Image")));
			this.btnCut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnCut.Name = "btnCut";
			this.btnCut.Size = new System.Drawing.Size(23, 22);
			this.btnCut.Text = "toolStripButton4";
			this.btnCut.ToolTipText = "Cut";
			this.btnCut.Click += new System.EventHandler(this.btnCut_Click);
			// 
			// btnCopy
			// 
			this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
			this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(23, 22);
			this.btnCopy.Text = "toolStripButton5";
			this.btnCopy.ToolTipText = "Copy";
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// btnPasteSpecial
			// 
			this.btnPasteSpecial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
			this.btnPasteSpecial.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteAboveToolStripMenuItem,
            this.pasteBelowToolStripMenuItem});
			this.btnPasteSpecial.Image = ((System.Drawing.Image)(resources.GetObject("btnPasteSpecial.Image")));
			this.btnPasteSpecial.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPasteSpecial.Name = "btnPasteSpecial";
			this.btnPasteSpecial.Size = new System.Drawing.Size(13, 22);
			this.btnPasteSpecial.Text = "Paste Special";
			this.btnPasteSpecial.ToolTipText = "Paste";
			// 
			// pasteAboveToolStripMenuItem
			// 
			this.pasteAboveToolStripMenuItem.Name = "pasteAboveToolStripMenuItem";
			this.pasteAboveToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.pasteAboveToolStripMenuItem.Text = "Paste Above";
			this.pasteAboveToolStripMenuItem.Click += new System.EventHandler(this.pasteAboveToolStripMenuItem_Click);
			// 
			// pasteBelowToolStripMenuItem
			// 
			this.pasteBelowToolStripMenuItem.Name = "pasteBelowToolStripMenuItem";
			this.pasteBelowToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
			this.pasteBelowToolStripMenuItem.Text = "Paste Below";
			this.pasteBelowToolStripMenuItem.Click += new System.EventHandler(this.pasteBelowToolStripMenuItem_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
			this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(60, 22);
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// btnHelp
			// 
			this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
			this.btnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(52, 22);
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewItem,
            this.toolStripSeparator4,
            this.btnAddCollection,
            this.toolStripSeparator5,
            this.btnItemOptions,
            this.toolStripSeparator3,
            this.btnUp,
            this.btnDown,
            this.toolStripSeparator6,
            this.btnCut,
            this.btnCopy,
            this.btnPaste,
            this.btnPasteSpecial,
            this.btnDelete,
            this.toolStripSeparator7,
            this.btnHelp});
			this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(748, 25);
			this.toolStrip1.TabIndex = 2;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btnPaste
			// 
			this.btnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnPaste.Image")));
			this.btnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPaste.Name = "btnPaste";
			this.btnPaste.Size = new System.Drawing.Size(23, 22);
			this.btnPaste.Text = "Paste";
			this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addTargetingItemToolStripMenuItem,
            this.addCollectionToolStripMenuItem,
            this.toolStripSeparator8,
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem,
            this.toolStripSeparator9,
            this.itemOptionsToolStripMenuItem,
            this.toolStripSeparator10,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.pasteSpecialToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator11,
            this.helpToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(204, 270);
			// 
			// addTargetingItemToolStripMenuItem
			// 
			this.addTargetingItemToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.batteryPresentToolStripMenuItem1,
            this.computerNameToolStripMenuItem1,
            this.cPUSpeedToolStripMenuItem1,
            this.dateMatchToolStripMenuItem1,
            this.dialUpConnectionToolStripMenuItem,
            this.diskSpaceToolStripMenuItem1,
            this.domainToolStripMenuItem1,
            this.environmentVariableToolStripMenuItem1,
            this.fileMatchToolStripMenuItem1,
            this.iPAddressRangeToolStripMenuItem1,
            this.languageToolStripMenuItem1,
            this.lDAPQueryToolStripMenuItem1,
            this.mACAddressRangeToolStripMenuItem1,
            this.messageBoxToolStripMenuItem1,
            this.mSIQueryToolStripMenuItem1,
            this.operatingSystemToolStripMenuItem1,
            this.organizationalUnitToolStripMenuItem1,
            this.pCMCIAPresentToolStripMenuItem1,
            this.portableComputerToolStripMenuItem1,
            this.processingModeToolStripMenuItem1,
            this.rAMToolStripMenuItem1,
            this.registryMatchToolStripMenuItem1,
            this.securityGroupToolStripMenuItem1,
            this.siteToolStripMenuItem1,
            this.terminalSessionToolStripMenuItem1,
            this.timeRangeToolStripMenuItem1,
            this.userToolStripMenuItem,
            this.wMIQueryToolStripMenuItem1});
			this.addTargetingItemToolStripMenuItem.Name = "addTargetingItemToolStripMenuItem";
			this.addTargetingItemToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.addTargetingItemToolStripMenuItem.Text = "Add Targeting Item";
			this.addTargetingItemToolStripMenuItem.Click += new System.EventHandler(this.addTargetItem_Clicked);
			// 
			// batteryPresentToolStripMenuItem1
			// 
			this.batteryPresentToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("batteryPresentToolStripMenuItem1.Image")));
			this.batteryPresentToolStripMenuItem1.Name = "batteryPresentToolStripMenuItem1";
			this.batteryPresentToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.batteryPresentToolStripMenuItem1.Text = "Battery Present";
			this.batteryPresentToolStripMenuItem1.Click += new System.EventHandler(this.batteryPresentToolStrip_ContextMenuItem_Click);
			// 
			// computerNameToolStripMenuItem1
			// 
			this.computerNameToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("computerNameToolStripMenuItem1.Image")));
			this.computerNameToolStripMenuItem1.Name = "computerNameToolStripMenuItem1";
			this.computerNameToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.computerNameToolStripMenuItem1.Text = "Computer Name";
			this.computerNameToolStripMenuItem1.Click += new System.EventHandler(this.computerNameToolStrip_ContextMenuItem_Click);
			// 
			// cPUSpeedToolStripMenuItem1
			// 
			this.cPUSpeedToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("cPUSpeedToolStripMenuItem1.Image")));
			this.cPUSpeedToolStripMenuItem1.Name = "cPUSpeedToolStripMenuItem1";
			this.cPUSpeedToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.cPUSpeedToolStripMenuItem1.Text = "CPU Speed";
			this.cPUSpeedToolStripMenuItem1.Click += new System.EventHandler(this.cPUSpeedToolStrip_ContextMenuItem_Click);
			// 
			// dateMatchToolStripMenuItem1
			// 
			this.dateMatchToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("dateMatchToolStripMenuItem1.Image")));
			this.dateMatchToolStripMenuItem1.Name = "dateMatchToolStripMenuItem1";
			this.dateMatchToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.dateMatchToolStripMenuItem1.Text = "Date Match";
			this.dateMatchToolStripMenuItem1.Click += new System.EventHandler(this.dateMatchToolStrip_ContextMenuItem_Click);
			// 
			// dialUpConnectionToolStripMenuItem
			// 
			this.dialUpConnectionToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dialUpConnectionToolStripMenuItem.Image")));
			this.dialUpConnectionToolStripMenuItem.Name = "dialUpConnectionToolStripMenuItem";
			this.dialUpConnectionToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.dialUpConnectionToolStripMenuItem.Text = "Dial-Up Connection";
			this.dialUpConnectionToolStripMenuItem.Click += new System.EventHandler(this.dialUpConnectionToolStrip_ContextMenuItem_Click);
			// 
			// diskSpaceToolStripMenuItem1
			// 
			this.diskSpaceToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("diskSpaceToolStripMenuItem1.Image")));
			this.diskSpaceToolStripMenuItem1.Name = "diskSpaceToolStripMenuItem1";
			this.diskSpaceToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.diskSpaceToolStripMenuItem1.Text = "Disk Space";
			this.diskSpaceToolStripMenuItem1.Click += new System.EventHandler(this.diskSpaceToolStrip_ContextMenuItem_Click);
			// 
			// domainToolStripMenuItem1
			// 
			this.domainToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("domainToolStripMenuItem1.Image")));
			this.domainToolStripMenuItem1.Name = "domainToolStripMenuItem1";
			this.domainToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.domainToolStripMenuItem1.Text = "Domain";
			this.domainToolStripMenuItem1.Click += new System.EventHandler(this.domainToolStrip_ContextMenuItem_Click);
			// 
			// environmentVariableToolStripMenuItem1
			// 
			this.environmentVariableToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("environmentVariableToolStripMenuItem1.Image")));
			this.environmentVariableToolStripMenuItem1.Name = "environmentVariableToolStripMenuItem1";
			this.environmentVariableToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.environmentVariableToolStripMenuItem1.Text = "Environment Variable";
			this.environmentVariableToolStripMenuItem1.Click += new System.EventHandler(this.environmentVariableToolStrip_ContextMenuItem_Click);
			// 
			// fileMatchToolStripMenuItem1
			// 
			this.fileMatchToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("fileMatchToolStripMenuItem1.Image")));
			this.fileMatchToolStripMenuItem1.Name = "fileMatchToolStripMenuItem1";
			this.fileMatchToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.fileMatchToolStripMenuItem1.Text = "File Match";
			this.fileMatchToolStripMenuItem1.Click += new System.EventHandler(this.fileMatchToolStrip_ContextMenuItem_Click);
			// 
			// iPAddressRangeToolStripMenuItem1
			// 
			this.iPAddressRangeToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("iPAddressRangeToolStripMenuItem1.Image")));
			this.iPAddressRangeToolStripMenuItem1.Name = "iPAddressRangeToolStripMenuItem1";
			this.iPAddressRangeToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.iPAddressRangeToolStripMenuItem1.Text = "IP Address Range";
			this.iPAddressRangeToolStripMenuItem1.Click += new System.EventHandler(this.iPAddressRangeToolStrip_ContextMenuItem_Click);
			// 
			// languageToolStripMenuItem1
			// 
			this.languageToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("languageToolStripMenuItem1.Image")));
			this.languageToolStripMenuItem1.Name = "languageToolStripMenuItem1";
			this.languageToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.languageToolStripMenuItem1.Text = "Language";
			this.languageToolStripMenuItem1.Click += new System.EventHandler(this.languageToolStrip_ContextMenuItem_Click);
			// 
			// lDAPQueryToolStripMenuItem1
			// 
			this.lDAPQueryToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("lDAPQueryToolStripMenuItem1.Image")));
			this.lDAPQueryToolStripMenuItem1.Name = "lDAPQueryToolStripMenuItem1";
			this.lDAPQueryToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.lDAPQueryToolStripMenuItem1.Text = "LDAP Query";
			this.lDAPQueryToolStripMenuItem1.Click += new System.EventHandler(this.lDAPQueryToolStrip_ContextMenuItem_Click);
			// 
			// mACAddressRangeToolStripMenuItem1
			// 
			this.mACAddressRangeToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("mACAddressRangeToolStripMenuItem1.Image")));
			this.mACAddressRangeToolStripMenuItem1.Name = "mACAddressRangeToolStripMenuItem1";
			this.mACAddressRangeToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.mACAddressRangeToolStripMenuItem1.Text = "MAC Address Range";
			this.mACAddressRangeToolStripMenuItem1.Click += new System.EventHandler(this.macAddressRangeToolStrip_ContextMenuItem_Click);
			// 
			// messageBoxToolStripMenuItem1
			// 
			this.messageBoxToolStripMenuItem1.Name = "messageBoxToolStripMenuItem1";
			this.messageBoxToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.messageBoxToolStripMenuItem1.Text = "Message Box";
			this.messageBoxToolStripMenuItem1.Click += new System.EventHandler(this.messageBoxToolStrip_ContextMenuItem_Click);
			// 
			// mSIQueryToolStripMenuItem1
			// 
			this.mSIQueryToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("mSIQueryToolStripMenuItem1.Image")));
			this.mSIQueryToolStripMenuItem1.Name = "mSIQueryToolStripMenuItem1";
			this.mSIQueryToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.mSIQueryToolStripMenuItem1.Text = "MSI Query";
			this.mSIQueryToolStripMenuItem1.Click += new System.EventHandler(this.mSIQueryToolStrip_ContextMenuItem_Click);
			// 
			// operatingSystemToolStripMenuItem1
			// 
			this.operatingSystemToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("operatingSystemToolStripMenuItem1.Image")));
			this.operatingSystemToolStripMenuItem1.Name = "operatingSystemToolStripMenuItem1";
			this.operatingSystemToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.operatingSystemToolStripMenuItem1.Text = "Operating System";
			this.operatingSystemToolStripMenuItem1.Click += new System.EventHandler(this.operatingSystemToolStrip_ContextMenuItem_Click);
			// 
			// organizationalUnitToolStripMenuItem1
			// 
			this.organizationalUnitToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("organizationalUnitToolStripMenuItem1.Image")));
			this.organizationalUnitToolStripMenuItem1.Name = "organizationalUnitToolStripMenuItem1";
			this.organizationalUnitToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.organizationalUnitToolStripMenuItem1.Text = "Organizational Unit";
			this.organizationalUnitToolStripMenuItem1.Click += new System.EventHandler(this.organizationalUnitToolStrip_ContextMenuItem_Click);
			// 
			// pCMCIAPresentToolStripMenuItem1
			// 
			this.pCMCIAPresentToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("pCMCIAPresentToolStripMenuItem1.Image")));
			this.pCMCIAPresentToolStripMenuItem1.Name = "pCMCIAPresentToolStripMenuItem1";
			this.pCMCIAPresentToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.pCMCIAPresentToolStripMenuItem1.Text = "PCMCIA Present";
			this.pCMCIAPresentToolStripMenuItem1.Click += new System.EventHandler(this.pCMCIAPresentToolStrip_ContextMenuItem_Click);
			// 
			// portableComputerToolStripMenuItem1
			// 
			this.portableComputerToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("portableComputerToolStripMenuItem1.Image")));
			this.portableComputerToolStripMenuItem1.Name = "portableComputerToolStripMenuItem1";
			this.portableComputerToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.portableComputerToolStripMenuItem1.Text = "Portable Computer";
			this.portableComputerToolStripMenuItem1.Click += new System.EventHandler(this.portableComputerToolStrip_ContextMenuItem_Click);
			// 
			// processingModeToolStripMenuItem1
			// 
			this.processingModeToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("processingModeToolStripMenuItem1.Image")));
			this.processingModeToolStripMenuItem1.Name = "processingModeToolStripMenuItem1";
			this.processingModeToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.processingModeToolStripMenuItem1.Text = "Processing Mode";
			this.processingModeToolStripMenuItem1.Click += new System.EventHandler(this.processingModeToolStrip_ContextMenuItem_Click);
			// 
			// rAMToolStripMenuItem1
			// 
			this.rAMToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("rAMToolStripMenuItem1.Image")));
			this.rAMToolStripMenuItem1.Name = "rAMToolStripMenuItem1";
			this.rAMToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.rAMToolStripMenuItem1.Text = "RAM";
			this.rAMToolStripMenuItem1.Click += new System.EventHandler(this.rAMToolStrip_ContextMenuItem_Click);
			// 
			// registryMatchToolStripMenuItem1
			// 
			this.registryMatchToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("registryMatchToolStripMenuItem1.Image")));
			this.registryMatchToolStripMenuItem1.Name = "registryMatchToolStripMenuItem1";
			this.registryMatchToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.registryMatchToolStripMenuItem1.Text = "Registry Match";
			this.registryMatchToolStripMenuItem1.Click += new System.EventHandler(this.registryMatchToolStrip_ContextMenuItem_Click);
			// 
			// securityGroupToolStripMenuItem1
			// 
			this.securityGroupToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("securityGroupToolStripMenuItem1.Image")));
			this.securityGroupToolStripMenuItem1.Name = "securityGroupToolStripMenuItem1";
			this.securityGroupToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.securityGroupToolStripMenuItem1.Text = "Security Group";
			this.securityGroupToolStripMenuItem1.Click += new System.EventHandler(this.securityGroupToolStrip_ContextMenuItem_Click);
			// 
			// siteToolStripMenuItem1
			// 
			this.siteToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("siteToolStripMenuItem1.Image")));
			this.siteToolStripMenuItem1.Name = "siteToolStripMenuItem1";
			this.siteToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.siteToolStripMenuItem1.Text = "Site";
			this.siteToolStripMenuItem1.Click += new System.EventHandler(this.siteToolStrip_ContextMenuItem_Click);
			// 
			// terminalSessionToolStripMenuItem1
			// 
			this.terminalSessionToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("terminalSessionToolStripMenuItem1.Image")));
			this.terminalSessionToolStripMenuItem1.Name = "terminalSessionToolStripMenuItem1";
			this.terminalSessionToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.terminalSessionToolStripMenuItem1.Text = "Terminal Session";
			this.terminalSessionToolStripMenuItem1.Click += new System.EventHandler(this.terminalSessionToolStrip_ContextMenuItem_Click);
			// 
			// timeRangeToolStripMenuItem1
			// 
			this.timeRangeToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("timeRangeToolStripMenuItem1.Image")));
			this.timeRangeToolStripMenuItem1.Name = "timeRangeToolStripMenuItem1";
			this.timeRangeToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.timeRangeToolStripMenuItem1.Text = "Time Range";
			this.timeRangeToolStripMenuItem1.Click += new System.EventHandler(this.timeRangeToolStrip_ContextMenuItem_Click);
			// 
			// userToolStripMenuItem
			// 
			this.userToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("userToolStripMenuItem.Image")));
			this.userToolStripMenuItem.Name = "userToolStripMenuItem";
			this.userToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.userToolStripMenuItem.Text = "User";
			this.userToolStripMenuItem.Click += new System.EventHandler(this.userToolStrip_ContextMenuItem_Click);
			// 
			// wMIQueryToolStripMenuItem1
			// 
			this.wMIQueryToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("wMIQueryToolStripMenuItem1.Image")));
			this.wMIQueryToolStripMenuItem1.Name = "wMIQueryToolStripMenuItem1";
			this.wMIQueryToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
			this.wMIQueryToolStripMenuItem1.Text = "WMI Query";
			this.wMIQueryToolStripMenuItem1.Click += new System.EventHandler(this.wMIQueryToolStrip_ContextMenuItem_Click);
			// 
			// addCollectionToolStripMenuItem
			// 
			this.addCollectionToolStripMenuItem.Name = "addCollectionToolStripMenuItem";
			this.addCollectionToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.addCollectionToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.addCollectionToolStripMenuItem.Text = "Add Collection";
			this.addCollectionToolStripMenuItem.Click += new System.EventHandler(this.addCollectionToolStripMenuItem_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(200, 6);
			// 
			// moveUpToolStripMenuItem
			// 
			this.moveUpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("moveUpToolStripMenuItem.Image")));
			this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
			this.moveUpToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
			this.moveUpToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.moveUpToolStripMenuItem.Text = "Move Up";
			this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);
			// 
			// moveDownToolStripMenuItem
			// 
			this.moveDownToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("moveDownToolStripMenuItem.Image")));
			this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
			this.moveDownToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
			this.moveDownToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.moveDownToolStripMenuItem.Text = "Move Down";
			this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(200, 6);
			// 
			// itemOptionsToolStripMenuItem
			// 
			this.itemOptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.andToolStripMenuItem1,
            this.orToolStripMenuItem1,
            this.toolStripSeparator12,
            this.isToolStripMenuItem1,
            this.isNotToolStripMenuItem1,
            this.toolStripSeparator13,
            this.labelToolStripMenuItem1});
			this.itemOptionsToolStripMenuItem.Name = "itemOptionsToolStripMenuItem";
			this.itemOptionsToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.itemOptionsToolStripMenuItem.Text = "Item Options";
			// 
			// andToolStripMenuItem1
			// 
			this.andToolStripMenuItem1.Checked = true;
			this.andToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.andToolStripMenuItem1.Name = "andToolStripMenuItem1";
			this.andToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.andToolStripMenuItem1.Size = new System.Drawing.Size(151, 22);
			this.andToolStripMenuItem1.Text = "And";
			this.andToolStripMenuItem1.Click += new System.EventHandler(this.andToolStripMenuItem_Click);
			// 
			// orToolStripMenuItem1
			// 
			this.orToolStripMenuItem1.Name = "orToolStripMenuItem1";
			this.orToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.orToolStripMenuItem1.Size = new System.Drawing.Size(151, 22);
			this.orToolStripMenuItem1.Text = "Or";
			this.orToolStripMenuItem1.Click += new System.EventHandler(this.orToolStripMenuItem_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(148, 6);
			// 
			// isToolStripMenuItem1
			// 
			this.isToolStripMenuItem1.Checked = true;
			this.isToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.isToolStripMenuItem1.Name = "isToolStripMenuItem1";
			this.isToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F7;
			this.isToolStripMenuItem1.Size = new System.Drawing.Size(151, 22);
			this.isToolStripMenuItem1.Text = "Is";
			this.isToolStripMenuItem1.Click += new System.EventHandler(this.isToolStripMenuItem_Click);
			// 
			// isNotToolStripMenuItem1
			// 
			this.isNotToolStripMenuItem1.Name = "isNotToolStripMenuItem1";
			this.isNotToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F8;
			this.isNotToolStripMenuItem1.Size = new System.Drawing.Size(151, 22);
			this.isNotToolStripMenuItem1.Text = "Is Not";
			this.isNotToolStripMenuItem1.Click += new System.EventHandler(this.isNotToolStripMenuItem_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(148, 6);
			// 
			// labelToolStripMenuItem1
			// 
			this.labelToolStripMenuItem1.Name = "labelToolStripMenuItem1";
			this.labelToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
			this.labelToolStripMenuItem1.Size = new System.Drawing.Size(151, 22);
			this.labelToolStripMenuItem1.Text = "Label...";
			this.labelToolStripMenuItem1.Click += new System.EventHandler(this.labelToolStripMenuItem_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(200, 6);
			// 
			// cutToolStripMenuItem
			// 
			this.cutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cutToolStripMenuItem.Image")));
			this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
			this.cutToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.cutToolStripMenuItem.Text = "Cut";
			this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem.Image")));
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.copyToolStripMenuItem.Text = "Copy";
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// pasteToolStripMenuItem
			// 
			this.pasteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolStripMenuItem.Image")));
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.pasteToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.pasteToolStripMenuItem.Text = "Paste";
			this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
			// 
			// pasteSpecialToolStripMenuItem
			// 
			this.pasteSpecialToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteAboveToolStripMenuItem1,
            this.pasteBelowToolStripMenuItem1});
			this.pasteSpecialToolStripMenuItem.Name = "pasteSpecialToolStripMenuItem";
			this.pasteSpecialToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.pasteSpecialToolStripMenuItem.Text = "Paste Special";
			// 
			// pasteAboveToolStripMenuItem1
			// 
			this.pasteAboveToolStripMenuItem1.Name = "pasteAboveToolStripMenuItem1";
			this.pasteAboveToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
			this.pasteAboveToolStripMenuItem1.Text = "Paste Above";
			this.pasteAboveToolStripMenuItem1.Click += new System.EventHandler(this.pasteAboveToolStripMenuItem_Click);
			// 
			// pasteBelowToolStripMenuItem1
			// 
			this.pasteBelowToolStripMenuItem1.Name = "pasteBelowToolStripMenuItem1";
			this.pasteBelowToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
			this.pasteBelowToolStripMenuItem1.Text = "Paste Below";
			this.pasteBelowToolStripMenuItem1.Click += new System.EventHandler(this.pasteBelowToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItem.Image")));
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(200, 6);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripMenuItem.Image")));
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.helpToolStripMenuItem.Text = "Help";
			this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
			// 
			// FilterMain
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tvwItems);
			this.Controls.Add(this.toolStrip1);
			this.Name = "FilterMain";
			this.Size = new System.Drawing.Size(748, 519);
			this.Resize += new System.EventHandler(this.FilterMain_Resize);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
    }
}
