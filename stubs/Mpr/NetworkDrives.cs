// Stands in for mpr.dll's WNetGetUniversalName (level REMOTE_NAME_INFO), by which the rule wizard
// (007) turns a path on a mapped network drive into its \\server\share form. On Linux a network
// drive is a network file system mounted into the tree: a path under a cifs/smb3 mount
// ("//server/share" in /proc/mounts) or an nfs mount ("server:/export") gets that share's
// universal name; any other path is not on a network drive (ERROR_NOT_CONNECTED).
using System;
using System.IO;

namespace CymeTec.Stubs
{
    public static class NetworkDrives
    {
        private const int NOERROR = 0;
        private const int ERROR_NOT_CONNECTED = 0x8ca;

        public static int GetUniversalName(string localPath, out string universalName, out string connectionName, out string remainingPath)
        {
            universalName = connectionName = remainingPath = null;
            string fullPath = Path.GetFullPath(localPath);
            string bestMount = null, bestShare = null;

            foreach (string line in File.ReadAllLines("/proc/mounts"))
            {
                string[] fields = line.Split(' ');
                if (fields.Length < 3) continue;
                string type = fields[2];
                string share;
                if (type == "cifs" || type == "smb3" || type == "smbfs")
                    share = fields[0].Replace("\\040", " ").Replace('/', '\\');
                else if (type.StartsWith("nfs"))
                    share = @"\\" + fields[0].Replace(":/", "/").Replace("\\040", " ").Replace('/', '\\');
                else
                    continue;
                string mount = fields[1].Replace("\\040", " ").TrimEnd('/');
                if ((fullPath == mount || fullPath.StartsWith(mount + "/")) && (bestMount == null || mount.Length > bestMount.Length))
                {
                    bestMount = mount;
                    bestShare = share.TrimEnd('\\');
                }
            }

            if (bestMount == null)
            {
                return ERROR_NOT_CONNECTED;
            }
            remainingPath = fullPath.Substring(bestMount.Length).TrimStart('/').Replace('/', '\\');
            connectionName = bestShare;
            universalName = remainingPath.Length == 0 ? bestShare : bestShare + "\\" + remainingPath;
            return NOERROR;
        }
    }
}
