using System;
using System.Windows.Forms;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Controls;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters.SupportForm
{
	/// <summary>
	/// Registry browse dialog of the registry match editor: Key is the hive and Value the key
	/// path of the key picked in the tree.
	/// </summary>
	public class FormRegistry : Form
	{
		private RegistryTreeView registryTreeView1;
		private Label lblDescription;
		private TextBox txtSelected;
		private Button btnOK;
		private Button btnCancel;

		public FormRegistry()
		{
			InitializeComponent();
		}

		public string Key
		{
			get { return registryTreeView1.Key; }
		}

		public string Value
		{
			get { return registryTreeView1.Value; }
		}

		private void registryTreeView1_ItemSelected(EventArgs e)
		{
			txtSelected.Text = registryTreeView1.ValidSubKey ? registryTreeView1.Key + "\\" + registryTreeView1.Value : "";
			btnOK.Enabled = registryTreeView1.ValidSubKey;
		}

		private void InitializeComponent()
		{
			this.lblDescription = new Label();
			this.registryTreeView1 = new RegistryTreeView();
			this.txtSelected = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblDescription.Location = new System.Drawing.Point(12, 9);
			this.lblDescription.Size = new System.Drawing.Size(400, 20);
			this.lblDescription.Text = Resources.Common.FormRegistryDescription;
			this.registryTreeView1.Location = new System.Drawing.Point(12, 32);
			this.registryTreeView1.Name = "registryTreeView1";
			this.registryTreeView1.Size = new System.Drawing.Size(400, 300);
			this.registryTreeView1.ItemSelected += new RegistryTreeView.ValueChanged(this.registryTreeView1_ItemSelected);
			this.txtSelected.Location = new System.Drawing.Point(12, 340);
			this.txtSelected.Name = "txtSelected";
			this.txtSelected.ReadOnly = true;
			this.txtSelected.Size = new System.Drawing.Size(400, 20);
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(256, 370);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = Resources.Common.OK;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(337, 370);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = Resources.Common.Cancel;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(424, 405);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.registryTreeView1);
			this.Controls.Add(this.txtSelected);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormRegistry";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Resources.Common.FormRegistry;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
