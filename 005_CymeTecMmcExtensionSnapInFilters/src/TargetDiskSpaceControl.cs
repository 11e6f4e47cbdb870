using System;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
	/// <summary>
	/// Editor of the disk space item: the free space in GB and the drive.
	/// </summary>
	public class TargetDiskSpaceControl : TargetControl
	{
		private Label label1;
		private Label label2;
		private Label label3;
		public TextBox txtFreeSpace;
		public ComboBox cmbDrive;

		public TargetDiskSpaceControl()
		{
			InitializeComponent();
		}

		public void SetData(string freeSpace, string drive)
		{
			txtFreeSpace.Text = freeSpace;
			cmbDrive.Text = drive;
		}

		public void AddEventHandlers(EventHandler freeSpace, EventHandler drive)
		{
			txtFreeSpace.TextChanged += freeSpace;
			cmbDrive.TextChanged += drive;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.txtFreeSpace = new System.Windows.Forms.TextBox();
			this.cmbDrive = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Text = Common.FilterDiskSpace;
			this.txtFreeSpace.Location = new System.Drawing.Point(103, 6);
			this.txtFreeSpace.Name = "txtFreeSpace";
			this.txtFreeSpace.Size = new System.Drawing.Size(80, 20);
			this.txtFreeSpace.TabIndex = 1;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(189, 9);
			this.label2.Name = "label2";
			this.label2.Text = Common.FilterDiskUnit;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 36);
			this.label3.Name = "label3";
			this.label3.Text = Common.FilterDiskDrive;
			this.cmbDrive.Items.Add(CTargetDiskSpace.VALUE_DRIVE_SYSTEM);
			for (char c = 'A'; c <= 'Z'; c++)
				this.cmbDrive.Items.Add(c + ":");
			this.cmbDrive.Location = new System.Drawing.Point(103, 33);
			this.cmbDrive.Name = "cmbDrive";
			this.cmbDrive.Size = new System.Drawing.Size(150, 21);
			this.cmbDrive.TabIndex = 2;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtFreeSpace);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbDrive);
			this.Name = "TargetDiskSpaceControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
