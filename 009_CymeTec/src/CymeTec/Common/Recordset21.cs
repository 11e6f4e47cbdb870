/*
 * Declares a managed view of a COM recordset interface, so that .NET code can hold a COM object
 * through a runtime callable wrapper. That code can call the object early-bound through the vtable
 * or late-bound through the DISPID given on each member. No member has a managed body: the
 * accessors and methods are marked InternalCall, so the runtime forwards each call to the COM
 * object and converts the arguments by their MarshalAs rules. Struct means VARIANT, BStr means a
 * BSTR string, and IDispatch, IUnknown or Interface mean an interface pointer. Because the
 * interface is imported and dual, the order of its members, accessors included, is the order of
 * the native vtable slots after the seven slots of IUnknown and IDispatch, so the Properties
 * getter sits at slot index 7. Objects of this type come from COM; for instance Clone, _xClone and
 * NextRecordset hand back further recordsets as _Recordset interfaces.
 */
namespace CymeTec.Common
{
    /// <summary>
    /// ComImport marks the interface as defined by COM rather than by managed code. It is never
    /// implemented in C#, and a reference of this type is reached by casting a COM object, which
    /// makes the runtime query that object for the identifier below.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("00000555-0000-0010-8000-00AA006D2EA4")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    public interface Recordset21 : Recordset20
    {
        /// <summary>
        /// Read-only. The getter hands back an interface pointer, which the runtime wraps as the
        /// Properties type, and a null pointer arrives as null. Late-bound callers reach it by
        /// DISPID 500, while early-bound calls go through its slot.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(500)]
        CymeTec.Common.Properties Properties
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(500)]
            get;
        }
        
        /// <summary>
        /// The value is a 64-bit C# long on both accessors, so an 8-byte integer crosses the
        /// boundary. ComAliasName only names the type-library alias for tools and does not change
        /// how the value is marshaled.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1000)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.PositionEnum_Param")]
        long AbsolutePosition
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1000)]
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.PositionEnum_Param")]
            get;
            // Get and set share DISPID 1000. Late-bound callers tell them apart by the invoke
            // kind, property get versus property put, not by the number.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1000)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.PositionEnum_Param")]
            set;
        }
        
        /// <summary>
        /// The property declaration itself carries no DISPID. The accessors below carry 1001, which
        /// let_ActiveConnection also uses, so three vtable slots share one dispatch identity.
        /// </summary>
        object ActiveConnection
        {
            // The getter returns a VARIANT converted to object. An empty VARIANT arrives as null,
            // a VARIANT null as DBNull.Value, a BSTR as string and an interface pointer as a
            // runtime callable wrapper, so callers test the runtime type before casting.
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1001)]
            get;
            // The setter marshals its argument as an IDispatch pointer, so it passes an object
            // reference. A plain value such as a string goes through let_ActiveConnection, which
            // takes a VARIANT instead.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1001)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        
        /// <summary>
        /// SpecialName and the shared DISPID 1001 make this the by-value put of ActiveConnection,
        /// beside the by-reference setter above. It has its own slot right after that setter, so
        /// moving or removing it shifts every later slot. Example: let_ActiveConnection(text) sends
        /// a VARIANT holding a BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1001)]
        void let_ActiveConnection([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pvar);
        
        /// <summary>
        /// Read-only. On a COM interface a C# bool marshals by default as VARIANT_BOOL, so a native
        /// -1 arrives as true and 0 as false.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1002)]
        bool BOF
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1002)]
            get;
        }
        
        /// <summary>
        /// The bookmark travels as a VARIANT in both directions and has no managed type. It is
        /// accepted back by this setter, by the Start argument of GetRows, Move and Find, and by
        /// CompareBookmarks, so the object read here is the one to pass back unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1003)]
        object Bookmark
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1003)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1003)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// A 32-bit int, unlike the 64-bit counts and positions in this interface such as
        /// RecordCount and AbsolutePosition.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1004)]
        int CacheSize
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1004)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1004)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Enum values cross the boundary as their underlying integer. A value not defined in
        /// CursorTypeEnum is therefore passed through as it is rather than rejected on the managed
        /// side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1005)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.CursorTypeEnum")]
        CymeTec.Common.CursorTypeEnum CursorType
        {
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.CursorTypeEnum")]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1005)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1005)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.CursorTypeEnum")]
            set;
        }
        
        /// <summary>
        /// Read-only, and marshaled as VARIANT_BOOL like BOF.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1006)]
        bool EOF
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1006)]
            get;
        }
        
        /// <summary>
        /// DISPID 0 is the standard DISPID_VALUE, which makes Fields the default member of the
        /// dispatch interface. A late-bound caller that uses the recordset as a value without
        /// naming a member reaches this getter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        CymeTec.Common.Fields Fields
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(0)]
            get;
        }
        
        /// <summary>
        /// Like CursorType, the lock type passes as the enum's integer. The same alias appears on
        /// the LockType arguments of Open and Clone.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1008)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.LockTypeEnum")]
        CymeTec.Common.LockTypeEnum LockType
        {
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.LockTypeEnum")]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1008)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1008)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.LockTypeEnum")]
            set;
        }
        
        /// <summary>
        /// A 64-bit long on both accessors. It carries the ADO_LONGPTR alias, which also marks
        /// RecordCount, PageCount, the NumRecords argument of Move and the SkipRecords argument of
        /// Find.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1009)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.ADO_LONGPTR")]
        long MaxRecords
        {
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.ADO_LONGPTR")]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1009)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1009)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.ADO_LONGPTR")]
            set;
        }
        
        /// <summary>
        /// Read-only and returned as a 64-bit long, so counts beyond the range of int come through
        /// intact.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1010)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.ADO_LONGPTR")]
        long RecordCount
        {
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.ADO_LONGPTR")]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1010)]
            get;
        }
        
        /// <summary>
        /// Mirrors ActiveConnection: the getter returns a VARIANT, the setter sends an IDispatch
        /// pointer under DISPID 1011, and let_Source sends a string. Again the property declaration
        /// has no DISPID of its own.
        /// </summary>
        object Source
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1011)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1011)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        
        /// <summary>
        /// The by-value put for Source takes a BSTR rather than a VARIANT, so only strings go
        /// through it. A null string marshals as a null BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1011)]
        void let_Source([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string pvSource);
        
        /// <summary>
        /// Both arguments are optional VARIANTs with no default value. When a C# caller omits one,
        /// the compiler passes Type.Missing, which the marshaler sends as VT_ERROR with
        /// DISP_E_PARAMNOTFOUND, the COM sign of a missing argument. AddNew() therefore sends two
        /// such markers, while AddNew(null, null) sends two empty VARIANTs, which is a different
        /// call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1012)]
        void AddNew([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object FieldList, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Values);

        /// <summary>
        /// Takes no arguments. As with every method here, its position and not its name decides
        /// which native function an early-bound call reaches.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1013)]
        void CancelUpdate();
        
        /// <summary>
        /// Returns nothing in managed code. A failing HRESULT from the COM object is turned by the
        /// runtime into an exception such as COMException, and the same holds for the other
        /// members.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1014)]
        void Close();
        
        /// <summary>
        /// The default adAffectCurrent is compiled into each calling assembly. Changing it here
        /// reaches existing callers only after they are rebuilt.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1015)]
        void Delete([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.AffectEnum")] CymeTec.Common.AffectEnum AffectRecords = CymeTec.Common.AffectEnum.adAffectCurrent);
        
        /// <summary>
        /// Rows uses DefaultParameterValue(-1), so an omitted count sends -1, while an omitted
        /// Start or Fields sends a missing-argument marker. The result is a VARIANT turned into
        /// object. A SAFEARRAY inside it comes back as a managed System.Array, whose rank and
        /// element types are set by the COM object.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1016)]
        object GetRows([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int Rows, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Start, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Fields);
        
        /// <summary>
        /// NumRecords is required and signed 64-bit, and Start is an optional VARIANT such as a
        /// bookmark. Example: Move(-1) sends NumRecords = -1 with Start as a missing-argument
        /// marker.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1017)]
        void Move([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.ADO_LONGPTR")] long NumRecords, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Start);
        
        /// <summary>
        /// The four Move methods that follow take no arguments and carry DISPIDs 1018 to 1021 in
        /// declaration order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1018)]
        void MoveNext();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1019)]
        void MovePrevious();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1020)]
        void MoveFirst();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1021)]
        void MoveLast();
        
        /// <summary>
        /// Unlike the Source and ActiveConnection setters, both leading arguments here are
        /// VARIANTs, so either a string or an object can be passed. CursorType and LockType default
        /// to their Unspecified members and Options to -1. Open() therefore sends two
        /// missing-argument markers, the two Unspecified values and -1.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1022)]
        void Open([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Source, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object ActiveConnection, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.CursorTypeEnum")] CymeTec.Common.CursorTypeEnum CursorType = CymeTec.Common.CursorTypeEnum.adOpenUnspecified, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.LockTypeEnum")] CymeTec.Common.LockTypeEnum LockType = CymeTec.Common.LockTypeEnum.adLockUnspecified, [global::System.Runtime.InteropServices.InAttribute()] int Options = -1);
        
        /// <summary>
        /// Options defaults to -1, as in Open, and the value is fixed in the caller at compile
        /// time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1023)]
        void Requery([global::System.Runtime.InteropServices.InAttribute()] int Options = -1);
        
        /// <summary>
        /// TypeLibFunc 64 is TypeLibFuncFlags.FHidden, which only hides the member from type
        /// browsers. The method still occupies a vtable slot between Requery and Update, so it
        /// stays declared here for the later slots to line up. Its DISPID lies far outside the 10xx
        /// series of its neighbours.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        void _xResync([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.AffectEnum")] CymeTec.Common.AffectEnum AffectRecords = CymeTec.Common.AffectEnum.adAffectAll);
        
        /// <summary>
        /// Same argument pattern as AddNew: two optional VARIANTs that become missing-argument
        /// markers when omitted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1025)]
        void Update([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Fields, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Values);
        
        /// <summary>
        /// A 64-bit position with the same alias as AbsolutePosition. DISPIDs are matched by value
        /// and need not follow declaration order, so 1047 here sits between 1025 and 1026 without
        /// effect, whereas vtable slots do depend on order.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1047)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.PositionEnum_Param")]
        long AbsolutePage
        {
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.PositionEnum_Param")]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1047)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1047)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.PositionEnum_Param")]
            set;
        }
        
        /// <summary>
        /// Read-only enum. No setter is declared, so assigning it from C# does not compile.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1026)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.EditModeEnum")]
        CymeTec.Common.EditModeEnum EditMode
        {
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.EditModeEnum")]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1026)]
            get;
        }
        
        /// <summary>
        /// A VARIANT in both directions, so it can carry a string or another value. Reading it back
        /// yields whatever the COM object holds, converted as described for ActiveConnection.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1030)]
        object Filter
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1030)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1030)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// A read-only 64-bit count, sitting beside PageSize, which is a 32-bit int.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1050)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.ADO_LONGPTR")]
        long PageCount
        {
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.ADO_LONGPTR")]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1050)]
            get;
        }
        
        /// <summary>
        /// Read-write int, so the page size is limited to Int32 range on the managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1048)]
        int PageSize
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1048)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1048)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Travels as a BSTR. A null C# string marshals as a null BSTR, and a null BSTR returned by
        /// the getter arrives as null rather than as an empty string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1031)]
        string Sort
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1031)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1031)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Status and State are both read-only 32-bit ints rather than enums, so callers compare
        /// them against numeric values themselves.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1029)]
        int Status
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1029)]
            get;
        }
        
        /// <summary>
        /// Read-only int under DISPID 1054, separate from Status despite the similar name.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1054)]
        int State
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1054)]
            get;
        }
        
        /// <summary>
        /// Hidden by flag 64, like _xResync. It returns an interface pointer wrapped as _Recordset,
        /// the same return type as the visible Clone declared later, and keeps its place in the
        /// slot order.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        CymeTec.Common._Recordset _xClone();
        
        /// <summary>
        /// Defaults to adAffectAll, as do CancelBatch, Resync and _xResync, whereas Delete defaults
        /// to adAffectCurrent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1035)]
        void UpdateBatch([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.AffectEnum")] CymeTec.Common.AffectEnum AffectRecords = CymeTec.Common.AffectEnum.adAffectAll);

        /// <summary>
        /// Same argument shape and default as UpdateBatch, under DISPID 1049.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1049)]
        void CancelBatch([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.AffectEnum")] CymeTec.Common.AffectEnum AffectRecords = CymeTec.Common.AffectEnum.adAffectAll);

        /// <summary>
        /// An enum carried as its integer value under DISPID 1051 on both accessors.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1051)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.CursorLocationEnum")]
        CymeTec.Common.CursorLocationEnum CursorLocation
        {
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.CursorLocationEnum")]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1051)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1051)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.CursorLocationEnum")]
            set;
        }
        
        /// <summary>
        /// RecordsAffected is an out VARIANT. Despite the Optional attribute, C# callers still pass
        /// an out variable, because out arguments cannot be omitted. A null interface pointer in
        /// the result arrives as null.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1052)]
        CymeTec.Common._Recordset NextRecordset([global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object RecordsAffected);
        
        /// <summary>
        /// Returns VARIANT_BOOL converted to bool. The enum argument passes as its integer, so a
        /// value combined with | travels unchanged as one number.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1036)]
        bool Supports([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.CursorOptionEnum")] CymeTec.Common.CursorOptionEnum CursorOptions);
        
        /// <summary>
        /// IndexerName renames the indexer's underlying property to Collect, so reflection and
        /// other languages see Collect, with get_Collect and set_Collect. DISPID -8 is the standard
        /// DISPID_COLLECT. In C# it is still written rs[key], and the key is sent as a VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.IndexerName("Collect")]
        [global::System.Runtime.InteropServices.DispIdAttribute(-8)]
        object this[[global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object index]
        {
            // Both accessors are hidden from type browsers by flag 64 but remain callable, and
            // each still takes a slot.
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(-8)]
            get;
            [global::System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(-8)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Another enum property carried as its integer value, readable and writable under DISPID
        /// 1053.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1053)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.MarshalOptionsEnum")]
        CymeTec.Common.MarshalOptionsEnum MarshalOptions
        {
            [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.MarshalOptionsEnum")]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1053)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1053)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.MarshalOptionsEnum")]
            set;
        }
        
        /// <summary>
        /// Criteria is a required BSTR. SearchDirection defaults to adSearchForward, and Start is
        /// an optional VARIANT such as a bookmark that becomes a missing-argument marker when
        /// omitted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1058)]
        void Find([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Criteria, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((int)(0)))] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.ADO_LONGPTR")] long SkipRecords, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(CymeTec.Common.SearchDirectionEnum.adSearchForward)] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.SearchDirectionEnum")] CymeTec.Common.SearchDirectionEnum SearchDirection, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Start);
        
        /// <summary>
        /// No arguments and no result. It sits between Find and DataSource in the slot order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1055)]
        void Cancel();
        
        /// <summary>
        /// Marshaled as a raw IUnknown pointer in both directions. Any COM object, or a managed
        /// object exposed through a COM callable wrapper, can be assigned, and the getter returns
        /// an untyped wrapper that callers cast to the interface they need.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1056)]
        object DataSource
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1056)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1056)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            set;
        }
        
        /// <summary>
        /// Hidden by flag 64 and kept for its slot. FileName is an optional BSTR with no default,
        /// so omitting it passes a null string, sent as a null BSTR. PersistFormat defaults to
        /// adPersistADTG.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610874883)]
        void _xSave([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.PersistFormatEnum")] CymeTec.Common.PersistFormatEnum PersistFormat = CymeTec.Common.PersistFormatEnum.adPersistADTG);
        
        /// <summary>
        /// A read-only IDispatch pointer returned as object. A null pointer arrives as null;
        /// otherwise it is a wrapper that late-bound code can call by name.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1061)]
        object ActiveCommand
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1061)]
            get;
        }
        
        /// <summary>
        /// A read-write bool marshaled as VARIANT_BOOL under DISPID 1063.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1063)]
        bool StayInSync
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1063)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1063)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// StringFormat defaults to adClipString and NumRows to -1. The two delimiter strings and
        /// NullExpr are optional BSTRs without defaults, so omitted ones go across as null BSTRs.
        /// C# named arguments use the spellings ColumnDelimeter and RowDelimeter exactly as
        /// declared. Example: GetString() sends adClipString, -1 and three null strings.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1062)]
        string GetString([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(CymeTec.Common.StringFormatEnum.adClipString)] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.StringFormatEnum")] CymeTec.Common.StringFormatEnum StringFormat, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int NumRows, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ColumnDelimeter, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string RowDelimeter, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string NullExpr);
        
        /// <summary>
        /// BSTR in both directions, with the same null handling as Sort.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1064)]
        string DataMember
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1064)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1064)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Both bookmarks travel as VARIANTs, and the result comes back as the CompareEnum integer.
        /// The values compared are the objects that Bookmark returned.
        /// </summary>
        [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.CompareEnum")]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1065)]
        CymeTec.Common.CompareEnum CompareBookmarks([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Bookmark1, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Bookmark2);
        
        /// <summary>
        /// The visible counterpart of _xClone, with a LockType argument that defaults to
        /// adLockUnspecified. The returned pointer becomes a new runtime callable wrapper, which
        /// keeps its COM object referenced until the wrapper is collected or released with
        /// Marshal.ReleaseComObject.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1034)]
        CymeTec.Common._Recordset Clone([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.LockTypeEnum")] CymeTec.Common.LockTypeEnum LockType = CymeTec.Common.LockTypeEnum.adLockUnspecified);
        
        /// <summary>
        /// Two enum arguments with the defaults adAffectAll and adResyncAllValues. Unlike the
        /// hidden _xResync, it uses DISPID 1024 and takes the extra ResyncValues argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1024)]
        void Resync([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.AffectEnum")] CymeTec.Common.AffectEnum AffectRecords = CymeTec.Common.AffectEnum.adAffectAll, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.ResyncEnum")] CymeTec.Common.ResyncEnum ResyncValues = CymeTec.Common.ResyncEnum.adResyncAllValues);
        
        /// <summary>
        /// KeyValues is a VARIANT, so either a single value or a managed array can be passed, and
        /// an array goes across as a SAFEARRAY. SeekOption defaults to adSeekFirstEQ.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1066)]
        void Seek([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object KeyValues, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("CymeTec.Common.SeekEnum")] CymeTec.Common.SeekEnum SeekOption = CymeTec.Common.SeekEnum.adSeekFirstEQ);
        
        /// <summary>
        /// This lowercase string property is separate from the Collect indexer, whose parameter is
        /// also called index. rs.index reads or writes this BSTR under DISPID 1067, while rs[key]
        /// goes through DISPID -8.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1067)]
        string index
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1067)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispIdAttribute(1067)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
}
