/*
 * Wizard page that hosts a CD-ROM rule control and connects it to the surrounding rule wizard. The
 * page keeps no rule data of its own: FilePath and validity are read from or passed to the
 * embedded control. On activation, and whenever the control raises RuleControlChanged, the page
 * asks the wizard to recompute its following pages. The constructor takes the logo from the wizard
 * when it has one, loads localized texts, hides the help link until HelpLinkText is assigned, and
 * anchors the layout for the reading direction.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

namespace CymeTec.Wizard.RuleWizard
{
    /// <summary>
    /// Summary description for CDROMRulePage.
    /// </summary>
    public class CDROMRulePage : Wizard.Framework.WizardPage, IRuleWizardPage
    {
        #region Vars

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Holds the label and the rule control, anchored left or right by the constructor
        /// depending on UI culture.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.LinkLabel cdRomRulePageHelpLinkLabel;
        private System.Windows.Forms.Label cdRomRulePageLabel;
        /// <summary>
        /// Its RuleControlChanged event is wired in InitializeComponent to refresh the wizard's
        /// next pages.
        /// </summary>
        private CDROMRuleControl cdRomRuleControl;

        /// <summary>
        /// FilePath
        /// </summary>
        public string FilePath
        {
            get
            {
                // Pure pass-through, so the page's value always matches the control's.
                return this.cdRomRuleControl.FilePath;
            }
            set
            {
                this.cdRomRuleControl.FilePath = value;
            }
        }

        /// <summary>
        /// Help Link
        /// </summary>
        internal string HelpLinkText
        {
            set
            {
                // Write-only; assigning text is the only thing in this class that makes the help
                // link visible.
                this.cdRomRulePageHelpLinkLabel.Text = value;
                this.cdRomRulePageHelpLinkLabel.Visible = true;
            }
        }

        #endregion Vars

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CDROMRulePage"/> class.
        /// </summary>
        /// <param name="wiz">The wiz.</param>
        /// <param name="id">The id.</param>
        public CDROMRulePage(CymeTec.Wizard.Framework.WizardForm wiz, string id)
            : base(wiz)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Overwrites the "CDROMRulePage" name set in InitializeComponent, so Id and Name both
            // equal the given id.
            base.Id = id;
            base.Name = id;

            // The null check guards the Logo access; a wiz that is not a RuleWizard makes this
            // cast throw.
            if (wiz != null && ((RuleWizard)wiz).Logo != null)
                this.Logo = ((RuleWizard)wiz).Logo;
            else
                this.Logo = ResourcesNeutral.rulelogo;

            // When wiz is null the cast yields null, so the control gets a null RuleWizard.
            this.cdRomRuleControl.RuleWizard = (RuleWizard)wiz;
            this.Headline = CymeTec.Wizard.RuleWizard.Properties.Resources.CDROMRulePageHeadline;
            this.StepTitle = CymeTec.Wizard.RuleWizard.Properties.Resources.CDROMRulePageStepTitle;
            this.cdRomRulePageLabel.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.CDROMRulePageLabel;
            // Runs after InitializeComponent, so the link starts hidden whatever the resources
            // set.
            this.cdRomRulePageHelpLinkLabel.Visible = false;
            // For example, in a right-to-left culture the panel sticks to the top-right corner
            // instead of the top-left.
            if (!CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                this.flowLayoutPanel1.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            else
                this.flowLayoutPanel1.Anchor = AnchorStyles.Right | AnchorStyles.Top;
        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// Fires when wizard page is activated
        /// </summary>
        public override void OnActivated()
        {
            // Base activation runs first, then the wizard re-evaluates which pages follow using
            // the current validity.
            base.OnActivated();
            ((IRuleWizardForm)this.Wizard).ManageNextPages();
            cdRomRuleControl.Focus();
        }

        #region EvHandlers

        /// <summary>
        /// Invoke Rules CDRom rule help
        /// </summary>
        /// <param name="sender">Source </param>
        /// <param name="e">Event data </param>
        private void CDROMRulePageHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((IRuleWizardForm)this.Wizard).InvokeHelp(base.HelpKeyword);
        }

        /// <summary>
        /// Raised by CDRomRuleControl when its validity state is changed
        /// </summary>
        private void CDROMRuleControl_RuleControlChanged(object sender, RuleControlChangedEventArgs e)
        {
            ((IRuleWizardForm)this.Wizard).ManageNextPages();
        }

        #endregion EvHandlers

        #endregion Events

        #region Methods

        #region IRuleWizardPage Members

        /// <summary>
        /// Returns True or False whether or not the given page is valid
        /// </summary>
        /// <returns><c>true</c> if the specified pages is valid; otherwise, <c>false</c>.</returns>
        public bool Validates()
        {
            // Validity is whatever the embedded control reports at call time; the page adds no
            // checks.
            return this.cdRomRuleControl.Validates;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, and only on explicit disposal; the
            // base handles the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDROMRulePage));
            this.cdRomRulePageLabel = new System.Windows.Forms.Label();
            this.cdRomRulePageHelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cdRomRuleControl = new CymeTec.Wizard.RuleWizard.CDROMRuleControl();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            resources.ApplyResources(this.infoPanel, "infoPanel");
            // 
            // cdRomRulePageLabel
            // 
            resources.ApplyResources(this.cdRomRulePageLabel, "cdRomRulePageLabel");
            this.cdRomRulePageLabel.Name = "cdRomRulePageLabel";
            // 
            // cdRomRulePageHelpLinkLabel
            // 
            resources.ApplyResources(this.cdRomRulePageHelpLinkLabel, "cdRomRulePageHelpLinkLabel");
            this.cdRomRulePageHelpLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.cdRomRulePageHelpLinkLabel.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.cdRomRulePageHelpLinkLabel.Name = "cdRomRulePageHelpLinkLabel";
            this.cdRomRulePageHelpLinkLabel.TabStop = true;
            this.cdRomRulePageHelpLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.CDROMRulePageHelpLinkLabel_LinkClicked);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.cdRomRulePageLabel);
            this.flowLayoutPanel1.Controls.Add(this.cdRomRuleControl);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // cdRomRuleControl
            // 
            this.cdRomRuleControl.FilePath = null;
            resources.ApplyResources(this.cdRomRuleControl, "cdRomRuleControl");
            this.cdRomRuleControl.Name = "cdRomRuleControl";
            this.cdRomRuleControl.RuleControlChanged += new CymeTec.Wizard.RuleWizard.RuleControlChangedEventHandler(this.CDROMRuleControl_RuleControlChanged);
            // 
            // CDROMRulePage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.cdRomRulePageHelpLinkLabel);
            this.InfoRTBoxSize = new System.Drawing.Size(470, 96);
            this.Name = "CDROMRulePage";
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.Controls.SetChildIndex(this.cdRomRulePageHelpLinkLabel, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion Methods
    }
}
