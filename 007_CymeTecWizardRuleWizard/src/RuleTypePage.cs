/*
 * Lets the user pick one of eight rule types from a drop-down and rebuilds the wizard steps that
 * follow this page to match. The constructor fills the combo box with pairs of rule type and
 * localized label. When the selection changes, the handler first stores the type in RuleType,
 * which sets the notes text. It then calls SelectionChanged, which replaces this page's sub-pages
 * with the type-specific page plus SecurityPage. Both this page and OnActivated ask the wizard to
 * recompute its next pages through ManageNextPages.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Generic;

namespace CymeTec.Wizard.RuleWizard
{
    public class RuleTypePage : CymeTec.Wizard.Framework.WizardPage, IRuleWizardPage
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        System.ComponentModel.IContainer components;

        /// <summary>
        /// Backing field for RuleType; it keeps the enum's default value until the combo box
        /// handler first assigns it.
        /// </summary>
        RuleTypeEnum _ruleType;

        /// <summary>
        /// The same Id string becomes both the wizard page Id and the control Name.
        /// </summary>
        public RuleTypePage(CymeTec.Wizard.Framework.WizardForm wiz, string Id)
            : base(wiz)
        {
            InitializeComponent();

            base.Id = Id;

            Name = Id;
            
            Logo = ResourcesNeutral.rulelogo;

            Headline= Properties.Resources.RuleTypeHeadline;
            StepTitle = Properties.Resources.RuleTypeStepTitle;
            this.ruleTypeLabel.Text = Properties.Resources.RuleTypeLabel;
            this.SelectRuleTypeLabel.Text = Properties.Resources.SelectRuleTypeLabel;
            // The list order is the combo order, so index 0 (Publisher) is the initial selection;
            // TypeRuleFolder is not offered here even though RuleType and SelectionChanged handle
            // it.
            var types = new List<KeyValuePair<RuleTypeEnum, string>>();
            types.Add( new KeyValuePair<RuleTypeEnum, string>( RuleTypeEnum.TypeRulePublisher, Properties.Resources.TypeRulePublisher ) );
            types.Add( new KeyValuePair<RuleTypeEnum, string>( RuleTypeEnum.TypeRulePath, Properties.Resources.TypeRulePath ) );
            types.Add( new KeyValuePair<RuleTypeEnum, string>( RuleTypeEnum.TypeRuleHash, Properties.Resources.TypeRuleHash ) );
            types.Add( new KeyValuePair<RuleTypeEnum, string>( RuleTypeEnum.TypeRuleMSIPath, Properties.Resources.TypeRuleMSIPath ) );
            types.Add( new KeyValuePair<RuleTypeEnum, string>( RuleTypeEnum.TypeRuleActiveX, Properties.Resources.TypeRuleActiveX ) );
            types.Add( new KeyValuePair<RuleTypeEnum, string>( RuleTypeEnum.TypeRuleShell, Properties.Resources.TypeRuleShell ) );
            types.Add( new KeyValuePair<RuleTypeEnum, string>( RuleTypeEnum.TypeRuleCDROM, Properties.Resources.TypeRuleCDROM ) );
            types.Add( new KeyValuePair<RuleTypeEnum, string>( RuleTypeEnum.TypeRuleUAC, Properties.Resources.TypeRuleUAC ) );

            // The handler casts SelectedItem straight to KeyValuePair<RuleTypeEnum, string>, so
            // the items bound here must keep that exact type or the cast throws
            // InvalidCastException.
            this.SelectRuleTypeCmbBx.DataSource = types;
            this.SelectRuleTypeCmbBx.DisplayMember = "Value";
            this.SelectRuleTypeCmbBx.ValueMember = "Key";
            this.SelectRuleTypeCmbBx.SelectedIndex = 0;
            this.NotesGrpBx.Text = Properties.Resources.NotesGrpBx;

            // The help link stays hidden until HelpLinkText assigns text to it.
            ruleTypePageHelpLinkLabel.Visible = false;

            // Right-to-left UI cultures anchor the layout panel to the top right instead of the
            // top left.
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                flowLayoutPanel2.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            }
            else
            {
                flowLayoutPanel2.Anchor = ((AnchorStyles.Top | AnchorStyles.Left));
            }
        }

        public RuleTypeEnum RuleType
        {
            get
            {
                return this._ruleType;
            }
            set
            {
                // There is no default case, so a value not listed leaves NotesLabel unchanged but
                // is still stored.
                switch (value)
                {
                    case RuleTypeEnum.TypeRulePath:
                        NotesLabel.Text = Properties.Resources.PathNotesLabel;
                        break;
                    case RuleTypeEnum.TypeRuleHash:
                        NotesLabel.Text = Properties.Resources.HashNotesLabel;
                        break;
                    case RuleTypeEnum.TypeRulePublisher:
                        this.NotesLabel.Text = Properties.Resources.PublisherNotesLabel;
                        break;
                    case RuleTypeEnum.TypeRuleFolder:
                        this.NotesLabel.Text = Properties.Resources.FolderNotesLabel;
                        break;
                    case RuleTypeEnum.TypeRuleMSIPath:
                        this.NotesLabel.Text = Properties.Resources.TypeRuleMSIPathLabel;
                        break;
                    case RuleTypeEnum.TypeRuleActiveX:
                        this.NotesLabel.Text = Properties.Resources.TypeRuleActiveXLabel;
                        break;
                    case RuleTypeEnum.TypeRuleShell:
                        this.NotesLabel.Text = Properties.Resources.TypeRuleShellLabel;
                        break;
                    case RuleTypeEnum.TypeRuleCDROM:
                        this.NotesLabel.Text = Properties.Resources.TypeRuleCDROMLabel;
                        break;
                    case RuleTypeEnum.TypeRuleUAC:
                        this.NotesLabel.Text = Properties.Resources.TypeRuleUACLabel;
                        break;
                }
                this._ruleType = value;
            }
        }

        /// <summary>
        /// Write-only; assigning any value, even an empty one, also makes the link visible.
        /// </summary>
        internal string HelpLinkText
        {
            set
            {
                this.ruleTypePageHelpLinkLabel.Text = value;
                this.ruleTypePageHelpLinkLabel.Visible = true;
            }
        }

        #region WizardForm Methods

        /// <summary>
        /// When the page is activated by the wizard
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();
            // The cast requires the hosting wizard to implement IRuleWizardForm, otherwise it
            // throws InvalidCastException.
            IRuleWizardForm wiz = (IRuleWizardForm)Wizard;
            wiz.ManageNextPages();
        }

        /// <summary>
        /// When the user clicks Next button
        /// </summary>
        /// <returns></returns>
        public bool Validates()
        {
            // Always true, so this page never blocks the Next button.
            return true;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Clearing first keeps sub-pages from piling up across changes. For example, after Path
        /// then Hash, only HashRulePage and SecurityPage remain. The casts require Wizard to be a
        /// RuleWizard.
        /// </summary>
        void SelectionChanged()
        {
            RemoveAllSubPages();

            // Reads the RuleType already stored by the handler and overwrites the notes text the
            // setter chose; for MSIPath the label ends as MSINotesLabel rather than
            // TypeRuleMSIPathLabel.
            switch (RuleType)
            {
                case RuleTypeEnum.TypeRulePath:
                    NotesLabel.Text = Properties.Resources.PathNotesLabel;
                    AddSubPage(((RuleWizard)Wizard).PathRulePage);
                    AddSubPage(((RuleWizard)Wizard).SecurityPage);
                    ((IRuleWizardForm)Wizard).ManageNextPages();
                    break;
                case RuleTypeEnum.TypeRuleHash:
                    NotesLabel.Text = Properties.Resources.HashNotesLabel;
                    AddSubPage(((RuleWizard)Wizard).HashRulePage);
                    AddSubPage(((RuleWizard)Wizard).SecurityPage);
                    ((IRuleWizardForm)Wizard).ManageNextPages();
                    break;
                case RuleTypeEnum.TypeRuleMSIPath:
                    NotesLabel.Text = Properties.Resources.MSINotesLabel;
                    AddSubPage(((RuleWizard)Wizard).MSIRulePage);
                    AddSubPage(((RuleWizard)Wizard).SecurityPage);
                    ((IRuleWizardForm)Wizard).ManageNextPages();
                    break;
                case RuleTypeEnum.TypeRuleShell:
                    NotesLabel.Text = Properties.Resources.TypeRuleShellLabel;
                    AddSubPage(((RuleWizard)Wizard).ShellRulePage);
                    AddSubPage(((RuleWizard)Wizard).SecurityPage);
                    ((IRuleWizardForm)Wizard).ManageNextPages();
                    break;
                case RuleTypeEnum.TypeRulePublisher:
                    NotesLabel.Text = Properties.Resources.PublisherNotesLabel;
                    AddSubPage(((RuleWizard)Wizard).PublisherRulePage);
                    AddSubPage(((RuleWizard)Wizard).SecurityPage);
                    ((IRuleWizardForm)Wizard).ManageNextPages();
                    break;
                // Folder adds no sub-pages and does not call ManageNextPages, so after
                // RemoveAllSubPages this page has no sub-pages.
                case RuleTypeEnum.TypeRuleFolder:
                    NotesLabel.Text = Properties.Resources.FolderNotesLabel;
                    break;
                case RuleTypeEnum.TypeRuleActiveX:
                    NotesLabel.Text = Properties.Resources.TypeRuleActiveXLabel;
                    AddSubPage(((RuleWizard)Wizard).ActiveXRulePage);
                    AddSubPage(((RuleWizard)Wizard).SecurityPage);
                    ((IRuleWizardForm)Wizard).ManageNextPages();
                    break;
                case RuleTypeEnum.TypeRuleCDROM:
                    NotesLabel.Text = Properties.Resources.TypeRuleCDROMLabel;
                    AddSubPage(((RuleWizard)Wizard).CDROMRulePage);
                    AddSubPage(((RuleWizard)Wizard).SecurityPage);
                    ((IRuleWizardForm)Wizard).ManageNextPages();
                    break;
                case RuleTypeEnum.TypeRuleUAC:
                    NotesLabel.Text = Properties.Resources.TypeRuleUACLabel;
                    AddSubPage(((RuleWizard)Wizard).UACRulePage);
                    AddSubPage(((RuleWizard)Wizard).SecurityPage);
                    ((IRuleWizardForm)Wizard).ManageNextPages();
                    break;
            }
        }
        #endregion

        private void SelectRuleTypeCmbBx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "as" cast plus the null check ignores senders that are not a ComboBox.
            var selection = sender as ComboBox;
            if (selection != null)
            {
                var ruleType = (KeyValuePair<RuleTypeEnum, string>)selection.SelectedItem;
                // RuleType must be assigned before SelectionChanged runs, since SelectionChanged
                // switches on the stored value, not on the combo box.
                this.RuleType = ruleType.Key;
                this.SelectionChanged();
            }
        }

        /// <summary>
        /// Standard Windows Forms disposal: the components container is released only on an
        /// explicit dispose, then the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void RuleTypePageHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the page's HelpKeyword to the wizard's help handler; this needs Wizard to be
            // an IRuleWizardForm.
            IRuleWizardForm wiz = (IRuleWizardForm)Wizard;
            wiz.InvokeHelp(HelpKeyword);
        }

        /// <summary>
        /// Designer layout: the resource manager applies localized sizes, positions and text to
        /// each control. Layout is suspended until every child is added. The SetChildIndex calls
        /// run in sequence, each moving a control to the front, so infoPanel ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleTypePage));
            this.ruleTypeLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.NotesGrpBx = new System.Windows.Forms.GroupBox();
            this.NotesLabel = new System.Windows.Forms.Label();
            this.ruleTypePageHelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.SelectRuleTypeLabel = new System.Windows.Forms.Label();
            this.SelectRuleTypeCmbBx = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel1.SuspendLayout();
            this.NotesGrpBx.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            resources.ApplyResources(this.infoPanel, "infoPanel");
            // 
            // ruleTypeLabel
            // 
            resources.ApplyResources(this.ruleTypeLabel, "ruleTypeLabel");
            this.ruleTypeLabel.Name = "ruleTypeLabel";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.NotesGrpBx);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // NotesGrpBx
            // 
            resources.ApplyResources(this.NotesGrpBx, "NotesGrpBx");
            this.NotesGrpBx.Controls.Add(this.NotesLabel);
            this.NotesGrpBx.Name = "NotesGrpBx";
            this.NotesGrpBx.TabStop = false;
            // 
            // NotesLabel
            // 
            resources.ApplyResources(this.NotesLabel, "NotesLabel");
            this.NotesLabel.Name = "NotesLabel";
            // 
            // ruleTypePageHelpLinkLabel
            // 
            resources.ApplyResources(this.ruleTypePageHelpLinkLabel, "ruleTypePageHelpLinkLabel");
            this.ruleTypePageHelpLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ruleTypePageHelpLinkLabel.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.ruleTypePageHelpLinkLabel.Name = "ruleTypePageHelpLinkLabel";
            this.ruleTypePageHelpLinkLabel.TabStop = true;
            this.ruleTypePageHelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.RuleTypePageHelpLinkLabel_LinkClicked);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.ruleTypeLabel);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.SelectRuleTypeLabel);
            this.flowLayoutPanel3.Controls.Add(this.SelectRuleTypeCmbBx);
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // SelectRuleTypeLabel
            // 
            resources.ApplyResources(this.SelectRuleTypeLabel, "SelectRuleTypeLabel");
            this.SelectRuleTypeLabel.Name = "SelectRuleTypeLabel";
            // 
            // SelectRuleTypeCmbBx
            // 
            resources.ApplyResources(this.SelectRuleTypeCmbBx, "SelectRuleTypeCmbBx");
            this.SelectRuleTypeCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectRuleTypeCmbBx.FormattingEnabled = true;
            this.SelectRuleTypeCmbBx.Name = "SelectRuleTypeCmbBx";
            this.SelectRuleTypeCmbBx.SelectedIndexChanged += new System.EventHandler(this.SelectRuleTypeCmbBx_SelectedIndexChanged);
            // 
            // RuleTypePage
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.ruleTypePageHelpLinkLabel);
            this.Controls.Add(this.flowLayoutPanel2);
            this.InfoRTBoxSize = new System.Drawing.Size(435, 96);
            this.Name = "RuleTypePage";
            this.Controls.SetChildIndex(this.flowLayoutPanel2, 0);
            this.Controls.SetChildIndex(this.ruleTypePageHelpLinkLabel, 0);
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.NotesGrpBx.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Controls created in InitializeComponent; the constructor and event handlers rely on them
        /// being non-null after it runs.
        /// </summary>
        private System.Windows.Forms.Label ruleTypeLabel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.ComboBox SelectRuleTypeCmbBx;
        private System.Windows.Forms.Label SelectRuleTypeLabel;
        private System.Windows.Forms.Label NotesLabel;
        private System.Windows.Forms.GroupBox NotesGrpBx;
        private System.Windows.Forms.LinkLabel ruleTypePageHelpLinkLabel;
    }
}
