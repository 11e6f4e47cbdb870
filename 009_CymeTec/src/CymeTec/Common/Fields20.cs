/*
 * Extends the field-collection interface with appending and deleting fields. A managed COM
 * interface's vtable is built only from the members it declares itself. For that reason the four
 * inherited members are redeclared with new, in the base order and before the two additions.
 * Moving any of them would shift every later slot.
 */
namespace CymeTec.Common
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("0000054D-0000-0010-8000-00AA006D2EA4")]
    public interface Fields20 : Fields15
    {
        [DispId(1610743808)]
        new int count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        new void Refresh();

        [IndexerName("item"), DispId(0)]
        new Field this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// DefinedSize and Attrib default to zero and the unspecified attribute, so a C# caller may
        /// give only a name and a type. The COM object still receives all four values.
        /// </summary>
        [DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall)]
        void _Append([In, MarshalAs(UnmanagedType.BStr)] string name, [In, ComAliasName("CymeTec.Common.DataTypeEnum")] DataTypeEnum type, [In, ComAliasName("CymeTec.Common.ADO_LONGPTR")] long DefinedSize = 0L, [In, ComAliasName("CymeTec.Common.FieldAttributeEnum")] FieldAttributeEnum Attrib = FieldAttributeEnum.adFldUnspecified);

        [DispId(1610809346), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object index);
    }
}
