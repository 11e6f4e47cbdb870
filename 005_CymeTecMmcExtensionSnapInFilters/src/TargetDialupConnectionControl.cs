using System;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
	/// <summary>
	/// Editor of the dial-up connection item: the connection type. The list shows the texts and
	/// ConnectionType gives the value stored for the one selected.
	/// </summary>
	public class TargetDialupConnectionControl : TargetControl
	{
		private static readonly string[] TYPES = {
			Common.Desc_Opt_Any, CTargetDialupConnection.VALUE_MODEM, CTargetDialupConnection.VALUE_ISDN,
			CTargetDialupConnection.VALUE_X25, CTargetDialupConnection.VALUE_VPN, CTargetDialupConnection.VALUE_PAD,
			CTargetDialupConnection.VALUE_GENERIC, CTargetDialupConnection.VALUE_SERIAL, CTargetDialupConnection.VALUE_FRAMERELAY,
			CTargetDialupConnection.VALUE_ATM, CTargetDialupConnection.VALUE_SONET, CTargetDialupConnection.VALUE_SW56,
			CTargetDialupConnection.VALUE_IRDA, CTargetDialupConnection.VALUE_PARALLEL, CTargetDialupConnection.VALUE_PPPoE };

		private Label label1;
		public ComboBox ddlConnectionType;

		public TargetDialupConnectionControl()
		{
			InitializeComponent();
		}

		public string ConnectionType
		{
			get { return ddlConnectionType.SelectedIndex < 0 ? Common.Desc_Opt_Any : TYPES[ddlConnectionType.SelectedIndex]; }
		}

		/// <summary>
		/// An unknown type selects "any".
		/// </summary>
		public void SetData(string type)
		{
			ddlConnectionType.SelectedIndex = Math.Max(0, Array.IndexOf(TYPES, type));
		}

		public void AddEventHandlers(EventHandler type)
		{
			ddlConnectionType.SelectedIndexChanged += type;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.ddlConnectionType = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Text = "Connection type";
			this.ddlConnectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ddlConnectionType.Items.AddRange(new object[] {
			Common.Desc_Opt_Any, Common.FilterDialUp_Modem, Common.FilterDialUp_ISDN, Common.FilterDialUp_X25,
			Common.FilterDialUp_VPN, Common.FilterDialUp_Pad, Common.FilterDialUp_Generic, Common.FilterDialUp_Serial,
			Common.FilterDialUp_FrameRelay, Common.FilterDialUp_ATM, Common.FilterDialUp_Sonet, Common.FilterDialUp_SW56,
			Common.FilterDialUp_IRDA, Common.FilterDialUp_Parallel, Common.FilterDialUp_PPPoE});
			this.ddlConnectionType.Location = new System.Drawing.Point(103, 6);
			this.ddlConnectionType.Name = "ddlConnectionType";
			this.ddlConnectionType.Size = new System.Drawing.Size(250, 21);
			this.ddlConnectionType.TabIndex = 1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ddlConnectionType);
			this.Name = "TargetDialupConnectionControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
