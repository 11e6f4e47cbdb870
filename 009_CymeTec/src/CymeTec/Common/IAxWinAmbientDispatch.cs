/*
 * Dual COM interface whose properties a managed host reads and writes to set ambient values such
 * as colors, font, locale, user mode and host flags. Every member is an InternalCall stub that the
 * interop layer forwards to the COM object. Managed code therefore holds no copy of these values,
 * and each get or set is a call across COM. Only ShowGrabHandles and ShowHatching are read-only.
 */
namespace CymeTec.Common
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    [ComImport, Guid("B6EA2051-048A-11D1-82B9-00C04FB9942E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAxWinAmbientDispatch
    {
        /// <summary>
        /// Each read-write property pairs a get and a set accessor under one dispatch id, so
        /// late-bound callers reach both through that id.
        /// </summary>
        [DispId(1610743808)]
        bool AllowWindowlessActivation { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In] set; }

        /// <summary>
        /// Colors travel as OLE_COLOR values held in an unsigned 32-bit integer. The managed side
        /// passes the raw number without converting it to a framework color type.
        /// </summary>
        [DispId(-701), ComAliasName("stdole.OLE_COLOR")]
        uint BackColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(-701)] [return: ComAliasName("stdole.OLE_COLOR")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-701)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }

        [ComAliasName("stdole.OLE_COLOR"), DispId(-704)]
        uint ForeColor { [DispId(-704), MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("stdole.OLE_COLOR")] get; [DispId(-704), MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }

        [DispId(-705)]
        uint LocaleID { [DispId(-705), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-705)] [param: In] set; }

        [DispId(-709)]
        bool UserMode { [DispId(-709), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-709)] [param: In] set; }

        [DispId(-713)]
        bool DisplayAsDefault { [DispId(-713), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-713)] [param: In] set; }

        /// <summary>
        /// The font is marshaled as an interface pointer of the stdole font-dispatch type in both
        /// directions.
        /// </summary>
        [DispId(-703), ComAliasName("stdole.IFontDisp")]
        IFontDisp Font { [MethodImpl(MethodImplOptions.InternalCall), DispId(-703)] [return: MarshalAs(UnmanagedType.Interface)] [return: ComAliasName("stdole.IFontDisp")] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-703)] [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] set; }

        [DispId(-706)]
        bool MessageReflect { [DispId(-706), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-706)] [param: In] set; }

        [DispId(-711)]
        bool ShowGrabHandles { [DispId(-711), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(-712)]
        bool ShowHatching { [DispId(-712), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Host flags are plain unsigned 32-bit values with no managed enum, so the managed side
        /// adds no check on which bits are set.
        /// </summary>
        [DispId(1610743826)]
        uint DocHostFlags { [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)] [param: In] set; }

        [DispId(1610743828)]
        uint DocHostDoubleClickFlags { [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)] [param: In] set; }

        [DispId(1610743830)]
        bool AllowContextMenu { [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830)] [param: In] set; }

        [DispId(1610743832)]
        bool AllowShowUI { [DispId(1610743832), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)] [param: In] set; }

        /// <summary>
        /// The option key path crosses as a BSTR, which the marshaler converts to and from a
        /// managed string.
        /// </summary>
        [DispId(1610743834)]
        string OptionKeyPath { [DispId(1610743834), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1610743834), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
