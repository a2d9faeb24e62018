/*
 * Declares the helper's COM event interface and its .NET counterpart. The dispatch interface gives
 * each callback a DispId from 1 to 7, and each callback has a delegate with the same parameters.
 * _ISametimeHelperEvents_Event exposes one event per delegate and names the event provider through
 * ComEventInterface. The provider's explicit event accessors pass each subscribe and unsubscribe
 * on to add_ and remove_ methods with the event's name.
 */
namespace STHelperLib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The outgoing event interface of the helper; its IID is the one the event provider asks the
    /// connection point container for.
    /// </summary>
    [ComImport, Guid("3BDB432B-2704-4D05-8C76-F7952A89FA59"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(4096)]
    public interface _ISametimeHelperEvents
    {
        /// <summary>
        /// Dispatch callbacks are routed by number, so each DispId must match the helper's type
        /// library. Strings arrive as BSTRs, and psStatus arrives as a plain integer.
        /// </summary>
        [DispId(1)]
        void OnPersonUpdate([In, MarshalAs(UnmanagedType.BStr)] string psKey, [In, MarshalAs(UnmanagedType.BStr)] string psType, [In, MarshalAs(UnmanagedType.BStr)] string psService, [In] int psStatus, [In, MarshalAs(UnmanagedType.BStr)] string psAwareMessage, [In, MarshalAs(UnmanagedType.BStr)] string psDoNotDisturbMessage);
        /// <summary>
        /// pKeyList is marshalled as a VARIANT (UnmanagedType.Struct) and handed over as object, so
        /// a handler must check its runtime type before using it.
        /// </summary>
        [DispId(2)]
        void OnDirectoryResolve([In, MarshalAs(UnmanagedType.BStr)] string psKey, [In, MarshalAs(UnmanagedType.Struct)] object pKeyList);
        [DispId(3)]
        void OnSametimeUnavailable([In] int piSametime);
        /// <summary>
        /// OnSametimeLogin and OnSametimeLogout each carry only the user id string.
        /// </summary>
        [DispId(4)]
        void OnSametimeLogin([In, MarshalAs(UnmanagedType.BStr)] string psUserId);
        [DispId(5)]
        void OnSametimeLogout([In, MarshalAs(UnmanagedType.BStr)] string psUserId);
        [DispId(6)]
        void OnCapabilityEvent([In, MarshalAs(UnmanagedType.BStr)] string psUserId, [In, MarshalAs(UnmanagedType.BStr)] string psLoginId, [In, MarshalAs(UnmanagedType.BStr)] string psReason);
        [DispId(7)]
        void OnEvictWatch([In, MarshalAs(UnmanagedType.BStr)] string psKey);
    }

    /// <summary>
    /// Each delegate mirrors the interface method of the same name, so a handler receives exactly
    /// the arguments of the COM callback.
    /// </summary>
    public delegate void _ISametimeHelperEvents_OnPersonUpdateEventHandler(string psKey, string psType, string psService, int psStatus, string psAwareMessage, string psDoNotDisturbMessage);
    public delegate void _ISametimeHelperEvents_OnDirectoryResolveEventHandler(string psKey, object pKeyList);
    public delegate void _ISametimeHelperEvents_OnSametimeUnavailableEventHandler(int piSametime);
    public delegate void _ISametimeHelperEvents_OnSametimeLoginEventHandler(string psUserId);
    public delegate void _ISametimeHelperEvents_OnSametimeLogoutEventHandler(string psUserId);
    public delegate void _ISametimeHelperEvents_OnCapabilityEventEventHandler(string psUserId, string psLoginId, string psReason);
    public delegate void _ISametimeHelperEvents_OnEvictWatchEventHandler(string psKey);

    /// <summary>
    /// The .NET events of the helper; the runtime serves them through the event provider.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(_ISametimeHelperEvents), typeof(_ISametimeHelperEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ISametimeHelperEvents_Event
    {
        /// <summary>
        /// Subscriptions go through the provider named in ComEventInterface. ComVisible(false)
        /// keeps this interface out of what COM sees.
        /// </summary>
        event _ISametimeHelperEvents_OnPersonUpdateEventHandler OnPersonUpdate;
        event _ISametimeHelperEvents_OnDirectoryResolveEventHandler OnDirectoryResolve;
        event _ISametimeHelperEvents_OnSametimeUnavailableEventHandler OnSametimeUnavailable;
        event _ISametimeHelperEvents_OnSametimeLoginEventHandler OnSametimeLogin;
        event _ISametimeHelperEvents_OnSametimeLogoutEventHandler OnSametimeLogout;
        event _ISametimeHelperEvents_OnCapabilityEventEventHandler OnCapabilityEvent;
        event _ISametimeHelperEvents_OnEvictWatchEventHandler OnEvictWatch;
    }

    /// <summary>
    /// Joins the provider's add_/remove_ methods to the events of <see cref="_ISametimeHelperEvents_Event"/>.
    /// </summary>
    internal sealed partial class _ISametimeHelperEvents_EventProvider
    {
        /// <summary>
        /// An explicit implementation: adding a handler through _ISametimeHelperEvents_Event calls
        /// add_OnPersonUpdate, and removing one calls remove_OnPersonUpdate. The six events below
        /// follow the same pattern.
        /// </summary>
        event _ISametimeHelperEvents_OnPersonUpdateEventHandler _ISametimeHelperEvents_Event.OnPersonUpdate { add { add_OnPersonUpdate(value); } remove { remove_OnPersonUpdate(value); } }
        event _ISametimeHelperEvents_OnDirectoryResolveEventHandler _ISametimeHelperEvents_Event.OnDirectoryResolve { add { add_OnDirectoryResolve(value); } remove { remove_OnDirectoryResolve(value); } }
        event _ISametimeHelperEvents_OnSametimeUnavailableEventHandler _ISametimeHelperEvents_Event.OnSametimeUnavailable { add { add_OnSametimeUnavailable(value); } remove { remove_OnSametimeUnavailable(value); } }
        event _ISametimeHelperEvents_OnSametimeLoginEventHandler _ISametimeHelperEvents_Event.OnSametimeLogin { add { add_OnSametimeLogin(value); } remove { remove_OnSametimeLogin(value); } }
        event _ISametimeHelperEvents_OnSametimeLogoutEventHandler _ISametimeHelperEvents_Event.OnSametimeLogout { add { add_OnSametimeLogout(value); } remove { remove_OnSametimeLogout(value); } }
        event _ISametimeHelperEvents_OnCapabilityEventEventHandler _ISametimeHelperEvents_Event.OnCapabilityEvent { add { add_OnCapabilityEvent(value); } remove { remove_OnCapabilityEvent(value); } }
        event _ISametimeHelperEvents_OnEvictWatchEventHandler _ISametimeHelperEvents_Event.OnEvictWatch { add { add_OnEvictWatch(value); } remove { remove_OnEvictWatch(value); } }
    }
}
