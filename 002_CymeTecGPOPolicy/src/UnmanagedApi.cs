/*
 * Declares the fixed integer values the policy code shares: rule kinds, privilege numbers,
 * publisher-rule property keys, version options, message kinds, process access-right bits, and the
 * inputs and results of the WinTrust verification API. There are no methods or state. Each value
 * is cast to or from a raw integer, either in native calls or in data keyed by number. Changing a
 * number therefore changes the meaning of existing data or of what the native side receives.
 */
using System;
using Microsoft.Win32.SafeHandles;
using System.IO;
using System.Security.Principal;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace CymeTec.GPO.Policy
{
    /// <summary>
    /// RuleTypesEnum
    /// - Specify the rule type.
    /// </summary>
    public enum RuleTypesEnum : int
    {
        /// <summary>
        /// Values run from 0 to 7 without gaps. An int cast to this enum maps back only by these
        /// exact numbers, so inserting or reordering a member shifts the meaning of every later
        /// value.
        /// </summary>
        PATH = 0,
        HASH = 1,
        MSI_PATH = 2,
        SHELL = 3,
        ACTIVEX = 4,
        PUBLISHER = 5,
        CDROM = 6,
        UAC = 7,

    }

    /// <summary>
    /// PrivilegesEnum
    /// </summary>
    public enum PrivilegesEnum : int
    {
        /// <summary>
        /// None takes 0, so a default-initialized field reads as no privilege. The named privileges
        /// run 1 through 34 without gaps.
        /// </summary>
        None = 0,

        SeCreateTokenPrivilege = 1,
        SeAssignPrimaryTokenPrivilege = 2,
        SeLockMemoryPrivilege = 3,
        SeIncreaseQuotaPrivilege = 4,
        SeMachineAccountPrivilege = 5,
        SeTcbPrivilege = 6,
        SeSecurityPrivilege = 7,
        SeTakeOwnershipPrivilege = 8,
        SeLoadDriverPrivilege = 9,
        SeSystemProfilePrivilege = 10,
        SeSystemtimePrivilege = 11,
        SeProfileSingleProcessPrivilege = 12,
        SeIncreaseBasePriorityPrivilege = 13,
        SeCreatePagefilePrivilege = 14,
        SeCreatePermanentPrivilege = 15,
        SeBackupPrivilege = 16,
        SeRestorePrivilege = 17,
        SeShutdownPrivilege = 18,
        SeDebugPrivilege = 19,
        SeAuditPrivilege = 20,
        SeSystemEnvironmentPrivilege = 21,
        SeChangeNotifyPrivilege = 22,
        SeRemoteShutdownPrivilege = 23,
        SeUndockPrivilege = 24,
        SeSyncAgentPrivilege = 25,
        SeEnableDelegationPrivilege = 26,
        SeManageVolumePrivilege = 27,
        SeImpersonatePrivilege = 28,
        SeCreateGlobalPrivilege = 29,
        SeTrustedCredManAccessPrivilege = 30,
        SeRelabelPrivilege = 31,
        SeIncreaseWorkingSetPrivilege = 32,
        SeTimeZonePrivilege = 33,
        SeCreateSymbolicLinkPrivilege = 34
    }

    /// <summary>
    /// PublisherPropertyEnum
    /// </summary>
    public enum PublisherPropertyEnum : int
    {
        /// <summary>
        /// The seven primary keys take 0 to 6. Every alias below reuses one of these numbers rather
        /// than adding a new key.
        /// </summary>
        PublisherReferenceFile = 0,
        PublisherUseCustom = 1,
        Publisher = 2,
        PublisherProductName = 3,
        PublisherFilename = 4,
        PublisherFileVersion = 5,
        PublisherFileVersionOption = 6,

        // The names the rule wizard (007) keys the same dictionary with: its rule page, its
        // GPORule reader and its publisher dialog each use their own set, equal by value.
        ReferenceFile = 0, UtilizeRemovalURL = 0,
        UseCustom = 1, Custom = 1, DisplayConfirmationDialogBox = 1,
        Program = 2, PublisherName = 2,
        ProductName = 3, Product = 3,
        Filename = 4, File = 4, FileName = 4,
        FileVersion = 5, MinimumFileVersion = 5,
        FileVersionOption = 6, MaximumFileVersion = 6,
    }

    /// <summary>
    /// PublisherFileVersionOptionEnum
    /// </summary>
    public enum PublisherFileVersionOptionEnum : int
    {
        /// <summary>
        /// ABOVE is 0, so a zero-initialized option reads as ABOVE.
        /// </summary>
        ABOVE = 0,
        BELOW = 1,
        EXACTLY = 2
    }

    /// <summary>
    /// MessageTypeEnum
    /// </summary>
    public enum MessageTypeEnum : int
    {
        /// <summary>
        /// None takes 0, so a default-initialized value reads as no message type.
        /// </summary>
        None = 0,
        ApplicationLaunch = 1,
        BlockedApplication = 2,
        IEDownload = 3,
        IEElevation = 4,
        IEFailure = 5,
        ODElevation = 6,
        UACApplicationLaunch = 7,
        UACPromptDetected = 8,
        BlockedActiveX = 9,
    }

    /// <summary>
    /// ProcessSecurityEnum
    /// </summary>
    [Flags]
    public enum ProcessSecurityEnum : uint
    {
        None = 0,
        /// <summary>
        /// Each right is a separate bit and can be combined with |. For example,
        /// PROCESS_QUERY_INFORMATION | PROCESS_VM_READ gives 0x0410.
        /// </summary>
        PROCESS_TERMINATE = (1),
        PROCESS_CREATE_THREAD = (0x0002),
        PROCESS_SET_SESSIONID = (0x0004),
        PROCESS_VM_OPERATION = (0x0008),
        PROCESS_VM_READ = (0x0010),
        PROCESS_VM_WRITE = (0x0020),
        PROCESS_DUP_HANDLE = (0x0040),
        PROCESS_CREATE_PROCESS = (0x0080),
        PROCESS_SET_QUOTA = (0x0100),
        PROCESS_SET_INFORMATION = (0x0200),
        PROCESS_QUERY_INFORMATION = (0x0400),
        PROCESS_SUSPEND_RESUME = (0x0800),
        PROCESS_QUERY_LIMITED_INFORMATION = (0x1000),

        /// <summary>
        /// These bits lie above the process-specific range. GENERIC_READ is 0x80000000, which
        /// exceeds int.MaxValue, so the enum needs its uint base type.
        /// </summary>
        READ_CONTROL = (0x00020000),
        SYNCHRONIZE = (0x00100000),
        GENERIC_READ = (0x80000000)

    }

    /// <summary>
    /// WinTrustDataChoice
    /// </summary>
    internal enum WinTrustDataChoice : uint
    {
        /// <summary>
        /// No member has the value 0, so an uninitialized choice matches none of them.
        /// </summary>
        File = 1,
        Catalog = 2,
        Blob = 3,
        Signer = 4,
        Certificate = 5
    }

    /// <summary>
    /// WinTrustDataProvFlags
    /// </summary>
    [Flags]
    internal enum WinTrustDataProvFlags : uint
    {
        /// <summary>
        /// These are bit flags and combine with |. For example, RevocationCheckChainExcludeRoot |
        /// CacheOnlyUrlRetrieval gives 0x1080.
        /// </summary>
        UseIe4TrustFlag = 0x00000001,
        NoIe4ChainFlag = 0x00000002,
        NoPolicyUsageFlag = 0x00000004,
        RevocationCheckNone = 0x00000010,
        RevocationCheckEndCert = 0x00000020,
        RevocationCheckChain = 0x00000040,
        RevocationCheckChainExcludeRoot = 0x00000080,
        SaferFlag = 0x00000100,		// Used by software restriction policies. Should not be used.
        HashOnlyFlag = 0x00000200,
        UseDefaultOsverCheck = 0x00000400,
        LifetimeSigningFlag = 0x00000800,
        CacheOnlyUrlRetrieval = 0x00001000		// affects CRL retrieval and AIA retrieval
    }


    /// <summary>
    /// WinTrustDataRevocationChecks
    /// </summary>
    internal enum WinTrustDataRevocationChecks : uint
    {
        None = 0x00000000,
        WholeChain = 0x00000001
    }

    /// <summary>
    /// WinTrustDataStateAction
    /// </summary>
    internal enum WinTrustDataStateAction : uint
    {
        /// <summary>
        /// In the WinTrust API, a call made with Verify keeps state data open, and a later call
        /// with Close on the same data releases it.
        /// </summary>
        Ignore = 0x00000000,
        Verify = 0x00000001,
        Close = 0x00000002,
        AutoCache = 0x00000003,
        AutoCacheFlush = 0x00000004
    }

    /// <summary>
    /// WinTrustDataUIChoice
    /// </summary>
    internal enum WinTrustDataUIChoice : uint
    {
        /// <summary>
        /// None (2) asks WinTrust to show no dialogs, so no window handle is needed.
        /// </summary>
        All = 1,
        None = 2,
        NoBad = 3,
        NoGood = 4
    }

    /// <summary>
    /// WinTrustDataUIContext
    /// </summary>
    internal enum WinTrustDataUIContext : uint
    {
        Execute = 0,
        Install = 1
    }

    /// <summary>
    /// WinVerifyTrustResult
    /// </summary>
    internal enum WinVerifyTrustResult : uint
    {
        /// <summary>
        /// Success is 0. The other codes are HRESULTs with the high bit set, which needs the uint
        /// base. VerifyEmbeddedSignature treats only Success as signed, so any other code,
        /// including ones not listed here, gives false.
        /// </summary>
        Success = 0,
        ProviderUnknown = 0x800B0001,
        ActionUnknown = 0x800B0002,
        SubjectFormUnknown = 0x800B0003,
        SubjectNotTrusted = 0x800B0004,
        NoSignaturePresent = 0x800B0100
    }


}
