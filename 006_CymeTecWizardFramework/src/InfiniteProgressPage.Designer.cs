namespace CymeTec.Wizard.Framework
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// The Designer Class that contains the controls required to view the
    /// Infinite Progress Page. To view or edit the design for this class, please
    /// right click on the class name, and select Edit Design
    /// </summary>
    public partial class InfiniteProgressPage
    {
        /// <summary>
        /// Declare the component which contains all the child control
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The value to hold an animated image when the processing is in progress
        /// </summary>
        private System.Windows.Forms.PictureBox _animatedPicture;

        /// <summary>
        /// Initialize the attributes for the animated image 
        /// </summary>
        private System.Drawing.Imaging.ImageAttributes imageAttr;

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
            this._animatedPicture = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._animatedPicture)).BeginInit();
            this.SuspendLayout();

            // Adjust the page layout for animated image control
            this.infoPanel.Location = new System.Drawing.Point(0, 50);

            // 
            // _animatedPicture
            // 
            this._animatedPicture.Image = global::CymeTec.Wizard.Framework.ResourcesNeutral.vs_net;
            this._animatedPicture.Size = global::CymeTec.Wizard.Framework.ResourcesNeutral.vs_net.Size;
            this._animatedPicture.Location = new System.Drawing.Point(0, 0);
            this._animatedPicture.Margin = new System.Windows.Forms.Padding(0);
            this._animatedPicture.Name = "_animatedPicture";
            this._animatedPicture.Size = new System.Drawing.Size(250, 50);
            this._animatedPicture.TabIndex = 2;
            this._animatedPicture.TabStop = false;

            //// InfiniteProgressPage
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._animatedPicture);
            this.Headline = "Infinite Progress Page";
            this.Id = "InfiniteProgressPage";
            this.Name = "InfiniteProgressPage";
            this.Size = new System.Drawing.Size(500, 354);
            this.StepTitle = "Infinite Progress Page";
            Controls.SetChildIndex(infoPanel, 0);
            Controls.SetChildIndex(_animatedPicture, 0);
            ((System.ComponentModel.ISupportInitialize)(this._animatedPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
