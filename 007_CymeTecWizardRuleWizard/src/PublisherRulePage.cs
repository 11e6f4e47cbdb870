/*
 * Wraps a PublisherRuleControl in a rule-wizard page. The constructor builds the controls, takes
 * the logo from the owning RuleWizard when it has one, hides the help link, anchors the control to
 * the start of the reading direction and sets its file filter. PublisherProperties, validation and
 * name generation all pass straight through to the control. Each activation and each
 * RuleControlChanged from the control asks the wizard to recompute its following pages, and the
 * help link stays hidden until HelpLinkText is assigned.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization; 
using System.Security.Cryptography.X509Certificates;

using CymeTec.Wizard.Framework;
using CymeTec.GPO.Policy;

namespace CymeTec.Wizard.RuleWizard
{
    /// <summary>
    /// A wizard page that handles specification of file.
    /// </summary>
    public class PublisherRulePage : WizardPage, IRuleWizardPage
    {
        #region DESIGNER

        private System.Windows.Forms.LinkLabel publisherRulePageHelpLinkLabel;
        private PublisherRuleControl publisherRuleControl;
        private System.ComponentModel.IContainer components;

        #endregion DESIGNER

        #region CONSTRUCTORS

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="wiz">The wizard form containing the page</param>
        /// <param name="Id">The page ID</param>
        public PublisherRulePage(WizardForm wiz, string Id)
            : base(wiz)
        {

            //
            // Call automatically generated code
            //
            InitializeComponent();

            //
            // Set Id and page appearance
            //
            this.Id = Id;
            this.Name = Id;
            // A non-null wiz must be a RuleWizard because it is cast before its Logo is read; a
            // null wizard, or one whose Logo is null, falls back to the neutral resource logo.
            if (wiz != null && ((RuleWizard)wiz).Logo != null)
            {
                this.Logo = ((RuleWizard)wiz).Logo;
            }
            else
            {
                this.Logo = ResourcesNeutral.rulelogo;
            }            
            this.Headline = CymeTec.Wizard.RuleWizard.Properties.Resources.PublisherRulePageHeadline;
			this.StepTitle = CymeTec.Wizard.RuleWizard.Properties.Resources.PublisherRulePageStepTitle;

            //
            // Hide the help link
            //
            publisherRulePageHelpLinkLabel.Visible = false;

            //
            // Set Anchoring based on Culture
            //
            if (!CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                // Left-to-right cultures pin the control to the top left, and the else branch
                // mirrors this to the top right for right-to-left cultures.
                publisherRuleControl.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            }
            else
            {
                publisherRuleControl.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            }

            // The filter string is display-text and pattern pairs separated by '|', giving three
            // choices: .exe, .msi and .msp files.
            publisherRuleControl.Filter = "Executable Files (*.exe)|*.exe|Windows Installer Files (*.msi)|*.msi|Windows Installer Patches (*.msp)|*.msp";
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// The Publisher Properties in the control.
        /// </summary>
        public Dictionary<PublisherPropertyEnum, string> PublisherProperties
        {
            get { return this.publisherRuleControl.PublisherProperties; }
            set { this.publisherRuleControl.PublisherProperties = value; }
        }

        /// <summary>
        /// The HelpLinkText of the helpLinkLabel
        /// As it is a text for this LinkLabel's Link it must be always visible.
        /// </summary>
        internal string HelpLinkText
        {
            set
            {
                // Any assignment reveals the link again after the constructor hid it; there is no
                // getter, so the text can only be set from here.
                publisherRulePageHelpLinkLabel.Text = value;
                publisherRulePageHelpLinkLabel.Visible = true;
            }
        }
        #endregion PROPERTIES

        #region OVERRIDES

        /// <summary>
        /// Called when the page is displayed.
        /// </summary>
        public override void OnActivated()
        {
            // Base activation runs first, then the wizard recomputes the following pages from the
            // control's current state before focus moves into the control.
            base.OnActivated();
            ((IRuleWizardForm)this.Wizard).ManageNextPages();
            publisherRuleControl.Focus();
        }
        #endregion OVERRIDES

        #region METHODS

        /// <summary>
        /// Returns true if all validations pass and the page has been visited.
        /// </summary>
        /// <returns></returns>
        public bool Validates()
        {
            // Both conditions must hold, so a page that was never visited fails even when its
            // control validates.
            return (this.publisherRuleControl.Validates && base.Visited);
        }

        /// <summary>
        /// Generate a name for the rule based on the publisher values
        /// </summary>
        /// <returns></returns>
        public System.Text.StringBuilder AutoGenName()
        {
            // The name comes entirely from the control, so this page adds nothing to it.
            return this.publisherRuleControl.AutoGenName();
        }
        #endregion METHODS

        #region EVENTS
        
        /// <summary>
        /// Changes the state of the next pages when the certificate field changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PublisherRuleControl_RuleControlChanged(object sender, RuleControlChangedEventArgs e)
        {
            ((IRuleWizardForm)this.Wizard).ManageNextPages();
        }
        /// <summary>
        /// Help opens through the wizard with this page's HelpKeyword, so the keyword must be set
        /// for the link to reach the right topic.
        /// </summary>
        private void PublisherRulePageHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((IRuleWizardForm)this.Wizard).InvokeHelp(HelpKeyword);
        }
        #endregion EVENTS

        #region DESIGNER

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check is needed because InitializeComponent never assigns components.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class is disposed whether or not disposing is true.
            base.Dispose(disposing);
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.publisherRulePageHelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.publisherRuleControl = new CymeTec.Wizard.RuleWizard.PublisherRuleControl();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            this.infoPanel.AutoSize = false;
            this.infoPanel.Dock = System.Windows.Forms.DockStyle.None;
            this.infoPanel.Location = new System.Drawing.Point(0, 276);
            this.infoPanel.Size = new System.Drawing.Size(504, 355);
            this.infoPanel.TabIndex = 1;
            // 
            // publisherRulePageHelpLinkLabel
            // 
            this.publisherRulePageHelpLinkLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.publisherRulePageHelpLinkLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.publisherRulePageHelpLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.publisherRulePageHelpLinkLabel.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.publisherRulePageHelpLinkLabel.Location = new System.Drawing.Point(0, 636);
            this.publisherRulePageHelpLinkLabel.Name = "publisherRulePageHelpLinkLabel";
            this.publisherRulePageHelpLinkLabel.Size = new System.Drawing.Size(507, 14);
            this.publisherRulePageHelpLinkLabel.TabIndex = 2;
            this.publisherRulePageHelpLinkLabel.TabStop = true;
            this.publisherRulePageHelpLinkLabel.Text = "Publisher Rule page help";
            this.publisherRulePageHelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PublisherRulePageHelpLinkLabel_LinkClicked);
            // 
            // publisherRuleControl
            // 
            this.publisherRuleControl.AutoSize = true;
            this.publisherRuleControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.publisherRuleControl.Location = new System.Drawing.Point(0, 0);
            this.publisherRuleControl.Name = "publisherRuleControl";
            this.publisherRuleControl.PublisherProperties = null;
            this.publisherRuleControl.Size = new System.Drawing.Size(507, 353);
            this.publisherRuleControl.TabIndex = 0;
            this.publisherRuleControl.RuleControlChanged += new CymeTec.Wizard.RuleWizard.RuleControlChangedEventHandler(this.PublisherRuleControl_RuleControlChanged);
            // 
            // PublisherRulePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.publisherRuleControl);
            this.Controls.Add(this.publisherRulePageHelpLinkLabel);
            this.InfoRTBoxSize = new System.Drawing.Size(504, 96);
            this.Name = "PublisherRulePage";
            this.Size = new System.Drawing.Size(507, 650);
            this.Controls.SetChildIndex(this.publisherRulePageHelpLinkLabel, 0);
            this.Controls.SetChildIndex(this.infoPanel, 0);
            this.Controls.SetChildIndex(this.publisherRuleControl, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion DESIGNER
    }
}
