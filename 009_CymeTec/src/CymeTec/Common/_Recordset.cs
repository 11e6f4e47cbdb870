/*
 * Declares a COM interop view of a recordset object so managed code can open it against a source
 * and connection, move a cursor over its rows, read and edit fields, and apply or cancel batched
 * changes. The interface has no managed implementation. The runtime routes each call to the
 * underlying COM object, either through its vtable or, for late binding, through the DispId on
 * each member. Every member is redeclared with new over Recordset21, so declaration order fixes
 * the vtable slots this interface exposes. The marshalling attributes decide whether each argument
 * crosses as a VARIANT, BSTR, IDispatch or IUnknown.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace CymeTec.Common
{
    /// <summary>
    /// ComImport with this Guid means casting a COM object to this type performs QueryInterface for
    /// that identifier. No InterfaceType attribute is given, so the runtime treats the interface as
    /// dual and binds members to vtable slots in declaration order. Reordering, adding or removing
    /// any member here shifts every later slot and makes calls land on the wrong native method.
    /// </summary>
    [ComImport, Guid("00000556-0000-0010-8000-00AA006D2EA4"), TypeLibType((short)0x10C0)]
    public interface _Recordset : Recordset21
    {
        /// <summary>
        /// Members repeat those of Recordset21 with new because a ComImport interface does not take
        /// its base's vtable slots in .NET; only redeclaring them puts them in this interface's own
        /// layout. Properties is returned as an interface pointer rather than as a VARIANT.
        /// </summary>
        [DispId(500)]
        new Properties Properties { [MethodImpl(MethodImplOptions.InternalCall), DispId(500)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// AbsolutePosition crosses as a 64-bit long under the PositionEnum_Param alias, so one
        /// value can hold either a row position or a constant of that enum.
        /// </summary>
        [DispId(0x3e8), ComAliasName("CymeTec.Common.PositionEnum_Param")]
        new long AbsolutePosition { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e8)] [return: ComAliasName("CymeTec.Common.PositionEnum_Param")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e8)] [param: In, ComAliasName("CymeTec.Common.PositionEnum_Param")] set; }
        /// <summary>
        /// The getter returns a VARIANT but the setter marshals its argument as IDispatch, so it
        /// expects an object reference. A plain string has to go through let_ActiveConnection
        /// instead.
        /// </summary>
        new object ActiveConnection { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e9)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e9)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        /// <summary>
        /// SpecialName together with the property's DispId 0x3e9 makes this the property-let
        /// accessor, which sends its argument by value as a VARIANT rather than as IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x3e9)]
		new void let_ActiveConnection([In, MarshalAs(UnmanagedType.Struct)] object pvar);
        [DispId(0x3ea)]
        new bool BOF { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ea)] get; }
        /// <summary>
        /// Bookmark values are opaque VARIANTs. Hand back only values this getter returned, and
        /// compare two of them through CompareBookmarks.
        /// </summary>
        [DispId(0x3eb)]
        new object Bookmark { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3eb)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3eb)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(0x3ec)]
        new int CacheSize { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ec)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ec)] [param: In] set; }
        [DispId(0x3ed), ComAliasName("CymeTec.Common.CursorTypeEnum")]
        new CursorTypeEnum CursorType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ed)] [return: ComAliasName("CymeTec.Common.CursorTypeEnum")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ed)] [param: In, ComAliasName("CymeTec.Common.CursorTypeEnum")] set; }
        [DispId(0x3ee)]
        new bool EOF { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ee)] get; }
        /// <summary>
        /// DispId 0 marks Fields as the default member, so late-bound code that applies the default
        /// member to the recordset reaches this collection.
        /// </summary>
        [DispId(0)]
        new Fields Fields { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [ComAliasName("CymeTec.Common.LockTypeEnum"), DispId(0x3f0)]
        new LockTypeEnum LockType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f0)] [return: ComAliasName("CymeTec.Common.LockTypeEnum")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f0)] [param: In, ComAliasName("CymeTec.Common.LockTypeEnum")] set; }
        /// <summary>
        /// Every ADO_LONGPTR value is declared as a 64-bit long here, including MaxRecords,
        /// RecordCount, PageCount and Move's count. Narrowing these to int on the managed side can
        /// overflow for large counts.
        /// </summary>
        [DispId(0x3f1), ComAliasName("CymeTec.Common.ADO_LONGPTR")]
        new long MaxRecords { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f1)] [return: ComAliasName("CymeTec.Common.ADO_LONGPTR")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f1)] [param: In, ComAliasName("CymeTec.Common.ADO_LONGPTR")] set; }
        [ComAliasName("CymeTec.Common.ADO_LONGPTR"), DispId(0x3f2)]
        new long RecordCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f2)] [return: ComAliasName("CymeTec.Common.ADO_LONGPTR")] get; }
        /// <summary>
        /// As with ActiveConnection, the Source setter marshals an IDispatch reference, while
        /// let_Source sends a BSTR. Both share DispId 0x3f3.
        /// </summary>
        new object Source { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f3)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f3)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x3f3)]
		new void let_Source([In, MarshalAs(UnmanagedType.BStr)] string pvSource);
        /// <summary>
        /// AddNew, Update and the other members with Optional object parameters and no default let
        /// C# callers omit those arguments. An omitted argument is passed as Type.Missing, which
        /// the interop layer sends as a missing-parameter VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f4)]
        new void AddNew([In, Optional, MarshalAs(UnmanagedType.Struct)] object FieldList, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Values);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f5)]
        new void CancelUpdate();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f6)]
        new void Close();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f7)]
        new void Delete([In, ComAliasName("CymeTec.Common.AffectEnum")] AffectEnum AffectRecords = AffectEnum.adAffectCurrent);
        /// <summary>
        /// Rows defaults to -1 through DefaultParameterValue. The result is a VARIANT that arrives
        /// typed as object, so callers must cast it to the array shape they expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object GetRows([In, Optional, DefaultParameterValue(-1)] int Rows, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Start, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Fields);
        /// <summary>
        /// NumRecords is a signed 64-bit count, and Start is an optional VARIANT that is omitted
        /// unless supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f9)]
        new void Move([In, ComAliasName("CymeTec.Common.ADO_LONGPTR")] long NumRecords, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Start);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3fa)]
        new void MoveNext();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3fb)]
        new void MovePrevious();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3fc)]
        new void MoveFirst();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3fd)]
        new void MoveLast();
        /// <summary>
        /// CursorType and LockType default to their Unspecified members and Options defaults to -1.
        /// A call that passes only Source and ActiveConnection therefore leaves those choices to
        /// the COM object. Requery uses the same -1 default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3fe)]
        new void Open([In, Optional, MarshalAs(UnmanagedType.Struct)] object Source, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ActiveConnection, [In, ComAliasName("CymeTec.Common.CursorTypeEnum")] CursorTypeEnum CursorType = CursorTypeEnum.adOpenUnspecified, [In, ComAliasName("CymeTec.Common.LockTypeEnum")] LockTypeEnum LockType = LockTypeEnum.adLockUnspecified, [In] int Options = -1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ff)]
        new void Requery([In] int Options = -1);
        /// <summary>
        /// _xResync, _xClone and _xSave carry DispIds far outside the 0x3e8 range, yet each keeps
        /// its place in the declaration order. Their position still fixes the vtable slots of the
        /// members declared after them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030022), TypeLibFunc((short)0x40)]
        new void _xResync([In, ComAliasName("CymeTec.Common.AffectEnum")] AffectEnum AffectRecords = AffectEnum.adAffectAll);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x401)]
        new void Update([In, Optional, MarshalAs(UnmanagedType.Struct)] object Fields, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Values);
        [DispId(0x417), ComAliasName("CymeTec.Common.PositionEnum_Param")]
        new long AbsolutePage { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x417)] [return: ComAliasName("CymeTec.Common.PositionEnum_Param")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x417)] [param: In, ComAliasName("CymeTec.Common.PositionEnum_Param")] set; }
        [DispId(0x402), ComAliasName("CymeTec.Common.EditModeEnum")]
        new EditModeEnum EditMode { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x402)] [return: ComAliasName("CymeTec.Common.EditModeEnum")] get; }
        [DispId(0x406)]
        new object Filter { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x406)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x406)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [ComAliasName("CymeTec.Common.ADO_LONGPTR"), DispId(0x41a)]
        new long PageCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x41a)] [return: ComAliasName("CymeTec.Common.ADO_LONGPTR")] get; }
        [DispId(0x418)]
        new int PageSize { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x418)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x418)] [param: In] set; }
        [DispId(0x407)]
        new string Sort { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x407)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x407)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Status and State come back as plain int rather than as an enum, so callers compare them
        /// against the numeric values themselves.
        /// </summary>
        [DispId(0x405)]
        new int Status { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x405)] get; }
        [DispId(0x41e)]
        new int State { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x41e)] get; }
        /// <summary>
        /// _xClone returns the same _Recordset interface as Clone but takes no lock argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x40), DispId(0x60030030)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new _Recordset _xClone();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40b)]
        new void UpdateBatch([In, ComAliasName("CymeTec.Common.AffectEnum")] AffectEnum AffectRecords = AffectEnum.adAffectAll);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x419)]
        new void CancelBatch([In, ComAliasName("CymeTec.Common.AffectEnum")] AffectEnum AffectRecords = AffectEnum.adAffectAll);
        [ComAliasName("CymeTec.Common.CursorLocationEnum"), DispId(0x41b)]
        new CursorLocationEnum CursorLocation { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x41b)] [return: ComAliasName("CymeTec.Common.CursorLocationEnum")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x41b)] [param: In, ComAliasName("CymeTec.Common.CursorLocationEnum")] set; }
        /// <summary>
        /// NextRecordset returns another _Recordset as an interface pointer and reports
        /// RecordsAffected through an out VARIANT, which is marked Optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x41c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new _Recordset NextRecordset([Optional, MarshalAs(UnmanagedType.Struct)] out object RecordsAffected);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40c)]
        new bool Supports([In, ComAliasName("CymeTec.Common.CursorOptionEnum")] CursorOptionEnum CursorOptions);
        /// <summary>
        /// IndexerName exposes this indexer as Collect under DispId -8. The index object crosses as
        /// a VARIANT, and the indexer reads or writes a value without going through Fields.
        /// </summary>
        [IndexerName("Collect"), DispId(-8)]
        new object this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(-8), TypeLibFunc((short)0x40)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x40), DispId(-8)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [ComAliasName("CymeTec.Common.MarshalOptionsEnum"), DispId(0x41d)]
        new MarshalOptionsEnum MarshalOptions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x41d)] [return: ComAliasName("CymeTec.Common.MarshalOptionsEnum")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x41d)] [param: In, ComAliasName("CymeTec.Common.MarshalOptionsEnum")] set; }
        /// <summary>
        /// Criteria is sent as a BSTR. SkipRecords defaults to 0, SearchDirection defaults to
        /// adSearchForward, and Start is an optional VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x422)]
        new void Find([In, MarshalAs(UnmanagedType.BStr)] string Criteria, [In, Optional, DefaultParameterValue(0), ComAliasName("CymeTec.Common.ADO_LONGPTR")] long SkipRecords, [In, Optional, DefaultParameterValue(SearchDirectionEnum.adSearchForward), ComAliasName("CymeTec.Common.SearchDirectionEnum")] SearchDirectionEnum SearchDirection, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Start);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x41f)]
        new void Cancel();
        /// <summary>
        /// DataSource crosses as a raw IUnknown in both directions rather than as IDispatch.
        /// </summary>
        [DispId(0x420)]
        new object DataSource { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x420)] [return: MarshalAs(UnmanagedType.IUnknown)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x420)] [param: In, MarshalAs(UnmanagedType.IUnknown)] set; }
        /// <summary>
        /// _xSave has the same adPersistADTG default as save but takes its destination as a BSTR
        /// file name, whereas save takes a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040003), TypeLibFunc((short)0x40)]
        new void _xSave([In, Optional, MarshalAs(UnmanagedType.BStr)] string FileName, [In, ComAliasName("CymeTec.Common.PersistFormatEnum")] PersistFormatEnum PersistFormat = PersistFormatEnum.adPersistADTG);
        [DispId(0x425)]
        new object ActiveCommand { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x425)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x427)]
        new bool StayInSync { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x427)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x427)] [param: In] set; }
        /// <summary>
        /// StringFormat defaults to adClipString and NumRows to -1. The delimiter and null-text
        /// arguments are optional BSTRs. Named arguments must use the parameter names exactly as
        /// spelled here, ColumnDelimeter and RowDelimeter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x426)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetString([In, Optional, DefaultParameterValue(StringFormatEnum.adClipString), ComAliasName("CymeTec.Common.StringFormatEnum")] StringFormatEnum StringFormat, [In, Optional, DefaultParameterValue(-1)] int NumRows, [In, Optional, MarshalAs(UnmanagedType.BStr)] string ColumnDelimeter, [In, Optional, MarshalAs(UnmanagedType.BStr)] string RowDelimeter, [In, Optional, MarshalAs(UnmanagedType.BStr)] string NullExpr);
        [DispId(0x428)]
        new string DataMember { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x428)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x428)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x429)]
        [return: ComAliasName("CymeTec.Common.CompareEnum")]
        new CompareEnum CompareBookmarks([In, MarshalAs(UnmanagedType.Struct)] object Bookmark1, [In, MarshalAs(UnmanagedType.Struct)] object Bookmark2);
        /// <summary>
        /// Clone defaults LockType to adLockUnspecified and returns the copy through an interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new _Recordset Clone([In, ComAliasName("CymeTec.Common.LockTypeEnum")] LockTypeEnum LockType = LockTypeEnum.adLockUnspecified);
        /// <summary>
        /// Resync has two defaulted enum arguments, adAffectAll and adResyncAllValues, so a bare
        /// call affects every record and refreshes all values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x400)]
        new void Resync([In, ComAliasName("CymeTec.Common.AffectEnum")] AffectEnum AffectRecords = AffectEnum.adAffectAll, [In, ComAliasName("CymeTec.Common.ResyncEnum")] ResyncEnum ResyncValues = ResyncEnum.adResyncAllValues);
        /// <summary>
        /// Seek takes KeyValues as a single VARIANT, which can carry several key values, and
        /// defaults SeekOption to adSeekFirstEQ.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x42a)]
        new void Seek([In, MarshalAs(UnmanagedType.Struct)] object KeyValues, [In, ComAliasName("CymeTec.Common.SeekEnum")] SeekEnum SeekOption = SeekEnum.adSeekFirstEQ);
        /// <summary>
        /// The lowercase index and save members must keep their spelling for callers that name
        /// them. Vtable calls depend only on their position after Seek.
        /// </summary>
        [DispId(0x42b)]
        new string index { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x42b)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x42b)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x421)]
        new void save([In, Optional, MarshalAs(UnmanagedType.Struct)] object Destination, [In, ComAliasName("CymeTec.Common.PersistFormatEnum")] PersistFormatEnum PersistFormat = PersistFormatEnum.adPersistADTG);
    }
}
