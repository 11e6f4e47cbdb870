using System;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
	/// <summary>
	/// Editor of the computer name item: the name and whether it is a NetBIOS or a DNS name.
	/// </summary>
	public class TargetComputerNameControl : TargetControl
	{
		private Label label1;
		public TextBox txtName;
		public RadioButton rbnNetBios;
		public RadioButton rbnDns;

		public TargetComputerNameControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// type is the stored value, "NETBIOS" or "DNS"; anything else selects NetBIOS.
		/// </summary>
		public void SetData(string type, string name)
		{
			txtName.Text = name;
			if (type.Equals(Common.FilterCName_DNS.ToUpper()))
				rbnDns.Checked = true;
			else
				rbnNetBios.Checked = true;
		}

		/// <summary>
		/// Both radio buttons raise the type handler.
		/// </summary>
		public void AddEventHandlers(EventHandler type, EventHandler name)
		{
			rbnNetBios.CheckedChanged += type;
			rbnDns.CheckedChanged += type;
			txtName.TextChanged += name;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.rbnNetBios = new System.Windows.Forms.RadioButton();
			this.rbnDns = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Text = "Name";
			this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtName.Location = new System.Drawing.Point(103, 6);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(400, 20);
			this.txtName.TabIndex = 1;
			this.rbnNetBios.AutoSize = true;
			this.rbnNetBios.Location = new System.Drawing.Point(103, 34);
			this.rbnNetBios.Name = "rbnNetBios";
			this.rbnNetBios.TabIndex = 2;
			this.rbnNetBios.Text = Common.FilterCName_NetBios + " name";
			this.rbnDns.AutoSize = true;
			this.rbnDns.Location = new System.Drawing.Point(103, 57);
			this.rbnDns.Name = "rbnDns";
			this.rbnDns.TabIndex = 3;
			this.rbnDns.Text = Common.FilterCName_DNS + " name";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.rbnNetBios);
			this.Controls.Add(this.rbnDns);
			this.Name = "TargetComputerNameControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
