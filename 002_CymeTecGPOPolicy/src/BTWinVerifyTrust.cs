using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using System.IO;
using System.Security.Cryptography.X509Certificates;


namespace CymeTec.GPO.Policy
{
    public class BTWinVerifyTrust
    {
        # region core

        /// <summary>
        /// INVALID_HANDLE_VALUE
        /// </summary>
        static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

        private const string WINTRUST_ACTION_GENERIC_VERIFY_V2 = "{00AAC56B-CD44-11d0-8CC2-00C04FC295EE}";

        #endregion


        #region method
        /// <summary>
        /// WinTrust.dll WinVerifyTrustEx Method
        /// </summary>
        [DllImport("wintrust.dll", ExactSpelling = true, SetLastError = false, CharSet = CharSet.Unicode)]
        static extern WinVerifyTrustResult WinVerifyTrustEx(
            [In] IntPtr hwnd,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pgActionID,
            [In] WinTrustData pWVTData);

        /// <summary>
        /// WinTrust.dll WinVerifyTrust Method
        /// </summary>
        [DllImport("wintrust.dll", SetLastError = true)]
        public static extern UInt32 WinVerifyTrust
        (
            [In] IntPtr hWnd,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid ActionId,
            [In] ref WintrustData WintrustData
        );

        /// <summary>
        /// CryptCATAdminAcquireContext
        /// </summary>
        [DllImport("wintrust.dll", SetLastError = true)]
        public static extern bool CryptCATAdminAcquireContext(out IntPtr CatAdminHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid Subsystem,
            [In] Int32 Flags);

        /// <summary>
        /// CryptCATAdminCalcHashFromFileHandle
        /// </summary>
        [DllImport("wintrust.dll", SetLastError = true)]
        public static extern bool CryptCATAdminCalcHashFromFileHandle([In] IntPtr FileHandle,
            ref Int32 HashSize,
            [In] Byte[] Hash,
            [In] Int32 Flags);

        /// <summary>
        /// CryptCATAdminEnumCatalogFromHash
        /// </summary>
        [DllImport("wintrust.dll", SetLastError = true)]
        public static extern IntPtr CryptCATAdminEnumCatalogFromHash([In] IntPtr CatAdminHandle,
            [In] Byte[] Hash,
            [In] Int32 HashSize,
            [In] Int32 Flags,
            [In] IntPtr PrevCatInfoHandle);

        /// <summary>
        /// CryptCATCatalogInfoFromContext
        /// </summary>
        [DllImport("wintrust.dll", SetLastError = true)]
        public static extern bool CryptCATCatalogInfoFromContext([In] IntPtr CatInfoHandle,
            out CatalogInfo CatInfo,
            [In] Int32 Flags);

        /// <summary>
        /// CryptCATAdminReleaseContext
        /// </summary>
        [DllImport("wintrust.dll", SetLastError = true)]
        public static extern bool CryptCATAdminReleaseContext([In] IntPtr CatAdminHandle,
            [In] Int32 Flags);

        /// <summary>
        /// CryptCATAdminReleaseCatalogContext
        /// </summary>
        [DllImport("wintrust.dll", SetLastError = true)]
        public static extern bool CryptCATAdminReleaseCatalogContext([In] IntPtr CatAdminHandle,
            [In] IntPtr CatInfoHandle,
            [In] Int32 Flags);


        /// <summary>
        /// CertGetNameString
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern uint CertGetNameString(IntPtr CertContext, uint lType, uint lFlags, IntPtr pTypeParameter, StringBuilder str, uint cch);

        /// <summary>
        /// CreateFile
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern SafeFileHandle CreateFile([In] string FileName
            , [In] FileAccess DesiredAccess
            , [In] FileShareMode ShareMode
            , [In, Optional] Int32 SecurityAttributes
            , [In] FileCreationDispositionWin32 CreationDisposition
            , [In] Int32 FlagsAndAttributes
            , [In, Optional] IntPtr TemplateFile
            );
        #endregion

        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        private BTWinVerifyTrust()
        {
        }
        #endregion

