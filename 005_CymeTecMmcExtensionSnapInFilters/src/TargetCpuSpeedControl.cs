using System;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	/// <summary>
	/// Editor of the CPU speed item: the lowest processor speed in MHz.
	/// </summary>
	public class TargetCpuSpeedControl : TargetControl
	{
		private Label label1;
		private Label label2;
		public ComboBox cmbSpeedMHz;

		public TargetCpuSpeedControl()
		{
			InitializeComponent();
		}

		public void SetData(string speedMHz)
		{
			cmbSpeedMHz.Text = speedMHz;
		}

		public void AddEventHandlers(EventHandler speedMHz)
		{
			cmbSpeedMHz.TextChanged += speedMHz;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbSpeedMHz = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 15);
			this.label1.Name = "label1";
			this.label1.Text = "Greater than or equal to";
			this.cmbSpeedMHz.Items.AddRange(new object[] { "500", "1000", "1500", "2000", "2500", "3000", "3500", "4000" });
			this.cmbSpeedMHz.Location = new System.Drawing.Point(140, 12);
			this.cmbSpeedMHz.Name = "cmbSpeedMHz";
			this.cmbSpeedMHz.Size = new System.Drawing.Size(109, 21);
			this.cmbSpeedMHz.TabIndex = 1;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(255, 15);
			this.label2.Name = "label2";
			this.label2.Text = "MHz";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbSpeedMHz);
			this.Controls.Add(this.label2);
			this.Name = "TargetCpuSpeedControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
