using System;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
	/// <summary>
	/// Editor of the user item: the user's name and, when matching by SID, the user's SID.
	/// </summary>
	public class TargetUserControl : TargetControl
	{
		private Label label1;
		public Label lblSID;
		public TextBox txtUser;
		public TextBox txtSID;
		public CheckBox chkMatchBySid;

		public TargetUserControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A stored SID turns on matching by SID and shows it read-only.
		/// </summary>
		public void SetData(string name, string sid)
		{
			txtUser.Text = name;
			txtSID.Text = sid;
			chkMatchBySid.Checked = !string.IsNullOrEmpty(sid);
			txtSID.Enabled = false;
			txtSID.Visible = chkMatchBySid.Checked;
			lblSID.Visible = chkMatchBySid.Checked;
		}

		public void AddEventHandlers(EventHandler name, EventHandler sid, EventHandler matchBySid)
		{
			txtUser.TextChanged += name;
			txtSID.TextChanged += sid;
			chkMatchBySid.CheckedChanged += matchBySid;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.lblSID = new System.Windows.Forms.Label();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.txtSID = new System.Windows.Forms.TextBox();
			this.chkMatchBySid = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Text = Common.Desc_User;
			this.txtUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtUser.Location = new System.Drawing.Point(103, 6);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(400, 20);
			this.txtUser.TabIndex = 1;
			this.chkMatchBySid.AutoSize = true;
			this.chkMatchBySid.Location = new System.Drawing.Point(103, 33);
			this.chkMatchBySid.Name = "chkMatchBySid";
			this.chkMatchBySid.TabIndex = 2;
			this.chkMatchBySid.Text = "Match by SID";
			this.lblSID.AutoSize = true;
			this.lblSID.Location = new System.Drawing.Point(3, 63);
			this.lblSID.Name = "lblSID";
			this.lblSID.Text = Common.FilterUserSID;
			this.txtSID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSID.Location = new System.Drawing.Point(103, 60);
			this.txtSID.Name = "txtSID";
			this.txtSID.Size = new System.Drawing.Size(400, 20);
			this.txtSID.TabIndex = 3;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtUser);
			this.Controls.Add(this.chkMatchBySid);
			this.Controls.Add(this.lblSID);
			this.Controls.Add(this.txtSID);
			this.Name = "TargetUserControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
