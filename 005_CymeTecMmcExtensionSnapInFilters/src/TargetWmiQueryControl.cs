using System;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
	/// <summary>
	/// Editor of the WMI query item: the query, its namespace, the property returned and the
	/// variable that receives it.
	/// </summary>
	public class TargetWmiQueryControl : TargetControl
	{
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		public Label lblReturnValueInMyVariable;
		public TextBox txtQuery;
		public TextBox txtNamespace;
		public TextBox txtProperty;
		public TextBox txtVariable;

		public TargetWmiQueryControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The label under the variable shows only when a variable name is given.
		/// </summary>
		public void SetData(string query, string nameSpace, string property, string variableName)
		{
			txtQuery.Text = query;
			txtNamespace.Text = nameSpace;
			txtProperty.Text = property;
			txtVariable.Text = variableName;
			lblReturnValueInMyVariable.Text = string.Format(Common.Filter_ReturnVal_Lbl_Desc, variableName);
			lblReturnValueInMyVariable.Visible = !string.IsNullOrEmpty(variableName);
		}

		public void AddEventHandlers(EventHandler query, EventHandler nameSpace, EventHandler property, EventHandler variableName)
		{
			txtQuery.TextChanged += query;
			txtNamespace.TextChanged += nameSpace;
			txtProperty.TextChanged += property;
			txtVariable.TextChanged += variableName;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblReturnValueInMyVariable = new System.Windows.Forms.Label();
			this.txtQuery = new System.Windows.Forms.TextBox();
			this.txtNamespace = new System.Windows.Forms.TextBox();
			this.txtProperty = new System.Windows.Forms.TextBox();
			this.txtVariable = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Text = Common.Query;
			this.txtQuery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtQuery.Location = new System.Drawing.Point(103, 6);
			this.txtQuery.Name = "txtQuery";
			this.txtQuery.Size = new System.Drawing.Size(400, 20);
			this.txtQuery.TabIndex = 1;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 36);
			this.label2.Name = "label2";
			this.label2.Text = Common.Namespace;
			this.txtNamespace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtNamespace.Location = new System.Drawing.Point(103, 33);
			this.txtNamespace.Name = "txtNamespace";
			this.txtNamespace.Size = new System.Drawing.Size(400, 20);
			this.txtNamespace.TabIndex = 2;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 63);
			this.label3.Name = "label3";
			this.label3.Text = Common.Property;
			this.txtProperty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtProperty.Location = new System.Drawing.Point(103, 60);
			this.txtProperty.Name = "txtProperty";
			this.txtProperty.Size = new System.Drawing.Size(400, 20);
			this.txtProperty.TabIndex = 3;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 90);
			this.label4.Name = "label4";
			this.label4.Text = Common.VariableName;
			this.txtVariable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtVariable.Location = new System.Drawing.Point(103, 87);
			this.txtVariable.Name = "txtVariable";
			this.txtVariable.Size = new System.Drawing.Size(400, 20);
			this.txtVariable.TabIndex = 4;
			this.lblReturnValueInMyVariable.AutoSize = true;
			this.lblReturnValueInMyVariable.Location = new System.Drawing.Point(103, 114);
			this.lblReturnValueInMyVariable.Name = "lblReturnValueInMyVariable";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtQuery);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtNamespace);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtProperty);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtVariable);
			this.Controls.Add(this.lblReturnValueInMyVariable);
			this.Name = "TargetWmiQueryControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
