using System;
using System.Windows.Forms;
using System.Xml;
using CymeTec.Common;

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
		private Button btnBrowse;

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

		/// <summary>
		/// A user picked in the object picker gives the name and the SID, resolved by name
		/// against the host or domain when the picker has none, as the security group editor does.
		/// </summary>
		private void btnBrowse_Click(object sender, EventArgs e)
		{
			ObjectPicker picker = new ObjectPicker();
			XmlDocument xml = picker.ShowDialogEx(this.Handle.ToInt32(), "user", "");
			XmlNode user = xml.SelectSingleNode("//User/@display");
			if (user == null)
				return;
			XmlNode domain = xml.SelectSingleNode("//Domain/Host/@display") ?? xml.SelectSingleNode("//Domain/@display");
			XmlNode sid = xml.SelectSingleNode("//User/@sid");
			txtSID.Text = (sid != null) ? sid.Value : picker.ResolveToSID(domain.Value, user.Value, 1);
			txtUser.Text = domain.Value + "\\" + user.Value;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.lblSID = new System.Windows.Forms.Label();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.txtSID = new System.Windows.Forms.TextBox();
			this.chkMatchBySid = new System.Windows.Forms.CheckBox();
			this.btnBrowse = new System.Windows.Forms.Button();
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
			this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBrowse.Location = new System.Drawing.Point(509, 5);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(44, 23);
			this.btnBrowse.TabIndex = 4;
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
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
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.chkMatchBySid);
			this.Controls.Add(this.lblSID);
			this.Controls.Add(this.txtSID);
			this.Name = "TargetUserControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
