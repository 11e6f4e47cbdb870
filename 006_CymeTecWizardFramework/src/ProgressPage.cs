using System.Drawing;
using System.Windows.Forms;

namespace CymeTec.Wizard.Framework
{
	/// <summary>
	/// An empty wizard page used to get a page for progress feedback.
	/// </summary>
	public class ProgressPage : WizardPage
	{
		private System.ComponentModel.IContainer components;
		private ProgressStatusPanel _progressStatusPanel;

		#region constructors

		/// <summary>
		/// Constructs a default instance of this page
		/// </summary>
		public ProgressPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The main constructor used to create a page
		/// </summary>
		/// <param name="wizard">The wizard that the page will reside on</param>
		public ProgressPage(WizardForm wizard)
			: base(wizard)
		{
			InitializeComponent();
		}

		/// <summary>
		/// The main constructor used to create a page
		/// </summary>
		/// <param name="wizard">The wizard that the page will reside on</param>
		/// <param name="parentPage">The parent wizard page that links to this page. Useful for creating "Back" button scenarios that are supported by the framework.</param>
		public ProgressPage(WizardForm wizard, WizardPage parentPage)
			: base(wizard, parentPage)
		{
			InitializeComponent();
		}
		#endregion
		
		/// <summary>
		/// This function is not needed for the ProgressPage by default, so we bypass it.
		/// </summary>
		public virtual void NextStep()
		{
			// NOP
		}

		#region WizardPage overrides

		/// <summary>
		/// Invoked when the page is about to become active.
		/// </summary>
		public override void OnActivated()
		{
			// disable all buttons until we do something on this page that will permit
			// a button to be pressed legitimately.
			Wizard.EnableButton( ButtonType.Previous, false );
			// Every navigation button stays locked while work runs; a subclass must enable them
			// again once progress allows a legitimate move.
			Wizard.EnableButton( ButtonType.Next, false );
			Wizard.EnableButton( ButtonType.Finish, false );

			// This is switched back on only in OnDeactivate, so leaving the page by any other
			// route leaves the orientation panel disabled.
			Wizard.EnableOrientationPanel = false;
		}

		/// <summary>
		/// Invoked when the page is about to be deactivated. Any validation should be done here since the page may be redisplayed, thereby initiating the OnActivate from the parameter.
		/// </summary>
		/// <returns>
		/// False to show that validation failed, or true to show validation passed.
		/// </returns>
		public override bool OnDeactivate()
		{
			Wizard.EnableOrientationPanel = true;
			// Always true, so leaving this page never fails validation and the panel is always
			// restored.
			return true;
		}

		/// <summary>
		/// This method starts the indication of ongoing progress on this page
		/// </summary>
		public virtual void StartProgress()
		{
			// The page starts with the wait cursor already on from InitializeComponent, so
			// StartProgress matters mainly after StopProgress has run.
			UseWaitCursor = true;
		}

		/// <summary>
		/// This method stops the active indication of ongoing progress on this page
		/// </summary>
		public virtual void StopProgress()
		{
			UseWaitCursor = false;
		}

		#endregion
		
		protected int StatusBottom
		{
			get
			{
				// Subclasses can use this to place their own controls beneath the status panel,
				// whose height grows with AutoSize from a minimum of 50.
				return _progressStatusPanel.Bottom;
			}
		}

		public string StatusText
		{
			get { return _progressStatusPanel.StatusText; }
			set { _progressStatusPanel.StatusText = value; }
		}

		/// <summary>
		/// Required to properly dispose the form
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			_progressStatusPanel = new ProgressStatusPanel();
			SuspendLayout();
			//
			// _progressStatusPanel
			//
			_progressStatusPanel.AutoSize = true;
			_progressStatusPanel.Dock = DockStyle.Top;
			_progressStatusPanel.Location = new Point(0, 0);
			_progressStatusPanel.Margin = new Padding(0);
			_progressStatusPanel.MinimumSize = new Size(0, 50);
			_progressStatusPanel.Name = "_progressStatusPanel";
			_progressStatusPanel.Padding = new Padding(0, 0, 0, 7);
			_progressStatusPanel.Size = new Size(500, 50);
			_progressStatusPanel.StatusText = "";
			_progressStatusPanel.TabIndex = 1;
			_progressStatusPanel.UseWaitCursor = true;
			//
			// ProgressPage
			//
			Controls.Add(_progressStatusPanel);
			Name = "ProgressPage";
			UseWaitCursor = true;
			Controls.SetChildIndex(_progressStatusPanel, 0);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
