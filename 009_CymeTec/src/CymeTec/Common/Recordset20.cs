/*
 * Declares a COM-imported recordset interface, so managed code can drive a native row-set object
 * through a runtime-callable wrapper. Each accessor and method is an InternalCall stub with no
 * managed body, so every call goes straight to the COM object. The attributes on each member set
 * how arguments cross the boundary: as a VARIANT, a BSTR string, or an IDispatch or IUnknown
 * pointer. Typical flow is to open the set, move through rows while checking BOF and EOF, read or
 * write values through Fields or the indexer, then update and close.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CymeTec.Common
{
    /// <summary>
    /// Casting a COM wrapper to this interface queries the object for this GUID and fails if the
    /// object lacks it. Because ComImport lays out the vtable from this interface's own declaration
    /// order, members must stay exactly where they are: reordering, inserting or removing one
    /// shifts every later slot and makes calls land on the wrong native method.
    /// </summary>
    [Guid("0000054F-0000-0010-8000-00AA006D2EA4")]
    [ComImport]
    [TypeLibType(0x10C0)]
    public interface Recordset20 : Recordset15
    {
        /// <summary>
        /// Returned as an interface pointer rather than a VARIANT, so callers get a typed
        /// Properties wrapper directly.
        /// </summary>
        [DispId(500)]
        Properties Properties
        {
            [DispId(500)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Declared as long in managed code, so the value travels as a 64-bit integer. The alias
        /// only records the type library's type name and does not change marshaling.
        /// </summary>
        [DispId(1000)]
        [ComAliasName("CymeTec.Common.PositionEnum_Param")]
        long AbsolutePosition
        {
            [DispId(1000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("CymeTec.Common.PositionEnum_Param")]
            get;
            [DispId(1000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: ComAliasName("CymeTec.Common.PositionEnum_Param")]
            set;
        }

        /// <summary>
        /// The setter marshals its value as an IDispatch reference, so it only accepts an object.
        /// To assign a plain value such as a string inside a VARIANT, call let_ActiveConnection,
        /// which shares dispatch id 1001.
        /// </summary>
        object ActiveConnection
        {
            [DispId(1001)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(1001)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// SpecialName marks this as the by-value property put that pairs with the by-reference
        /// setter above. Both use id 1001; the COM side tells them apart by invoke kind, not by id.
        /// </summary>
        [DispId(1001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void let_ActiveConnection([In][MarshalAs(UnmanagedType.Struct)] object pvar);

        /// <summary>
        /// Read-only. There is no setter, so the COM object alone decides this flag as the cursor
        /// moves.
        /// </summary>
        [DispId(1002)]
        bool BOF
        {
        [DispId(1002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Both directions marshal as a VARIANT, so a value read here can be stored and written
        /// back later without conversion.
        /// </summary>
        [DispId(1003)]
        object Bookmark
        {
            [DispId(1003)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(1003)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(1004)]
        int CacheSize
        {
            [DispId(1004)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1004)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1005)]
        CursorTypeEnum CursorType
        {
            [DispId(1005)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("CymeTec.Common.CursorTypeEnum")]
            get;
            [DispId(1005)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Read-only, like BOF. A loop that calls MoveNext should test this before each read.
        /// </summary>
        [DispId(1006)]
        bool EOF
        {
        [DispId(1006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Dispatch id 0 is the COM default-member id, so late-bound callers that index the
        /// recordset itself reach Fields.
        /// </summary>
        [DispId(0)]
        Fields Fields
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1008)]
        LockTypeEnum LockType
        {
            [DispId(1008)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("CymeTec.Common.LockTypeEnum")]
            get;
            [DispId(1008)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Like AbsolutePosition, this is a 64-bit long at the managed boundary. RecordCount and
        /// PageCount use the same mapping.
        /// </summary>
        [DispId(1009)]
        [ComAliasName("CymeTec.Common.ADO_LONGPTR")]
        long MaxRecords
        {
            [DispId(1009)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("CymeTec.Common.ADO_LONGPTR")]
            get;
            [DispId(1009)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: ComAliasName("CymeTec.Common.ADO_LONGPTR")]
            set;
        }

        [DispId(1010)]
        [ComAliasName("CymeTec.Common.ADO_LONGPTR")]
        long RecordCount
        {
        [DispId(1010)]
        [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("CymeTec.Common.ADO_LONGPTR")]
            get;
        }

        /// <summary>
        /// Same split as ActiveConnection. The setter takes an IDispatch object, while let_Source,
        /// which has the same id 1011, sends a BSTR string. A command text must go through
        /// let_Source.
        /// </summary>
        object Source
        {
            [DispId(1011)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(1011)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(1011)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void let_Source([In][MarshalAs(UnmanagedType.BStr)] string pvSource);

        /// <summary>
        /// Both arguments are optional VARIANTs. C# callers may leave them out, and an omitted
        /// object argument on a COM call is passed as Type.Missing.
        /// </summary>
        [DispId(1012)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddNew([In][MarshalAs(UnmanagedType.Struct)][Optional] object FieldList, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Values);

        [DispId(1013)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CancelUpdate();

        [DispId(1014)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();

        /// <summary>
        /// When called with no argument, it sends adAffectCurrent. UpdateBatch and CancelBatch
        /// instead default to adAffectAll.
        /// </summary>
        [DispId(1015)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In][ComAliasName("CymeTec.Common.AffectEnum")] AffectEnum AffectRecords = AffectEnum.adAffectCurrent);

        /// <summary>
        /// If Rows is omitted, -1 is sent. Start and Fields are optional VARIANTs, and the result
        /// comes back as a VARIANT object that the caller must cast.
        /// </summary>
        [DispId(1016)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetRows([In][Optional][DefaultParameterValue(-1)] int Rows, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Start, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Fields);

        /// <summary>
        /// NumRecords is a signed 64-bit long, so negative counts can be passed. Start is an
        /// optional VARIANT, for example a value read from Bookmark.
        /// </summary>
        [DispId(1017)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Move([In][ComAliasName("CymeTec.Common.ADO_LONGPTR")] long NumRecords, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Start);

        [DispId(1018)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveNext();

        [DispId(1019)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MovePrevious();

        [DispId(1020)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveFirst();

        [DispId(1021)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveLast();

        /// <summary>
        /// Optional parameters are sent as Type.Missing when omitted. CursorType and LockType
        /// default to their Unspecified members, and Options defaults to -1, the same default as
        /// Requery.
        /// </summary>
        [DispId(1022)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Open([In][MarshalAs(UnmanagedType.Struct)][Optional] object Source, [In][MarshalAs(UnmanagedType.Struct)][Optional] object ActiveConnection, [In][ComAliasName("CymeTec.Common.CursorTypeEnum")] CursorTypeEnum CursorType = CursorTypeEnum.adOpenUnspecified, [In][ComAliasName("CymeTec.Common.LockTypeEnum")] LockTypeEnum LockType = LockTypeEnum.adLockUnspecified, [In] int Options = -1);

        [DispId(1023)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Requery([In] int Options = -1);

        /// <summary>
        /// Has the same effect parameter as Resync, but a different dispatch id and no ResyncValues
        /// argument. It holds its own vtable slot and cannot be removed without shifting the
        /// members that follow.
        /// </summary>
        [TypeLibFunc(0x40)]
        [DispId(1610809378)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void _xResync([In][ComAliasName("CymeTec.Common.AffectEnum")] AffectEnum AffectRecords = AffectEnum.adAffectAll);

        [DispId(1025)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update([In][MarshalAs(UnmanagedType.Struct)][Optional] object Fields, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Values);

        /// <summary>
        /// Paired with PageSize and PageCount. All three map through plain integer marshaling: int
        /// for PageSize, long for the other two.
        /// </summary>
        [DispId(1047)]
        [ComAliasName("CymeTec.Common.PositionEnum_Param")]
        long AbsolutePage
        {
            [DispId(1047)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("CymeTec.Common.PositionEnum_Param")]
            get;
            [DispId(1047)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: ComAliasName("CymeTec.Common.PositionEnum_Param")]
            set;
        }

        [DispId(1026)]
        EditModeEnum EditMode
        {
            [DispId(1026)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("CymeTec.Common.EditModeEnum")]
            get;
        }

        /// <summary>
        /// Marshaled as a VARIANT both ways, so the getter may return something other than a
        /// string.
        /// </summary>
        [DispId(1030)]
        object Filter
        {
            [DispId(1030)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(1030)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(1050)]
        [ComAliasName("CymeTec.Common.ADO_LONGPTR")]
        long PageCount
        {
            [DispId(1050)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("CymeTec.Common.ADO_LONGPTR")]
            get;
        }

        [DispId(1048)]
        int PageSize
        {
            [DispId(1048)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1048)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(1031)]
        string Sort
        {
            [DispId(1031)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1031)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Status and State are read-only ints with no enum mapping. Callers compare them against
        /// raw values themselves.
        /// </summary>
        [DispId(1029)]
        int Status
        {
        [DispId(1029)]
        [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1054)]
        int State
        {
        [DispId(1054)]
        [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Takes no arguments, unlike Clone further down, which accepts a lock type. Both return
        /// the _Recordset interface.
        /// </summary>
        [TypeLibFunc(0x40)]
        [DispId(1610809392)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        _Recordset _xClone();

        [DispId(1035)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateBatch([In][ComAliasName("CymeTec.Common.AffectEnum")] AffectEnum AffectRecords = AffectEnum.adAffectAll);

        [DispId(1049)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CancelBatch([In][ComAliasName("CymeTec.Common.AffectEnum")] AffectEnum AffectRecords = AffectEnum.adAffectAll);

        [DispId(1051)]
        CursorLocationEnum CursorLocation
        {
            [DispId(1051)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("CymeTec.Common.CursorLocationEnum")]
            get;
            [DispId(1051)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// RecordsAffected is an out VARIANT marked Optional. The return is an interface pointer,
        /// which callers should check for null before use.
        /// </summary>
        [DispId(1052)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Recordset NextRecordset([Optional][MarshalAs(UnmanagedType.Struct)] out object RecordsAffected);

        /// <summary>
        /// Passes a CursorOptionEnum and returns a bool, which makes this a cheap check to run
        /// before trying an optional operation.
        /// </summary>
        [DispId(1036)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Supports([In][ComAliasName("CymeTec.Common.CursorOptionEnum")] CursorOptionEnum CursorOptions);

        /// <summary>
        /// IndexerName makes the CLR property name Collect, while C# code still writes rs[index].
        /// The index is a VARIANT, so any object that marshals as a VARIANT is accepted, and the
        /// value is read and written as a VARIANT.
        /// </summary>
        [DispId(-8)]
        [IndexerName("Collect")]
        object this[[In][MarshalAs(UnmanagedType.Struct)] object index]
        {
            [DispId(-8)]
            [TypeLibFunc(0x40)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(-8)]
            [TypeLibFunc(0x40)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(1053)]
        MarshalOptionsEnum MarshalOptions
        {
            [DispId(1053)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("CymeTec.Common.MarshalOptionsEnum")]
            get;
            [DispId(1053)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Only Criteria is required. SkipRecords defaults to 0, SearchDirection defaults to
        /// adSearchForward, and Start is an optional VARIANT.
        /// </summary>
        [DispId(1058)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Find([In][MarshalAs(UnmanagedType.BStr)] string Criteria, [In][Optional][DefaultParameterValue(0L)][ComAliasName("CymeTec.Common.ADO_LONGPTR")] long SkipRecords, [In][Optional][DefaultParameterValue(SearchDirectionEnum.adSearchForward)][ComAliasName("CymeTec.Common.SearchDirectionEnum")] SearchDirectionEnum SearchDirection, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Start);

        [DispId(1055)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();

        /// <summary>
        /// Marshaled as IUnknown in both directions, not as IDispatch. A wrapper supplied here is
        /// therefore queried only for IUnknown at the boundary.
        /// </summary>
        [DispId(1056)]
        object DataSource
        {
            [DispId(1056)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
            [DispId(1056)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.IUnknown)]
            set;
        }

        /// <summary>
        /// FileName is an optional BSTR, and the format defaults to adPersistADTG when omitted.
        /// </summary>
        [TypeLibFunc(0x40)]
        [DispId(1610874883)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void _xSave([In][MarshalAs(UnmanagedType.BStr)][Optional] string FileName, [In][ComAliasName("CymeTec.Common.PersistFormatEnum")] PersistFormatEnum PersistFormat = PersistFormatEnum.adPersistADTG);

        /// <summary>
        /// Read-only IDispatch. A managed caller gets an untyped object and must cast it to a
        /// command interface or use late binding.
        /// </summary>
        [DispId(1061)]
        object ActiveCommand
        {
            [DispId(1061)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1063)]
        bool StayInSync
        {
            [DispId(1063)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1063)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Every argument is optional. The format defaults to adClipString and NumRows to -1. When
        /// a delimiter or null-text string is omitted, Type.Missing is sent rather than an empty
        /// string.
        /// </summary>
        [DispId(1062)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetString([In][Optional][DefaultParameterValue(StringFormatEnum.adClipString)][ComAliasName("CymeTec.Common.StringFormatEnum")] StringFormatEnum StringFormat, [In][DefaultParameterValue(-1)][Optional] int NumRows, [In][MarshalAs(UnmanagedType.BStr)][Optional] string ColumnDelimeter, [In][MarshalAs(UnmanagedType.BStr)][Optional] string RowDelimeter, [In][MarshalAs(UnmanagedType.BStr)][Optional] string NullExpr);

        [DispId(1064)]
        string DataMember
        {
            [DispId(1064)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1064)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Takes two VARIANT bookmarks, such as values read from Bookmark, and returns a
        /// CompareEnum value.
        /// </summary>
        [DispId(1065)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("CymeTec.Common.CompareEnum")]
        CompareEnum CompareBookmarks([In][MarshalAs(UnmanagedType.Struct)] object Bookmark1, [In][MarshalAs(UnmanagedType.Struct)] object Bookmark2);

        [DispId(1034)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _Recordset Clone([In][ComAliasName("CymeTec.Common.LockTypeEnum")] LockTypeEnum LockType = LockTypeEnum.adLockUnspecified);

        /// <summary>
        /// Both arguments have defaults, adAffectAll and adResyncAllValues, so calling Resync()
        /// with no arguments sends both.
        /// </summary>
        [DispId(1024)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Resync([In][ComAliasName("CymeTec.Common.AffectEnum")] AffectEnum AffectRecords = AffectEnum.adAffectAll, [In][ComAliasName("CymeTec.Common.ResyncEnum")] ResyncEnum ResyncValues = ResyncEnum.adResyncAllValues);
    }
}
