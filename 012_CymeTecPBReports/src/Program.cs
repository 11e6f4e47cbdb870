using System;

namespace CymeTec.PBReports
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            CymeTec.Stubs.ThreadExceptionDefault.Install();
            System.Windows.Forms.Application.Run(new MainForm());
        }
    }
}
