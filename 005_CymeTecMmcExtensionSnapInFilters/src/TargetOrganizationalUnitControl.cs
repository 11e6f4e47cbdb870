/*
 * Provides a user control for choosing an organizational unit target: a text box holding the unit
 * path, a "direct member only" check box, and radio buttons choosing user or computer context.
 * SetData loads the saved values from string flags, and AddEventHandlers lets the owner subscribe
 * to changes in each field. The path can be typed in, chosen through the ObjectPicker browse
 * dialog, or filled by pressing F3. The constructor enables or disables the user option according
 * to the SecurityMode it is given.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CymeTec.Common;
using System.Xml;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	public class TargetOrganizationalUnitControl : TargetControl
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtOrganizationalUnit;
        public System.Windows.Forms.CheckBox chkDirectMemberOnly;
        public System.Windows.Forms.RadioButton rbnUserInOu;
        public System.Windows.Forms.RadioButton rbnComputerInOu;

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetOrganizationalUnitControl"/> class.
        /// </summary>
        /// <param name="secMode">The sec mode.</param>
        public TargetOrganizationalUnitControl(SecurityMode secMode)
        {
            InitializeComponent();

            // In Computer mode the user option cannot be picked by hand, but SetData can still
            // check it, because any context other than "0" selects it.
            if (secMode.Equals(SecurityMode.Computer))
            {
                this.rbnUserInOu.Enabled = false;
            }
            else
            {
                this.rbnUserInOu.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="userContext">The user context.</param>
        /// <param name="name">The name.</param>
        /// <param name="directMember">The direct member.</param>
        public void SetData(string userContext, string name, string directMember)
        {
            this.txtOrganizationalUnit.Text = name;

            // Only the exact string "0" means computer context, and every other value, including
            // an empty string, selects user. A null argument throws, because Equals is called on
            // it.
            if (userContext.Equals("0"))
            {
                this.rbnUserInOu.Checked = false;
                this.rbnComputerInOu.Checked = true;
            }
            else
            {
                this.rbnUserInOu.Checked = true;
                this.rbnComputerInOu.Checked = false;
            }

            // Only "1" turns the check box on; any other value turns it off.
            if (directMember.Equals("1"))
            {
                this.chkDirectMemberOnly.Checked = true;
            }
            else
            {
                this.chkDirectMemberOnly.Checked = false;
            }
        }

        /// <summary>
        /// Adds the event handlers.
        /// </summary>
        /// <param name="userContext">The user context.</param>
        /// <param name="name">The name.</param>
        /// <param name="directMember">The direct member.</param>
        public void AddEventHandlers(EventHandler userContext, EventHandler name, EventHandler directMember)
        {
            // One handler serves both radio buttons, so switching between them raises it twice,
            // once for the button being cleared and once for the button being checked.
            this.rbnUserInOu.CheckedChanged += userContext;
            this.rbnComputerInOu.CheckedChanged += userContext;
            // TextChanged also fires when SetData, the browse dialog or F3 sets the text, not only
            // when the user types.
            this.txtOrganizationalUnit.TextChanged += name;
            this.chkDirectMemberOnly.CheckedChanged += directMember;
        }

        /// <summary>
        /// Handles the Clicked event of the btnBrowse control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnBrowse_Clicked(object sender, EventArgs e)
        {
            ObjectPicker o = new ObjectPicker();
            // The control's window handle is passed to the dialog as its owner.
            XmlDocument xml = o.ShowDialogEx(this.Handle.ToInt32(), "orgunit", "");
            if (xml.HasChildNodes)
            {
                // The XPath takes the path attribute of an OrgUnit element that has no OrgUnit
                // child, that is, the innermost unit, and it takes the first such element in
                // document order. If nothing matches, the text is left as it was.
                XmlNode node = xml.SelectSingleNode("//OrgUnit[not(OrgUnit)]/@path");
                if (node != null)
                {
                    this.txtOrganizationalUnit.Text = node.Value;
                }
            }
            else
            {
                // A dialog result with no child nodes clears the box.
                this.txtOrganizationalUnit.Text = "";
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the txtOrganizationalUnit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void onF3KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyValue = e.KeyCode;
            if (Global.IsF3(keyValue))
            {
                // A null or empty result clears the box, so an F3 lookup that returns nothing
                // wipes the previous entry.
                string s = Global.resolveVariableSelector(this.Handle.ToInt32());
                if (!string.IsNullOrEmpty(s))
                {
                    this.txtOrganizationalUnit.Text = s;
                }
                else
                {
                    this.txtOrganizationalUnit.Text = "";
                }
            }
        }

        #region Windows Forms Designer Generated Code
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, not when called with
            // false.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region TargetOrganizationalUnitControl Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TargetOrganizationalUnitControl));
            this.label3 = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtOrganizationalUnit = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkDirectMemberOnly = new System.Windows.Forms.CheckBox();
            this.rbnUserInOu = new System.Windows.Forms.RadioButton();
            this.rbnComputerInOu = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(4, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(720, 47);
            this.label3.TabIndex = 25;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(660, 5);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(44, 23);
            this.btnBrowse.TabIndex = 35;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Clicked);
            // 
            // txtOrganizationalUnit
            // 
            this.txtOrganizationalUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrganizationalUnit.Location = new System.Drawing.Point(103, 7);
            this.txtOrganizationalUnit.Name = "txtOrganizationalUnit";
            this.txtOrganizationalUnit.Size = new System.Drawing.Size(551, 20);
            this.txtOrganizationalUnit.TabIndex = 34;
            this.txtOrganizationalUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.onF3KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Organizational unit";
            // 
            // chkDirectMemberOnly
            // 
            this.chkDirectMemberOnly.AutoSize = true;
            this.chkDirectMemberOnly.Location = new System.Drawing.Point(103, 34);
            this.chkDirectMemberOnly.Name = "chkDirectMemberOnly";
            this.chkDirectMemberOnly.Size = new System.Drawing.Size(116, 17);
            this.chkDirectMemberOnly.TabIndex = 36;
            this.chkDirectMemberOnly.Text = "Direct member only";
            this.chkDirectMemberOnly.UseVisualStyleBackColor = true;
            // 
            // rbnUserInOu
            // 
            this.rbnUserInOu.AutoSize = true;
            this.rbnUserInOu.Location = new System.Drawing.Point(103, 57);
            this.rbnUserInOu.Name = "rbnUserInOu";
            this.rbnUserInOu.Size = new System.Drawing.Size(77, 17);
            this.rbnUserInOu.TabIndex = 37;
            this.rbnUserInOu.TabStop = true;
            this.rbnUserInOu.Text = "User in OU";
            this.rbnUserInOu.UseVisualStyleBackColor = true;
            // 
            // rbnComputerInOu
            // 
            this.rbnComputerInOu.AutoSize = true;
            this.rbnComputerInOu.Location = new System.Drawing.Point(103, 80);
            this.rbnComputerInOu.Name = "rbnComputerInOu";
            this.rbnComputerInOu.Size = new System.Drawing.Size(100, 17);
            this.rbnComputerInOu.TabIndex = 38;
            this.rbnComputerInOu.TabStop = true;
            this.rbnComputerInOu.Text = "Computer in OU";
            this.rbnComputerInOu.UseVisualStyleBackColor = true;
            // 
            // TargetOrganizationalUnitControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.rbnComputerInOu);
            this.Controls.Add(this.rbnUserInOu);
            this.Controls.Add(this.chkDirectMemberOnly);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtOrganizationalUnit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Name = "TargetOrganizationalUnitControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
