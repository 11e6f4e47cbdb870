/*
 * Declares COM interfaces and enums so managed code can call native components through
 * runtime-callable wrappers: a DOM text-node interface, three IUnknown-based interfaces whose
 * methods exchange XML documents and recordsets, lock, marshal and persist option enums, and a
 * property collection. None of these types has a managed body. Each call is routed by the runtime
 * into the native object's vtable slot, and the attributes tell it how to convert arguments and
 * results. Because vtable calls go by slot position, the member order within each interface is
 * part of the contract. No member sets PreserveSig, so a failing HRESULT surfaces as an exception
 * rather than a return value.
 */
namespace CymeTec.Common {
  using System;
  using System.Collections;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  /// <summary>
  /// Flags 4288 mark a dual, non-extensible, dispatchable interface for a DOM text node. It derives
  /// from IXMLDOMCharacterData but repeats the node and character-data members, because interop
  /// lays out only the members an interface declares itself. The list below is therefore the vtable
  /// in slot order: node members first, character data from data onwards, then splitText.
  /// </summary>
  [TypeLibType(4288)]
  [Guid("2933BF87-7B36-11D2-B20E-00C04F983E60")]
  [ComImport()]
  public interface IXMLDOMText : IXMLDOMCharacterData
  {
    [DispId(2)]
    string nodeName
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(2)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    /// <summary>
    /// MarshalAs Struct means the value crosses as a VARIANT, so the getter can hand back null, a
    /// string or another boxed type depending on the node.
    /// </summary>
    [DispId(3)]
    object nodeValue
    {
      [return: MarshalAs(UnmanagedType.Struct)]
      [DispId(3)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(3)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.Struct)]
      set;
    }
    
