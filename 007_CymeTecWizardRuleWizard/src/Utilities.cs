/*
 * Windows Forms helpers. One shows a message box laid out for right-to-left cultures, and one
 * inserts a variable picked in SelectVariableForm into a text box at the caret.
 */
namespace CymeTec.Wizard.RuleWizard
{
    using System.Globalization;
    using System.Windows.Forms;

    internal class Utilities
    {
        /// <summary>
        /// Right-to-left cultures get right alignment and RTL reading order; all other cultures get
        /// no options. The first button is always the default.
        /// </summary>
        internal static void ShowMessageBoxWithOptions(IWin32Window owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            MessageBoxOptions options = 0;
            if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
            {
                options = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
            }
            MessageBox.Show(owner, message, caption, buttons, icon, MessageBoxDefaultButton.Button1, options);
        }
        internal static void DisplaySelectVariableForm(TextBox textBox)
        {
            var selectVariableForm = new SelectVariableForm();
            var retVal = selectVariableForm.ShowDialog();
            if (retVal == DialogResult.OK)
            {
                string selectedVariable = selectVariableForm.SelectedVariable;
                // The caret position is read before Text is replaced, so the original insertion
                // point is kept.
                int selstart = textBox.SelectionStart;
                textBox.Text = AdjustVariableText(selectedVariable, textBox.Text, selstart);
                // Places the caret right after the inserted text. For example, "ab" with the caret
                // at 1 and variable "X" becomes "aXb" with the caret at 2.
                textBox.SelectionStart = selstart + selectedVariable.Length;
            }
        }
        /// <summary>
        /// Inserts selectedVar at currentPos. currentPos must be between 0 and the text length, or
        /// Substring throws ArgumentOutOfRangeException.
        /// </summary>
        internal static string AdjustVariableText(string selectedVar, string currentText, int currentPos)
        {
            string leftPart = currentText.Substring(0, currentPos);
            string rightPart = currentText.Substring(currentPos);
            string newText = leftPart + selectedVar + rightPart;
            return newText;
        }
    }
}
