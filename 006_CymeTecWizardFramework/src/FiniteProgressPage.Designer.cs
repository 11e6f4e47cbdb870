namespace CymeTec.Wizard.Framework
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// The Designer Class that contains the controls required to view the
    /// Finite Progress Page. To view or edit the design for this class, please
    /// right click on the class name, and select Edit Design
    /// </summary>
    public partial class FiniteProgressPage
    {
        /// <summary>
        /// The container of all components in this class
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A progress bar control to show progress of the operation view on this page.
        /// </summary>
        private System.Windows.Forms.ProgressBar _progressBar;

        /// <summary>
        /// Clean up all the resource.
        /// </summary>
        /// <param name="disposing">Indicate it's disposing, or we are already disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///  Initialize all the settings and setup all the child controls
        /// </summary>
        private void InitializeComponent()
        {
            // _progressBar
            this._progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            this._progressBar.Dock = DockStyle.Top;
            this._progressBar.Location = new System.Drawing.Point(0, 24);
            this._progressBar.Name = "_progressBar";
            this._progressBar.Size = new System.Drawing.Size(500, 23);
            this._progressBar.TabIndex = 1;

            // FiniteProgressPage
            this._progressBar.RightToLeftLayout = true;
            this.Controls.Add(this._progressBar);
            this.Name = "FiniteProgressPage";

            Controls.SetChildIndex(_progressBar, 0);

            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
