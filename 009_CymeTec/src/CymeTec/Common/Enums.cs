/*
 * Integer enumerations that COM interop passes across by raw value, so each member's number must
 * stay as written: renaming a member is harmless, but renumbering one is not. All but DOMNodeType
 * carry a Guid. Behaviors, BrowserType, CursorOptionEnum and FieldAttributeEnum are bit flags
 * combined with OR. Where two members share a value, Enum.ToString may return either name.
 */
using System.Runtime.InteropServices;

namespace CymeTec.Common {
	[Guid("00000543-0000-0010-8000-00AA006D2EA4")]
	public enum AffectEnum {
		adAffectCurrent = 1,
		adAffectGroup = 2,
		adAffectAll = 3,
		adAffectAllChapters = 4,
	}

	[Guid("FB1B0DB1-AC20-499D-8FB0-F7329EA4BEA5")]
	public enum Behaviors {
		/// <summary>
		/// Each member is its own bit, so fMulti_Select | fNT_Based = 9 carries both, and each one
		/// is tested with a mask.
		/// </summary>
		fMulti_Select = 1,
		fResolve_Groups_To_Users = 2,
		fActive_Directory_Based = 4,
		fNT_Based = 8,
		/// <summary>
		/// The names ObjectPicker uses; each is a bit of its own so they can be combined.
		/// </summary>
		DontWalkOUs = 16,
		OneLevelOnly = 32,
	}

	[Guid("A75B30C3-4876-446E-986F-1EBF2ABD8B26")]
	public enum BrowserType {
		fUndefined = 0,
		fDomains = 1,
		fHosts = 2,
		fPrinters = 4,
		fShares = 8,
		fMachine_Local_Users = 16,
		fMachine_Local_Groups = 32,
		fDomain_Local_Users = 64,
		fDomain_Local_Groups = 128,
		fGlobal_Users = 256,
		fGlobal_Groups = 512,
		fOrgUnits = 1024,
		fSites = 2048,
		fFiles = 4096,
		fFolders = 8192,
		fFileSave = 16384,
		fFonts = 32768,
		fColors = 65536,
		fDevices = 131072,
		fDSNs = 262144,
		fIcons = 524288,
		fRegistry = 1048576,
		fDSNDrivers = 2097152,
		fConnections = 4194304,
		fDUNConnections = 8388608,
		fServices = 16777216,
		fMachine_Builtin_Security_Principals = 33554432,
		fAppSecProcesses = 67108864,
		fAppSecProcessesNoCommandLines = 134217728,
		fPortPrinterSettings = 268435456,
		fComputers = 536870912,
		fMachine_Builtin_Groups = 1073741824,
		/// <summary>
		/// fExtended is 0x80000000, and each Msi member adds one low bit to it. So fMsiProduct =
		/// 0x80000001 also holds the fDomains bit, fMsiPatch holds fHosts and fMsiComponent holds
		/// fPrinters. A test such as (v &amp; fDomains) != 0 is therefore true for fMsiProduct, so
		/// compare against the full value when the sign bit is set.
		/// </summary>
		fExtended = -2147483648,
		fMsiProduct = -2147483647,
		fMsiPatch = -2147483646,
		fMsiComponent = -2147483644,
		/// <summary>
		/// The names ObjectPicker uses, on the bits of the sources they name.
		/// </summary>
		BROWSE_DOMAIN = fDomains,
		BROWSE_LOCAL_USERS = fMachine_Local_Users,
		BROWSE_LOCAL_GROUPS = fMachine_Local_Groups,
		BROWSE_AZMAN_USERS = fDomain_Local_Users,
		BROWSE_AZMAN = fDomain_Local_Groups,
		BROWSE_DOMAIN_USERS = fGlobal_Users,
		BROWSE_DOMAIN_GROUPS = fGlobal_Groups,
		BROWSE_OU = fOrgUnits,
		BROWSE_SITE = fSites,
		BROWSE_ALL_FILE_SYSTEM = fFiles,
		BROWSE_FILE_SYSTEM = fFolders,
		BROWSE_COMPUTER = fComputers,
	}

	[Guid("00000545-0000-0010-8000-00AA006D2EA4")]
	public enum CompareEnum {
		adCompareLessThan = 0,
		adCompareEqual = 1,
		adCompareGreaterThan = 2,
		adCompareNotEqual = 3,
		adCompareNotComparable = 4,
	}

	[Guid("0000052F-0000-0010-8000-00AA006D2EA4")]
	public enum CursorLocationEnum {
		adUseNone = 1,
		adUseServer = 2,
		adUseClient = 3,
		/// <summary>
		/// adUseClientBatch has the same value as adUseClient (3), so the two cannot be told apart
		/// once stored.
		/// </summary>
		adUseClientBatch = 3,
	}

