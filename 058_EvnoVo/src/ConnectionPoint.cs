/*
 * Registers COM event sinks on objects that expose connection points and later removes them,
 * keeping each registration's cookie so it can be undone. Advise and Unadvise share one static
 * cookie store keyed by event source, sink and interface type T. Unadvise finds a registration
 * only if Advise was called earlier with the same source, sink and T. When a COM call fails, both
 * methods return without raising, and the store is left unchanged.
 */
using System;
using System.Runtime.InteropServices.ComTypes;

namespace EvnoVo
{
    class ConnectionPoint
    {
        /// <summary>
        /// Shared by every call for the life of the process, so a cookie recorded by Advise is the
        /// one Unadvise later passes back.
        /// </summary>
        private static CookieMultiKeyDictionary cookies = new CookieMultiKeyDictionary();

        internal static void Advise<T>(Object eventSource, T eventSink)
        {
            IConnectionPointContainer eventSourceCasted = eventSource as IConnectionPointContainer;
            // The Type itself is the lookup key, while its GUID, taken below, names the outgoing
            // interface to the connection point container.
            Type iid = typeof(T);
            if (eventSourceCasted == null)
            {
                return;
            }
            
            // A second Advise with the same source, sink and T does nothing, so the sink is not
            // connected twice.
            if (!cookies.Contains(eventSource, eventSink, iid))
            {
                Guid iidGuid = typeof(T).GUID;
                IConnectionPoint connectionPoint = null;
                try
                {
                    eventSourceCasted.FindConnectionPoint(ref iidGuid, out connectionPoint);
                }
                catch (Exception) {
                    return;
                }
                int cookie = 0;

                try
                {
                    connectionPoint.Advise(eventSink, out cookie);
                }
                catch (Exception) {
                    return;
                }

                // Reached only after both FindConnectionPoint and Advise succeeded, so stored
                // cookies belong to live connections.
                cookies.Add(eventSource, eventSink, iid, cookie);
            }
        }

        internal static void Unadvise<T>(Object eventSource, T eventSink)
        {
            IConnectionPointContainer eventSourceCasted = eventSource as IConnectionPointContainer;

            Type iid = typeof(T);

            if (eventSourceCasted == null)
            {
                return;
            }
            // An unknown triple makes Unadvise a no-op.
            if (cookies.Contains(eventSource, eventSink, iid))
            {
                Guid iidGuid = typeof(T).GUID;
                IConnectionPoint connectionPoint;
                try
                {
                    eventSourceCasted.FindConnectionPoint(ref iidGuid, out connectionPoint);
                }
                catch (Exception) {
                    return;
                }

                int cookie = -1;
                try
                {
                    cookie = cookies.Get(eventSource, eventSink, iid);
                }
                catch (Exception) {
                    return;
                }

                try
                {
                    connectionPoint.Unadvise(cookie);
                }
                catch (Exception) {
                    return;
                }
                // Removed only after Unadvise succeeded; if it threw, the entry stays and a later
                // call can try again.
                cookies.Remove(eventSource, eventSink, iid);
            }
        }
    }
}
