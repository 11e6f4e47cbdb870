namespace CymeTec.PBReports
{
    partial class RuleForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtBoxRule = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCopyClipBrd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtBoxRule
            // 
            this.txtBoxRule.Location = new System.Drawing.Point(12, 3);
            this.txtBoxRule.Multiline = true;
            this.txtBoxRule.Name = "txtBoxRule";
            this.txtBoxRule.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtBoxRule.Size = new System.Drawing.Size(864, 483);
            this.txtBoxRule.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(801, 492);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCopyClipBrd
            // 
            this.btnCopyClipBrd.Location = new System.Drawing.Point(678, 492);
            this.btnCopyClipBrd.Name = "btnCopyClipBrd";
            this.btnCopyClipBrd.Size = new System.Drawing.Size(117, 23);
            this.btnCopyClipBrd.TabIndex = 2;
            this.btnCopyClipBrd.Text = "Copy To ClipBoard";
            this.btnCopyClipBrd.UseVisualStyleBackColor = true;
            this.btnCopyClipBrd.Click += new System.EventHandler(this.btnCopyClipBrd_Click);
            //
            // RuleForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(884, 519);
            this.Controls.Add(this.btnCopyClipBrd);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtBoxRule);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "RuleForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generated Rule";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TextBox txtBoxRule;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCopyClipBrd;
    }
}
