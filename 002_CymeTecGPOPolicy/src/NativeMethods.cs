using System;
using System.Runtime.InteropServices;

namespace CymeTec
{
    /// <summary>
    /// Interop for the Windows directory object picker (objsel.h) that BrowseDSObjectsDialog
    /// drives: the COM object, its structures, and the kernel32/ole32 calls that read its result.
    /// A part may derive its own NativeMethods from this class and reach these members through it.
    /// </summary>
    public class NativeMethods
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DSOP_SCOPE_INIT_INFO
        {
            public uint cbSize;
            public uint flType;
            public uint flScope;
            public uint flBothModes;
            public uint flMixedModeOnly;
            public uint flNativeModeOnly;
            public uint flDownlevel;
            public IntPtr pwzDcName;
            public IntPtr pwzADsPath;
            public uint hr;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct DsopScopeInitInfoArray
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public DSOP_SCOPE_INIT_INFO[] scopeInitInfos;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DSOP_INIT_INFO
        {
            public uint cbSize;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pwzTargetComputer;
            public uint cDsScopeInfos;
            public IntPtr aDsScopeInfos;
            public uint flOptions;
            public uint cAttributesToFetch;
            public IntPtr apwzAttributeNames;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DS_SELECTION
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pwzName;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pwzADsPath;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pwzClass;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pwzUPN;
            public IntPtr pvarFetchedAttributes;
            public uint flScopeType;
        }

        /// <summary>
        /// The native list holds cItems selections; two are declared so that the stride between
        /// elements can be taken from their offsets.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DS_SELECTION_LIST
        {
            public uint cItems;
            public uint cFetchedAttributes;
            public DS_SELECTION aDsSelection1;
            public DS_SELECTION aDsSelection2;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct FORMATETC
        {
            public int cfFormat;
            public IntPtr ptd;
            public uint dwAspect;
            public int lindex;
            public uint tymed;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct STGMEDIUM
        {
            public uint tymed;
            public IntPtr hGlobal;
            public IntPtr pUnkForRelease;
        }

        public enum Tymed : uint
        {
            TYMED_HGLOBAL = 1,
            TYMED_FILE = 2,
            TYMED_ISTREAM = 4,
            TYMED_ISTORAGE = 8,
            TYMED_GDI = 16,
            TYMED_MFPICT = 32,
            TYMED_ENHMF = 64,
            TYMED_NULL = 0
        }

        [ComImport, Guid("0c87e64e-3b7a-11d2-b9e0-00c04fd8dbf7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IDsObjectPicker
        {
            void Initialize(ref DSOP_INIT_INFO pInitInfo);
            void InvokeDialog(IntPtr hwndParent, out IDataObject lpDataObject);
        }

        [ComImport, Guid("0000010e-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IDataObject
        {
            void GetData(ref FORMATETC pFormatEtc, out STGMEDIUM b);
        }

        [ComImport, Guid("17d6ccd8-3b7b-11d2-b9e0-00c04fd8dbf7")]
        public class DsObjectPicker
        {
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern int GlobalUnlock(IntPtr hMem);

        [DllImport("ole32.dll")]
        public static extern void ReleaseStgMedium(ref STGMEDIUM pmedium);
    }

    /// <summary>
    /// Scope and filter flags of the directory object picker (objsel.h).
    /// </summary>
    public class NativeValues
    {
        public const uint DSOP_SCOPE_FLAG_STARTING_SCOPE = 0x00000001;
        public const uint DSOP_FILTER_USERS = 0x00000002;
        public const uint DSOP_FILTER_COMPUTERS = 0x00000800;
        public const uint DSOP_DOWNLEVEL_FILTER_USERS = 0x80000001;
        public const uint DSOP_DOWNLEVEL_FILTER_COMPUTERS = 0x80000008;
    }
}
