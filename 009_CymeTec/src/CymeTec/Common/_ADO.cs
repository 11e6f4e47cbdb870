#pragma warning disable 1591

namespace CymeTec.Common
{
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("00000534-0000-0010-8000-00AA006D2EA4")]
    public interface _ADO
    {
        
        /// <summary>
        /// The getter is marked InternalCall and has no body, and its result is marshalled as a COM
        /// interface pointer rather than as a variant.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(500)]
        Properties Properties {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(500)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Inheriting IEnumerable lets a _Collection be used in foreach, and the GetEnumerator declared
    /// with new replaces the inherited one so that it can carry COM marshalling attributes.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("00000512-0000-0010-8000-00AA006D2EA4")]
    public interface _Collection : System.Collections.IEnumerable
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        int count {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
        }

        /// <summary>
        /// DispId -4 is the COM slot reserved for handing out an enumerator. The custom marshaler
        /// wraps the COM enumerator it returns as an IEnumerator, so foreach over a _Collection
        /// goes through this member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new System.Collections.IEnumerator GetEnumerator();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        void Refresh();
    }

    /// <summary>
    /// These values must stay 0, 1 and 2 because they cross to and from COM as plain integers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("0C145B8F-7024-43D2-B8BE-78CA905AA007")]
    public enum WorkStatus
    {
        
        fStarted = 0,
        
        fUpdate = 1,
        
        fCompleted = 2,
    }

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("11471E9B-E02A-41A5-BC6E-8F385EEE50CE")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    public interface _IapmUserUpdaterEvents
    {
        
        /// <summary>
        /// Both counts are 16-bit shorts, so this callback cannot carry a value above 32767.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void UpdateStatus(WorkStatus eWorkStatus, short iCurrentCount, short iTotalCount);
    }
    
    /// <summary>
    /// Its parameters mirror UpdateStatus exactly, so a handler of this type can receive that
    /// event.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IapmUserUpdaterEvents_UpdateStatusEventHandler(WorkStatus eWorkStatus, short iCurrentCount, short iTotalCount);

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("32B4E7FF-2CCF-44E9-BADE-080BC7D9D123")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    public interface _IctlDOMEventReturnEvents
    {
        
        /// <summary>
        /// The document is passed by ref, so the handler may replace the interface pointer and the
        /// new one is passed back to the COM caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnSelect([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref IXMLDOMDocument piXmlDom);
    }
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IctlDOMEventReturnEvents_OnSelectEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref IXMLDOMDocument piXmlDom);

    [System.Runtime.InteropServices.GuidAttribute("00000544-0000-0010-8000-00AA006D2EA4")]
    public enum ResyncEnum
    {
        
        adResyncUnderlyingValues = 1,
        
        adResyncAllValues = 2,
    }

    [System.Runtime.InteropServices.GuidAttribute("00000547-0000-0010-8000-00AA006D2EA4")]
    public enum SearchDirectionEnum
    {
        
        /// <summary>
        /// Direction is signed: forward is 1 and backward is -1.
        /// </summary>
        adSearchForward = 1,
        
        adSearchBackward = -1,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("00000552-0000-0010-8000-00AA006D2EA4")]
    public enum SeekEnum
    {
        
        /// <summary>
        /// Each value is a distinct power of two from 1 to 32, so each one sets a single, different
        /// bit.
        /// </summary>
        adSeekFirstEQ = 1,
        
        adSeekLastEQ = 2,
        
        adSeekAfterEQ = 4,
        
        adSeekAfter = 8,
        
        adSeekBeforeEQ = 16,
        
        adSeekBefore = 32,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("00000549-0000-0010-8000-00AA006D2EA4")]
    public enum StringFormatEnum
    {

        /// <summary>
        /// This enum has only one member, and its value 2 is the integer that crosses to COM.
        /// </summary>
        adClipString = 2,
    }
}

#pragma warning restore 1591
