/*
 * The COM collection of fields. It repeats the members of Fields20 with new so the vtable slots
 * match, then adds Append with an initial value, Update, Resync and CancelUpdate. The members must
 * stay in this order.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CymeTec.Common {
	[ComImport]
	[Guid("00000564-0000-0010-8000-00AA006D2EA4")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	public interface Fields : Fields20 {
		[DispId(1610743808)]
		new int count {
			get;
		}

		/// <summary>
		/// DispId -4 is the standard enumerator id, and the custom marshaler wraps the COM
		/// enumerator so that foreach works on it.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(1610743810)]
		new void Refresh();

		[IndexerName("item")]
		[DispId(0)]
		new Field this[[In, MarshalAs(UnmanagedType.Struct)] object index] {
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610809345)]
		new void _Append([In, MarshalAs(UnmanagedType.BStr)] string name,
			[In, ComAliasName("CymeTec.Common.DataTypeEnum")] DataTypeEnum type,
			[In, ComAliasName("CymeTec.Common.ADO_LONGPTR")] long DefinedSize = 0L,
			[In, ComAliasName("CymeTec.Common.FieldAttributeEnum")] FieldAttributeEnum Attrib = FieldAttributeEnum.adFldUnspecified);

		[DispId(1610809346)]
		new void Delete([In, MarshalAs(UnmanagedType.Struct)] object index);

		/// <summary>
		/// Optional defaults are compiled into each caller, so changing them takes effect only once
		/// callers rebuild. Attrib defaults to -1, DefinedSize to 0 and FieldValue to null.
		/// </summary>
		[DispId(1610874881)]
		void Append([In, MarshalAs(UnmanagedType.BStr)] string name,
			[In, ComAliasName("CymeTec.Common.DataTypeEnum")] DataTypeEnum type,
			[In, ComAliasName("CymeTec.Common.ADO_LONGPTR")] long DefinedSize = 0L,
			[In, ComAliasName("CymeTec.Common.FieldAttributeEnum")] FieldAttributeEnum Attrib = FieldAttributeEnum.adFldUnspecified,
			[In, MarshalAs(UnmanagedType.Struct)] object FieldValue = null);

		[DispId(1610874882)]
		void Update();

		[DispId(1610874883)]
		void Resync([In, ComAliasName("CymeTec.Common.ResyncEnum")] ResyncEnum ResyncValues = ResyncEnum.adResyncAllValues);

		[DispId(1610874884)]
		void CancelUpdate();
	}
}
