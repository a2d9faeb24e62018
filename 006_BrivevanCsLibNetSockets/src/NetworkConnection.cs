/*
 * Checks whether a TCP endpoint is reachable by connecting to it asynchronously and closing the
 * socket again straight away. The socket field is non-null only while such a check is running. The
 * constructor starts the first check, and each network address change starts another. When a check
 * ends, Final stores the outcome in Available, raises AvailableChanged if the value flipped, and
 * releases each semaphore WaitForUpdate handed out in the meantime.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Brivevan.Cs.Lib.Data;
using System.Net.NetworkInformation;
using System.Threading;

namespace Brivevan.Cs.Lib.Net.Sockets
{
    public class NetworkConnection
    {
        public NetworkConnection(HostAddress address, HostPort port)
        {
            HostAddress = address;
            HostPort = port;

            BeginUpdateAvailability();

            System.Net.NetworkInformation.NetworkChange.NetworkAddressChanged += new NetworkAddressChangedEventHandler(NetworkChange_NetworkAddressChanged);
        }
        private const string logId = "NetworkConnection";
        public readonly HostAddress HostAddress;
        public readonly HostPort HostPort;
        private Socket socket;
        private bool ispinging = false;
        public bool IsPinging { get { return ispinging; } }
        private bool available = false;
        public bool Available { get { return available; } }
        public event EventHandler AvailableChanged;
        /// <summary>
        /// These socket parameters are read each time a check socket is created, and subclasses may
        /// override them.
        /// </summary>
        public virtual AddressFamily AddressFamily
        {
            get
            {
                return AddressFamily.InterNetwork;
            }
        }
        public virtual SocketType SocketType
        {
            get
            {
                return SocketType.Stream;
            }
        }
        public virtual ProtocolType ProtocolType
        {
            get
            {
                return ProtocolType.Tcp;
            }
        }
        /// <summary>
        /// Handles given to callers who wait for the running check; access is guarded by ZyLock on
        /// this list.
        /// </summary>
        private List<Semaphore> subscribers = new List<Semaphore>();
        public WaitHandle WaitForUpdate()
        {
            return WaitForUpdate(false);
        }
        /// <summary>
        /// If the last result was available and no check is forced, the handle comes back already
        /// signalled. Otherwise a check is started, or the running one is joined, and Final signals
        /// the handle.
        /// </summary>
        public WaitHandle WaitForUpdate(bool forceconnect)
        {
            Semaphore sema = new Semaphore(0, 1);

            using (var l = ZyLock.Lock(subscribers, "NetworkConnection.WaitForUpdate (subscribers)"))
            {
                if (!Available | forceconnect)
                {
                    BeginUpdateAvailability();
                    // With no probe running, Final has already run (a probe that fails at once runs
                    // it inside BeginUpdateAvailability) and none would signal the handle later.
                    if (socket != null)
                    {
                        subscribers.Add(sema);
                    }
                    else
                    {
                        sema.Release();
                    }
                }
                else
                {
                    sema.Release();
                }
            }
            return sema;
        }
        private void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
        {
            BeginUpdateAvailability();
        }
        /// <summary>
        /// Returns null without doing anything while a check is running. If creating the socket or
        /// BeginConnect throws, Final runs at once on this thread with an unavailable result.
        /// </summary>
        internal IAsyncResult BeginUpdateAvailability()
        {
            {
                if (socket != null)
                {
                    return null;
                }

                try
                {
                    socket = new Socket(AddressFamily, SocketType, ProtocolType);
                    return socket.BeginConnect(HostAddress.Value, HostPort.Value, Callback, socket);
                }
                catch { Final(); }
                return null;
            }
        }
        /// <summary>
        /// A failed EndConnect is only logged, because Final reads the outcome from
        /// socket.Connected.
        /// </summary>
        private void Callback(IAsyncResult result)
        {
            try { (result.AsyncState as Socket).EndConnect(result); }
            catch (Exception ex) { Log.LogExceptionLowLevel(logId, "Callback error: ", ex); }
            Final();
        }
        /// <summary>
        /// The socket is cleared before AvailableChanged is raised and waiters are released. That
        /// way handlers and woken callers see the new state and can start a fresh check.
        /// </summary>
        private void Final()
        {
            bool wasavailable = available;
            if (socket != null)
            {
                try
                {
                    available = socket.Connected;
                    socket.Close();
                }
                catch (Exception ex) { Log.LogExceptionLowLevel(logId, "Final, close error: ", ex); }
            }
            else
            {
                available = false;
            }

            socket = null;

            if (wasavailable != available)
            {
                OnAvailableChanged(EventArgs.Empty);
            }

            using (var l = ZyLock.Lock(subscribers, "NetworkConnection.Final (subscribers)"))
            {
                for (int i = 0; i < subscribers.Count; i++)
                {
                    try
                    {
                        // Each semaphore is released once and the list is emptied, so each
                        // waiter is signalled exactly once; it stays open for a caller that
                        // waits on it only after this.
                        subscribers[i].Release();
                    }
                    catch (Exception ex)
                    {
                        Log.LogExceptionLowLevel(logId, "Final, release error: ", ex);
                    }
                }
                subscribers.Clear();
            }
        }
        /// <summary>
        /// Handler exceptions are logged, not rethrown, so Final still goes on to release the
        /// waiters.
        /// </summary>
        private void OnAvailableChanged(EventArgs e)
        {
            if (AvailableChanged != null)
            {
                try
            {
                AvailableChanged(this, e);
            }
            catch (Exception ex) { Log.LogExceptionLowLevel(logId, "OnAvailableChanged error: ", ex); }
            }
        }
    }
}
