namespace CymeTec.Wizard.Framework
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// The Designer Class that contains the controls required to view the
    /// NavigationButtonBar. To view or edit the design for this class, please
    /// right click on the class name, and select Edit Design
    /// </summary>
    partial class NavigationButtonBar
    {
        /// <summary>
        /// Declare the container of all components in this class
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Declare the button on navigation button bar
        /// </summary>
        private System.Windows.Forms.Button _btnCancel;
        
        /// <summary>
        /// Declare the finish button on navigation button bar
        /// </summary>
        private System.Windows.Forms.Button _btnFinish;
        
        /// <summary>
        /// Declare the next button on navigation button bar.
        /// </summary>
        private System.Windows.Forms.Button _btnNext;
        
        /// <summary>
        /// Declare the previous button on navigation button bar.
        /// </summary>
        private System.Windows.Forms.Button _btnPrevious;

        /// <summary>
        /// Clean up all child controls
        /// </summary>
        /// <param name="disposing">Indicate it's disposing, or we are already dispsed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize all settings and setup all the child controls
        /// </summary>
        private void InitializeComponent()
        {
            this._btnPrevious = new System.Windows.Forms.Button();
            this._btnNext = new System.Windows.Forms.Button();
            this._btnFinish = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // Setup for button previous
            this._btnPrevious.AutoSize = true;
            this._btnPrevious.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._btnPrevious.Dock = System.Windows.Forms.DockStyle.Right;
            this._btnPrevious.Location = new System.Drawing.Point(14, 34);
            this._btnPrevious.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._btnPrevious.MinimumSize = new System.Drawing.Size(75, 23);
            this._btnPrevious.Name = "_btnPrevious";
            this._btnPrevious.Size = new System.Drawing.Size(92, 23);
            this._btnPrevious.TabIndex = 0;
            this._btnPrevious.Text = "Button Previous";
            this._btnPrevious.Click += new System.EventHandler(this.OnPrevious);

            // Setup for button next
            this._btnNext.AutoSize = true;
            this._btnNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._btnNext.Dock = System.Windows.Forms.DockStyle.Right;
            this._btnNext.Location = new System.Drawing.Point(109, 34);
            this._btnNext.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._btnNext.MinimumSize = new System.Drawing.Size(75, 23);
            this._btnNext.Name = "_btnNext";
            this._btnNext.Size = new System.Drawing.Size(75, 23);
            this._btnNext.TabIndex = 1;
            this._btnNext.Text = "Button Next";
            this._btnNext.Click += new System.EventHandler(this.OnNext);

            // Setup for button finish
            this._btnFinish.AutoSize = true;
            this._btnFinish.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._btnFinish.Dock = System.Windows.Forms.DockStyle.Right;
            this._btnFinish.Location = new System.Drawing.Point(19, 11);
            this._btnFinish.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._btnFinish.MinimumSize = new System.Drawing.Size(75, 23);
            this._btnFinish.Name = "_btnFinish";
            this._btnFinish.Size = new System.Drawing.Size(78, 23);
            this._btnFinish.TabIndex = 2;
            this._btnFinish.Text = "Button Finish";
            this._btnFinish.Click += new System.EventHandler(this.OnFinish);

            // Setup for button cancel
            this._btnCancel.AutoSize = true;
            this._btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this._btnCancel.Location = new System.Drawing.Point(100, 11);
            this._btnCancel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._btnCancel.MinimumSize = new System.Drawing.Size(75, 23);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(84, 23);
            this._btnCancel.TabIndex = 3;
            this._btnCancel.Text = "Button Cancel";
            this._btnCancel.Click += new System.EventHandler(this.OnCancel);

            // Add control to flow
            this.AutoSize = true;
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnFinish);
            this.Controls.Add(this._btnNext);
            this.Controls.Add(this._btnPrevious);

            this.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Padding = new System.Windows.Forms.Padding(0, 11, 16, 3);
            this.Size = new System.Drawing.Size(200, 35);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
