/*
 * Two COM interfaces for one data field. Field20 covers the field's name, type, sizes, precision,
 * value and chunked reads and writes, and Field repeats every Field20 member with new and then
 * adds Status. The runtime builds a ComImport interface's vtable only from the members that
 * interface declares, in declaration order. Field must therefore redeclare the inherited members
 * in the same order ahead of Status, or its slots would not line up. DefaultMember together with
 * DispId(0) makes value the default property for late-bound callers.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace CymeTec.Common {
	[ComImport]
	[DefaultMember("value")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
	[Guid("0000054C-0000-0010-8000-00AA006D2EA4")]
	public interface Field20 : _ADO {
		[DispId(500)]
		new Properties Properties {
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1109)]
		[ComAliasName("CymeTec.Common.ADO_LONGPTR")]
		long ActualSize {
			get;
		}

		[DispId(1036)]
		int attributes {
			get;
			[param: In]
			set;
		}

		[DispId(1103)]
		[ComAliasName("CymeTec.Common.ADO_LONGPTR")]
		long DefinedSize {
			get;
			[param: In]
			set;
		}

		[DispId(1100)]
		string name {
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1102)]
		[ComAliasName("CymeTec.Common.DataTypeEnum")]
		DataTypeEnum type {
			get;
			[param: In]
			set;
		}

		/// <summary>
		/// The value is marshalled as a VARIANT both ways, so a .NET null, number or string crosses
		/// as the matching VARIANT type.
		/// </summary>
		[DispId(0)]
		object value {
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(1610809351)]
		byte Precision {
			get;
			[param: In]
			set;
		}

		[DispId(1610809352)]
		byte NumericScale {
			get;
			[param: In]
			set;
		}

		[DispId(1107)]
		void AppendChunk([In, MarshalAs(UnmanagedType.Struct)] object data);

		/// <summary>
		/// GetChunk takes the piece length as a 32-bit int and returns the piece as a
		/// VARIANT-marshalled object.
		/// </summary>
		[DispId(1108)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetChunk([In] int length);

		[DispId(1104)]
		object OriginalValue {
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		[DispId(1105)]
		object UnderlyingValue {
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		/// <summary>
		/// DataFormat crosses as a raw IUnknown pointer rather than a VARIANT, so only a COM object
		/// can be assigned to it.
		/// </summary>
		[DispId(1610809357)]
		object DataFormat {
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
			[param: In, MarshalAs(UnmanagedType.IUnknown)]
			set;
		}
	}

	[ComImport]
	[DefaultMember("value")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	[Guid("00000569-0000-0010-8000-00AA006D2EA4")]
	public interface Field : Field20 {
		[DispId(500)]
		new Properties Properties {
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1109)]
		[ComAliasName("CymeTec.Common.ADO_LONGPTR")]
		new long ActualSize {
			get;
		}

		[DispId(1036)]
		new int attributes {
			get;
			[param: In]
			set;
		}

		[DispId(1103)]
		[ComAliasName("CymeTec.Common.ADO_LONGPTR")]
		new long DefinedSize {
			get;
			[param: In]
			set;
		}

		[DispId(1100)]
		new string name {
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1102)]
		[ComAliasName("CymeTec.Common.DataTypeEnum")]
		new DataTypeEnum type {
			get;
			[param: In]
			set;
		}

		[DispId(0)]
		new object value {
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(1610809351)]
		new byte Precision {
			get;
			[param: In]
			set;
		}

		[DispId(1610809352)]
		new byte NumericScale {
			get;
			[param: In]
			set;
		}

		[DispId(1107)]
		new void AppendChunk([In, MarshalAs(UnmanagedType.Struct)] object data);

		[DispId(1108)]
		[return: MarshalAs(UnmanagedType.Struct)]
		new object GetChunk([In] int length);

		[DispId(1104)]
		new object OriginalValue {
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		[DispId(1105)]
		new object UnderlyingValue {
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		[DispId(1610809357)]
		new object DataFormat {
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
			[param: In, MarshalAs(UnmanagedType.IUnknown)]
			set;
		}

		/// <summary>
		/// Status is the only member that Field adds. It must stay after the redeclared members to
		/// keep its vtable slot.
		/// </summary>
		[DispId(1116)]
		int Status {
			get;
		}
	}
}
