using System;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	/// <summary>
	/// Editor of the time range item: the time of day the range begins and ends.
	/// </summary>
	public class TargetTimeRangeControl : TargetControl
	{
		private Label label1;
		private Label label2;
		public DateTimePicker dtMin;
		public DateTimePicker dtMax;

		public TargetTimeRangeControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// begin and end are times of day such as "09:00:00".
		/// </summary>
		public void SetData(string begin, string end)
		{
			dtMin.Value = Convert.ToDateTime(begin);
			dtMax.Value = Convert.ToDateTime(end);
		}

		public void AddEventHandlers(EventHandler begin, EventHandler end)
		{
			dtMin.ValueChanged += begin;
			dtMax.ValueChanged += end;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.dtMin = new System.Windows.Forms.DateTimePicker();
			this.dtMax = new System.Windows.Forms.DateTimePicker();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Text = "Between";
			this.dtMin.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtMin.ShowUpDown = true;
			this.dtMin.Location = new System.Drawing.Point(63, 6);
			this.dtMin.Name = "dtMin";
			this.dtMin.Size = new System.Drawing.Size(110, 20);
			this.dtMin.TabIndex = 1;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(180, 9);
			this.label2.Name = "label2";
			this.label2.Text = "and";
			this.dtMax.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtMax.ShowUpDown = true;
			this.dtMax.Location = new System.Drawing.Point(214, 6);
			this.dtMax.Name = "dtMax";
			this.dtMax.Size = new System.Drawing.Size(110, 20);
			this.dtMax.TabIndex = 2;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dtMin);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.dtMax);
			this.Name = "TargetTimeRangeControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
