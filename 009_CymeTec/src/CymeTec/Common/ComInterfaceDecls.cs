namespace CymeTec.Common {
  using System.Runtime.InteropServices;

  /// <summary>
  /// The MSXML, ADO and event-source interfaces that the other declarations name. Only the
  /// members the code calls are declared: a ComImport interface that derives from these
  /// redeclares every slot it needs itself.
  /// </summary>
  [ComImport, Guid("2933BF80-7B36-11D2-B20E-00C04F983E60"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IXMLDOMNode { }

  [ComImport, Guid("2933BF82-7B36-11D2-B20E-00C04F983E60"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IXMLDOMNodeList { }

  [ComImport, Guid("2933BF84-7B36-11D2-B20E-00C04F983E60"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IXMLDOMCharacterData { }

  /// <summary>
  /// Dispatch-only, so the xml property (DispId 27 of IXMLDOMNode) binds by DispId on the real
  /// document and plainly on a managed one.
  /// </summary>
  [ComImport, Guid("2933BF81-7B36-11D2-B20E-00C04F983E60"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IXMLDOMDocument {
    [DispId(27)]
    string xml { [return: MarshalAs(UnmanagedType.BStr)] get; }
  }

  [ComImport, Guid("0000050E-0000-0010-8000-00AA006D2EA4"), TypeLibType(4288)]
  public interface Recordset15 : _ADO { }

  [ComImport, Guid("00000503-0000-0010-8000-00AA006D2EA4"), TypeLibType(4288)]
  public interface Property { }

  [ComImport, Guid("CA643636-F3EB-464D-B072-9B2B082253B8"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(4096)]
  public interface _IctlPortPrinterSettingsEvents { }

  [ComEventInterface(typeof(_IctlPortPrinterSettingsEvents), typeof(_IctlPortPrinterSettingsEvents_EventProvider)), TypeLibType(16), ComVisible(false)]
  public interface _IctlPortPrinterSettingsEvents_Event { }

  [ComImport, Guid("D8E6E84C-BB82-45AD-855C-DB872B2C645E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(4096)]
  public interface _IctlMsiComponentBrowserEvents { }

  [ComEventInterface(typeof(_IctlMsiComponentBrowserEvents), typeof(_IctlMsiComponentBrowserEvents_EventProvider)), TypeLibType(16), ComVisible(false)]
  public interface _IctlMsiComponentBrowserEvents_Event { }

  [ComImport, Guid("CB57500A-2DF7-4E13-92BF-842D836E113D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(4096)]
  public interface _IctlVPNBrowserEvents { }

  [ComEventInterface(typeof(_IctlVPNBrowserEvents), typeof(_IctlVPNBrowserEvents_EventProvider)), TypeLibType(16), ComVisible(false)]
  public interface _IctlVPNBrowserEvents_Event { }

  [ComImport, Guid("A82E66F2-2BFD-4442-B87B-2982FCEE9187"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(4096)]
  public interface _IctlDUNBrowserEvents { }

  [ComEventInterface(typeof(_IctlDUNBrowserEvents), typeof(_IctlDUNBrowserEvents_EventProvider)), TypeLibType(16), ComVisible(false)]
  public interface _IctlDUNBrowserEvents_Event { }

  [ComImport, Guid("77C2D80F-149D-4C68-BB04-FC5701639BC6"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(4096)]
  public interface _IctlDSNBrowserEvents { }

  [ComEventInterface(typeof(_IctlDSNBrowserEvents), typeof(_IctlDSNBrowserEvents_EventProvider)), TypeLibType(16), ComVisible(false)]
  public interface _IctlDSNBrowserEvents_Event { }

  [ComImport, Guid("0023234A-179D-4CE6-8359-46E709B4043E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(4096)]
  public interface _IctlDeviceBrowserEvents { }

  [ComEventInterface(typeof(_IctlDeviceBrowserEvents), typeof(_IctlDeviceBrowserEvents_EventProvider)), TypeLibType(16), ComVisible(false)]
  public interface _IctlDeviceBrowserEvents_Event { }

  [ComImport, Guid("C567101D-4310-405A-9A7B-4DEA4A74BAE2"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(4096)]
  public interface _IctlAppSecProcessBrowserEvents { }

  [ComEventInterface(typeof(_IctlAppSecProcessBrowserEvents), typeof(_IctlAppSecProcessBrowserEvents_EventProvider)), TypeLibType(16), ComVisible(false)]
  public interface _IctlAppSecProcessBrowserEvents_Event { }

  [ComImport, Guid("6B5DC4A6-11CA-48C2-8A46-819F2BFE1CA2"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(4096)]
  public interface _IctlMsiPatchBrowserEvents { }

  [ComEventInterface(typeof(_IctlMsiPatchBrowserEvents), typeof(_IctlMsiPatchBrowserEvents_EventProvider)), TypeLibType(16), ComVisible(false)]
  public interface _IctlMsiPatchBrowserEvents_Event { }

  [ComImport, Guid("51B4D2D5-0B1A-4381-857F-A75F029DA2FA"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(4096)]
  public interface _IctlMsiProductBrowserEvents { }

  [ComEventInterface(typeof(_IctlMsiProductBrowserEvents), typeof(_IctlMsiProductBrowserEvents_EventProvider)), TypeLibType(16), ComVisible(false)]
  public interface _IctlMsiProductBrowserEvents_Event { }

  [ComImport, Guid("1F90FE74-0BFD-457F-A5ED-6259BC25ECD9"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(4096)]
  public interface _IctlRegistryBrowserEvents { }

  [ComEventInterface(typeof(_IctlRegistryBrowserEvents), typeof(_IctlRegistryBrowserEvents_EventProvider)), TypeLibType(16), ComVisible(false)]
  public interface _IctlRegistryBrowserEvents_Event { }

  [ComImport, Guid("DB9ECE6F-4062-4EAE-A83B-3FA0F167D0BE"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(4096)]
  public interface _IctlServiceBrowserEvents { }

  [ComEventInterface(typeof(_IctlServiceBrowserEvents), typeof(_IctlServiceBrowserEvents_EventProvider)), TypeLibType(16), ComVisible(false)]
  public interface _IctlServiceBrowserEvents_Event { }

  [ComImport, Guid("DB441CB8-1123-4E74-8AC6-95AC947BA986"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(4096)]
  public interface _IctlDSNDriverBrowserEvents { }

  [ComEventInterface(typeof(_IctlDSNDriverBrowserEvents), typeof(_IctlDSNDriverBrowserEvents_EventProvider)), TypeLibType(16), ComVisible(false)]
  public interface _IctlDSNDriverBrowserEvents_Event { }

  [ComEventInterface(typeof(_IctlDOMEventReturnEvents), typeof(_IctlDOMEventReturnEvents_EventProvider)), TypeLibType(16), ComVisible(false)]
  public interface _IctlDOMEventReturnEvents_Event {
    void add_OnSelect(_IctlDOMEventReturnEvents_OnSelectEventHandler theDelegate);
    void remove_OnSelect(_IctlDOMEventReturnEvents_OnSelectEventHandler theDelegate);
  }

  [ComEventInterface(typeof(_IapmUserUpdaterEvents), typeof(_IapmUserUpdaterEvents_EventProvider)), TypeLibType(16), ComVisible(false)]
  public interface _IapmUserUpdaterEvents_Event {
    event _IapmUserUpdaterEvents_UpdateStatusEventHandler UpdateStatus;
  }
}