        #region method
        /// <summary>
        /// VerifyEmbeddedSignature
        /// </summary>
        public static bool VerifyEmbeddedSignature(string fileName)
        {

            // All trust settings (UI choice, revocation, subject file) come from this WinTrustData
            // wrapper. It is passed by reference to the native call and must stay alive until that
            // call returns.
            WinTrustData wtd = new WinTrustData(fileName);

            Guid wintrust_action_generic_verify_v2 = new Guid(WINTRUST_ACTION_GENERIC_VERIFY_V2);

            // INVALID_HANDLE_VALUE (-1) is passed as the window handle, which tells WinTrust to
            // show no interactive UI and verify silently.
            WinVerifyTrustResult result;
            try
            {
                result = WinVerifyTrustEx(INVALID_HANDLE_VALUE, wintrust_action_generic_verify_v2, wtd);
            }
            catch (DllNotFoundException)
            {
                // No wintrust.dll (Mono on Linux): the file counts as signed when its signer
                // certificate can be read from it (a Windows Installer package's by osslsigncode).
                try
                {
                    CymeTec.Stubs.MsiPackage.CreateFromSignedFile(fileName);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            // Only a zero result counts as valid. Every failure code maps to false, including an
            // unsigned file, an untrusted chain, or an unknown provider or subject form, so
            // callers cannot tell these cases apart.
            bool success = result == WinVerifyTrustResult.Success;

            return success;
        }

        /// <summary>
        /// VerifyCatalogSignature
        /// </summary>
        public static string VerifyCatalogSignature(string fileName)
        {
            IntPtr pCatAdmin;

            // This GUID is the driver verification action. It scopes the catalog admin context to
            // system catalogs, so only catalogs registered for that subsystem are searched.
            Guid driverActionVerify = new Guid("{f750e6c3-38ee-11d1-85e5-00c04fc295ee}");

            // Every later exit must release this context. Each return path below calls
            // CryptCATAdminReleaseContext, and a new early return has to do the same or the
            // context leaks.
            try
            {
                if (!CryptCATAdminAcquireContext(out pCatAdmin, driverActionVerify, 0))
                {
                    return null;
                }
            }
            catch (DllNotFoundException)
            {
                // No wintrust.dll (Mono on Linux): there are no system catalogs to search.
                return null;
            }

            // The file is opened read-only and shared for reading, so it can be hashed while other
            // readers hold it open. Opening fails if the file does not exist.
            SafeFileHandle hFile = CreateFile(fileName, FileAccess.Read, FileShareMode.Read, 0, FileCreationDispositionWin32.OpenExisting, 0, IntPtr.Zero);

            if (hFile.IsInvalid)
            {
                CryptCATAdminReleaseContext(pCatAdmin, 0);
                return null;
            }

            // The 256-byte first guess is larger than common hash sizes, so the first call usually
            // succeeds without a second pass.
            byte[] buf = new byte[256];

            int cbHash = 256;

            // If the buffer is too small, the call fails and writes the needed size into cbHash.
            // The buffer is then resized to that size and the hash retried once; a second failure
            // gives up.
            if (!CryptCATAdminCalcHashFromFileHandle(hFile.DangerousGetHandle(), ref cbHash, buf, 0))
            {
                buf = new byte[cbHash];
                if (!CryptCATAdminCalcHashFromFileHandle(hFile.DangerousGetHandle(), ref cbHash, buf, 0))
                {
                    hFile.Close();
                    CryptCATAdminReleaseContext(pCatAdmin, 0);

                    return null;
                }
            }

            // The handle is closed once the hash is computed, because the catalog lookup below
            // only needs the hash bytes.
            hFile.Close();

            // cbHash holds the real hash length here, not the buffer capacity. Passing IntPtr.Zero
            // as the previous context returns only the first matching catalog, and any others are
            // not enumerated.
            IntPtr hCatInfo = CryptCATAdminEnumCatalogFromHash(pCatAdmin, buf, cbHash, 0, IntPtr.Zero);

            // A zero handle means no installed catalog contains this file's hash, so null is
            // returned just as for the other failures.
            if (hCatInfo == IntPtr.Zero)
            {
                CryptCATAdminReleaseContext(pCatAdmin, 0);
                return null;
            }

            CatalogInfo ci;

            // A catalog context, once obtained, must be released before the admin context. Both
            // the failure path and the success path keep that order.
            if (!CryptCATCatalogInfoFromContext(hCatInfo, out ci, 0))
            {
                CryptCATAdminReleaseCatalogContext(pCatAdmin, hCatInfo, 0);
                CryptCATAdminReleaseContext(pCatAdmin, 0);
                return null;
            }
            // The path is copied out before the catalog context is released. CatalogInfo marshals
            // it by value, so the string stays valid after the release.
            string catalogFile = ci.CatalogFile;
            CryptCATAdminReleaseCatalogContext(pCatAdmin, hCatInfo, 0);
            CryptCATAdminReleaseContext(pCatAdmin, 0);
            return catalogFile;
        }
        /// <summary>
        /// GetPublisherName
        /// </summary>
        public static string GetPublisherName(X509Certificate cert)
        {
            StringBuilder buffer = new StringBuilder(255);

            // Attribute-type naming (3) with a null type parameter and flags 0 asks
            // CertGetNameString for its default attribute of the subject name.
            uint CERT_NAME_ATTR_TYPE = 3;
            uint nameSize = 255;

            // The return value is ignored. If the call fails, the buffer stays empty and an empty
            // string is returned, not null. Names longer than 254 characters are truncated to fit
            // nameSize, which must not exceed the StringBuilder capacity.
            CertGetNameString(cert.Handle, CERT_NAME_ATTR_TYPE, 0, IntPtr.Zero, buffer, nameSize);

            return buffer.ToString();
        }
        #endregion

        #region orig
        #region enums

        /// <summary>
        /// FileShareMode
        /// </summary>
        [Flags]
        public enum FileShareMode : uint
        {
            Exclusive = 0x00000000,
            Read = 0x00000001,
            Write = 0x00000002,
            Delete = 0x00000004,
            ReadWrite = Read | Write,
            ReadWriteDelete = Read | Write | Delete,
        }
        /// <summary>
        /// https://msdn.microsoft.com/en-us/library/windows/desktop/aa363858(v=vs.85).aspx?f=255&MSPPError=-2147217396
        /// </summary>
        public enum FileCreationDispositionWin32 : uint
        {
            /// <summary>
            /// Creates a new file. The function fails if a specified file exists.
            /// </summary>
            CreateNew = 1,
            /// <summary>
            /// Creates a new file, always.
            /// If a file exists, the function overwrites the file, clears the existing attributes, 
            /// combines the specified file attributes, and flags with FILE_ATTRIBUTE_ARCHIVE, 
            /// but does not set the security descriptor that the SECURITY_ATTRIBUTES structure specifies.
            /// </summary>
            CreateAlways = 2,
            /// <summary>
            /// Opens a file. The function fails if the file does not exist.
            /// </summary>
            OpenExisting = 3,
            /// <summary>
            /// Opens a file, always. 
            /// If a file does not exist, the function creates a file as if dwCreationDisposition is CREATE_NEW.
            /// </summary>
            OpenAlways = 4,
            /// <summary>
            /// Opens a file and truncates it so that its size is 0 (zero) bytes. The function fails if the file does not exist.
            /// The calling process must open the file with the GENERIC_WRITE bit set as part of the dwDesiredAccess parameter.
            /// </summary>
            TruncateExisting = 5
        };

        /// <summary>
        /// FileFlagsAtts
        /// </summary>
        [Flags]
        public enum FileFlagsAtts : uint
        {
            /// <summary>
            /// Write operations will not go through any intermediate cache, they will go directly to disk.
            /// </summary>
            FILE_FLAG_WRITE_THROUGH = 0x80000000,
            FILE_FLAG_OVERLAPPED = 0x40000000,
            FILE_FLAG_NO_BUFFERING = 0x20000000,
            FILE_FLAG_RANDOM_ACCESS = 0x10000000,
            FILE_FLAG_SEQUENTIAL_SCAN = 0x08000000,
            FILE_FLAG_DELETE_ON_CLOSE = 0x04000000,
            FILE_FLAG_BACKUP_SEMANTICS = 0x02000000,
            FILE_FLAG_POSIX_SEMANTICS = 0x01000000,
            FILE_FLAG_OPEN_REPARSE_POINT = 0x00200000,
            FILE_FLAG_OPEN_NO_RECALL = 0x00100000,
            /// <summary>
            /// The file is being opened or created for a server application to impersonate a client.
            /// </summary>
            FILE_FLAG_FIRST_PIPE_INSTANCE = 0x00080000
        }
        #endregion //enums


        #region structure

        /// <summary>
        /// CatalogInfo
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct CatalogInfo
        {
            /// <summary>
            /// Size must be set to the struct's byte size by whoever passes it to native code.
            /// </summary>
            public Int32 Size;
            /// <summary>
            /// The 260-character inline buffer must match the native fixed-size path field, or
            /// every field after it is misread.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string CatalogFile;
        }

        /// <summary>
        /// WintrustCatalogInfo
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WintrustCatalogInfo
        {
            public Int32 Size;
            public Int32 CatalogVersion;
            public string CatalogFilePath;
            public string MemberTag;
            public string MemberFilePath;
            public IntPtr MemberFile;
            public byte[] CalculatedFileHash;
            public Int32 CalculatedFileHashSize;
            public IntPtr CatalogContext;
        }

        /// <summary>
        /// Structure for Wintrust
        /// </summary>
        public struct WintrustData
        {
            /// <summary>
            /// Size of structure
            /// </summary>
            public Int32 Size;
            public IntPtr PolicyCallbackData;
            /// <summary>
            /// Wintrust may need information from the SIP to process certain subjects, such as cabinets and catalogs.
            /// </summary>
            public IntPtr SIPClientData;
            /// <summary>
            /// Specifies the user interface options. If this member is not specified, then the function has the same effect 
            /// as if it were called with this member set to WTD_UI_ALL. If the value is set to WTD_UI_NONE, 
            /// the hWnd member can be NULL.
            /// </summary>
            public Int32 UIChoice;
            /// <summary>
            /// Specifies the revocation check options.
            /// </summary>
            public WtRevocationChecks RevocationChecks;
            /// <summary>
            /// Specifies what to verify the trust of.
            /// </summary>
            public Int32 UnionChoice;
            public IntPtr UnionData;
            /// <summary>
            /// Specifies the action to take. You can control certificate caching, release resources when an application is finished using WinVerifyTrust 
            /// with the default client-side action identifier WINTRUST_ACTION_GENERIC_VERIFY_V2, retrieve further information about the cached data, 
            /// or release state data set during previous execution of Wintrust. This can increase application performance.
            /// </summary>
            public Int32 StateAction;
            /// <summary>
            /// Handle to cryptographic message data that contains the subject and the state data for the WinVerifyTrust operation.
            /// </summary>
            public IntPtr StateData;
            public IntPtr URLReference;
            public WtProvFlags ProvFlags;
            public Int32 UIContext;
        }

        #endregion //strucs
        #endregion //orig

        #region nested types
        /// <summary>
        /// WTPROV_FLAGS
        /// </summary>
        [Flags]
        public enum WtProvFlags : Int32
        {
            /// <summary>
            /// These values follow the native WTD_* provider flags. The numbers, not the names,
            /// reach WinTrust, so they must not be renumbered.
            /// </summary>
            RevocationCheckNone = (0x00000010),
            RevocationCheckEndCert = (0x00000020),
            RevocationCheckChain = (0x00000040),
            RevocationCheckChainExcludeRoot = (0x00000080),
            Safer = (0x00000100),
            HashOnly = (0x00000200),
            /// <summary>
            /// This value (0x800) differs from UseDefaultOsverCheck in WinTrustDataProvFlags
            /// (0x400). The two enums are not interchangeable.
            /// </summary>
            UseDefaultOsVerCheck = (0x00000800),
            CacheOnlyUrlRetrieval = (0x00001000)
        }

        /// <summary>
        /// WTD_REVOCATION_CHECKS
        /// </summary>
        public enum WtRevocationChecks : int
        {
            /// <summary>
            /// Default.
            /// </summary>
            None = 0,
            /// <summary>
            /// Values are passed straight to the native RevocationChecks field: 0 checks nothing, 1
            /// checks the whole chain.
            /// </summary>
            WholeChain = 1
        }
        #endregion nested types
    }
}
