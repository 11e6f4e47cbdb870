/*
 * Resolves a local path to its universal name, connection name and remaining path.
 * GetRemoteNameInfo calls WNetGetUniversalNameW at info level 2 on Windows, or
 * CymeTec.Stubs.NetworkDrives.GetUniversalName on Unix. A status that marks the path as not on a
 * network yields values built from the local path. A more-data status leads to a second call with
 * a buffer of the reported size. Any status still non-zero is thrown.
 */
namespace CymeTec.Wizard.RuleWizard
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    internal class SrpUxMappedDriveInformation
    {
        /// <summary>
        /// ERROR_BAD_DEVICE, ERROR_CONNECTION_UNAVAIL, ERROR_NO_NET_OR_BAD_PATH, ERROR_NO_NETWORK
        /// and ERROR_NOT_CONNECTED are the statuses treated as a plain local path.
        /// </summary>
        private const int ERROR_BAD_DEVICE = 0x4b0;
        private const int ERROR_CONNECTION_UNAVAIL = 0x4b1;
        private const int ERROR_EXTENDED_ERROR = 0x4b8;
        private const int ERROR_MORE_DATA = 0xea;
        private const int ERROR_NO_NET_OR_BAD_PATH = 0x4b3;
        private const int ERROR_NO_NETWORK = 0x4c6;
        private const int ERROR_NOT_CONNECTED = 0x8ca;
        private const int ERROR_NOT_SUPPORTED = 50;
        private const int NOERROR = 0;
        private const int REMOTE_NAME_INFO_LEVEL = 2;
        private const int UNIVERSAL_NAME_INFO_LEVEL = 1;

        /// <summary>
        /// Reports its status as the return value. On ERROR_MORE_DATA it writes the needed byte
        /// count into lpBufferSize.
        /// </summary>
        [DllImport("mpr.dll", CharSet=CharSet.Unicode, EntryPoint="WNetGetUniversalNameW")]
        [return: MarshalAs(UnmanagedType.U4)]
        private static extern int WNetGetUniversalNameW(string lpLocalPath, [MarshalAs(UnmanagedType.U4)] int dwInfoLevel, IntPtr lpBuffer, [MarshalAs(UnmanagedType.U4)] ref int lpBufferSize);

        internal static RemoteNameInfo GetRemoteNameInfo(string localPath)
        {
            RemoteNameInfo info;
            info = new RemoteNameInfo();
            IntPtr zero = IntPtr.Zero;
            // Starts at 0, so the first call can report the required buffer size here for the
            // second call.
            int lpBufferSize = 0;
            // On Unix the network mounts stand in for mpr.dll (stubs/Mpr); a 0 there fills info.
            int completionStatus = Environment.OSVersion.Platform == PlatformID.Unix
                ? CymeTec.Stubs.NetworkDrives.GetUniversalName(localPath, out info.universalName, out info.connectionName, out info.remainingPath)
                : WNetGetUniversalNameW(localPath, 2, (IntPtr) IntPtr.Size, ref lpBufferSize);
            // On Unix a status of 0 matches no case, and info keeps the values filled by the out
            // parameters.
            switch (completionStatus)
            {
                // For "C:\data\a.txt" this gives connectionName "C:\", remainingPath "data\a.txt"
                // and universalName equal to the input. The status is reset to 0 so no exception
                // follows.
                case 0x4b0:
                case 0x4b1:
                case 0x4b3:
                case 0x4c6:
                case 0x8ca:
                    info.connectionName = System.IO.Path.GetPathRoot(localPath);
                    info.remainingPath = localPath.Substring(System.IO.Path.GetPathRoot(localPath).Length);
                    info.universalName = localPath;
                    completionStatus = 0;
                    break;

                // ERROR_MORE_DATA: allocate exactly the size reported by the first call and ask
                // again at level 2.
                case 0xea:
                    try
                    {
                        zero = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(lpBufferSize);
                        completionStatus = WNetGetUniversalNameW(localPath, 2, zero, ref lpBufferSize);
                        if (0 == completionStatus)
                        {
                            // The three pointers point into the buffer, so each string is read
                            // into a managed string before the finally block frees the buffer.
                            REMOTE_NAME_INFO remote_name_info = (REMOTE_NAME_INFO) System.Runtime.InteropServices.Marshal.PtrToStructure(zero, typeof(REMOTE_NAME_INFO));
                            info.connectionName = System.Runtime.InteropServices.Marshal.PtrToStringAuto(remote_name_info.lpConnectionName);
                            info.remainingPath = System.Runtime.InteropServices.Marshal.PtrToStringAuto(remote_name_info.lpRemainingPath);
                            info.universalName = System.Runtime.InteropServices.Marshal.PtrToStringAuto(remote_name_info.lpUniversalName);
                        }
                    }
                    finally
                    {
                        System.Runtime.InteropServices.Marshal.FreeCoTaskMem(zero);
                    }
                    break;
            }
            // Any other status throws with the code in the message. This includes
            // ERROR_NOT_SUPPORTED, ERROR_EXTENDED_ERROR and a failing second call.
            if (completionStatus != 0)
            {
                throw new Exception("Unexpected completion status = " + completionStatus.ToString());
            }
            return info;
        }

        /// <summary>
        /// Native level-2 reply: three string pointers in this order, which must match the native
        /// layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct REMOTE_NAME_INFO
        {
            internal IntPtr lpUniversalName;
            internal IntPtr lpConnectionName;
            internal IntPtr lpRemainingPath;
        }

        /// <summary>
        /// Managed result returned to callers, holding the strings copied out of the native reply.
        /// </summary>
        internal struct RemoteNameInfo
        {
            internal string universalName;
            internal string connectionName;
            internal string remainingPath;
        }
    }
}
