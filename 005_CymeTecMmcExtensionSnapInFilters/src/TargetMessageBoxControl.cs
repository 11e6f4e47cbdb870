/*
 * Edits the settings of a message box action: title, body, buttons, icon style, default button,
 * timeout and an optional variable to set. SetData loads stored string values into the controls,
 * and AddEventHandlers attaches the caller's handlers to their change events. Calling SetData
 * first keeps the loading assignments from raising those handlers. Pressing F3 in the title, body
 * or variable-name box replaces that box's text with the name returned by
 * Global.resolveVariableSelector.
 */
using System;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    public partial class TargetMessageBoxControl : TargetControl
    {
        public TargetMessageBoxControl()
        {
            InitializeComponent();
            // Defaults for a new action: the first style in the list, no timeout, and Yes/No
            // buttons.
            this.ddlStyle.SelectedIndex = 0;
            this.rbnShowUntilClosed.Checked = true;
            this.rbnYesNo.Checked = true;
        }

        /// <summary>
        /// buttons "OC" selects OK/Cancel and any other value selects Yes/No; defaultButton "1"
        /// checks the default-button box.
        /// </summary>
        public void SetData(string title, string body, string buttons, string type, string defaultButton, string timeOut, string variableName)
        {
            this.txtTitle.Text = title;
            this.txtBody.Text = body;
            this.ddlStyle.Text = type;
            this.rbnOkCancel.Checked = buttons.Equals("OC");
            this.chkDefaultNo.Checked = defaultButton.Equals("1");
            if (!String.IsNullOrEmpty(variableName))
            {
                this.txtVariableName.Text = variableName;
                // The example label shows the chosen name through the resource format string; with
                // no name, an empty string is passed instead.
                this.lblVariableNameExample.Text = String.Format(Resources.Common.FilterMessageBox_Lbl_VarName_Desc, this.txtVariableName.Text);
                this.chkSetVariable.Checked = true;
                    
            }
            else
            {
                this.lblVariableNameExample.Text = String.Format(Resources.Common.FilterMessageBox_Lbl_VarName_Desc, "");
            }
            // The default-button checkbox caption is switched to name the second button of the
            // chosen pair, Cancel or No.
            switch (buttons)
            {
                case "OC":
                    this.rbnOkCancel.Checked = true;
                    this.chkDefaultNo.Text = Resources.Common.FilterMessageBox_Lbl_Button_Cancel_Default;
                    break;
                default:
                    this.rbnYesNo.Checked = true;
                    this.chkDefaultNo.Text = Resources.Common.FilterMessageBox_Lbl_Button_No_Default;
                    break;
            }
            // Convert.ToInt32 turns null into 0 and throws on non-numeric text, and the
            // NumericUpDown throws for values outside 0 to 300. For example, "30" selects the
            // timeout option, while "0" disables the spinner and leaves the constructor's
            // show-until-closed choice.
            scTimeOutSeconds.Value = Convert.ToInt32(timeOut);
            if (scTimeOutSeconds.Value > 0)
            {
                this.rbnSelectDefaultOnTimeout.Checked = true;
            }
            else
            {
                scTimeOutSeconds.Enabled = false;
            }
        }

        /// <summary>
        /// Each handler is attached to exactly one control event, in parameter order.
        /// </summary>
        public void AddEventHandlers(EventHandler title, EventHandler body, EventHandler showUntilClosed, EventHandler selectDefaultOnTimeout, EventHandler seconds, EventHandler yesNo, EventHandler okCancel, EventHandler style, EventHandler defaultNo, EventHandler setVariable, EventHandler variableName)
        {
            this.txtTitle.TextChanged += title;
            this.txtBody.TextChanged += body;
            this.rbnShowUntilClosed.CheckedChanged += showUntilClosed;
            this.rbnSelectDefaultOnTimeout.CheckedChanged += selectDefaultOnTimeout;
            this.scTimeOutSeconds.ValueChanged += seconds;
            this.rbnYesNo.CheckedChanged += yesNo;
            this.rbnOkCancel.CheckedChanged += okCancel;
            this.ddlStyle.SelectedIndexChanged += style;
            this.chkDefaultNo.CheckedChanged += defaultNo;
            this.chkSetVariable.CheckedChanged += setVariable;
            this.txtVariableName.TextChanged += variableName;
        }

        /// <summary>
        /// The designer attaches this handler to the KeyDown events of txtTitle, txtBody and
        /// txtVariableName. The box is chosen by its Name, and a null or empty result from the
        /// selector clears it.
        /// </summary>
        private void onF3KeyDown(object sender, KeyEventArgs e)
        {
            TextBox textBoxControl = sender as System.Windows.Forms.TextBox;
            if (Global.IsF3(e.KeyCode))
            {
                string metaName = Global.resolveVariableSelector(Handle.ToInt32());
                switch (textBoxControl.Name)
                {
                    case "txtVariableName":
                        if (!String.IsNullOrEmpty(metaName))
                        {
                            this.txtVariableName.Text = metaName;
                        }
                        else
                        {
                            this.txtVariableName.Text = "";
                        }
                        break;
                    case "txtTitle":
                        if (!String.IsNullOrEmpty(metaName))
                        {
                            this.txtTitle.Text = metaName;
                        }
                        else
                        {
                            this.txtTitle.Text = "";
                        }
                        break;
                    case "txtBody":
                        if (!String.IsNullOrEmpty(metaName))
                        {
                            this.txtBody.Text = metaName;
                        }
                        else
                        {
                            this.txtBody.Text = "";
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
