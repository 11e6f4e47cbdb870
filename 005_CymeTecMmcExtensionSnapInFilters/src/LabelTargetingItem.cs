using System;
using System.Windows.Forms;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	/// <summary>
	/// The "Label..." dialog: a name and a note for one targeting item, saved as its filterName
	/// and filterInfo.
	/// </summary>
	public class LabelTargetingItem : Form
	{
		public CTarget target;

		private Label lblName;
		private Label lblInfo;
		public TextBox txtName;
		public TextBox txtInfo;
		private Button btnOK;
		private Button btnCancel;

		public LabelTargetingItem()
		{
			InitializeComponent();
		}

		public void SetLabelTargetingItemData(string name, string info)
		{
			txtName.Text = name;
			txtInfo.Text = info;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			target.Properties[CTarget.NAME_FILTER_NAME] = txtName.Text;
			target.Properties[CTarget.NAME_FILTER_INFO] = txtInfo.Text;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.lblName = new Label();
			this.lblInfo = new Label();
			this.txtName = new TextBox();
			this.txtInfo = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblName.Location = new System.Drawing.Point(12, 15);
			this.lblName.Size = new System.Drawing.Size(60, 20);
			this.lblName.Text = Resources.Common.FilterName;
			this.txtName.Location = new System.Drawing.Point(78, 12);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(300, 20);
			this.lblInfo.Location = new System.Drawing.Point(12, 45);
			this.lblInfo.Size = new System.Drawing.Size(60, 20);
			this.lblInfo.Text = Resources.Common.FilterInfo;
			this.txtInfo.Location = new System.Drawing.Point(78, 42);
			this.txtInfo.Multiline = true;
			this.txtInfo.Name = "txtInfo";
			this.txtInfo.Size = new System.Drawing.Size(300, 80);
			this.btnOK.Location = new System.Drawing.Point(222, 134);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = Resources.Common.OK;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(303, 134);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = Resources.Common.Cancel;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(390, 169);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.txtInfo);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LabelTargetingItem";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Resources.Common.FilterDetails;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
