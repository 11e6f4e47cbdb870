/*
 * Connects .NET delegates to COM objects that raise events through connection points. Each sink
 * helper implements one events interface and holds the cookie from IConnectionPoint.Advise. Each
 * event provider wraps an object cast to IConnectionPointContainer, and its Init looks up the
 * connection point for one fixed interface GUID and creates an empty list of sinks. In the DOM
 * event return provider, add_OnSelect runs Init lazily, advises a new sink, and stores the sink's
 * cookie and delegate in the list. remove_OnSelect finds the matching sink, unadvises it by
 * cookie, and releases the connection point once the last sink is gone. Both methods lock on the
 * provider instance, so the list and the connection point always change together.
 */
using System;
using System.Collections;

namespace CymeTec.Common
{
    /// <summary>
    /// ClassInterfaceType.None gives this sink no class interface, so COM reaches it only through
    /// the events interface it implements. FHidden marks the type as hidden in type library
    /// browsers. The shown body declares only the cookie and declares no event method.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IctlPortPrinterSettingsEvents_SinkHelper : _IctlPortPrinterSettingsEvents
    {
        /// <summary>
        /// Holds the cookie that IConnectionPoint.Advise returns for this sink. Unadvise needs the
        /// same value later to detach exactly this sink; 0 means no cookie has been stored yet.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink. Callers
        /// outside get the type but cannot create one and advise it themselves.
        /// </summary>
        internal _IctlPortPrinterSettingsEvents_SinkHelper()
        {
            // Starts the cookie at 0 so that a sink is never read with a stale cookie before an
            // Advise call has filled it in.
            m_dwCookie = 0;
        }
    }

    internal sealed partial class _IctlPortPrinterSettingsEvents_EventProvider : _IctlPortPrinterSettingsEvents_Event, System.IDisposable
    {
        /// <summary>
        /// The event source, cast once in the constructor. Init uses it only to look up the
        /// connection point; nothing here releases it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the advised sinks. It stays null until Init runs, so code that reads it has to
        /// check for null first.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The connection point for this events interface. It is null until Init runs, and a null
        /// value is what a lazy Init check tests for.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for one outgoing interface and creates a fresh, empty sink
        /// list. It assigns m_ConnectionPoint before the list, so both fields are set by the time
        /// Init returns normally. Running Init again replaces both fields.
        /// </summary>
        private void Init()
        {
            #region Connection Point setup

            // Must be declared before the call because FindConnectionPoint returns the connection
            // point through an out parameter.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;

            // Builds the interface ID from 16 raw bytes with the Guid(byte[]) constructor. That
            // constructor reads the first three fields in little-endian order, so the bytes are
            // not the GUID's text order. Change them only byte for byte from a matching source.
            System.Guid tmpGuid = new System.Guid(new byte[] {
                                                                 54,
                                                                 54,
                                                                 100,
                                                                 202,
                                                                 235,
                                                                 243,
                                                                 77,
                                                                 70,
                                                                 176,
                                                                 114,
                                                                 155,
                                                                 43,
                                                                 8,
                                                                 34,
                                                                 83,
                                                                 184
                                                             });
            // The COM signature takes the GUID by ref, which is why it sits in a local rather than
            // being passed inline.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);
            // Stores the looked-up point. From here on the provider counts as initialized for any
            // code that tests m_ConnectionPoint for null.
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;

            // A new list on each Init means a re-initialized provider starts with no sinks. Sinks
            // from an earlier round are not carried over.
            m_aEventSinkHelpers = new System.Collections.ArrayList();

            #endregion
        }

