/*
 * A top-docked, auto-sized strip that shows a caption from resources and a changeable status line
 * beside it. StatusText reads and writes the second label's text directly.
 */
using System.Drawing;
using System.Windows.Forms;
using CymeTec.Wizard.Framework.Properties;

namespace CymeTec.Wizard.Framework
{
    internal class ProgressStatusPanel : Panel
    {
        private System.ComponentModel.IContainer components;

        private Label _statusLabel;
        private Label _statusText;

        #region Initial Code

        public ProgressStatusPanel()
            : base()
        {
            this.InitializeComponent();
            _statusLabel.Text = Resources.ProgressStatusLabel;
            // Limits the status text so its right edge stops at x = 491; with the designer's X of
            // 55 that gives 436 wide and at most 42 tall, and the AutoSize label grows up to that
            // size.
            _statusText.MaximumSize = new Size(491 - _statusText.Location.X, 42);
        }

        #endregion

        #region Public Properties

        public string StatusText
        {
            get { return _statusText.Text; }
            set { _statusText.Text = value; }
        }
        #endregion

        #region Windows Form Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._statusText = new System.Windows.Forms.Label();
            this._statusLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _statusText
            // 
            this._statusText.AutoSize = true;
            this._statusText.Location = new System.Drawing.Point(55, 4);
            this._statusText.Name = "_statusText";
            this._statusText.Size = new System.Drawing.Size(61, 13);
            this._statusText.TabIndex = 2;
            this._statusText.Text = "Status Text";
            this._statusText.UseWaitCursor = true;
            // 
            // _statusLabel
            // 
            this._statusLabel.AutoSize = true;
            this._statusLabel.Location = new System.Drawing.Point(4, 4);
            this._statusLabel.MaximumSize = new System.Drawing.Size(50, 14);
            this._statusLabel.Name = "_statusLabel";
            this._statusLabel.Size = new System.Drawing.Size(40, 14);
            this._statusLabel.TabIndex = 1;
            this._statusLabel.Text = "Status Label";
            this._statusLabel.UseWaitCursor = true;
            // 
            // ProgressStatusPanel
            // 
            this.AutoSize = true;
            this.Controls.Add(this._statusLabel);
            this.Controls.Add(this._statusText);
            this.Dock = System.Windows.Forms.DockStyle.Top;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
