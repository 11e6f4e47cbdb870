using System;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
	/// <summary>
	/// Editor of the environment variable item: the variable's name and the value it must have.
	/// </summary>
	public class TargetEnvironmentVariableControl : TargetControl
	{
		private Label label1;
		private Label label2;
		public TextBox txtName;
		public TextBox txtValue;

		public TargetEnvironmentVariableControl()
		{
			InitializeComponent();
		}

		public void SetData(string name, string value)
		{
			txtName.Text = name;
			txtValue.Text = value;
		}

		public void AddEventHandlers(EventHandler name, EventHandler value)
		{
			txtName.TextChanged += name;
			txtValue.TextChanged += value;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Text = Common.FilterENVLblVariable;
			this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtName.Location = new System.Drawing.Point(103, 6);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(400, 20);
			this.txtName.TabIndex = 1;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 36);
			this.label2.Name = "label2";
			this.label2.Text = "Value";
			this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtValue.Location = new System.Drawing.Point(103, 33);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(400, 20);
			this.txtValue.TabIndex = 2;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtValue);
			this.Name = "TargetEnvironmentVariableControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
