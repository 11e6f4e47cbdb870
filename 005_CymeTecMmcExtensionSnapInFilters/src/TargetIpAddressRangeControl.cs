using System;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	/// <summary>
	/// Editor of the IP address range item: the first and the last address of the range.
	/// </summary>
	public class TargetIpAddressRangeControl : TargetControl
	{
		private Label label1;
		private Label label2;
		public IPAddressControlLib.IPAddressControl ipMin;
		public IPAddressControlLib.IPAddressControl ipMax;

		public TargetIpAddressRangeControl()
		{
			InitializeComponent();
		}

		public void SetData(string min, string max)
		{
			ipMin.Text = min;
			ipMax.Text = max;
		}

		public void AddEventHandlers(EventHandler min, EventHandler max)
		{
			ipMin.TextChanged += min;
			ipMax.TextChanged += max;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.ipMin = new IPAddressControlLib.IPAddressControl();
			this.ipMax = new IPAddressControlLib.IPAddressControl();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Text = "From";
			this.ipMin.Location = new System.Drawing.Point(63, 6);
			this.ipMin.Name = "ipMin";
			this.ipMin.Size = new System.Drawing.Size(158, 20);
			this.ipMin.TabIndex = 1;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(227, 9);
			this.label2.Name = "label2";
			this.label2.Text = "To";
			this.ipMax.Location = new System.Drawing.Point(254, 6);
			this.ipMax.Name = "ipMax";
			this.ipMax.Size = new System.Drawing.Size(158, 20);
			this.ipMax.TabIndex = 2;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ipMin);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.ipMax);
			this.Name = "TargetIpAddressRangeControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
