/*
 * Bridges COM connection-point events to .NET delegates for one event interface, given as a GUID
 * in Init. Each add_ method looks up the connection point on first use, creates a new sink helper,
 * advises it and records the returned cookie and the delegate on that helper. Each remove_ method
 * finds the first helper whose field for that event equals the given delegate, unadvises it by
 * cookie, and after removing the last helper releases the connection point and clears the list, so
 * the next add starts again through Init. The add and remove methods hold a lock on the instance
 * while reading or changing the connection point and the helper list.
 */
namespace STHelperLib
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    internal sealed partial class _ISametimeHelperEvents_EventProvider : _ISametimeHelperEvents_Event, IDisposable
    {
        /// <summary>
        /// COM object handed to the constructor; Init asks it for the connection point whenever
        /// m_ConnectionPoint is null, which happens before the first add and after the last helper
        /// is removed.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per active subscription, in the order they were added. It is null before
        /// the first add and again after the last helper is removed, which is why the remove
        /// methods test it for null and the add methods rebuild it through Init.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for the event interface; null serves as the "not yet initialized" flag
        /// that every add method checks before advising.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Must run under the instance lock, as all its callers do. If the lookup throws, neither
        /// field is assigned, so the calling add method fails and the provider stays uninitialized
        /// for the next attempt.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            // Identifies the outgoing event interface requested from the container; the bytes
            // follow the Guid(byte[]) field layout.
            Guid _uuid = new Guid(new byte[] { 0x2b, 0x43, 0xdb, 0x3b, 4, 0x27, 5, 0x4d, 140, 0x76, 0xf7, 0x95, 0x2a, 0x89, 250, 0x59 });
            m_ConnectionPointContainer.FindConnectionPoint(ref _uuid, out pCP);
            m_ConnectionPoint = (IConnectionPoint) pCP;
            // Init runs only while m_ConnectionPoint is null, and the remove methods clear both
            // fields together, so replacing the list here never drops helpers that are still
            // advised.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes a delegate to the OnPersonUpdate event; every other add method below follows
        /// the same steps and differs only in which helper field receives the delegate.
        /// </summary>
        public void add_OnPersonUpdate(_ISametimeHelperEvents_OnPersonUpdateEventHandler _ISametimeHelperEvents_OnPersonUpdateDelegate)
        {
            // All add and remove methods lock on this instance, so they never see the list and the
            // connection point in a half-updated state; the matching Exit sits in finally so an
            // exception from Init or Advise still releases the lock.
            Monitor.Enter(this);
            try
            {
                // Lazy setup: the connection point is looked up on the first subscription and
                // again after the last one is removed.
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                // A fresh helper is made for every call, so adding the same delegate twice yields
                // two helpers and two cookies, and each remove call takes away only one of them.
                _ISametimeHelperEvents_SinkHelper _ISametimeHelperEvents_SinkHelper = new _ISametimeHelperEvents_SinkHelper();
                int pdwCookie = 0;
                // Registers the helper as an event sink; the returned cookie identifies this one
                // registration and is what Unadvise needs later.
                m_ConnectionPoint.Advise(_ISametimeHelperEvents_SinkHelper, out pdwCookie);
                // Advise comes before the cookie and delegate are stored and before the list add,
                // so if Advise throws, the helper is never placed in the list.
                _ISametimeHelperEvents_SinkHelper.m_dwCookie = pdwCookie;
                _ISametimeHelperEvents_SinkHelper.m_OnPersonUpdateDelegate = _ISametimeHelperEvents_OnPersonUpdateDelegate;
                m_aEventSinkHelpers.Add(_ISametimeHelperEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one subscription whose OnPersonUpdate delegate equals the argument; helpers
        /// created for other events have this field null and are skipped. Removing a delegate that
        /// was never added does nothing.
        /// </summary>
        public void remove_OnPersonUpdate(_ISametimeHelperEvents_OnPersonUpdateEventHandler _ISametimeHelperEvents_OnPersonUpdateDelegate)
        {
            Monitor.Enter(this);
            try
            {
                // A null list means no subscription is active, so there is nothing to unadvise.
                if (null != m_aEventSinkHelpers)
                {
                    // The count is captured once; this is safe because the loop breaks right after
                    // RemoveAt, so the shortened list is never indexed with the old bound.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISametimeHelperEvents_SinkHelper _ISametimeHelperEvents_SinkHelper = (_ISametimeHelperEvents_SinkHelper) m_aEventSinkHelpers[i];
                        // Delegate.Equals compares target and method, so an equal but separately
                        // created delegate for the same method on the same object matches.
                        if (((null != _ISametimeHelperEvents_SinkHelper.m_OnPersonUpdateDelegate) && _ISametimeHelperEvents_SinkHelper.m_OnPersonUpdateDelegate.Equals(_ISametimeHelperEvents_OnPersonUpdateDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // The cookie stored at add time tells the connection point which of
                            // several advised helpers to drop.
                            m_ConnectionPoint.Unadvise(_ISametimeHelperEvents_SinkHelper.m_dwCookie);
                            // The count was taken before RemoveAt, so 1 means the list is now
                            // empty: with one helper, count is 1, it is removed, and the
                            // connection point is released.
                            if (count <= 1)
                            {
                                // Releases the runtime wrapper's reference to the connection
                                // point; setting both fields to null afterwards makes the next add
                                // call Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first matching helper is removed, even if the same delegate
                            // was added more than once.
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same as add_OnPersonUpdate, storing the delegate in the helper's OnDirectoryResolve
        /// field.
        /// </summary>
        public void add_OnDirectoryResolve(_ISametimeHelperEvents_OnDirectoryResolveEventHandler _ISametimeHelperEvents_OnDirectoryResolveDelegate)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                _ISametimeHelperEvents_SinkHelper _ISametimeHelperEvents_SinkHelper = new _ISametimeHelperEvents_SinkHelper();
                int pdwCookie = 0;
                // Each subscription gets its own cookie, even when several helpers are advised on
                // the same connection point.
                m_ConnectionPoint.Advise(_ISametimeHelperEvents_SinkHelper, out pdwCookie);
                _ISametimeHelperEvents_SinkHelper.m_dwCookie = pdwCookie;
                _ISametimeHelperEvents_SinkHelper.m_OnDirectoryResolveDelegate = _ISametimeHelperEvents_OnDirectoryResolveDelegate;
                m_aEventSinkHelpers.Add(_ISametimeHelperEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release steps as remove_OnPersonUpdate, matching on the
        /// OnDirectoryResolve field.
        /// </summary>
        public void remove_OnDirectoryResolve(_ISametimeHelperEvents_OnDirectoryResolveEventHandler _ISametimeHelperEvents_OnDirectoryResolveDelegate)
        {
            Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISametimeHelperEvents_SinkHelper _ISametimeHelperEvents_SinkHelper = (_ISametimeHelperEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (((null != _ISametimeHelperEvents_SinkHelper.m_OnDirectoryResolveDelegate) && _ISametimeHelperEvents_SinkHelper.m_OnDirectoryResolveDelegate.Equals(_ISametimeHelperEvents_OnDirectoryResolveDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(_ISametimeHelperEvents_SinkHelper.m_dwCookie);
                            // count is the size before removal; with three helpers, count is 3 and
                            // the connection point stays open for the other two.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same as add_OnPersonUpdate, storing the delegate in the OnSametimeUnavailable field.
        /// </summary>
        public void add_OnSametimeUnavailable(_ISametimeHelperEvents_OnSametimeUnavailableEventHandler _ISametimeHelperEvents_OnSametimeUnavailableDelegate)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                _ISametimeHelperEvents_SinkHelper _ISametimeHelperEvents_SinkHelper = new _ISametimeHelperEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(_ISametimeHelperEvents_SinkHelper, out pdwCookie);
                _ISametimeHelperEvents_SinkHelper.m_dwCookie = pdwCookie;
                _ISametimeHelperEvents_SinkHelper.m_OnSametimeUnavailableDelegate = _ISametimeHelperEvents_OnSametimeUnavailableDelegate;
                m_aEventSinkHelpers.Add(_ISametimeHelperEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same as remove_OnPersonUpdate, matching on the OnSametimeUnavailable field; other
        /// events' helpers stay advised.
        /// </summary>
        public void remove_OnSametimeUnavailable(_ISametimeHelperEvents_OnSametimeUnavailableEventHandler _ISametimeHelperEvents_OnSametimeUnavailableDelegate)
        {
            Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISametimeHelperEvents_SinkHelper _ISametimeHelperEvents_SinkHelper = (_ISametimeHelperEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (((null != _ISametimeHelperEvents_SinkHelper.m_OnSametimeUnavailableDelegate) && _ISametimeHelperEvents_SinkHelper.m_OnSametimeUnavailableDelegate.Equals(_ISametimeHelperEvents_OnSametimeUnavailableDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(_ISametimeHelperEvents_SinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same as add_OnPersonUpdate, storing the delegate in the OnSametimeLogin field.
        /// </summary>
        public void add_OnSametimeLogin(_ISametimeHelperEvents_OnSametimeLoginEventHandler _ISametimeHelperEvents_OnSametimeLoginDelegate)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                _ISametimeHelperEvents_SinkHelper _ISametimeHelperEvents_SinkHelper = new _ISametimeHelperEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(_ISametimeHelperEvents_SinkHelper, out pdwCookie);
                _ISametimeHelperEvents_SinkHelper.m_dwCookie = pdwCookie;
                _ISametimeHelperEvents_SinkHelper.m_OnSametimeLoginDelegate = _ISametimeHelperEvents_OnSametimeLoginDelegate;
                m_aEventSinkHelpers.Add(_ISametimeHelperEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same as remove_OnPersonUpdate, matching on the OnSametimeLogin field.
        /// </summary>
        public void remove_OnSametimeLogin(_ISametimeHelperEvents_OnSametimeLoginEventHandler _ISametimeHelperEvents_OnSametimeLoginDelegate)
        {
            Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISametimeHelperEvents_SinkHelper _ISametimeHelperEvents_SinkHelper = (_ISametimeHelperEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (((null != _ISametimeHelperEvents_SinkHelper.m_OnSametimeLoginDelegate) && _ISametimeHelperEvents_SinkHelper.m_OnSametimeLoginDelegate.Equals(_ISametimeHelperEvents_OnSametimeLoginDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(_ISametimeHelperEvents_SinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same as add_OnPersonUpdate, storing the delegate in the OnSametimeLogout field.
        /// </summary>
        public void add_OnSametimeLogout(_ISametimeHelperEvents_OnSametimeLogoutEventHandler _ISametimeHelperEvents_OnSametimeLogoutDelegate)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                _ISametimeHelperEvents_SinkHelper _ISametimeHelperEvents_SinkHelper = new _ISametimeHelperEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(_ISametimeHelperEvents_SinkHelper, out pdwCookie);
                _ISametimeHelperEvents_SinkHelper.m_dwCookie = pdwCookie;
                _ISametimeHelperEvents_SinkHelper.m_OnSametimeLogoutDelegate = _ISametimeHelperEvents_OnSametimeLogoutDelegate;
                m_aEventSinkHelpers.Add(_ISametimeHelperEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same as remove_OnPersonUpdate, matching on the OnSametimeLogout field.
        /// </summary>
        public void remove_OnSametimeLogout(_ISametimeHelperEvents_OnSametimeLogoutEventHandler _ISametimeHelperEvents_OnSametimeLogoutDelegate)
        {
            Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISametimeHelperEvents_SinkHelper _ISametimeHelperEvents_SinkHelper = (_ISametimeHelperEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (((null != _ISametimeHelperEvents_SinkHelper.m_OnSametimeLogoutDelegate) && _ISametimeHelperEvents_SinkHelper.m_OnSametimeLogoutDelegate.Equals(_ISametimeHelperEvents_OnSametimeLogoutDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(_ISametimeHelperEvents_SinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same as add_OnPersonUpdate, storing the delegate in the OnCapabilityEvent field.
        /// </summary>
        public void add_OnCapabilityEvent(_ISametimeHelperEvents_OnCapabilityEventEventHandler _ISametimeHelperEvents_OnCapabilityEventDelegate)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                _ISametimeHelperEvents_SinkHelper _ISametimeHelperEvents_SinkHelper = new _ISametimeHelperEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(_ISametimeHelperEvents_SinkHelper, out pdwCookie);
                _ISametimeHelperEvents_SinkHelper.m_dwCookie = pdwCookie;
                _ISametimeHelperEvents_SinkHelper.m_OnCapabilityEventDelegate = _ISametimeHelperEvents_OnCapabilityEventDelegate;
                m_aEventSinkHelpers.Add(_ISametimeHelperEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same as remove_OnPersonUpdate, matching on the OnCapabilityEvent field.
        /// </summary>
        public void remove_OnCapabilityEvent(_ISametimeHelperEvents_OnCapabilityEventEventHandler _ISametimeHelperEvents_OnCapabilityEventDelegate)
        {
            Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISametimeHelperEvents_SinkHelper _ISametimeHelperEvents_SinkHelper = (_ISametimeHelperEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (((null != _ISametimeHelperEvents_SinkHelper.m_OnCapabilityEventDelegate) && _ISametimeHelperEvents_SinkHelper.m_OnCapabilityEventDelegate.Equals(_ISametimeHelperEvents_OnCapabilityEventDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(_ISametimeHelperEvents_SinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same as add_OnPersonUpdate, storing the delegate in the OnEvictWatch field.
        /// </summary>
        public void add_OnEvictWatch(_ISametimeHelperEvents_OnEvictWatchEventHandler _ISametimeHelperEvents_OnEvictWatchDelegate)
        {
            Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                _ISametimeHelperEvents_SinkHelper _ISametimeHelperEvents_SinkHelper = new _ISametimeHelperEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(_ISametimeHelperEvents_SinkHelper, out pdwCookie);
                _ISametimeHelperEvents_SinkHelper.m_dwCookie = pdwCookie;
                _ISametimeHelperEvents_SinkHelper.m_OnEvictWatchDelegate = _ISametimeHelperEvents_OnEvictWatchDelegate;
                m_aEventSinkHelpers.Add(_ISametimeHelperEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same as remove_OnPersonUpdate, matching on the OnEvictWatch field; as in the others, the
        /// release happens only when this removal empties the whole list, whichever event the
        /// remaining helpers belong to.
        /// </summary>
        public void remove_OnEvictWatch(_ISametimeHelperEvents_OnEvictWatchEventHandler _ISametimeHelperEvents_OnEvictWatchDelegate)
        {
            Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISametimeHelperEvents_SinkHelper _ISametimeHelperEvents_SinkHelper = (_ISametimeHelperEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (((null != _ISametimeHelperEvents_SinkHelper.m_OnEvictWatchDelegate) && _ISametimeHelperEvents_SinkHelper.m_OnEvictWatchDelegate.Equals(_ISametimeHelperEvents_OnEvictWatchDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(_ISametimeHelperEvents_SinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container; no COM lookup happens until the first add. The cast throws
        /// InvalidCastException if the object does not implement IConnectionPointContainer.
        /// </summary>
        public _ISametimeHelperEvents_EventProvider(object ConnectionPointContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer) ConnectionPointContainer;
        }

        public void Dispose()
        {
            // Invoking the virtual Finalize through reflection dispatches to this object's own
            // Finalize override, if any, so cleanup runs now rather than on the finalizer thread.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            // Tells the garbage collector not to run the finalizer later, so the cleanup done in
            // the previous step is not repeated.
            GC.SuppressFinalize(this);
        }
    }
}
