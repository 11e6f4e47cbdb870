using System;
using System.Windows.Forms;

namespace JaldeRa
{
    static class Program
    {
        /// <summary>
        /// The message editor: its only argument is the policy folder (see MessagesDlg).
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            CymeTec.Stubs.ThreadExceptionDefault.Install();
            Application.Run(new MessagesDlg());
        }
    }
}
