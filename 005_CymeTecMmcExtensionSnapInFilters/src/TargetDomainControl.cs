using System;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	/// <summary>
	/// Editor of the domain item: the domain name and whether the user's or the computer's
	/// domain is meant.
	/// </summary>
	public class TargetDomainControl : TargetControl
	{
		private Label label1;
		public TextBox txtDomain;
		public RadioButton rbnUserInDomain;
		public RadioButton rbnComputerInDomain;

		/// <summary>
		/// In computer security mode the user option is disabled, as in the organizational unit
		/// editor.
		/// </summary>
		public TargetDomainControl(SecurityMode secMode)
		{
			InitializeComponent();
			this.rbnUserInDomain.Enabled = !secMode.Equals(SecurityMode.Computer);
		}

		/// <summary>
		/// userContext "1" is the user, anything else the computer.
		/// </summary>
		public void SetData(string userContext, string name)
		{
			txtDomain.Text = name;
			if (userContext.Equals("1"))
				rbnUserInDomain.Checked = true;
			else
				rbnComputerInDomain.Checked = true;
		}

		public void AddEventHandlers(EventHandler userContext, EventHandler name)
		{
			rbnUserInDomain.CheckedChanged += userContext;
			rbnComputerInDomain.CheckedChanged += userContext;
			txtDomain.TextChanged += name;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtDomain = new System.Windows.Forms.TextBox();
			this.rbnUserInDomain = new System.Windows.Forms.RadioButton();
			this.rbnComputerInDomain = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Text = "Domain";
			this.txtDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDomain.Location = new System.Drawing.Point(103, 6);
			this.txtDomain.Name = "txtDomain";
			this.txtDomain.Size = new System.Drawing.Size(400, 20);
			this.txtDomain.TabIndex = 1;
			this.rbnUserInDomain.AutoSize = true;
			this.rbnUserInDomain.Location = new System.Drawing.Point(103, 34);
			this.rbnUserInDomain.Name = "rbnUserInDomain";
			this.rbnUserInDomain.TabIndex = 2;
			this.rbnUserInDomain.Text = "User in domain";
			this.rbnComputerInDomain.AutoSize = true;
			this.rbnComputerInDomain.Location = new System.Drawing.Point(103, 57);
			this.rbnComputerInDomain.Name = "rbnComputerInDomain";
			this.rbnComputerInDomain.TabIndex = 3;
			this.rbnComputerInDomain.Text = "Computer in domain";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtDomain);
			this.Controls.Add(this.rbnUserInDomain);
			this.Controls.Add(this.rbnComputerInDomain);
			this.Name = "TargetDomainControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
