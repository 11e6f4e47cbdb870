/*
 * Collects an executable path and its arguments through an embedded shell rule control, and
 * exposes them read-only to the rule wizard. The page asks the owning wizard to re-evaluate its
 * next pages when the page is activated and whenever the control reports a change. Validation is
 * left to the control.
 */
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using CymeTec.Wizard.Framework;
using CymeTec.Wizard.RuleWizard.Properties;

namespace CymeTec.Wizard.RuleWizard
{
	public class ShellRulePage : WizardPage, IRuleWizardPage
	{
		#region Members

		private IContainer components;
		private FlowLayoutPanel flowLayoutPanel1;
		private LinkLabel shellRulePageHelpLinkLabel;
		private Label shellRulePageLabel;
		private ShellRuleControl shellRuleControl;

		#endregion
		#region Constructors

		public ShellRulePage(WizardForm wiz, string Id)
			: base(wiz)
		{
			// Must run before anything below, because it creates the child controls the
			// constructor then configures.
			InitializeComponent();

			this.Id= Id;
			this.Name = Id;

			// Falls back to the neutral resource logo when there is no wizard or it has no logo.
			if (wiz != null && ((RuleWizard)wiz).Logo != null)
				this.Logo = ((RuleWizard)wiz).Logo;
			else
				this.Logo = ResourcesNeutral.rulelogo;

			this.shellRuleControl.RuleWizard = (RuleWizard)wiz;

			this.Headline = Resources.ShellRulePageHeadline;
			this.StepTitle = Resources.ShellRulePageStepTitle;
			this.shellRulePageLabel.Text = Resources.ShellRulePageLabel;
			this.shellRulePageHelpLinkLabel.Visible = false;

			// Anchors the panel to the reading-start edge: left for left-to-right UI cultures,
			// right for right-to-left ones.
			if (!CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
				this.flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			else
				this.flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;

			this.shellRuleControl.Filter = "Executable Files (*.exe)|*.exe";
		}

		#endregion
		#region Properties

		public string FilePath
		{
			get
			{
				return this.shellRuleControl.FilePath;
			}
		}
		public string FileArgs
		{
			get
			{
				return this.shellRuleControl.FileArgs;
			}
		}

		internal string HelpLinkText
		{
			set
			{
				this.shellRulePageHelpLinkLabel.Text = value;
				// Assigning text is the only way the link becomes visible, since the constructor
				// hides it.
				this.shellRulePageHelpLinkLabel.Visible = true;
			}
		}

		#endregion
		#region Methods

		public override void OnActivated()
		{
			base.OnActivated();
			((IRuleWizardForm)this.Wizard).ManageNextPages();
			this.shellRuleControl.Focus();
		}

		/// <summary>
		/// Devuelve "true" si la información introducida en la página es válida y "false" en caso contrario
		/// </summary>
		public bool Validates()
		{
			return this.shellRuleControl.Validates;
		}

		#region Event handlers

		/// <summary>
		/// Each edit re-runs next-page management so navigation matches the current input.
		/// </summary>
		private void ShellRuleControl_RuleControlChanged(object sender, RuleControlChangedEventArgs e)
		{
			((IRuleWizardForm)this.Wizard).ManageNextPages();
		}

		private void ShellRulePageHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			((IRuleWizardForm)this.Wizard).InvokeHelp(this.HelpKeyword);
		}

		#endregion
		#region IDisposable Members

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
		#region Windows Forms Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShellRulePage));
			this.shellRulePageLabel = new System.Windows.Forms.Label();
			this.shellRulePageHelpLinkLabel = new System.Windows.Forms.LinkLabel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.shellRuleControl = new CymeTec.Wizard.RuleWizard.ShellRuleControl();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// infoPanel
			// 
			resources.ApplyResources(this.infoPanel, "infoPanel");
			// 
			// shellRulePageLabel
			// 
			resources.ApplyResources(this.shellRulePageLabel, "shellRulePageLabel");
			this.shellRulePageLabel.Name = "shellRulePageLabel";
			// 
			// shellRulePageHelpLinkLabel
			// 
			resources.ApplyResources(this.shellRulePageHelpLinkLabel, "shellRulePageHelpLinkLabel");
			this.shellRulePageHelpLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.shellRulePageHelpLinkLabel.LinkColor = System.Drawing.SystemColors.HotTrack;
			this.shellRulePageHelpLinkLabel.Name = "shellRulePageHelpLinkLabel";
			this.shellRulePageHelpLinkLabel.TabStop = true;
			this.shellRulePageHelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ShellRulePageHelpLinkLabel_LinkClicked);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.shellRulePageLabel);
			this.flowLayoutPanel1.Controls.Add(this.shellRuleControl);
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// shellRuleControl
			// 
			resources.ApplyResources(this.shellRuleControl, "shellRuleControl");
			this.shellRuleControl.Name = "shellRuleControl";
			this.shellRuleControl.RuleControlChanged += new CymeTec.Wizard.RuleWizard.RuleControlChangedEventHandler(this.ShellRuleControl_RuleControlChanged);
			// 
			// ShellRulePage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.shellRulePageHelpLinkLabel);
			this.Controls.Add(this.flowLayoutPanel1);
			this.InfoRTBoxSize = new System.Drawing.Size(470, 96);
			this.Name = "ShellRulePage";
			this.Controls.SetChildIndex(this.infoPanel, 0);
			this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
			this.Controls.SetChildIndex(this.shellRulePageHelpLinkLabel, 0);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#endregion
	}
}
