using System;
using System.Drawing;
using System.Windows.Forms;
using CymeTec.MessageBoxes.Data;
using JaldeRa.Resources;

namespace JaldeRa
{
    /// <summary>
    /// Preview of the On-Demand Elevation message: the context menu items offered on a program and
    /// on an installer package.
    /// </summary>
    public class ODElevationDlgCtrl : UserControl
    {
        private Label lblExe;
        private Label lblMsi;
        private TextBox txtExeContextMenuItem;
        private TextBox txtMSIContextMenuItem;

        public ODElevationDlgCtrl()
        {
            InitializeComponent();
        }

        public void UpdateControl(string ctrlName, string ctrlValue)
        {
            if (ctrlName.Equals("ExeContextMenuItem"))
                txtExeContextMenuItem.Text = ctrlValue;
            else if (ctrlName.Equals("MSIContextMenuItem"))
                txtMSIContextMenuItem.Text = ctrlValue;
        }

        public void SetControlData(GPOMessageBox selectedMessage)
        {
            txtExeContextMenuItem.Text = selectedMessage.ODElevationMsgBox.ExeContextMenuItem;
            txtMSIContextMenuItem.Text = selectedMessage.ODElevationMsgBox.MSIContextMenuItem;
        }

        private void InitializeComponent()
        {
            this.lblExe = new Label { AutoSize = true, Location = new Point(16, 20), Name = "lblExe", Text = "Context menu item of a program:" };
            this.txtExeContextMenuItem = new TextBox { Location = new Point(32, 40), Name = "txtExeContextMenuItem", ReadOnly = true,
                Size = new Size(250, 20), Text = MineVel.ODE_RunElevated };
            this.lblMsi = new Label { AutoSize = true, Location = new Point(16, 80), Name = "lblMsi", Text = "Context menu item of an installer package:" };
            this.txtMSIContextMenuItem = new TextBox { Location = new Point(32, 100), Name = "txtMSIContextMenuItem", ReadOnly = true,
                Size = new Size(250, 20), Text = MineVel.ODE_InstallElevated };
            this.SuspendLayout();
            this.Controls.AddRange(new Control[] { lblExe, txtExeContextMenuItem, lblMsi, txtMSIContextMenuItem });
            this.Name = "ODElevationDlgCtrl";
            this.Size = new Size(440, 300);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
