using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace CymeTec.Wizard.RuleWizard
{
    /// <summary>
    /// Folder picked for a path rule, as the rule should name it.
    /// </summary>
    internal static class ReparsePoint
    {
        /// <summary>
        /// The folder a reparse point leads to, else the folder as picked. Under Mono a reparse
        /// point is a symbolic link, read with readlink; a relative target is taken from the
        /// link's own folder. For example, /data/tools linked to "../opt/tools" gives /opt/tools.
        /// </summary>
        internal static string TranslateReparsePoint(string path)
        {
            if ((File.GetAttributes(path) & FileAttributes.ReparsePoint) == 0)
            {
                return path;
            }
            path = path.TrimEnd(Path.DirectorySeparatorChar);
            byte[] target = new byte[4096];
            int length = readlink(path, target, target.Length);
            if (length < 0)
            {
                return path;
            }
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(path), Encoding.UTF8.GetString(target, 0, length)));
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int readlink(string path, byte[] buffer, int size);
    }
}
