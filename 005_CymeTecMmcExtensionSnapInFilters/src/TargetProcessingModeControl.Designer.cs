namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	partial class TargetProcessingModeControl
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkBackground = new System.Windows.Forms.CheckBox();
			this.chkAsynchronous = new System.Windows.Forms.CheckBox();
			this.chkSynchronous = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.advancedProperties = new System.Windows.Forms.GroupBox();
			this.chkVerboseLogging = new System.Windows.Forms.CheckBox();
			this.chkSafeBoot = new System.Windows.Forms.CheckBox();
			this.chkSlowLink = new System.Windows.Forms.CheckBox();
			this.chkrsopTransition = new System.Windows.Forms.CheckBox();
			this.chkNoChanges = new System.Windows.Forms.CheckBox();
			this.chkLinkTransition = new System.Windows.Forms.CheckBox();
			this.chkForcedRefresh = new System.Windows.Forms.CheckBox();
			this.advancedProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkBackground
			// 
			this.chkBackground.AutoSize = true;
			this.chkBackground.Location = new System.Drawing.Point(6, 55);
			this.chkBackground.Name = "chkBackground";
			this.chkBackground.Size = new System.Drawing.Size(84, 17);
			this.chkBackground.TabIndex = 2;
			this.chkBackground.Text = "Background";
			this.chkBackground.UseVisualStyleBackColor = true;
			// 
			// chkAsynchronous
			// 
			this.chkAsynchronous.AutoSize = true;
			this.chkAsynchronous.Location = new System.Drawing.Point(6, 32);
			this.chkAsynchronous.Name = "chkAsynchronous";
			this.chkAsynchronous.Size = new System.Drawing.Size(93, 17);
			this.chkAsynchronous.TabIndex = 1;
			this.chkAsynchronous.Text = "Asynchronous";
			this.chkAsynchronous.UseVisualStyleBackColor = true;
			// 
			// chkSynchronous
			// 
			this.chkSynchronous.AutoSize = true;
			this.chkSynchronous.Location = new System.Drawing.Point(6, 9);
			this.chkSynchronous.Name = "chkSynchronous";
			this.chkSynchronous.Size = new System.Drawing.Size(88, 17);
			this.chkSynchronous.TabIndex = 0;
			this.chkSynchronous.Text = "Synchronous";
			this.chkSynchronous.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.label3.Location = new System.Drawing.Point(4, 149);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(736, 62);
			this.label3.TabIndex = 32;
			this.label3.Text = "Note that these are logic checks, they do not actually reflect the settings, but" +
				" whether these are true at time of evaluation.";
			// 
			// advancedProperties
			// 
			this.advancedProperties.Controls.Add(this.chkVerboseLogging);
			this.advancedProperties.Controls.Add(this.chkSafeBoot);
			this.advancedProperties.Controls.Add(this.chkSlowLink);
			this.advancedProperties.Controls.Add(this.chkrsopTransition);
			this.advancedProperties.Controls.Add(this.chkNoChanges);
			this.advancedProperties.Controls.Add(this.chkLinkTransition);
			this.advancedProperties.Controls.Add(this.chkForcedRefresh);
			this.advancedProperties.Location = new System.Drawing.Point(109, -2);
			this.advancedProperties.Name = "advancedProperties";
			this.advancedProperties.Size = new System.Drawing.Size(200, 148);
			this.advancedProperties.TabIndex = 33;
			this.advancedProperties.TabStop = false;
			// 
			// chkVerboseLogging
			// 
			this.chkVerboseLogging.AutoSize = true;
			this.chkVerboseLogging.Location = new System.Drawing.Point(7, 125);
			this.chkVerboseLogging.Name = "chkVerboseLogging";
			this.chkVerboseLogging.Size = new System.Drawing.Size(102, 17);
			this.chkVerboseLogging.TabIndex = 9;
			this.chkVerboseLogging.Text = "Verbose logging";
			this.chkVerboseLogging.UseVisualStyleBackColor = true;
			// 
			// chkSafeBoot
			// 
			this.chkSafeBoot.AutoSize = true;
			this.chkSafeBoot.Location = new System.Drawing.Point(7, 106);
			this.chkSafeBoot.Name = "chkSafeBoot";
			this.chkSafeBoot.Size = new System.Drawing.Size(72, 17);
			this.chkSafeBoot.TabIndex = 8;
			this.chkSafeBoot.Text = "Safe boot";
			this.chkSafeBoot.UseVisualStyleBackColor = true;
			// 
			// chkSlowLink
			// 
			this.chkSlowLink.AutoSize = true;
			this.chkSlowLink.Location = new System.Drawing.Point(7, 87);
			this.chkSlowLink.Name = "chkSlowLink";
			this.chkSlowLink.Size = new System.Drawing.Size(68, 17);
			this.chkSlowLink.TabIndex = 7;
			this.chkSlowLink.Text = "Slow link";
			this.chkSlowLink.UseVisualStyleBackColor = true;
			// 
			// chkrsopTransition
			// 
			this.chkrsopTransition.AutoSize = true;
			this.chkrsopTransition.Location = new System.Drawing.Point(7, 68);
			this.chkrsopTransition.Name = "chkrsopTransition";
			this.chkrsopTransition.Size = new System.Drawing.Size(99, 17);
			this.chkrsopTransition.TabIndex = 6;
			this.chkrsopTransition.Text = "RSoP transition";
			this.chkrsopTransition.UseVisualStyleBackColor = true;
			// 
			// chkNoChanges
			// 
			this.chkNoChanges.AutoSize = true;
			this.chkNoChanges.Location = new System.Drawing.Point(7, 49);
			this.chkNoChanges.Name = "chkNoChanges";
			this.chkNoChanges.Size = new System.Drawing.Size(84, 17);
			this.chkNoChanges.TabIndex = 5;
			this.chkNoChanges.Text = "No changes";
			this.chkNoChanges.UseVisualStyleBackColor = true;
			// 
			// chkLinkTransition
			// 
			this.chkLinkTransition.AutoSize = true;
			this.chkLinkTransition.Location = new System.Drawing.Point(7, 30);
			this.chkLinkTransition.Name = "chkLinkTransition";
			this.chkLinkTransition.Size = new System.Drawing.Size(91, 17);
			this.chkLinkTransition.TabIndex = 4;
			this.chkLinkTransition.Text = "Link transition";
			this.chkLinkTransition.UseVisualStyleBackColor = true;
			// 
			// chkForcedRefresh
			// 
			this.chkForcedRefresh.AutoSize = true;
			this.chkForcedRefresh.Location = new System.Drawing.Point(7, 11);
			this.chkForcedRefresh.Name = "chkForcedRefresh";
			this.chkForcedRefresh.Size = new System.Drawing.Size(94, 17);
			this.chkForcedRefresh.TabIndex = 3;
			this.chkForcedRefresh.Text = "Forced refresh";
			this.chkForcedRefresh.UseVisualStyleBackColor = true;
			// 
			// TargetProcessingModeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScroll = true;
			this.Controls.Add(this.advancedProperties);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.chkBackground);
			this.Controls.Add(this.chkAsynchronous);
			this.Controls.Add(this.chkSynchronous);
			this.Name = "TargetProcessingModeControl";
			this.advancedProperties.ResumeLayout(false);
			this.advancedProperties.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		public System.Windows.Forms.CheckBox chkSynchronous;
		public System.Windows.Forms.CheckBox chkBackground;
		public System.Windows.Forms.CheckBox chkAsynchronous;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox advancedProperties;
		public System.Windows.Forms.CheckBox chkNoChanges;
		public System.Windows.Forms.CheckBox chkLinkTransition;
		public System.Windows.Forms.CheckBox chkForcedRefresh;
		public System.Windows.Forms.CheckBox chkrsopTransition;
		public System.Windows.Forms.CheckBox chkSlowLink;
		public System.Windows.Forms.CheckBox chkSafeBoot;
		public System.Windows.Forms.CheckBox chkVerboseLogging;
	}
}
