/*
 * Extends the ambient-property interface with one method, SetAmbientDispatch. A managed COM
 * interface's vtable is laid out only from its own declarations. For that reason all fifteen
 * inherited properties are redeclared with new, in the same order and with the same dispatch ids
 * as the base. This keeps each native slot lined up, and the added method has to stay after them.
 */
namespace CymeTec.Common
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("B2D0778B-AC99-4C58-A5C8-E7724E5316B5"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAxWinAmbientDispatchEx : IAxWinAmbientDispatch
    {
        /// <summary>
        /// Each redeclared property hides the base one in C#. A call through an
        /// IAxWinAmbientDispatchEx reference uses this interface's slot, while a base reference
        /// uses the base slot.
        /// </summary>
        [DispId(1610743808)]
        new bool AllowWindowlessActivation { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] [param: In] set; }

        [ComAliasName("stdole.OLE_COLOR"), DispId(-701)]
        new uint BackColor { [MethodImpl(MethodImplOptions.InternalCall), DispId(-701)] [return: ComAliasName("stdole.OLE_COLOR")] get; [DispId(-701), MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }

        [DispId(-704), ComAliasName("stdole.OLE_COLOR")]
        new uint ForeColor { [DispId(-704), MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("stdole.OLE_COLOR")] get; [DispId(-704), MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }

        [DispId(-705)]
        new uint LocaleID { [DispId(-705), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(-705), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(-709)]
        new bool UserMode { [DispId(-709), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(-709), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(-713)]
        new bool DisplayAsDefault { [DispId(-713), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(-713), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Font names the stdole type in full here but is the same IFontDisp as in the base.
        /// </summary>
        [ComAliasName("stdole.IFontDisp"), DispId(-703)]
        new stdole.IFontDisp Font { [MethodImpl(MethodImplOptions.InternalCall), DispId(-703)] [return: MarshalAs(UnmanagedType.Interface)] [return: ComAliasName("stdole.IFontDisp")] get; [DispId(-703), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] set; }

        [DispId(-706)]
        new bool MessageReflect { [DispId(-706), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(-706), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// ShowGrabHandles and ShowHatching stay read-only, as in the base. Adding a setter would
        /// insert a slot and shift every member after it.
        /// </summary>
        [DispId(-711)]
        new bool ShowGrabHandles { [DispId(-711), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(-712)]
        new bool ShowHatching { [MethodImpl(MethodImplOptions.InternalCall), DispId(-712)] get; }

        [DispId(1610743826)]
        new uint DocHostFlags { [DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)] [param: In] set; }

        [DispId(1610743828)]
        new uint DocHostDoubleClickFlags { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)] get; [DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(1610743830)]
        new bool AllowContextMenu { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830)] get; [DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(1610743832)]
        new bool AllowShowUI { [DispId(1610743832), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)] [param: In] set; }

        [DispId(1610743834)]
        new string OptionKeyPath { [DispId(1610743834), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1610743834), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// The argument is marshaled as an IDispatch interface pointer, so the object given reaches
        /// the COM side through its dispatch interface. Dispatch id 100 sits apart from the
        /// inherited ids.
        /// </summary>
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAmbientDispatch([In, MarshalAs(UnmanagedType.IDispatch)] object pDispatch);
    }
}
