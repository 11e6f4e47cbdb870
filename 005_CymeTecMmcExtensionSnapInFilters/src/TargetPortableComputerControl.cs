using System;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
	/// <summary>
	/// Editor of the portable computer item: the docking states that match.
	/// </summary>
	public class TargetPortableComputerControl : TargetControl
	{
		private Label label1;
		public CheckBox chkDocked;
		public CheckBox chkUndocked;
		public CheckBox chkUnknown;

		public TargetPortableComputerControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each flag is "1" (checked) or anything else (cleared).
		/// </summary>
		public void SetData(string docked, string undocked, string unknown)
		{
			chkDocked.Checked = docked.Equals("1");
			chkUndocked.Checked = undocked.Equals("1");
			chkUnknown.Checked = unknown.Equals("1");
		}

		public void AddEventHandlers(EventHandler docked, EventHandler undocked, EventHandler unknown)
		{
			chkDocked.CheckedChanged += docked;
			chkUndocked.CheckedChanged += undocked;
			chkUnknown.CheckedChanged += unknown;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.chkDocked = new System.Windows.Forms.CheckBox();
			this.chkUndocked = new System.Windows.Forms.CheckBox();
			this.chkUnknown = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Text = Common.FilterPortableState;
			this.chkDocked.AutoSize = true;
			this.chkDocked.Location = new System.Drawing.Point(103, 8);
			this.chkDocked.Name = "chkDocked";
			this.chkDocked.TabIndex = 1;
			this.chkDocked.Text = Common.FilterPortableDocked;
			this.chkUndocked.AutoSize = true;
			this.chkUndocked.Location = new System.Drawing.Point(103, 31);
			this.chkUndocked.Name = "chkUndocked";
			this.chkUndocked.TabIndex = 2;
			this.chkUndocked.Text = Common.FilterPortableUndocked;
			this.chkUnknown.AutoSize = true;
			this.chkUnknown.Location = new System.Drawing.Point(103, 54);
			this.chkUnknown.Name = "chkUnknown";
			this.chkUnknown.TabIndex = 3;
			this.chkUnknown.Text = Common.FilterPortableUnknown;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.chkDocked);
			this.Controls.Add(this.chkUndocked);
			this.Controls.Add(this.chkUnknown);
			this.Name = "TargetPortableComputerControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
