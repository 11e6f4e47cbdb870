using System;
using System.Windows.Forms;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Controls;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters.SupportForm
{
	/// <summary>
	/// MSI browse dialog of the MSI query editor: lists the installed products, with their
	/// patches or components for PATCH and FILECOMPONENT; Value is the code picked.
	/// </summary>
	public class FormMsiQuery : Form
	{
		private MsiTreeView msiTreeView1;
		private Label lblDescription;
		private Button btnOK;
		private Button btnCancel;

		public FormMsiQuery(string option)
		{
			InitializeComponent();
			switch (option)
			{
				case "PATCH":
					lblDescription.Text = Resources.Common.FormMsiQueryPatch;
					break;
				case "FILECOMPONENT":
					lblDescription.Text = Resources.Common.FormMsiQueryComponent;
					break;
				default:
					lblDescription.Text = Resources.Common.FormMsiQueryProduct;
					break;
			}
			msiTreeView1.ShowMsiData(option);
		}

		public string Value
		{
			get { return msiTreeView1.Value; }
		}

		private void msiTreeView1_ItemSelected(EventArgs e)
		{
			btnOK.Enabled = !string.IsNullOrEmpty(msiTreeView1.Value);
		}

		private void InitializeComponent()
		{
			this.lblDescription = new Label();
			this.msiTreeView1 = new MsiTreeView();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblDescription.Location = new System.Drawing.Point(12, 9);
			this.lblDescription.Size = new System.Drawing.Size(400, 20);
			this.msiTreeView1.Location = new System.Drawing.Point(12, 32);
			this.msiTreeView1.Name = "msiTreeView1";
			this.msiTreeView1.Size = new System.Drawing.Size(400, 300);
			this.msiTreeView1.ItemSelected += new MsiTreeView.ValueChanged(this.msiTreeView1_ItemSelected);
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(256, 342);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = Resources.Common.OK;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(337, 342);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = Resources.Common.Cancel;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(424, 377);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.msiTreeView1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormMsiQuery";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Resources.Common.FormMsiQuery;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