        /// <summary>
        /// Makes no COM call, so building a provider never fails on the connection point lookup.
        /// That lookup is deferred to Init. A pContainer that does not implement
        /// IConnectionPointContainer makes the cast throw InvalidCastException.
        /// </summary>
        public _IctlPortPrinterSettingsEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Only suppresses finalization: the provider declares no finalizer of its own.
        /// </summary>
        public void Dispose()
        {
            // Leaves m_ConnectionPoint and any listed sinks as they are. Nothing here unadvises or
            // releases COM references.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Mirrors the printer settings sink, with the same attributes and the same single cookie
    /// field, but implements the MSI component browser events interface instead.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IctlMsiComponentBrowserEvents_SinkHelper : _IctlMsiComponentBrowserEvents
    {
        /// <summary>
        /// Holds the Advise cookie for this sink; 0 until one is stored.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only this assembly can create these sinks.
        /// </summary>
        internal _IctlMsiComponentBrowserEvents_SinkHelper()
        {
            // Starts the cookie at 0 until an Advise result replaces it.
            m_dwCookie = 0;
        }
    }

    internal sealed partial class _IctlMsiComponentBrowserEvents_EventProvider : _IctlMsiComponentBrowserEvents_Event, System.IDisposable
    {
        /// <summary>
        /// The container passed to the constructor; Init queries it for the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// The sink list; null until Init creates it.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The connection point; null until Init assigns it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same steps as the printer settings Init: look up the point by GUID, store it, then start
        /// an empty sink list. Only the GUID bytes differ.
        /// </summary>
        private void Init()
        {
            #region Connection Point setup

            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;

            // The interface ID for this provider's events. It is read by Guid(byte[]) with the
            // first three fields little-endian.
            System.Guid tmpGuid = new System.Guid(new byte[] {
                                                                 76,
                                                                 232,
                                                                 230,
                                                                 216,
                                                                 130,
                                                                 187,
                                                                 173,
                                                                 69,
                                                                 133,
                                                                 92,
                                                                 219,
                                                                 135,
                                                                 43,
                                                                 44,
                                                                 100,
                                                                 94
                                                             });
            // If the container does not support this interface, the lookup result is what
            // m_ConnectionPoint receives next.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;

            // Resets the sink list so this provider starts with no advised sinks.
            m_aEventSinkHelpers = new System.Collections.ArrayList();

            #endregion
        }

        /// <summary>
        /// Only casts and stores the container; the connection point is found later by Init.
        /// </summary>
        public _IctlMsiComponentBrowserEvents_EventProvider(object pContainer)
        {
            // A null pContainer casts to null without error, and the failure shows up only when
            // Init calls through the field.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Only suppresses finalization: the provider declares no finalizer of its own.
        /// </summary>
        public void Dispose()
        {
            // Does not touch the connection point or any sinks.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Same shape as the other plain sinks, with hidden type library attributes and only a cookie
    /// field, bound to the VPN browser events interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IctlVPNBrowserEvents_SinkHelper : _IctlVPNBrowserEvents
    {
        /// <summary>
        /// Advise cookie for this sink, needed later for Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal construction keeps sink creation inside this assembly.
        /// </summary>
        internal _IctlVPNBrowserEvents_SinkHelper()
        {
            // Zero until Advise supplies a real cookie.
            m_dwCookie = 0;
        }
    }

    internal sealed partial class _IctlVPNBrowserEvents_EventProvider : _IctlVPNBrowserEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Event source cast from the constructor argument and used only by Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null until Init creates the list of sinks.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until Init stores the connection point for the VPN events GUID.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the VPN events connection point and creates an empty sink list. The order is
        /// the same as in the other providers.
        /// </summary>
        private void Init()
        {
            #region Connection Point setup

            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;

            // The 16 bytes identify the VPN browser events interface. Guid(byte[]) treats the
            // first 8 bytes as three little-endian fields.
            System.Guid tmpGuid = new System.Guid(new byte[] {
                                                                 10,
                                                                 80,
                                                                 87,
                                                                 203,
                                                                 247,
                                                                 45,
                                                                 19,
                                                                 78,
                                                                 146,
                                                                 191,
                                                                 132,
                                                                 45,
                                                                 131,
                                                                 110,
                                                                 17,
                                                                 61
                                                             });
            // The GUID is passed by ref as the COM method requires.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;

            // A fresh list, so no sinks survive from an earlier Init.
            m_aEventSinkHelpers = new System.Collections.ArrayList();

            #endregion
        }

        /// <summary>
        /// Defers every COM call to Init. This constructor does only the interface cast.
        /// </summary>
        public _IctlVPNBrowserEvents_EventProvider(object pContainer)
        {
            // Throws InvalidCastException if the object does not expose IConnectionPointContainer.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Only suppresses finalization: the provider declares no finalizer of its own.
        /// </summary>
        public void Dispose()
        {
            // Leaves any COM connection in place.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for the DUN browser events interface. Like the other plain sinks, it carries only the
    /// Advise cookie.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IctlDUNBrowserEvents_SinkHelper : _IctlDUNBrowserEvents
    {
        /// <summary>
        /// Cookie from Advise; 0 until set.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Only this assembly can create the sink.
        /// </summary>
        internal _IctlDUNBrowserEvents_SinkHelper()
        {
            // Zero marks a sink that has not been advised.
            m_dwCookie = 0;
        }
    }

    internal sealed partial class _IctlDUNBrowserEvents_EventProvider : _IctlDUNBrowserEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Container from the constructor, queried once per Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// List of advised sinks; null before Init.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for the DUN events GUID; null before Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same lookup-then-list sequence as the other Init methods, keyed to the DUN events
        /// interface.
        /// </summary>
        private void Init()
        {
            #region Connection Point setup

            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;

            // Interface ID bytes for the DUN events, passed through Guid(byte[]) so the first
            // three fields are little-endian.
            System.Guid tmpGuid = new System.Guid(new byte[] {
                                                                 242,
                                                                 102,
                                                                 46,
                                                                 168,
                                                                 253,
                                                                 43,
                                                                 66,
                                                                 68,
                                                                 184,
                                                                 123,
                                                                 41,
                                                                 130,
                                                                 252,
                                                                 238,
                                                                 145,
                                                                 135
                                                             });
            // The GUID goes by ref and the connection point comes back through the out parameter.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;

            // Starts this provider's sink list empty.
            m_aEventSinkHelpers = new System.Collections.ArrayList();

            #endregion
        }

        /// <summary>
        /// Stores the cast container and does no connection point work yet.
        /// </summary>
        public _IctlDUNBrowserEvents_EventProvider(object pContainer)
        {
            // The cast fails at once for an object that is not a connection point container.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Only suppresses finalization: the provider declares no finalizer of its own.
        /// </summary>
        public void Dispose()
        {
            // Does not unadvise or release anything.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for the DSN browser events interface, holding only the Advise cookie.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IctlDSNBrowserEvents_SinkHelper : _IctlDSNBrowserEvents
    {
        /// <summary>
        /// Cookie returned by Advise, required by Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so outside code cannot create sinks.
        /// </summary>
        internal _IctlDSNBrowserEvents_SinkHelper()
        {
            // Cookie starts at 0.
            m_dwCookie = 0;
        }
    }

    internal sealed partial class _IctlDSNBrowserEvents_EventProvider : _IctlDSNBrowserEvents_Event, System.IDisposable
    {
        /// <summary>
        /// The event source container; Init reads it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink list, created by Init.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point, found by Init from the DSN events GUID.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the DSN events connection point, then creates an empty sink list. A second call
        /// replaces both.
        /// </summary>
        private void Init()
        {
            #region Connection Point setup

            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;

            // The DSN events interface ID. It is built with the Guid(byte[]) byte order, first
            // three fields little-endian.
            System.Guid tmpGuid = new System.Guid(new byte[] {
                                                                 15,
                                                                 216,
                                                                 194,
                                                                 119,
                                                                 157,
                                                                 20,
                                                                 104,
                                                                 76,
                                                                 187,
                                                                 4,
                                                                 252,
                                                                 87,
                                                                 1,
                                                                 99,
                                                                 155,
                                                                 198
                                                             });
            // Asks the container for the point that serves this interface ID.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;

            // Creates an empty list after the point is stored.
            m_aEventSinkHelpers = new System.Collections.ArrayList();

            #endregion
        }

        /// <summary>
        /// Construction does no lookup, so it cannot fail for lack of this connection point.
        /// </summary>
        public _IctlDSNBrowserEvents_EventProvider(object pContainer)
        {
            // Only the cast can throw here.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Only suppresses finalization: the provider declares no finalizer of its own.
        /// </summary>
        public void Dispose()
        {
            // Leaves the connection point and its sinks untouched.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Unlike the plain sinks, this one implements a callback, OnSelect, and forwards it to a .NET
    /// delegate. The attributes hide it from type library browsers and give it no class interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IctlDOMEventReturnEvents_SinkHelper : _IctlDOMEventReturnEvents
    {
        /// <summary>
        /// The handler that add_OnSelect assigns after Advise succeeds. remove_OnSelect compares
        /// against it to find the sink to detach.
        /// </summary>
        public _IctlDOMEventReturnEvents_OnSelectEventHandler m_OnSelectDelegate;
        /// <summary>
        /// The Advise cookie that remove_OnSelect passes to Unadvise for this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the COM source when a select event fires. The document is passed by ref, so a
        /// handler that replaces it changes what the source sees when the call returns.
        /// </summary>
        public void OnSelect(ref IXMLDOMDocument evtEventInfo)
        {
            // A callback that arrives after Advise but before add_OnSelect assigns the delegate
            // finds null here and is dropped without error.
            if (m_OnSelectDelegate != null)
                m_OnSelectDelegate(ref evtEventInfo);
        }

        /// <summary>
        /// Internal, so only the provider in this assembly creates sinks.
        /// </summary>
        internal _IctlDOMEventReturnEvents_SinkHelper()
        {
            // Zero until add_OnSelect copies in the Advise cookie.
            m_dwCookie = 0;
            // No handler until add_OnSelect sets one, so early callbacks do nothing.
            m_OnSelectDelegate = null;
        }
    }

    internal sealed partial class _IctlDOMEventReturnEvents_EventProvider : _IctlDOMEventReturnEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Container given to the constructor; Init gets the DOM event return connection point from
        /// it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Advised sinks, one per add_OnSelect call. It is null before the first add and again
        /// after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null both before the first add and after the last remove. add_OnSelect tests this field
        /// to decide whether to run Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called lazily by add_OnSelect whenever m_ConnectionPoint is null. It looks up the point,
        /// then creates a new empty sink list.
        /// </summary>
        private void Init()
        {
            #region Connection Point setup

            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;

            // The DOM event return interface ID, read by Guid(byte[]) with the first three fields
            // little-endian.
            System.Guid tmpGuid = new System.Guid(new byte[] {
                                                                 255,
                                                                 231,
                                                                 180,
                                                                 50,
                                                                 207,
                                                                 44,
                                                                 233,
                                                                 68,
                                                                 186,
                                                                 222,
                                                                 8,
                                                                 11,
                                                                 199,
                                                                 217,
                                                                 209,
                                                                 35
                                                             });
            // The GUID is passed by ref, and the found point comes back through pCP.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;

            // A new empty list each time, so after the last remove and a later add, the list holds
            // only the newly added sink.
            m_aEventSinkHelpers = new System.Collections.ArrayList();

            #endregion
        }

        /// <summary>
        /// Each call advises a new sink, even for a delegate already added. Adding the same handler
        /// twice gives two sinks, so the handler runs twice per event and needs two removes.
        /// </summary>
        public void add_OnSelect(_IctlDOMEventReturnEvents_OnSelectEventHandler theDelegate)
        {
            // Locks on the provider so Init, Advise and the list update happen as one step against
            // concurrent add or remove calls.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Runs Init on the first add and again after remove_OnSelect has released and
                // nulled the connection point.
                if (m_ConnectionPoint == null)
                    Init();

                // A new sink per registration. Its delegate is still null, so any callback during
                // Advise is ignored.
                _IctlDOMEventReturnEvents_SinkHelper pSink = new _IctlDOMEventReturnEvents_SinkHelper();

                int dwCookie = 0;
                // If Advise throws, the sink is never listed, no cookie is stored, and the finally
                // block still releases the lock.
                m_ConnectionPoint.Advise(pSink, out dwCookie);
                // Stores the cookie on the sink so remove_OnSelect can later pass it to Unadvise.
                pSink.m_dwCookie = dwCookie;
                // Assigns the handler only after Advise succeeds. The cast has no effect, since
                // the parameter already has this type.
                pSink.m_OnSelectDelegate = (_IctlDOMEventReturnEvents_OnSelectEventHandler)theDelegate;

                // Listing the sink is what makes it findable by remove_OnSelect.
                m_aEventSinkHelpers.Add(pSink);
            }
            finally
            {
                // In finally, so an exception from Init or Advise cannot leave the provider
                // locked.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Detaches the first listed sink whose delegate equals theDelegate. Each call removes at
        /// most one sink, and a delegate that was never added changes nothing.
        /// </summary>
        public void remove_OnSelect(_IctlDOMEventReturnEvents_OnSelectEventHandler theDelegate)
        {
            // Same lock as add_OnSelect, so removal cannot interleave with Init or Advise.
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before any add and after the last removal. In both cases there
                // is nothing to remove and the method returns.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is read once, before the loop. That is safe because the loop ends
                    // right after its single RemoveAt.
                    int cbHelpers = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cbHelpers; i++)
                    {
                        // Every entry is a sink that add_OnSelect created, so this cast matches
                        // what the list holds.
                        _IctlDOMEventReturnEvents_SinkHelper pSink = (_IctlDOMEventReturnEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Delegate Equals compares target and method, so a new delegate made from
                        // the same instance method still matches the sink it was added with.
                        if ((pSink.m_OnSelectDelegate != null) && (pSink.m_OnSelectDelegate.Equals(theDelegate)))
                        {
                            // Removes the sink from the list before calling Unadvise. If Unadvise
                            // throws, the sink is already gone from the list.
                            m_aEventSinkHelpers.RemoveAt(i);

                            // Uses the cookie stored at add time to detach this exact sink from
                            // the COM source.
                            m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                            // cbHelpers is the count from before RemoveAt, so a value of 1 or less
                            // means the list is now empty. For example, with one sink, cbHelpers
                            // is 1 and the point is released; with two sinks, cbHelpers is 2 and
                            // the point is kept.
                            if (cbHelpers <= 1)
                            {
                                // Drops this runtime's reference to the connection point once no
                                // sinks remain. The next add_OnSelect looks it up again through
                                // Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // A null point is the signal add_OnSelect uses to run Init again.
                                m_ConnectionPoint = null;
                                // With the list null, later remove calls do nothing until an add
                                // runs Init again.
                                m_aEventSinkHelpers = null;
                            }

                            // Stops after the first match, so duplicate registrations come off one
                            // per call.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container; the first add_OnSelect does the connection point lookup.
        /// </summary>
        public _IctlDOMEventReturnEvents_EventProvider(object pContainer)
        {
            // The cast throws InvalidCastException for an object without
            // IConnectionPointContainer.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Only suppresses finalization: the provider declares no finalizer of its own.
        /// </summary>
        public void Dispose()
        {
            // Leaves advised sinks attached. Only remove_OnSelect unadvises them.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for the device browser events interface. Like the other plain sinks, it carries just
    /// the Advise cookie.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IctlDeviceBrowserEvents_SinkHelper : _IctlDeviceBrowserEvents
    {
        /// <summary>
        /// The Advise cookie, used by Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal constructor, so sinks are created only inside this assembly.
        /// </summary>
        internal _IctlDeviceBrowserEvents_SinkHelper()
        {
            // Zero until Advise returns a cookie.
            m_dwCookie = 0;
        }
    }

    internal sealed partial class _IctlDeviceBrowserEvents_EventProvider : _IctlDeviceBrowserEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Container from the constructor, queried by Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink list; null until Init.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for the device events; null until Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the device events connection point and creates a new empty sink list, in that
        /// order.
        /// </summary>
        private void Init()
        {
            #region Connection Point setup

            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;

            // Device events interface ID in the Guid(byte[]) layout, with the first three fields
            // little-endian.
            System.Guid tmpGuid = new System.Guid(new byte[] {
                                                                 74,
                                                                 35,
                                                                 35,
                                                                 0,
                                                                 157,
                                                                 23,
                                                                 230,
                                                                 76,
                                                                 131,
                                                                 89,
                                                                 70,
                                                                 231,
                                                                 9,
                                                                 180,
                                                                 4,
                                                                 62
                                                             });
            // Passes the GUID by ref and receives the point through the out parameter.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;

            // Each Init starts with no sinks.
            m_aEventSinkHelpers = new System.Collections.ArrayList();

            #endregion
        }

        /// <summary>
        /// No COM call until Init; only the cast can fail here.
        /// </summary>
        public _IctlDeviceBrowserEvents_EventProvider(object pContainer)
        {
            // A null argument stays null and surfaces only when Init runs.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Only suppresses finalization. This provider has no finalizer of its own, and the
        /// connection point and sinks stay as they are.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for the application security process browser events, holding only its Advise cookie.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IctlAppSecProcessBrowserEvents_SinkHelper : _IctlAppSecProcessBrowserEvents
    {
        /// <summary>
        /// Cookie from Advise for later Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Only this assembly can create the sink.
        /// </summary>
        internal _IctlAppSecProcessBrowserEvents_SinkHelper()
        {
            // Cookie is 0 until set.
            m_dwCookie = 0;
        }
    }

    internal sealed partial class _IctlAppSecProcessBrowserEvents_EventProvider : _IctlAppSecProcessBrowserEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Event source container, used only by Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null until Init creates the sink list.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until Init finds the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same Init sequence, keyed to this provider's own interface GUID.
        /// </summary>
        private void Init()
        {
            #region Connection Point setup

            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;

            // Interface ID bytes, read by Guid(byte[]) with the first three fields little-endian.
            System.Guid tmpGuid = new System.Guid(new byte[] {
                                                                 29,
                                                                 16,
                                                                 103,
                                                                 197,
                                                                 16,
                                                                 67,
                                                                 90,
                                                                 64,
                                                                 154,
                                                                 123,
                                                                 77,
                                                                 234,
                                                                 74,
                                                                 116,
                                                                 186,
                                                                 226
                                                             });
            // The COM lookup takes the GUID by ref.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;

            // Starts with an empty sink list.
            m_aEventSinkHelpers = new System.Collections.ArrayList();

            #endregion
        }

        /// <summary>
        /// Stores the container and leaves the lookup to Init.
        /// </summary>
        public _IctlAppSecProcessBrowserEvents_EventProvider(object pContainer)
        {
            // The cast throws if the object is not a connection point container.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Suppresses finalization only. The class declares no finalizer and does not release its
        /// COM references.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for the MSI patch browser events interface. The attribute order differs from some
    /// neighbours, which has no effect.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IctlMsiPatchBrowserEvents_SinkHelper : _IctlMsiPatchBrowserEvents
    {
        /// <summary>
        /// Advise cookie, 0 until stored.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only this assembly creates these sinks.
        /// </summary>
        internal _IctlMsiPatchBrowserEvents_SinkHelper()
        {
            // Starts the cookie at 0.
            m_dwCookie = 0;
        }
    }

    internal sealed partial class _IctlMsiPatchBrowserEvents_EventProvider : _IctlMsiPatchBrowserEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Container cast in the constructor and read by Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink list created by Init.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point stored by Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the MSI patch events connection point, then starts an empty sink list.
        /// </summary>
        private void Init()
        {
            #region Connection Point setup

            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;

            // MSI patch events interface ID in Guid(byte[]) order, with the first three fields
            // little-endian.
            System.Guid tmpGuid = new System.Guid(new byte[] {
                                                                 166,
                                                                 196,
                                                                 93,
                                                                 107,
                                                                 202,
                                                                 17,
                                                                 194,
                                                                 72,
                                                                 138,
                                                                 70,
                                                                 129,
                                                                 159,
                                                                 43,
                                                                 254,
                                                                 28,
                                                                 162
                                                             });
            // The GUID is passed by ref and the point comes back through the out parameter.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;

            // Replaces any earlier list with an empty one.
            m_aEventSinkHelpers = new System.Collections.ArrayList();

            #endregion
        }

        /// <summary>
        /// Does no COM lookup during construction.
        /// </summary>
        public _IctlMsiPatchBrowserEvents_EventProvider(object pContainer)
        {
            // InvalidCastException is thrown here for an unsuitable object.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Only suppresses finalization; no COM cleanup happens here.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink for the MSI product browser events, with the hidden type library attributes and a
    /// cookie field only.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IctlMsiProductBrowserEvents_SinkHelper : _IctlMsiProductBrowserEvents
    {
        /// <summary>
        /// Cookie that Advise returns and Unadvise needs.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal construction, limited to this assembly.
        /// </summary>
        internal _IctlMsiProductBrowserEvents_SinkHelper()
        {
            // Zero until an Advise call stores a cookie.
            m_dwCookie = 0;
        }
    }

    internal sealed partial class _IctlMsiProductBrowserEvents_EventProvider : _IctlMsiProductBrowserEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Container, read only by Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink list, null before Init.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point, null before Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same steps as the other Init methods, with the MSI product events GUID.
        /// </summary>
        private void Init()
        {
            #region Connection Point setup

            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;

            // Interface ID bytes for the MSI product events, read in the Guid(byte[])
            // little-endian field layout.
            System.Guid tmpGuid = new System.Guid(new byte[] {
                                                                 213,
                                                                 210,
                                                                 180,
                                                                 81,
                                                                 26,
                                                                 11,
                                                                 129,
                                                                 67,
                                                                 133,
                                                                 127,
                                                                 167,
                                                                 95,
                                                                 2,
                                                                 157,
                                                                 162,
                                                                 250
                                                             });
            // Looks the point up by ref GUID.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;

            // A fresh empty list on each Init.
            m_aEventSinkHelpers = new System.Collections.ArrayList();

            #endregion
        }

        /// <summary>
        /// Construction only stores the container.
        /// </summary>
        public _IctlMsiProductBrowserEvents_EventProvider(object pContainer)
        {
            // The cast is the only thing here that can throw.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Suppresses finalization and nothing more; sinks stay advised.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink for the registry browser events, carrying only the Advise cookie.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IctlRegistryBrowserEvents_SinkHelper : _IctlRegistryBrowserEvents
    {
        /// <summary>
        /// Advise cookie for this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Only this assembly can create the sink.
        /// </summary>
        internal _IctlRegistryBrowserEvents_SinkHelper()
        {
            // Cookie is 0 until set.
            m_dwCookie = 0;
        }
    }

    internal sealed partial class _IctlRegistryBrowserEvents_EventProvider : _IctlRegistryBrowserEvents_Event, System.IDisposable
    {
        /// <summary>
        /// The event source container.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks for this provider; null until Init.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for the registry events; null until Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the registry events connection point, then creates the empty sink list.
        /// </summary>
        private void Init()
        {
            #region Connection Point setup

            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;

            // Registry events interface ID, with the first three fields little-endian as
            // Guid(byte[]) reads them.
            System.Guid tmpGuid = new System.Guid(new byte[] {
                                                                 116,
                                                                 254,
                                                                 144,
                                                                 31,
                                                                 253,
                                                                 11,
                                                                 127,
                                                                 69,
                                                                 165,
                                                                 237,
                                                                 98,
                                                                 89,
                                                                 188,
                                                                 37,
                                                                 236,
                                                                 217
                                                             });
            // The ref GUID and out point follow the COM method's signature.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;

            // Empty sink list, created after the point is stored.
            m_aEventSinkHelpers = new System.Collections.ArrayList();

            #endregion
        }

        /// <summary>
        /// No COM work happens at construction.
        /// </summary>
        public _IctlRegistryBrowserEvents_EventProvider(object pContainer)
        {
            // The cast throws for an object that is not a connection point container.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Only suppresses finalization; connection point and sinks are left alone.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink for the service browser events interface; like the other plain sinks, it holds only a
    /// cookie.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IctlServiceBrowserEvents_SinkHelper : _IctlServiceBrowserEvents
    {
        /// <summary>
        /// Cookie from Advise, 0 until stored.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal _IctlServiceBrowserEvents_SinkHelper()
        {
            // Starts the cookie at 0.
            m_dwCookie = 0;
        }
    }

    internal sealed partial class _IctlServiceBrowserEvents_EventProvider : _IctlServiceBrowserEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Container used by Init for the lookup.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null until Init creates it.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until Init stores the service events point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the service events connection point and creates an empty sink list.
        /// </summary>
        private void Init()
        {
            #region Connection Point setup

            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;

            // Service events interface ID in the Guid(byte[]) layout.
            System.Guid tmpGuid = new System.Guid(new byte[] {
                                                                 111,
                                                                 206,
                                                                 158,
                                                                 219,
                                                                 98,
                                                                 64,
                                                                 174,
                                                                 78,
                                                                 168,
                                                                 59,
                                                                 63,
                                                                 160,
                                                                 241,
                                                                 103,
                                                                 208,
                                                                 190
                                                             });
            // Passes the GUID by ref to the container.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;

            // A new empty list for this provider.
            m_aEventSinkHelpers = new System.Collections.ArrayList();

            #endregion
        }

        /// <summary>
        /// Only casts and stores the container.
        /// </summary>
        public _IctlServiceBrowserEvents_EventProvider(object pContainer)
        {
            // Null passes through the cast; a wrong type throws InvalidCastException.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Suppresses finalization only.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for the DSN driver browser events, with the same single cookie field as the other plain
    /// sinks.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IctlDSNDriverBrowserEvents_SinkHelper : _IctlDSNDriverBrowserEvents
    {
        /// <summary>
        /// Advise cookie used to unadvise this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Only this assembly creates these sinks.
        /// </summary>
        internal _IctlDSNDriverBrowserEvents_SinkHelper()
        {
            // Zero until Advise returns a cookie.
            m_dwCookie = 0;
        }
    }

    internal sealed partial class _IctlDSNDriverBrowserEvents_EventProvider : _IctlDSNDriverBrowserEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Container from the constructor.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink list; null before Init.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point; null before Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same lookup-then-list Init, keyed to the DSN driver events GUID.
        /// </summary>
        private void Init()
        {
            #region Connection Point setup

            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;

            // DSN driver events interface ID, with the first three fields little-endian in
            // Guid(byte[]) order.
            System.Guid tmpGuid = new System.Guid(new byte[] {
                                                                 184,
                                                                 28,
                                                                 68,
                                                                 219,
                                                                 35,
                                                                 17,
                                                                 116,
                                                                 78,
                                                                 138,
                                                                 198,
                                                                 149,
                                                                 172,
                                                                 148,
                                                                 123,
                                                                 169,
                                                                 134
                                                             });
            // Looks the point up with the GUID passed by ref.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pCP;

            // Ends Init with an empty sink list.
            m_aEventSinkHelpers = new System.Collections.ArrayList();

            #endregion
        }

        /// <summary>
        /// Defers the connection point lookup to Init.
        /// </summary>
        public _IctlDSNDriverBrowserEvents_EventProvider(object pContainer)
        {
            // Only the cast can throw during construction.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Only suppresses finalization, since the class declares no finalizer; no COM references
        /// are released.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Sink that forwards the updater's UpdateStatus callback to a .NET delegate. The hidden type
    /// library attributes match the other sinks.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IapmUserUpdaterEvents_SinkHelper : _IapmUserUpdaterEvents
    {
        /// <summary>
        /// The handler that UpdateStatus forwards to; null until code in this assembly assigns it.
        /// </summary>
        public _IapmUserUpdaterEvents_UpdateStatusEventHandler m_UpdateStatusDelegate;
        /// <summary>
        /// The Advise cookie for this sink, kept so the same sink can be unadvised later.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Passes the status and both short counters to the handler unchanged. The sink neither
        /// checks their ranges nor changes them.
        /// </summary>
        public void UpdateStatus(WorkStatus snStatus, short snFileNum, short snGlobalNum)
        {
            // A callback that arrives with no handler set is ignored and does not throw.
            if (m_UpdateStatusDelegate != null)
                m_UpdateStatusDelegate(snStatus, snFileNum, snGlobalNum);
        }

        /// <summary>
        /// Internal, so the sink and its delegate field are set up only from this assembly.
        /// </summary>
        internal _IapmUserUpdaterEvents_SinkHelper()
        {
            // Zero until an Advise result is stored.
            m_dwCookie = 0;
            // No handler at first, so UpdateStatus does nothing until one is assigned.
            m_UpdateStatusDelegate = null;
        }
    }
}
