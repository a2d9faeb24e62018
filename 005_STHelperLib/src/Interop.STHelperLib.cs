/*
 * Adapts COM event callbacks to .NET delegates. An instance implements the event interface, and
 * each incoming call passes its arguments unchanged to the matching delegate field. A field left
 * null turns its event into a no-op, so a subscriber fills only the delegates it needs. The class
 * is hidden from the type library and exposes no class interface to COM.
 */
namespace STHelperLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ISametimeHelperEvents_SinkHelper : _ISametimeHelperEvents
    {
        /// <summary>
        /// The delegate fields are public so the code that owns the sink can set them. Each event
        /// method below reads only its own field.
        /// </summary>
        public _ISametimeHelperEvents_OnPersonUpdateEventHandler m_OnPersonUpdateDelegate;
        public _ISametimeHelperEvents_OnDirectoryResolveEventHandler m_OnDirectoryResolveDelegate;
        public _ISametimeHelperEvents_OnSametimeUnavailableEventHandler m_OnSametimeUnavailableDelegate;
        public _ISametimeHelperEvents_OnSametimeLoginEventHandler m_OnSametimeLoginDelegate;
        public _ISametimeHelperEvents_OnSametimeLogoutEventHandler m_OnSametimeLogoutDelegate;
        public _ISametimeHelperEvents_OnCapabilityEventEventHandler m_OnCapabilityEventDelegate;
        public _ISametimeHelperEvents_OnEvictWatchEventHandler m_OnEvictWatchDelegate;
        /// <summary>
        /// This public int starts at 0; nothing in this class reads or changes it after the
        /// constructor.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The constructor is internal, so only this assembly can create a sink. Every field starts
        /// as null or 0, and the event methods treat null as no subscriber.
        /// </summary>
        internal _ISametimeHelperEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnPersonUpdateDelegate = null;
            this.m_OnDirectoryResolveDelegate = null;
            this.m_OnSametimeUnavailableDelegate = null;
            this.m_OnSametimeLoginDelegate = null;
            this.m_OnSametimeLogoutDelegate = null;
            this.m_OnCapabilityEventDelegate = null;
            this.m_OnEvictWatchDelegate = null;
        }

        public void OnPersonUpdate(string psKey, string psType, string psService, int psStatus, string psAwareMessage, string psDoNotDisturbMessage)
        {
            // The null check keeps an event with no handler from throwing, and the same guard
            // repeats in every event method below.
            if (this.m_OnPersonUpdateDelegate != null)
            {
                this.m_OnPersonUpdateDelegate(psKey, psType, psService, psStatus, psAwareMessage, psDoNotDisturbMessage);
            }
        }

        /// <summary>
        /// pKeyList arrives as an untyped object and is passed on without conversion.
        /// </summary>
        public void OnDirectoryResolve(string psKey, object pKeyList)
        {
            if (this.m_OnDirectoryResolveDelegate != null)
            {
                this.m_OnDirectoryResolveDelegate(psKey, pKeyList);
            }
        }

        public void OnSametimeUnavailable(int piSametime)
        {
            if (this.m_OnSametimeUnavailableDelegate != null)
            {
                this.m_OnSametimeUnavailableDelegate(piSametime);
            }
        }

        public void OnSametimeLogin(string psUserId)
        {
            if (this.m_OnSametimeLoginDelegate != null)
            {
                this.m_OnSametimeLoginDelegate(psUserId);
            }
        }

        public void OnSametimeLogout(string psUserId)
        {
            if (this.m_OnSametimeLogoutDelegate != null)
            {
                this.m_OnSametimeLogoutDelegate(psUserId);
            }
        }

        public void OnCapabilityEvent(string psUserId, string psLoginId, string psReason)
        {
            if (this.m_OnCapabilityEventDelegate != null)
            {
                this.m_OnCapabilityEventDelegate(psUserId, psLoginId, psReason);
            }
        }

        public void OnEvictWatch(string psKey)
        {
            if (this.m_OnEvictWatchDelegate != null)
            {
                this.m_OnEvictWatchDelegate(psKey);
            }
        }
    }
}
