using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CymeTec.Wizard.RuleWizard
{
    /// <summary>
    /// The object picker declarations come from CymeTec.NativeMethods; the picker flags as this
    /// part names them (objsel.h), and the shell, kernel and user calls the CD/DVD browser makes,
    /// are added here.
    /// </summary>
    internal class NativeMethods : CymeTec.NativeMethods
    {
        internal enum DSOP_SCOPE_TYPE : uint
        {
            TARGET_COMPUTER = 0x00000001,
            UPLEVEL_JOINED_DOMAIN = 0x00000002,
            DOWNLEVEL_JOINED_DOMAIN = 0x00000004,
            ENTERPRISE_DOMAIN = 0x00000008,
            GLOBAL_CATALOG = 0x00000010,
            EXTERNAL_UPLEVEL_DOMAIN = 0x00000020,
            EXTERNAL_DOWNLEVEL_DOMAIN = 0x00000040,
            WORKGROUP = 0x00000080,
        }

        internal enum DSOP_SCOPE_FLAG : uint
        {
            STARTING_SCOPE = 0x00000001,
            WANT_PROVIDER_WINNT = 0x00000002,
            DEFAULT_FILTER_USERS = 0x00000040,
            DEFAULT_FILTER_GROUPS = 0x00000080,
            DEFAULT_FILTER_COMPUTERS = 0x00000100,
        }

        internal enum DSOP_FILTER_FLAG : uint
        {
            USERS = 0x00000002,
            BUILTIN_GROUPS = 0x00000004,
            WELL_KNOWN_PRINCIPALS = 0x00000008,
            UNIVERSAL_GROUPS_DL = 0x00000010,
            UNIVERSAL_GROUPS_SE = 0x00000020,
            GLOBAL_GROUPS_DL = 0x00000040,
            GLOBAL_GROUPS_SE = 0x00000080,
            DOMAIN_LOCAL_GROUPS_DL = 0x00000100,
            DOMAIN_LOCAL_GROUPS_SE = 0x00000200,
            COMPUTERS = 0x00000800,
            DOWNLEVEL_USER = 0x80000001,
            DOWNLEVEL_LOCAL_GROUP = 0x80000002,
            DOWNLEVEL_GLOBAL_GROUP = 0x80000004,
            DOWNLEVEL_COMPUTERS = 0x80000008,
            DOWNLEVEL_EXCLUDE_BUILTIN_GROUPS = 0x80008000,
            DOWNLEVEL_ALL_WELLKNOWN_SIDS = 0x80020000,
        }

        internal enum DVASPECT : uint
        {
            CONTENT = 1,
        }

        internal enum TYMED : uint
        {
            HGLOBAL = 1,
        }

        internal delegate int BrowseCallBackProc(IntPtr hwnd, int msg, IntPtr lp, IntPtr wp);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct BROWSEINFO
        {
            public IntPtr hwndOwner;
            public IntPtr pidlRoot;
            public IntPtr pszDisplayName;
            public string lpszTitle;
            public uint ulFlags;
            public BrowseCallBackProc lpfn;
            public IntPtr lParam;
            public int iImage;
        }

        [Flags]
        internal enum FileSystemFeature : uint
        {
            CaseSensitiveSearch = 1,
            CasePreservedNames = 2,
            UnicodeOnDisk = 4,
            PersistentACLS = 8,
            FileCompression = 0x10,
            VolumeQuotas = 0x20,
            SupportsSparseFiles = 0x40,
            SupportsReparsePoints = 0x80,
            VolumeIsCompressed = 0x8000,
            SupportsObjectIDs = 0x10000,
            SupportsEncryption = 0x20000,
            NamedStreams = 0x40000,
            ReadOnlyVolume = 0x80000,
        }

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        internal static extern IntPtr SHBrowseForFolder(ref BROWSEINFO lpbi);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SHGetPathFromIDList(IntPtr pidl, StringBuilder pszPath);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        internal static extern uint GetDriveType(string lpRootPathName);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, int volumeNameSize,
            out uint volumeSerialNumber, out uint maximumComponentLength, out FileSystemFeature fileSystemFlags,
            StringBuilder fileSystemNameBuffer, int nFileSystemNameSize);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        internal static extern IntPtr SendMessage(HandleRef hWnd, int msg, int wParam, string lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        internal static extern IntPtr SendMessage(HandleRef hWnd, uint msg, int wParam, IntPtr lParam);
    }
}
