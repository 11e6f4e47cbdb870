/*
 * Collects a publisher rule through an embedded rule control inside a fixed dialog, and converts
 * it to and from one delimited string. GetPublisherData reads the control's property dictionary
 * and joins eight fields with Sep, putting PlaceHolder in for any null or empty value.
 * SetPublisherData splits such a string and loads the first seven fields back into the control. A
 * help link opens a compiled help file found from the application base directory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CymeTec.GPO.Policy;

namespace CymeTec.Wizard.RuleWizard
{
	public class PublisherForm : Form
	{
		private string _helpFile;
		/// <summary>
		/// Field separator shared by GetPublisherData and SetPublisherData, so both sides must keep
		/// the same value.
		/// </summary>
		private static readonly string Sep = "~^";
		/// <summary>
		/// Written in place of empty fields so every position in the string holds text.
		/// </summary>
		private static readonly string PlaceHolder = "blank";
		private static readonly string HelpTopic = "351";

		private IContainer components;
		private Button cancelButton;
		private Button okButton;
		private GroupBox PublisherGrpBx;
		private PublisherRuleControl publisherRuleControl;
		private LinkLabel publisherRuleFormHelpLinkLabel;

		public PublisherForm()
		{
			InitializeComponent();
		    PublisherGrpBx.Text = Properties.Resources.PublisherGrpBx;
			publisherRuleControl.Filter = "Executable Files (*.exe)|*.exe|Windows Installer Files (*.msi)|*.msi|Windows Installer Patches (*.msp)|*.msp";
            publisherRuleFormHelpLinkLabel.Text = Properties.Resources.PublisherRuleFormHelpLinkLabel;
		    publisherRuleFormHelpLinkLabel.Visible = true;
            string directoryPath = AppDomain.CurrentDomain.BaseDirectory;
            // If the base directory does not contain "Shared Files", Replace changes nothing and
            // the help file is looked for in the base directory itself.
            directoryPath = directoryPath.Replace("Shared Files", @"PowerBroker Desktops");
            _helpFile = Path.Combine(directoryPath, @"polsec.chm");
		}

		public string GetPublisherData()
		{
			string retData = String.Empty;
			Dictionary<PublisherPropertyEnum, string> data = publisherRuleControl.PublisherProperties;
			// With no properties from the control, the method returns the empty string.
			if (data != null)
			{
				// Field order here must match the case order in SetPublisherData. Example:
				// publisher "A" with every other value empty gives
				// "A~^blank~^blank~^blank~^blank~^blank~^blank~^" followed by the generated name.
				retData = SetPlaceHolder(data[PublisherPropertyEnum.PublisherName]) + Sep;
                retData += SetPlaceHolder(data[PublisherPropertyEnum.ProductName]) + Sep;
				retData += SetPlaceHolder(data[PublisherPropertyEnum.MinimumFileVersion]) + Sep;
				retData += SetPlaceHolder(data[PublisherPropertyEnum.MaximumFileVersion]) + Sep;
                retData += SetPlaceHolder(data[PublisherPropertyEnum.FileName]) + Sep;
				retData += SetPlaceHolder(data[PublisherPropertyEnum.DisplayConfirmationDialogBox]) + Sep;
				retData += SetPlaceHolder(data[PublisherPropertyEnum.UtilizeRemovalURL]) + Sep;
				retData += SetPlaceHolder(AutoGenName());
			}
			return retData;
		}

		public void SetPublisherData(string publisherData)
		{
			var data = new Dictionary<PublisherPropertyEnum, string>();
            // The count of 8 caps the result at eight entries; only the first seven are mapped to a
            // case below, and the eighth (the generated name) keeps all remaining text and is not read.
            string[] datas = publisherData.Split(new string[] { Sep }, 8, StringSplitOptions.None);
            // Stopping at index seven leaves the generated name out, and a string with fewer
            // fields sets only the leading properties.
            for (int i = 0; i < datas.Length && i < 7; i++)
            {
                PublisherPropertyEnum key = PublisherPropertyEnum.MinimumFileVersion;
                switch (i)
                {
                    case 0:
                        key = PublisherPropertyEnum.PublisherName;
                        break;
                    case 1:
                        key = PublisherPropertyEnum.ProductName;
                        break;
                    case 2:
                        key = PublisherPropertyEnum.MinimumFileVersion;
                        break;
                    case 3:
                        key = PublisherPropertyEnum.MaximumFileVersion;
                        break;
                    case 4:
                        key = PublisherPropertyEnum.FileName;
                        break;
                    case 5:
                        key = PublisherPropertyEnum.DisplayConfirmationDialogBox;
                        break;
                    case 6:
                        key = PublisherPropertyEnum.UtilizeRemovalURL;
                        break;

                }
                // Values are stored as read, so a field written as the placeholder comes back as
                // the text "blank", not as an empty value.
                data.Add(key, datas[i]);
            }
			publisherRuleControl.PublisherProperties = data;
		}

		public string AutoGenName()
		{
			// Delegates to the rule control, and its result becomes the last serialized field.
			return publisherRuleControl.AutoGenName().ToString();
		}

		private string SetPlaceHolder(string data)
		{
			string retData = data;
			if (String.IsNullOrEmpty(data))
			{
				retData = PlaceHolder;
			}
			return retData;
		}

        /// <summary>
        /// Handles Help link
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PublisherRuleFormHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens HelpTopic as a topic id in the help file; any exception is shown in an
                // error box instead of propagating.
                Help.ShowHelp(this, _helpFile, HelpNavigator.TopicId, HelpTopic);
            }
			catch (Exception applicationException)
			{
				Utilities.ShowMessageBoxWithOptions(this, applicationException.Message, Properties.Resources.ErrorMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        }

		protected override void Dispose(bool disposing)
		{
			// Releases the designer container only on explicit disposal, then always lets the base
			// form release its own resources.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// OK and Cancel carry DialogResult values, so clicking either one closes a modal dialog
		/// with that result.
		/// </summary>
		private void InitializeComponent()
		{
			cancelButton = new Button();
			okButton = new Button();
			PublisherGrpBx = new GroupBox();
			publisherRuleFormHelpLinkLabel = new LinkLabel();
			publisherRuleControl = new PublisherRuleControl();
			PublisherGrpBx.SuspendLayout();
			SuspendLayout();
			// 
			// cancelButton
			// 
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(436, 415);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new Size(75, 23);
			cancelButton.TabIndex = 5;
			cancelButton.Text = "Cancel";
			cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(355, 415);
			okButton.Name = "okButton";
			okButton.Size = new Size(75, 23);
			okButton.TabIndex = 4;
			okButton.Text = "OK";
			okButton.UseVisualStyleBackColor = true;
			// 
			// PublisherGrpBx
			// 
			PublisherGrpBx.Controls.Add(publisherRuleControl);
			PublisherGrpBx.Location = new Point(12, 12);
			PublisherGrpBx.Name = "PublisherGrpBx";
			PublisherGrpBx.Size = new Size(499, 397);
			PublisherGrpBx.TabIndex = 3;
			PublisherGrpBx.TabStop = false;
			PublisherGrpBx.Text = "Publisher Group Box";
			// 
			// publisherRuleFormHelpLinkLabel
			// 
			publisherRuleFormHelpLinkLabel.ImeMode = ImeMode.NoControl;
			publisherRuleFormHelpLinkLabel.LinkBehavior = LinkBehavior.HoverUnderline;
			publisherRuleFormHelpLinkLabel.LinkColor = SystemColors.HotTrack;
			publisherRuleFormHelpLinkLabel.Location = new Point(12, 419);
			publisherRuleFormHelpLinkLabel.Name = "publisherRuleFormHelpLinkLabel";
			publisherRuleFormHelpLinkLabel.Size = new Size(243, 14);
			publisherRuleFormHelpLinkLabel.TabIndex = 8;
			publisherRuleFormHelpLinkLabel.TabStop = true;
			publisherRuleFormHelpLinkLabel.Text = "Publisher rule help";
			publisherRuleFormHelpLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(PublisherRuleFormHelpLinkLabel_LinkClicked);
			// 
			// publisherRuleControl
			// 
			publisherRuleControl.Location = new Point(3, 18);
			publisherRuleControl.Name = "publisherRuleControl";
			publisherRuleControl.PublisherProperties = null;
			publisherRuleControl.Size = new Size(490, 370);
			publisherRuleControl.TabIndex = 6;
			// 
			// PublisherForm
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			AutoSize = true;
			ClientSize = new Size(524, 444);
			Controls.Add(publisherRuleFormHelpLinkLabel);
			Controls.Add(cancelButton);
			Controls.Add(okButton);
			Controls.Add(PublisherGrpBx);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Name = "PublisherForm";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Publisher";
			PublisherGrpBx.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