	[Guid("0000051C-0000-0010-8000-00AA006D2EA4")]
	public enum CursorOptionEnum {
		adHoldRecords = 256,
		adMovePrevious = 512,
		/// <summary>
		/// adAddNew, adDelete and adUpdate each add one lower bit (1024, 2048, 32768) to 16777216.
		/// Masking with adAddNew is therefore nonzero for adDelete too, so test with (v &amp;
		/// adAddNew) == adAddNew.
		/// </summary>
		adAddNew = 16778240,
		adDelete = 16779264,
		adUpdate = 16809984,
		adBookmark = 8192,
		adApproxPosition = 16384,
		adUpdateBatch = 65536,
		adResync = 131072,
		adNotify = 262144,
		adFind = 524288,
		adSeek = 4194304,
		adIndex = 8388608,
	}

	[Guid("0000051B-0000-0010-8000-00AA006D2EA4")]
	public enum CursorTypeEnum {
		adOpenUnspecified = -1,
		adOpenForwardOnly = 0,
		adOpenKeyset = 1,
		adOpenDynamic = 2,
		adOpenStatic = 3,
	}

	/// <summary>
	/// The values run 0 to 12 one by one and are not flags, and default(DOMNodeType) is
	/// NODE_INVALID.
	/// </summary>
	public enum DOMNodeType {
		NODE_INVALID = 0,
		NODE_ELEMENT = 1,
		NODE_ATTRIBUTE = 2,
		NODE_TEXT = 3,
		NODE_CDATA_SECTION = 4,
		NODE_ENTITY_REFERENCE = 5,
		NODE_ENTITY = 6,
		NODE_PROCESSING_INSTRUCTION = 7,
		NODE_COMMENT = 8,
		NODE_DOCUMENT = 9,
		NODE_DOCUMENT_TYPE = 10,
		NODE_DOCUMENT_FRAGMENT = 11,
		NODE_NOTATION = 12,
	}

	[Guid("0000051F-0000-0010-8000-00AA006D2EA4")]
	public enum DataTypeEnum {
		adEmpty = 0,
		adTinyInt = 16,
		adSmallInt = 2,
		adInteger = 3,
		adBigInt = 20,
		adUnsignedTinyInt = 17,
		adUnsignedSmallInt = 18,
		adUnsignedInt = 19,
		adUnsignedBigInt = 21,
		adSingle = 4,
		adDouble = 5,
		adCurrency = 6,
		adDecimal = 14,
		adNumeric = 131,
		adBoolean = 11,
		adError = 10,
		adUserDefined = 132,
		adVariant = 12,
		adIDispatch = 9,
		adIUnknown = 13,
		adGUID = 72,
		adDate = 7,
		adDBDate = 133,
		adDBTime = 134,
		adDBTimeStamp = 135,
		adBSTR = 8,
		adChar = 129,
		adVarChar = 200,
		adLongVarChar = 201,
		adWChar = 130,
		adVarWChar = 202,
		adLongVarWChar = 203,
		adBinary = 128,
		adVarBinary = 204,
		adLongVarBinary = 205,
		adChapter = 136,
		adFileTime = 64,
		adPropVariant = 138,
		adVarNumeric = 139,
		/// <summary>
		/// 8192 lies above every other member (the largest is 205), so it can be ORed onto one
		/// element type without clashing: adArray | adInteger = 8195.
		/// </summary>
		adArray = 8192,
	}

	[Guid("00000526-0000-0010-8000-00AA006D2EA4")]
	public enum EditModeEnum {
		adEditNone = 0,
		adEditInProgress = 1,
		adEditAdd = 2,
		adEditDelete = 4,
	}

	[Guid("00000525-0000-0010-8000-00AA006D2EA4")]
	public enum FieldAttributeEnum {
		/// <summary>
		/// -1 has every bit set, so any mask test against it succeeds: -1 &amp; adFldFixed = 16.
		/// Fields.Append uses it as its default Attrib.
		/// </summary>
		adFldUnspecified = -1,
		adFldMayDefer = 2,
		adFldUpdatable = 4,
		adFldUnknownUpdatable = 8,
		adFldFixed = 16,
		adFldIsNullable = 32,
		adFldMayBeNull = 64,
		adFldLong = 128,
		adFldRowID = 256,
		adFldRowVersion = 512,
		adFldCacheDeferred = 4096,
		adFldIsChapter = 8192,
		adFldNegativeScale = 16384,
		adFldKeyColumn = 32768,
		adFldIsRowURL = 65536,
		adFldIsDefaultStream = 131072,
		adFldIsCollection = 262144,
	}
}
