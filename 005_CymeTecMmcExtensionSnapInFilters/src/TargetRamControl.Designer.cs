namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	partial class TargetRamControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbTotalMB = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.targetControl1 = new CymeTec.Mmc.ExtensionSnapIn.Filters.TargetControl();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cmbTotalMB
			// 
			this.cmbTotalMB.FormattingEnabled = true;
			this.cmbTotalMB.Items.AddRange(new object[] {
            "256",
            "512",
            "1024",
            "2048",
            "4096",
            "6144",
            "8192"});
			this.cmbTotalMB.Location = new System.Drawing.Point(128, 12);
			this.cmbTotalMB.Name = "cmbTotalMB";
			this.cmbTotalMB.Size = new System.Drawing.Size(109, 21);
			this.cmbTotalMB.TabIndex = 8;
			this.cmbTotalMB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.onF3KeyDown);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(242, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(23, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "MB";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(119, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Greater than or equal to";
			// 
			// targetControl1
			// 
			this.targetControl1.BackColor = System.Drawing.SystemColors.Window;
			this.targetControl1.Location = new System.Drawing.Point(0, 0);
			this.targetControl1.Name = "targetControl1";
			this.targetControl1.Size = new System.Drawing.Size(740, 236);
			this.targetControl1.TabIndex = 9;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.label3.Location = new System.Drawing.Point(3, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(736, 47);
			this.label3.TabIndex = 10;
			this.label3.Text = "Note that this is a logic check, it does not reflet the actual value populated f" +
				"or the ram, only if it is over the specified amount.";
			// 
			// TargetRamControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbTotalMB);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.targetControl1);
			this.Name = "TargetRamControl";
			this.Size = new System.Drawing.Size(740, 234);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private TargetControl targetControl1;
		public System.Windows.Forms.ComboBox cmbTotalMB;
		private System.Windows.Forms.Label label3;
	}
}