    /// <summary>
    /// ComAliasName only records the type-library name of the enum; the value itself crosses as the
    /// enum's underlying integer.
    /// </summary>
    [DispId(4)]
    [ComAliasName("CymeTec.Common.DOMNodeType")]
    DOMNodeType nodeType
    {
      [return: ComAliasName("CymeTec.Common.DOMNodeType")]
      [DispId(4)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(6)]
    IXMLDOMNode parentNode
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(6)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    /// <summary>
    /// Typed as a raw pointer rather than an interface, so the runtime builds no wrapper and never
    /// releases it. A caller must convert it with Marshal methods and manage the reference count
    /// itself.
    /// </summary>
    [DispId(7)]
    IntPtr childNodes
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(7)]
      get;
    }
    
    [DispId(8)]
    IXMLDOMNode firstChild
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(8)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(9)]
    IXMLDOMNode lastChild
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(9)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(10)]
    IXMLDOMNode previousSibling
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(10)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(11)]
    IXMLDOMNode nextSibling
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(11)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    /// <summary>
    /// Raw pointer like childNodes, with the same duty on the caller to wrap and release it.
    /// </summary>
    [DispId(12)]
    IntPtr attributes
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(12)]
      get;
    }
    
    /// <summary>
    /// refChild is a VARIANT rather than an interface, so a caller can pass null to place newChild
    /// without naming a sibling.
    /// </summary>
    [DispId(13)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IXMLDOMNode insertBefore([In()] [MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild, [In()] [MarshalAs(UnmanagedType.Struct)] object refChild);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(14)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IXMLDOMNode replaceChild([In()] [MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild, [In()] [MarshalAs(UnmanagedType.Interface)] IXMLDOMNode oldChild);
    
    [DispId(15)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IXMLDOMNode removeChild([In()] [MarshalAs(UnmanagedType.Interface)] IXMLDOMNode childNode);
    
    [DispId(16)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IXMLDOMNode appendChild([In()] [MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild);
    
    [DispId(17)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool hasChildNodes();
    
    /// <summary>
    /// Raw pointer again; the owning document is not wrapped by the runtime.
    /// </summary>
    [DispId(18)]
    IntPtr ownerDocument
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(18)]
      get;
    }
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(19)]
    IXMLDOMNode cloneNode([In()] bool deep);
    
    [DispId(21)]
    string nodeTypeString
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(21)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(24)]
    string text
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(24)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(24)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    /// <summary>
    /// specified (DispId 22) and definition (23) come after text (24) on purpose. Slot order
    /// follows declaration order, not DispId, so sorting these by DispId would send every later
    /// call to the wrong slot.
    /// </summary>
    [DispId(22)]
    bool specified
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(22)]
      get;
    }
    
    [DispId(23)]
    IXMLDOMNode definition
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(23)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(25)]
    object nodeTypedValue
    {
      [return: MarshalAs(UnmanagedType.Struct)]
      [DispId(25)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [DispId(25)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.Struct)]
      set;
    }
    
    /// <summary>
    /// Declared as a get_ and set_ method pair instead of a property because the getter returns a
    /// VARIANT while the setter takes a BSTR, and a C# property needs one type. SpecialName keeps
    /// both in their own slots.
    /// </summary>
    [DispId(26)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName()]
    [return: MarshalAs(UnmanagedType.Struct)]
    object get_dataType();
    
    [DispId(26)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName()]
    void set_dataType([In()] [MarshalAs(UnmanagedType.BStr)] string dataTypeName);
    
    [DispId(27)]
    string xml
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(27)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(28)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string transformNode([In()] [MarshalAs(UnmanagedType.Interface)] IXMLDOMNode stylesheet);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(29)]
    IXMLDOMNodeList selectNodes([In()] [MarshalAs(UnmanagedType.BStr)] string queryString);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(30)]
    IXMLDOMNode selectSingleNode([In()] [MarshalAs(UnmanagedType.BStr)] string queryString);
    
    [DispId(31)]
    bool parsed
    {
      [DispId(31)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [DispId(32)]
    string namespaceURI
    {
      [DispId(32)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }
    
    [DispId(33)]
    string prefix
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(33)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }
    
    [DispId(34)]
    string baseName
    {
      [DispId(34)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }
    
    [DispId(35)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void transformNodeToObject([In()] [MarshalAs(UnmanagedType.Interface)] IXMLDOMNode stylesheet, [MarshalAs(UnmanagedType.Struct)] [In()] object outputObject);
    
    /// <summary>
    /// data and the members after it are the character-data slots. They follow every node slot, so
    /// nothing may be inserted before them.
    /// </summary>
    [DispId(109)]
    string data
    {
      [DispId(109)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [DispId(109)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(110)]
    int length
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(110)]
      get;
    }
    
    /// <summary>
    /// offset and count are plain 32-bit integers passed by value. Range checking is left to the
    /// native implementation, and a rejected range comes back as an exception.
    /// </summary>
    [DispId(111)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string substringData([In()] int offset, [In()] int count);
    
    [DispId(112)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void appendData([In()] [MarshalAs(UnmanagedType.BStr)] string data);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(113)]
    void insertData([In()] int offset, [In()] [MarshalAs(UnmanagedType.BStr)] string data);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(114)]
    void deleteData([In()] int offset, [In()] int count);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(115)]
    void replaceData([In()] int offset, [In()] int count, [In()] [MarshalAs(UnmanagedType.BStr)] string data);
    
    /// <summary>
    /// Last slot of the interface; it returns a new text-node wrapper for the split-off part.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(123)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IXMLDOMText splitText([In()] int offset);
  }
  
  /// <summary>
  /// InterfaceType 1 means IUnknown-only, so calls are bound by vtable slot alone and cannot be
  /// late bound by name. Each Show method returns its result as an XML document.
  /// </summary>
  [InterfaceType(1)]
  [Guid("4041A018-2352-426D-85DB-E59D96D73D2E")]
  [ComImport()]
  public interface IapmBrowser /* IUnknown */
  {
    /// <summary>
    /// hWnd crosses as a 64-bit integer, so callers convert a window handle with ToInt64. Optional
    /// and DefaultParameterValue let C# callers omit the three trailing strings, which then pass as
    /// empty strings.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IXMLDOMDocument ShowBrowser([In()] [ComAliasName("CymeTec.Common.LONG_PTR")] long hWnd, [In()] Behaviors eBehavior, [In()] BrowserType eType, [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string strCaption, [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string strText, [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string strAlternateRoot);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IXMLDOMDocument ShowRegistryBrowser([In()] [ComAliasName("CymeTec.Common.LONG_PTR")] long hWnd, [In()] [Optional()] [DefaultParameterValue(false)] bool bMultiselect);
    
    /// <summary>
    /// strSID is In and Out by reference, so the callee can both read the caller's value and
    /// replace it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ResolveToSID([In()] [MarshalAs(UnmanagedType.BStr)] string strDomain, [In()] [MarshalAs(UnmanagedType.BStr)] string strUserName, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string strSID, [In()] int dwType);
    
    /// <summary>
    /// When omitted, bWantVariableName is false and bDisplayResolveCheckbox is true.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IXMLDOMDocument ShowVariableSelectorBrowser([In()] [ComAliasName("CymeTec.Common.LONG_PTR")] long hWnd, [In()] [Optional()] [DefaultParameterValue(false)] bool bWantVariableName, [In()] [Optional()] [DefaultParameterValue(true)] bool bDisplayResolveCheckbox);
    
    /// <summary>
    /// The thread ID uses the same 64-bit alias as the window handles. StopKeyboardHook takes an
    /// argument of the same form.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void StartKeyboardHook([In()] [ComAliasName("CymeTec.Common.LONG_PTR")] long lThreadID);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    void StopKeyboardHook([In()] [ComAliasName("CymeTec.Common.LONG_PTR")] long lThreadID);
    
    /// <summary>
    /// The Ex methods repeat the earlier signatures but occupy slots after StopKeyboardHook. Any
    /// new method must therefore go after ShowVariableSelectorBrowserEx.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    IXMLDOMDocument ShowBrowserEx([In()] [ComAliasName("CymeTec.Common.LONG_PTR")] long hWnd, [In()] Behaviors eBehavior, [In()] BrowserType eType, [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string strCaption, [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string strText, [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string strAlternateRoot);
    
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    IXMLDOMDocument ShowRegistryBrowserEx([In()] [ComAliasName("CymeTec.Common.LONG_PTR")] long hWnd, [In()] [Optional()] [DefaultParameterValue(false)] bool bMultiselect);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IXMLDOMDocument ShowVariableSelectorBrowserEx([In()] [ComAliasName("CymeTec.Common.LONG_PTR")] long hWnd, [In()] [Optional()] [DefaultParameterValue(false)] bool bWantVariableName, [In()] [Optional()] [DefaultParameterValue(true)] bool bDisplayResolveCheckbox);
  }
  
  /// <summary>
  /// IUnknown-only interface, bound by vtable slot. Both methods report success as a bool and also
  /// return an error string.
  /// </summary>
  [Guid("157234F8-10C5-428E-AB51-A3EDDF4BF6B5")]
  [ComImport()]
  [InterfaceType(1)]
  public interface IapmUserUpdater /* IUnknown */
  {
    /// <summary>
    /// bool crosses as a VARIANT_BOOL by default in COM interop. A false result returns normally
    /// with the out string set, while a failing HRESULT raises an exception instead. Passing the
    /// recordset by ref lets the callee hand back a different recordset object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool SetNTLogonScripts([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref _Recordset pUserData, [In()] [MarshalAs(UnmanagedType.BStr)] string strCommand, [MarshalAs(UnmanagedType.BStr)] [Out()] out string pStrErrorString);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool SetGPOLogonScript([In()] [MarshalAs(UnmanagedType.BStr)] string strGPOPath, [In()] [MarshalAs(UnmanagedType.BStr)] string strCommand, [In()] [MarshalAs(UnmanagedType.BStr)] string strParameters, [MarshalAs(UnmanagedType.BStr)] [Out()] out string pStrErrorString);
  }
  
  /// <summary>
  /// Flags 192 mark the interface as dual and non-extensible. InterfaceType 1 still makes the
  /// runtime call it through the vtable only.
  /// </summary>
  [Guid("C55BF2C0-6EE4-4232-95B0-76D931E22EA7")]
  [ComImport()]
  [TypeLibType(192)]
  [InterfaceType(1)]
  public interface IctlDOMEventReturn /* IUnknown */
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610678272)]
    void Fire_Status([In()] [MarshalAs(UnmanagedType.Interface)] IXMLDOMDocument piXmlDom);
    
    /// <summary>
    /// GetSelectedDOM and SetSelectedDOM read and write one document through adjacent slots.
    /// </summary>
    [DispId(1610678273)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IXMLDOMDocument GetSelectedDOM();
    
    [DispId(1610678274)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetSelectedDOM([In()] [MarshalAs(UnmanagedType.Interface)] IXMLDOMDocument piXmlDom);
  }
  
  /// <summary>
  /// Values cross the COM boundary as integers and must keep these numbers. No member equals 0, so
  /// default(LockTypeEnum) matches no name, and an unspecified lock is written as -1.
  /// </summary>
  [Guid("0000051D-0000-0010-8000-00AA006D2EA4")]
  public enum LockTypeEnum
  {
    adLockUnspecified = -1,
    adLockReadOnly = 1,
    adLockPessimistic = 2,
    adLockOptimistic = 3,
    adLockBatchOptimistic = 4
  }
  
  /// <summary>
  /// adMarshalAll is 0, so an uninitialised field of this type means marshal all.
  /// </summary>
  [Guid("00000540-0000-0010-8000-00AA006D2EA4")]
  public enum MarshalOptionsEnum
  {
    adMarshalAll = 0,
    adMarshalModifiedOnly = 1
  }
  
  /// <summary>
  /// adPersistADTG is 0 and is therefore the default value of this enum.
  /// </summary>
  [Guid("00000548-0000-0010-8000-00AA006D2EA4")]
  public enum PersistFormatEnum
  {
    adPersistADTG = 0,
    adPersistXML = 1
  }
  
  /// <summary>
  /// Dual, dispatchable collection that repeats the _Collection members count, GetEnumerator and
  /// Refresh in slot order before its own indexer.
  /// </summary>
  [TypeLibType(4288)]
  [Guid("00000504-0000-0010-8000-00AA006D2EA4")]
  [ComImport()]  
  public interface Properties : _Collection
  {
    [DispId(1610743808)]
    int count
    {
      [DispId(1610743808)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    /// <summary>
    /// DispId -4 marks the enumerator member and TypeLibFunc 1 marks it restricted. The custom
    /// marshaler adapts the native enumerator to IEnumerator, so foreach works over the collection.
    /// </summary>
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(1)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();
    
    [DispId(1610743810)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Refresh();
    
    /// <summary>
    /// IndexerName keeps the COM member name item, and DispId 0 makes it the default member. The
    /// index is a VARIANT, so a caller may pass a number or a string, and what is accepted is
    /// decided natively.
    /// </summary>
    [DispId(0)]
    [IndexerName("item")]
    Property this[[In()] [MarshalAs(UnmanagedType.Struct)] object index] {
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(0)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
  }
}
