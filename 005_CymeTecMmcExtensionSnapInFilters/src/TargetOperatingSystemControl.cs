using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CymeTec.Common;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	/// <summary>
	/// Filter panel that narrows a rule to computers by operating system, using four cascading
	/// lists (product, edition, release, role) filled from embedded XML tables. A hidden class list
	/// supplies the top-level filter value.
	/// </summary>
	public class TargetOperatingSystemControl : TargetControl
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblRole;
        private System.Windows.Forms.Label lblRelease;
        private System.Windows.Forms.Label lblEdition;
        private System.Windows.Forms.Label lblProduct;
        public System.Windows.Forms.ComboBox ddlProduct;
        public System.Windows.Forms.ComboBox ddlEdition;
        public System.Windows.Forms.ComboBox ddlRelease;
        public System.Windows.Forms.ComboBox ddlRole;
        public System.Windows.Forms.ComboBox ddlClass;

        /// <summary>
        /// Gets or sets the m_ Product table.
        /// </summary>
        /// <value>The m_ Product table.</value>
        private DataTable m_ProductTable { get; set; }

        /// <summary>
        /// Gets or sets the m_ Role table.
        /// </summary>
        /// <value>The m_ Role table.</value>
        private DataTable m_RoleTable { get; set; }

        /// <summary>
        /// Gets or sets the m_ Release table.
        /// </summary>
        /// <value>The m_ Release table.</value>
        private DataTable m_ReleaseTable { get; set; }

        /// <summary>
        /// Gets or sets the m_ Edition table.
        /// </summary>
        /// <value>The m_ Edition table.</value>
        private DataTable m_EditionTable { get; set; }

        /// <summary>
        /// Gets or sets the DsProduct.
        /// </summary>
        /// <value>The DsProduct.</value>
        private DataSet DsProduct = new DataSet();

        /// <summary>
        /// Gets or sets the DsRole.
        /// </summary>
        /// <value>The DsRole.</value>
        private DataSet DsRole = new DataSet();

        /// <summary>
        /// Gets or sets the DsRelease.
        /// </summary>
        /// <value>The DsRelease.</value>
        private DataSet DsRelease = new DataSet();

        /// <summary>
        /// Gets or sets the DsEdition.
        /// </summary>
        /// <value>The DsEdition.</value>
        private DataSet DsEdition = new DataSet();

        /// <summary>
        /// Gets or sets the Product.
        /// </summary>
        /// <value>The Product.</value>
        public DataTable Product
        {
            get { return m_ProductTable; }
            set { m_ProductTable = value; }
        }

        /// <summary>
        /// Gets or sets the Role.
        /// </summary>
        /// <value>The Role.</value>
        public DataTable Role
        {
            get { return m_RoleTable; }
            set { m_RoleTable = value; }
        }

        /// <summary>
        /// Gets or sets the Release.
        /// </summary>
        /// <value>The Release.</value>
        public DataTable Release
        {
            get { return m_ReleaseTable; }
            set { m_ReleaseTable = value; }
        }

        /// <summary>
        /// Gets or sets the Edition.
        /// </summary>
        /// <value>The Edition.</value>
        public DataTable Edition
        {
            get { return m_EditionTable; }
            set { m_EditionTable = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetOperatingSystemControl"/> class.
        /// </summary>
		public TargetOperatingSystemControl()
		{
			InitializeComponent();

            // The lists are data-bound here, before any Fill method runs. The Fill methods only
            // set RowFilter on these bound tables, so calling one before this step would find a
            // null table.
            this.LoadXmlData();
		}

        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="product">The product.</param>
        /// <param name="role">The role.</param>
        /// <param name="release">The release.</param>
        /// <param name="edition">The edition.</param>
        public void SetData(string product, string role, string release, string edition)
        {
            // Order matters. Each Fill method filters on the value chosen in a list set just above
            // it: product is filtered by class, release by product, and edition by product and
            // role. Setting Text after each Fill selects the matching row in the list that was
            // just filtered, so the next Fill sees it.
            this.FillProduct();
            this.ddlProduct.Text = this.GetProductDescriptionByValue(product);

            this.FillRelease();
            this.ddlRelease.Text = this.GetReleaseDescriptionByValue(release);

            // The edition is looked up together with the product, because one edition value can
            // appear under several products with different descriptions.
            this.FillEdition();
            this.ddlEdition.Text = this.GetEditionDescriptionByValue(edition, product);

            // The role is filled after the edition, so FillEdition still sees the role selection
            // from before this call when it builds its role condition.
            this.FillRole();
            this.ddlRole.Text = this.GetRoleDescriptionByValue(role);
        }

        /// <summary>
        /// Adds the event handlers.
        /// </summary>
        /// <param name="product">EventHandler</param>
        /// <param name="role">EventHandler</param>
        /// <param name="release">EventHandler</param>
        /// <param name="edition">EventHandler</param>
        public void AddEventHandlers(EventHandler product, EventHandler role, EventHandler release, EventHandler edition)
        {
            this.ddlProduct.SelectedIndexChanged += product;
            this.ddlRelease.SelectedIndexChanged += release;
            this.ddlEdition.SelectedIndexChanged += edition;
            this.ddlRole.SelectedIndexChanged += role;
        }

        /// <summary>
        /// Loads the XML data.
        /// </summary>
        private void LoadXmlData()
        {
            // The class table is read into a local DataSet because it only feeds the hidden
            // ddlClass. Its SelectedValue later drives FillProduct and FillRole.
            DataSet dsProductClass = new DataSet();
            dsProductClass.ReadXml(Global.LoadEmbeddedXmlData("FilterOs-Class"));
            this.DsProduct.ReadXml(Global.LoadEmbeddedXmlData("FilterOs-Product"));
            this.DsRole.ReadXml(Global.LoadEmbeddedXmlData("FilterOs-Role"));
            this.DsRelease.ReadXml(Global.LoadEmbeddedXmlData("FilterOs-Release"));
            this.DsEdition.ReadXml(Global.LoadEmbeddedXmlData("FilterOs-Edition"));

            // Each embedded table must have the value in column 0 and the display text in column
            // 1. The RowFilter and Select strings also expect columns named dist, dist2,
            // valueMember and displayMember.
            this.ddlClass.DataSource = dsProductClass.Tables[0];
            this.ddlClass.ValueMember = dsProductClass.Tables[0].Columns[0].ColumnName;
            this.ddlClass.DisplayMember = dsProductClass.Tables[0].Columns[1].ColumnName;
            this.ddlClass.Hide();

            this.Product = this.DsProduct.Tables[0];
            this.ddlProduct.DataSource = this.Product;
            this.ddlProduct.ValueMember = this.Product.Columns[0].ColumnName;
            this.ddlProduct.DisplayMember = this.Product.Columns[1].ColumnName;

            this.Release = this.DsRelease.Tables[0];
            this.ddlRelease.DataSource = this.Release;
            this.ddlRelease.ValueMember = this.Release.Columns[0].ColumnName;
            this.ddlRelease.DisplayMember = this.Release.Columns[1].ColumnName;

            this.Edition = this.DsEdition.Tables[0];
            this.ddlEdition.DataSource = this.Edition;
            this.ddlEdition.ValueMember = this.Edition.Columns[0].ColumnName;
            this.ddlEdition.DisplayMember = this.Edition.Columns[1].ColumnName;

            this.Role = this.DsRole.Tables[0];
            this.ddlRole.DataSource = this.Role;
            this.ddlRole.ValueMember = this.Role.Columns[0].ColumnName;
            this.ddlRole.DisplayMember = this.Role.Columns[1].ColumnName;
        }

        /// <summary>
        /// Fills the product.
        /// </summary>
		public void FillProduct()
		{
			// DefaultView is the view the combo box is bound to, so changing its RowFilter changes
			// the visible items without rebinding.
			DataView productView = this.Product.DefaultView;
			// dist holds a comma-terminated list of parent values, and '*' means the row fits
			// every parent. For example, with class "2", a row whose dist is "1,2," matches
			// "%2,%". Because the match is a substring, a value that ends another value also
			// matches: class "2" hits "12,".
			productView.RowFilter = "dist LIKE '%" + this.ddlClass.SelectedValue.ToString() + ",%' OR dist='*'";
		}

        /// <summary>
        /// Fills the role.
        /// </summary>
		public void FillRole()
		{
			DataView roleView = this.Role.DefaultView;
            string prodstr = "";
			// Index 0 is treated as "no product chosen". In that case roles are narrowed only by
			// class, through the dist2 column.
			if (this.ddlProduct.SelectedIndex > 0)
			{
				prodstr = "(dist LIKE '%"+ this.ddlProduct.SelectedValue.ToString() +",%' OR dist='*') AND ";
			}
            roleView.RowFilter = prodstr + "(dist2 LIKE '%"+ this.ddlClass.SelectedValue.ToString() +",%' OR dist2='*')";
		}

        /// <summary>
        /// Fills the release.
        /// </summary>
		public void FillRelease()
		{
			DataView releaseView = this.Release.DefaultView;
            releaseView.RowFilter = "dist LIKE '%"+ this.ddlProduct.SelectedValue.ToString() +",%' OR dist='*'";
		}

        /// <summary>
        /// Fills the edition.
        /// </summary>
		public void FillEdition()
		{
            DataView editionView = this.Edition.DefaultView;
            string roleStr = "";
            // The role condition is added only when a role other than the first item is selected.
            // Otherwise every edition for the product is shown.
            if (this.ddlRole.SelectedIndex > 0)
            {
                roleStr = " AND (dist2 LIKE '%" + this.ddlRole.SelectedValue.ToString() +",%' OR dist2='*')";
            }
            editionView.RowFilter = "(dist LIKE '%"+ this.ddlProduct.SelectedValue.ToString() +",%' OR dist='*')" + roleStr;
            // The sort is set after the filter, so editions appear alphabetical by display text
            // whatever order the XML has.
            editionView.Sort = "displayMember";
        }

        /// <summary>
        /// Gets the product description by value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
		public string GetProductDescriptionByValue(string value)
		{
            string output = "";
            // If several rows share the value, the last match wins. If there is no match, the
            // result is an empty string, and setting that as Text on a DropDownList leaves no item
            // selected.
            foreach (DataRow dr in this.Product.Select("valueMember='"+ value +"'"))
            {
                output = (string)dr[1];
            }
		    return output;
		}

        /// <summary>
        /// Gets the release description by value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public string GetReleaseDescriptionByValue(string value)
        {
            string output = "";
            foreach (DataRow dr in this.Release.Select("valueMember='"+ value +"'"))
            {
                output = (string)dr[1];
            }
            return output;
        }

        /// <summary>
        /// Gets the role description by value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public string GetRoleDescriptionByValue(string value)
        {
            string output = "";
            foreach (DataRow dr in this.Role.Select("valueMember='" + value + "'"))
            {
                output = (string)dr[1];
            }
            return output;
        }

        /// <summary>
        /// Gets the edition description by value.
        /// </summary>
        /// <param name="edition">The edition.</param>
        /// <param name="product">The product.</param>
        /// <returns></returns>
        public string GetEditionDescriptionByValue(string edition, string product)
        {
            string output = "";
            // The trailing comma in the pattern keeps product "1" from matching rows listed only
            // under "10,". It can still match "21,", because LIKE '%1,%' finds any substring.
            DataRow[] drs = this.Edition.Select("valueMember='" + edition + "' AND dist LIKE '%"+ product + ",%'");
            for (int i = 0; i < drs.Length; i++)
            {
                output = (string)drs[i][1];
            };
            return output;
        }

        /// <summary>
        /// Gets the edition description by value.
        /// </summary>
        /// <param name="edition">The edition.</param>
        /// <returns></returns>
        public string GetEditionDescriptionByValue(string edition)
        {
            string output = "";
            foreach (DataRow dr in this.Edition.Select("valueMember='" + edition + "'"))
            {
                output = (string)dr[1];
            }
            return output;
        }
		#region Destructor
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TargetOperatingSystemControl));
			this.label3 = new System.Windows.Forms.Label();
			this.lblRole = new System.Windows.Forms.Label();
			this.lblRelease = new System.Windows.Forms.Label();
			this.lblEdition = new System.Windows.Forms.Label();
			this.lblProduct = new System.Windows.Forms.Label();
			this.ddlProduct = new System.Windows.Forms.ComboBox();
			this.ddlEdition = new System.Windows.Forms.ComboBox();
			this.ddlRelease = new System.Windows.Forms.ComboBox();
			this.ddlRole = new System.Windows.Forms.ComboBox();
			this.ddlClass = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right));
			this.label3.Location = new System.Drawing.Point(3, 123);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(736, 62);
			this.label3.TabIndex = 25;
			this.label3.Text = resources.GetString("label3.Text");
			// 
			// lblRole
			// 
			this.lblRole.AutoSize = true;
			this.lblRole.Location = new System.Drawing.Point(3, 91);
			this.lblRole.Name = "lblRole";
			this.lblRole.Size = new System.Drawing.Size(77, 13);
			this.lblRole.TabIndex = 32;
			this.lblRole.Text = "Computer Role";
			// 
			// lblRelease
			// 
			this.lblRelease.AutoSize = true;
			this.lblRelease.Location = new System.Drawing.Point(2, 64);
			this.lblRelease.Name = "lblRelease";
			this.lblRelease.Size = new System.Drawing.Size(46, 13);
			this.lblRelease.TabIndex = 31;
			this.lblRelease.Text = "Release";
			// 
			// lblEdition
			// 
			this.lblEdition.AutoSize = true;
			this.lblEdition.Location = new System.Drawing.Point(3, 36);
			this.lblEdition.Name = "lblEdition";
			this.lblEdition.Size = new System.Drawing.Size(39, 13);
			this.lblEdition.TabIndex = 30;
			this.lblEdition.Text = "Edition";
			// 
			// lblProduct
			// 
			this.lblProduct.AutoSize = true;
			this.lblProduct.Location = new System.Drawing.Point(2, 9);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(44, 13);
			this.lblProduct.TabIndex = 29;
			this.lblProduct.Text = "Product";
			// 
			// ddlProduct
			// 
			this.ddlProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ddlProduct.FormattingEnabled = true;
			this.ddlProduct.Location = new System.Drawing.Point(91, 6);
			this.ddlProduct.Name = "ddlProduct";
			this.ddlProduct.Size = new System.Drawing.Size(179, 21);
			this.ddlProduct.TabIndex = 33;
			// 
			// ddlEdition
			// 
			this.ddlEdition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ddlEdition.FormattingEnabled = true;
			this.ddlEdition.Location = new System.Drawing.Point(91, 33);
			this.ddlEdition.Name = "ddlEdition";
			this.ddlEdition.Size = new System.Drawing.Size(179, 21);
			this.ddlEdition.TabIndex = 34;
			// 
			// ddlRelease
			// 
			this.ddlRelease.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ddlRelease.FormattingEnabled = true;
			this.ddlRelease.Location = new System.Drawing.Point(91, 61);
			this.ddlRelease.Name = "ddlRelease";
			this.ddlRelease.Size = new System.Drawing.Size(179, 21);
			this.ddlRelease.TabIndex = 35;
			// 
			// ddlRole
			// 
			this.ddlRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ddlRole.FormattingEnabled = true;
			this.ddlRole.Location = new System.Drawing.Point(91, 88);
			this.ddlRole.Name = "ddlRole";
			this.ddlRole.Size = new System.Drawing.Size(179, 21);
			this.ddlRole.TabIndex = 36;
			// 
			// ddlClass
			// 
			this.ddlClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ddlClass.FormattingEnabled = true;
			this.ddlClass.Location = new System.Drawing.Point(305, 6);
			this.ddlClass.Name = "ddlClass";
			this.ddlClass.Size = new System.Drawing.Size(179, 21);
			this.ddlClass.TabIndex = 37;
			// 
			// TargetOperatingSystemControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScroll = true;
			this.Controls.Add(this.ddlClass);
			this.Controls.Add(this.ddlRole);
			this.Controls.Add(this.ddlRelease);
			this.Controls.Add(this.ddlEdition);
			this.Controls.Add(this.ddlProduct);
			this.Controls.Add(this.lblRole);
			this.Controls.Add(this.lblRelease);
			this.Controls.Add(this.lblEdition);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.label3);
			this.Name = "TargetOperatingSystemControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
