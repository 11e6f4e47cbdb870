namespace CymeTec.Wizard.Framework
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// The Designer Class that contains the controls required to view the
    /// Header Banner. To view or edit the design for this class, please
    /// right click on the class name, and select Edit Design
    /// </summary>
    partial class HeaderBanner
    {
        /// <summary>
        /// Declare the component which contains all the control
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Declare the label which shows the header's title text
        /// </summary>
        private System.Windows.Forms.Label _headlineLabel;

        /// <summary>
        /// Declare the picture box which display the logo image
        /// </summary>
        private System.Windows.Forms.PictureBox _pageLogo;

        /// <summary>
        /// Display resource and allow to clean up all the resource
        /// </summary>
        /// <param name="disposing">Indicate it's disposing or we are already disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize settings and setup all the child controls
        /// </summary>
        private void InitializeComponent()
        {
            this._pageLogo = new System.Windows.Forms.PictureBox();
            this._headlineLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._pageLogo)).BeginInit();
            this.SuspendLayout();

            //
            // pageLogo displays a small image on the left that helps identify wizard operations to the user
            //
            this._pageLogo.BackColor = System.Drawing.SystemColors.Window;
            this._pageLogo.Dock = System.Windows.Forms.DockStyle.Left;
            this._pageLogo.Location = new System.Drawing.Point(0, 0);
            this._pageLogo.Margin = new System.Windows.Forms.Padding(0);
            this._pageLogo.Name = "_pageLogo";
            this._pageLogo.Size = new System.Drawing.Size(65, 64);
            this._pageLogo.TabIndex = 0;
            this._pageLogo.TabStop = false;

            //
            // headlineLabel is the header title
            //
            this._headlineLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._headlineLabel.Location = new System.Drawing.Point(65, 0);
            this._headlineLabel.Margin = new System.Windows.Forms.Padding(0);
            this._headlineLabel.Name = "_headlineLabel";
            this._headlineLabel.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this._headlineLabel.Size = new System.Drawing.Size(0, 64);
            this._headlineLabel.TabIndex = 1;
            this._headlineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // Header
            //
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this._headlineLabel);
            this.Controls.Add(this._pageLogo);

            this.Dock = System.Windows.Forms.DockStyle.Top;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(0, 64);
            this.MinimumSize = new System.Drawing.Size(0, 61);
            this.Size = new System.Drawing.Size(0, 64);
            ((System.ComponentModel.ISupportInitialize)(this._pageLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
