namespace CymeTec.Wizard.Framework
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// The Designer Class that contains the controls required to view the
    /// Confirmation Page. To view or edit the design for this class, please
    /// right click on the class name, and select Edit Design
    /// </summary>
    public partial class ConfirmationPage
    {
        /// <summary>
        /// The container of all components in this class
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A label of the summary of work to be displayed
        /// </summary>
        private Label _detailLabel;

        /// <summary>
        /// A TextBox to display the amount of work to be done
        /// </summary>
        private TextBox _detailTextBox;

        /// <summary>
        /// A label showing the instructions for the page
        /// </summary>
        private Label _instructionLabel;

        /// <summary>
        /// Clean up all resource
        /// </summary>
        /// <param name="disposing">Indicate it's disposing, or we are already disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize all the settings and setup all the child controls
        /// </summary>
        private void InitializeComponent()
        {
            _detailLabel = new Label();
            _instructionLabel = new Label();
            _detailTextBox = new TextBox();
            SuspendLayout();

            // _infoPanel
            infoPanel.Location = new System.Drawing.Point(0, 61);
            infoPanel.Size = new System.Drawing.Size(477, 304);

            // _detailLabel
            _detailLabel.AutoSize = true;
            _detailLabel.Dock = DockStyle.Top;
            _detailLabel.Location = new System.Drawing.Point(0, 0);
            _detailLabel.MaximumSize = new System.Drawing.Size(450, 0);
            _detailLabel.Name = "_detailLabel";
            _detailLabel.Padding = new Padding(0, 5, 0, 5);
            _detailLabel.Size = new System.Drawing.Size(63, 23);
            _detailLabel.TabIndex = 3;
            _detailLabel.Text = "Detail Label";

            // _instructionLabel
            _instructionLabel.AutoSize = true;
            _instructionLabel.Dock = DockStyle.Bottom;
            _instructionLabel.Location = new System.Drawing.Point(0, 38);
            _instructionLabel.MaximumSize = new System.Drawing.Size(450, 0);
            _instructionLabel.Name = "_instructionLabel";
            _instructionLabel.Padding = new Padding(0, 5, 0, 5);
            _instructionLabel.Size = new System.Drawing.Size(85, 23);
            _instructionLabel.TabIndex = 2;
            _instructionLabel.Text = "Instruction Label";

            // _detailTextBox
            _detailTextBox.Dock = DockStyle.Fill;
            _detailTextBox.Location = new System.Drawing.Point(0, 23);
            _detailTextBox.Multiline = true;
            _detailTextBox.Name = "_detailTextBox";
            _detailTextBox.ReadOnly = true;
            _detailTextBox.Size = new System.Drawing.Size(477, 15);
            _detailTextBox.TabIndex = 1;

            //// ConfirmationPage
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(_detailTextBox);
            this.Controls.Add(_instructionLabel);
            this.Controls.Add(_detailLabel);
            this.Headline = "Confirmation";
            this.Id = "ConfirmationPage";
            this.Name = "ConfirmationPage";
            this.Size = new System.Drawing.Size(477, 365);
            this.StepTitle = "Confirmation";

            Controls.SetChildIndex(infoPanel, 0);
            Controls.SetChildIndex(_detailLabel, 0);
            Controls.SetChildIndex(_instructionLabel, 0);
            Controls.SetChildIndex(_detailTextBox, 0);

            ResumeLayout(false);
            PerformLayout();
        }
    }
}
