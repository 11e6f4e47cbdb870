using System;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
	/// <summary>
	/// Editor of the LDAP query item: search filter, binding, attribute, and the variable that
	/// receives the attribute's value.
	/// </summary>
	public class TargetLdapQueryControl : TargetControl
	{
		private Label label1;
		private Label label2;
		private Label label3;
		private Label lblVariable;
		public TextBox txtSearchFilter;
		public TextBox txtBinding;
		public TextBox txtAttribute;
		public TextBox txtVariable;

		public TargetLdapQueryControl()
		{
			InitializeComponent();
		}

		public void SetData(string searchFilter, string binding, string attribute, string variableName)
		{
			txtSearchFilter.Text = searchFilter;
			txtBinding.Text = binding;
			txtAttribute.Text = attribute;
			txtVariable.Text = variableName;
		}

		public void AddEventHandlers(EventHandler searchFilter, EventHandler binding, EventHandler attribute, EventHandler variableName)
		{
			txtSearchFilter.TextChanged += searchFilter;
			txtBinding.TextChanged += binding;
			txtAttribute.TextChanged += attribute;
			txtVariable.TextChanged += variableName;
		}

		/// <summary>
		/// A negated query returns no value, so the variable fields are hidden then.
		/// </summary>
		public void ShowHideLDAPEnvVarControls(bool show)
		{
			lblVariable.Visible = show;
			txtVariable.Visible = show;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblVariable = new System.Windows.Forms.Label();
			this.txtSearchFilter = new System.Windows.Forms.TextBox();
			this.txtBinding = new System.Windows.Forms.TextBox();
			this.txtAttribute = new System.Windows.Forms.TextBox();
			this.txtVariable = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Text = Common.FilterLDAP_Filter;
			this.txtSearchFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSearchFilter.Location = new System.Drawing.Point(123, 6);
			this.txtSearchFilter.Name = "txtSearchFilter";
			this.txtSearchFilter.Size = new System.Drawing.Size(400, 20);
			this.txtSearchFilter.TabIndex = 1;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 36);
			this.label2.Name = "label2";
			this.label2.Text = Common.FilterLDAP_Binding;
			this.txtBinding.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBinding.Location = new System.Drawing.Point(123, 33);
			this.txtBinding.Name = "txtBinding";
			this.txtBinding.Size = new System.Drawing.Size(400, 20);
			this.txtBinding.TabIndex = 2;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 63);
			this.label3.Name = "label3";
			this.label3.Text = Common.FilterLDAP_Attribute;
			this.txtAttribute.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtAttribute.Location = new System.Drawing.Point(123, 60);
			this.txtAttribute.Name = "txtAttribute";
			this.txtAttribute.Size = new System.Drawing.Size(400, 20);
			this.txtAttribute.TabIndex = 3;
			this.lblVariable.AutoSize = true;
			this.lblVariable.Location = new System.Drawing.Point(3, 90);
			this.lblVariable.Name = "lblVariable";
			this.lblVariable.Text = Common.FilterLDAP_EnvVarName;
			this.txtVariable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtVariable.Location = new System.Drawing.Point(123, 87);
			this.txtVariable.Name = "txtVariable";
			this.txtVariable.Size = new System.Drawing.Size(400, 20);
			this.txtVariable.TabIndex = 4;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtSearchFilter);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtBinding);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtAttribute);
			this.Controls.Add(this.lblVariable);
			this.Controls.Add(this.txtVariable);
			this.Name = "TargetLdapQueryControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
