using System;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
	/// <summary>
	/// Editor of the site item: the name of the directory site.
	/// </summary>
	public class TargetSiteControl : TargetControl
	{
		private Label label1;
		public TextBox txtSite;

		public TargetSiteControl()
		{
			InitializeComponent();
		}

		public void SetData(string name)
		{
			txtSite.Text = name;
		}

		public void AddEventHandlers(EventHandler name)
		{
			txtSite.TextChanged += name;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtSite = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Text = Common.FilterSiteLabel;
			this.txtSite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSite.Location = new System.Drawing.Point(103, 6);
			this.txtSite.Name = "txtSite";
			this.txtSite.Size = new System.Drawing.Size(400, 20);
			this.txtSite.TabIndex = 1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtSite);
			this.Name = "TargetSiteControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
