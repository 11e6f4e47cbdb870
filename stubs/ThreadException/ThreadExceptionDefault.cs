// Stands in for .NET Framework's default handling of an exception thrown in a window's event
// handler, which Mono lacks (it ends the program at once): the exception dialog is shown, Ignore
// goes on and Abort ends the program. Each program's start installs it (003, 012, SnapInHost).
using System.Windows.Forms;

namespace CymeTec.Stubs
{
    internal static class ThreadExceptionDefault
    {
        public static void Install()
        {
            Application.ThreadException += (sender, e) =>
            {
                using (ThreadExceptionDialog dialog = new ThreadExceptionDialog(e.Exception))
                {
                    if (dialog.ShowDialog() == DialogResult.Abort)
                        Application.Exit();
                }
            };
        }
    }
}
