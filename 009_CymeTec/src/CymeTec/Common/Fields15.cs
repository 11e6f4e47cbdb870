/*
 * Dual COM interface over a collection of Field objects held outside the runtime. Managed code
 * reads its count, enumerates it, refreshes it and indexes it.
 */
namespace CymeTec.Common
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("00000506-0000-0010-8000-00AA006D2EA4"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface Fields15 : _Collection
    {
        [DispId(1610743808)]
        int count { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The custom marshaler turns the COM enumerator returned under enumeration id -4 into a
        /// managed IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();

        /// <summary>
        /// The index is passed as a VARIANT, so the COM object decides which Field it matches.
        /// Dispatch id 0 makes this the default member.
        /// </summary>
        [IndexerName("item")]
        [DispId(0)]
        Field this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
