/*
 * Defines COM event sink objects, one per event interface, that an event source can call back
 * into. Each holds a public integer cookie, set to zero at construction, where the code that
 * registers the sink can keep the registration value. Two of them also forward an incoming
 * callback to a public delegate field. OnSelect hands the XML document to its handler by
 * reference, and UpdateStatus hands over a status, progress and total. While a delegate field is
 * null the callback returns without effect, so a handler must be assigned before events reach
 * managed code.
 */
using System.Runtime.InteropServices;

namespace CymeTec.Common
{
    #region Class _IctlPortPrinterSettingsEvents_SinkHelper

    /// <summary>
    /// FHidden hides the type in a type library, and ClassInterfaceType.None stops a class
    /// interface being generated, so COM callers reach this object only through the event interface
    /// it implements; every sink below carries the same pair.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IctlPortPrinterSettingsEvents_SinkHelper : _IctlPortPrinterSettingsEvents
    {
        /// <summary>
        /// Cookie for event registration.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Internal, so only code in this assembly can create a sink; the public cookie starts at
        /// zero until a caller stores a value in it.
        /// </summary>
        internal _IctlPortPrinterSettingsEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    #endregion

    #region Class _IctlMsiComponentBrowserEvents_SinkHelper

    /// <summary>
    /// Same shape as the sink above: a cookie field and an internal constructor, with no delegate
    /// forwarding.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IctlMsiComponentBrowserEvents_SinkHelper : _IctlMsiComponentBrowserEvents
    {
        /// <summary>
        /// Cookie for event registration.
        /// </summary>
        public int m_dwCookie;
        internal _IctlMsiComponentBrowserEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    #endregion

    #region Class _IctlVPNBrowserEvents_SinkHelper

    /// <summary>
    /// Cookie-only sink, built and registered the same way as the others.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IctlVPNBrowserEvents_SinkHelper : _IctlVPNBrowserEvents
    {
        /// <summary>
        /// Cookie for event registration.
        /// </summary>
        public int m_dwCookie;
        internal _IctlVPNBrowserEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    #endregion

    #region Class _IctlDUNBrowserEvents_SinkHelper

    /// <summary>
    /// Cookie-only sink; nothing in this class routes a callback to managed handlers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IctlDUNBrowserEvents_SinkHelper : _IctlDUNBrowserEvents
    {
        /// <summary>
        /// Cookie for event registration.
        /// </summary>
        public int m_dwCookie;
        internal _IctlDUNBrowserEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    #endregion

    #region Class _IctlDSNBrowserEvents_SinkHelper

    /// <summary>
    /// Cookie-only sink with the same hidden, no-class-interface COM exposure.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IctlDSNBrowserEvents_SinkHelper : _IctlDSNBrowserEvents
    {
        /// <summary>
        /// Cookie for event registration.
        /// </summary>
        public int m_dwCookie;
        internal _IctlDSNBrowserEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    #endregion

    #region Class _IctlDOMEventReturnEvents_SinkHelper

    /// <summary>
    /// Unlike the cookie-only sinks, this one forwards OnSelect to a managed delegate held in a
    /// public field.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IctlDOMEventReturnEvents_SinkHelper : _IctlDOMEventReturnEvents
    {
        /// <summary>
        /// Cookie for event registration.
        /// </summary>
        public int m_dwCookie;
        internal _IctlDOMEventReturnEvents_SinkHelper()
        {
            m_dwCookie = 0;
            // No handler at first, so OnSelect callbacks are dropped until a caller assigns
            // m_OnSelectDelegate.
            m_OnSelectDelegate = null;
        }



        /// <summary>
        /// Delegate for event OnSelect.
        /// </summary>
        public _IctlDOMEventReturnEvents_OnSelectEventHandler m_OnSelectDelegate;
        /// <summary>
        /// Implementation of _IctlDOMEventReturnEvents.OnSelect.
        /// </summary>
        public void OnSelect(ref IXMLDOMDocument document)
        {
            // The null check lets a callback that arrives before any handler is attached return
            // quietly instead of throwing a NullReferenceException.
            if (m_OnSelectDelegate != null)
            {
                // The document goes by ref, so if the handler points it at a different
                // IXMLDOMDocument, the caller sees the new reference after the call.
                m_OnSelectDelegate(ref document);
                return;
            }
        }

    }

    #endregion

    #region Class _IctlDeviceBrowserEvents_SinkHelper

    /// <summary>
    /// Cookie-only sink; it forwards no callbacks.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IctlDeviceBrowserEvents_SinkHelper : _IctlDeviceBrowserEvents
    {
        /// <summary>
        /// Cookie for event registration.
        /// </summary>
        public int m_dwCookie;
        internal _IctlDeviceBrowserEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    #endregion

    #region Class _IctlAppSecProcessBrowserEvents_SinkHelper

    /// <summary>
    /// Cookie-only sink, constructed with a zero cookie like the rest.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IctlAppSecProcessBrowserEvents_SinkHelper : _IctlAppSecProcessBrowserEvents
    {
        /// <summary>
        /// Cookie for event registration.
        /// </summary>
        public int m_dwCookie;
        internal _IctlAppSecProcessBrowserEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    #endregion

    #region Class _IctlMsiPatchBrowserEvents_SinkHelper

    /// <summary>
    /// Cookie-only sink; only the cookie is kept between calls.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IctlMsiPatchBrowserEvents_SinkHelper : _IctlMsiPatchBrowserEvents
    {
        /// <summary>
        /// Cookie for event registration.
        /// </summary>
        public int m_dwCookie;
        internal _IctlMsiPatchBrowserEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    #endregion

    #region Class _IctlMsiProductBrowserEvents_SinkHelper

    /// <summary>
    /// Cookie-only sink with the same attributes as its neighbours.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IctlMsiProductBrowserEvents_SinkHelper : _IctlMsiProductBrowserEvents
    {
        /// <summary>
        /// Cookie for event registration.
        /// </summary>
        public int m_dwCookie;
        internal _IctlMsiProductBrowserEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    #endregion

    #region Class _IctlRegistryBrowserEvents_SinkHelper

    /// <summary>
    /// Cookie-only sink; it holds no delegate fields.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IctlRegistryBrowserEvents_SinkHelper : _IctlRegistryBrowserEvents
    {
        /// <summary>
        /// Cookie for event registration.
        /// </summary>
        public int m_dwCookie;
        internal _IctlRegistryBrowserEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    #endregion

    #region Class _IctlServiceBrowserEvents_SinkHelper

    /// <summary>
    /// Cookie-only sink; it forwards no events.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IctlServiceBrowserEvents_SinkHelper : _IctlServiceBrowserEvents
    {
        /// <summary>
        /// Cookie for event registration.
        /// </summary>
        public int m_dwCookie;
        internal _IctlServiceBrowserEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    #endregion

    #region Class _IctlDSNDriverBrowserEvents_SinkHelper

    /// <summary>
    /// Cookie-only sink, the last one before the sink for update status.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IctlDSNDriverBrowserEvents_SinkHelper : _IctlDSNDriverBrowserEvents
    {
        /// <summary>
        /// Cookie for event registration.
        /// </summary>
        public int m_dwCookie;
        internal _IctlDSNDriverBrowserEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    #endregion

    #region Class _IapmUserUpdaterEvents_SinkHelper

    /// <summary>
    /// Forwards UpdateStatus to a managed delegate; apart from the one with OnSelect, it is the
    /// only sink that passes a callback on.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IapmUserUpdaterEvents_SinkHelper : _IapmUserUpdaterEvents
    {
        /// <summary>
        /// Cookie for event registration.
        /// </summary>
        public int m_dwCookie;
        internal _IapmUserUpdaterEvents_SinkHelper()
        {
            m_dwCookie = 0;
            // With no handler attached, UpdateStatus calls are dropped until a caller assigns
            // m_UpdateStatusDelegate.
            m_UpdateStatusDelegate = null;
        }



        /// <summary>
        /// Delegate for event UpdateStatus.
        /// </summary>
        public _IapmUserUpdaterEvents_UpdateStatusEventHandler m_UpdateStatusDelegate;
        /// <summary>
        /// Implementation of _IapmUserUpdaterEvents.UpdateStatus.
        /// </summary>
        public void UpdateStatus(WorkStatus status, short progress, short total)
        {
            // A status callback that arrives while no handler is attached returns without effect
            // rather than throwing.
            if (m_UpdateStatusDelegate != null)
            {
                // The arguments go to the handler unchanged, for example status, 3 and 10 reach it
                // as status, 3 and 10; progress and total are shorts, so each lies between -32768
                // and 32767.
                m_UpdateStatusDelegate(status, progress, total);
                return;
            }
        }

    }

    #endregion
};
