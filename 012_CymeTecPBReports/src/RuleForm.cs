using System.Windows.Forms;

namespace CymeTec.PBReports
{
    // Displayed when user wants to convert one or more Actions into a new Rule
    public partial class RuleForm : Form
    {
        public RuleForm()
        {
            InitializeComponent();
        }

        // Sets the generated Rule Text into the textBox
        public void SetRuleText( string text )
        {
            txtBoxRule.Text = text;
        }

        /// <summary>
        /// Only the selected text is copied. With no selection, nothing happens.
        /// </summary>
        private void btnCopyClipBrd_Click(object sender, System.EventArgs e)
        {
            if (txtBoxRule.SelectedText != "")
            {
                // Without the copy flag, the data is not kept on the clipboard after this
                // application exits.
                Clipboard.SetDataObject(txtBoxRule.SelectedText);
            }
        }
    }
}
