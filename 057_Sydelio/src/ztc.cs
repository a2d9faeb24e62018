/*
 * Wraps a native library reached through P/Invoke as an event-driven client. Each public method
 * packs its arguments into a ThreadRequest, appends it to a locked list, signals a background
 * thread and returns at once with 0 or an error code, so the public methods never call native code
 * themselves. The thread, started by the constructor, drains the list in arrival order and calls
 * the matching native export. Native code reports back through eight callback delegates handed
 * over by init; each callback rebuilds its UTF-8 texts and raises a .NET event. Because requests
 * run in queue order, an INIT queued first loads the library from the DLL folder and registers the
 * callbacks before later requests call into it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.IO;

namespace Sydelio
{
    /*
	 * ST_Error must match ZTCDEF.H !!!
	 */
    public enum STError
    {
        ST_OK = 0,
        ST_NETWORK_ERROR = unchecked((int)0x80000019),
        ST_UNAUTHORIZED = unchecked((int)0x80000003),
        ST_ERROR_NOT_EXIST = unchecked((int)0x80030000),
        ST_CONNECT_BAD_LOGIN = unchecked((int)0x80000211),
        /// <summary>
        /// RaiseResolveFailed and RaiseLogInFailed start from Other, but the int-to-enum cast that
        /// follows never throws, so an unlisted native code becomes an unnamed STError value rather
        /// than Other.
        /// </summary>
        Other = -1
    };

    /*
	 * Request must match function names below !!!
	 */
    enum Request
    {
        /// <summary>
        /// Each value selects one case in ProcessRequest; Other is handled there as a no-op, and a
        /// value outside this list reaches the default case, which raises an internal error.
        /// </summary>
        INIT,
        START,
        STOP,
        LOGIN,
        LOGIN_ANON,
        LOGOUT,
        ADD_SUBSCRIPTION,
        REMOVE_SUBSCRIPTION,
        GET_SUBSCRIPTIONS,
        CLEAR_SUBSCRIPTIONS,
        START_CHAT,
        SET_STATE,
        Other = -1
    };


    /// <summary>
    /// Constructing an instance starts the request thread at once. After SelfTerminate the public
    /// request methods return -1156 and queue nothing; Init first returns 1 if a JVM path is
    /// already recorded.
    /// </summary>
    public class STClient
    {
        /*
         * This DLL must match bit version of jvm.dll
         * => ztc.dll is 32 bit only !!!
         */
        private const bool THREAD_VERSION = true;
        /// <summary>
        /// Module name used by each DllImport below. InitRequest first loads the same file by full
        /// path from the DLL folder, so the later calls that name only this file bind to the module
        /// already in the process.
        /// </summary>
        private const String ZTC = "ztc.dll";

        #region "Callback-Funktions"

        // used for callback function delegates
        internal unsafe delegate void csExceptionDelegate([MarshalAs(UnmanagedType.LPStr)] StringBuilder sbMethod, int methodLen,
                                                          [MarshalAs(UnmanagedType.LPStr)] StringBuilder sbDescr, int descrLen,
                                                          [MarshalAs(UnmanagedType.LPStr)] StringBuilder sbMsg, int msgLen);

        // used for callback function delegates
        internal delegate void csStatusUpdateDelegate([MarshalAs(UnmanagedType.LPStr)] StringBuilder sbID, int idLen,
                                                      [MarshalAs(UnmanagedType.LPStr)] StringBuilder sbDisplayName, int displayNameLen,
                                                      [MarshalAs(UnmanagedType.LPStr)] StringBuilder sbGroupName, int groupNameLen,
                                                      int status,
                                                      [MarshalAs(UnmanagedType.LPStr)] StringBuilder sbStatusDescr, int statusDescrLen,
                                                      int isExternal);

        // used for callback function delegates
        internal delegate void csSubscriptionAddedDelegate([MarshalAs(UnmanagedType.LPStr)] StringBuilder sbName, int nameLen,
                                                           [MarshalAs(UnmanagedType.LPStr)] StringBuilder sbResolvedName, int resolvedNameLen,
                                                           [MarshalAs(UnmanagedType.LPStr)] StringBuilder sbResolvedID, int resolvedIdLen);

        // used for callback function delegates
        internal delegate void csSubscriptionRemovedDelegate([MarshalAs(UnmanagedType.LPStr)] StringBuilder sbName, int nameLen,
                                                             [MarshalAs(UnmanagedType.LPStr)] StringBuilder sbResolvedName, int resolvedNameLen,
                                                             [MarshalAs(UnmanagedType.LPStr)] StringBuilder sbResolvedID, int resolvedIdLen);

        // used for callback function delegates
        internal delegate void csResolveFailedDelegate([MarshalAs(UnmanagedType.LPStr)] StringBuilder sbName, int mameLen,
                                                       int errorCode);
        // used for callback function delegates
        internal delegate void csLoggedInDelegate([MarshalAs(UnmanagedType.LPStr)] StringBuilder sbID, int idLen,
                                                  [MarshalAs(UnmanagedType.LPStr)] StringBuilder sbDisplayName, int displayNameLen,
                                                  int status,
                                                  [MarshalAs(UnmanagedType.LPStr)] StringBuilder sbStatusDescr, int statusDescrLen);

        // used for callback function delegates
        internal delegate void csLogInFailedDelegate(int errorCode);

        // used for callback function delegates
        internal delegate void csLoggedOutDelegate();

        #endregion "Callback-Funktions"

        #region "Aufrufschnittstelle von C nach Java"

        /// <summary>
        /// Returns a zero handle on failure, which InitRequest turns into two internal-error events
        /// and the result -1.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary")]
        static extern IntPtr LoadLibrary(string lpFileName);

        /// <summary>
        /// Hands native code the eight callback delegates, the caller's JVM path, the DLL folder
        /// and the path found by findJvm. A negative result stops InitRequest from asking for the
        /// loaded JVM path.
        /// </summary>
        [DllImport(ZTC, EntryPoint = "init")]
        static extern int init(csExceptionDelegate csdException,
                               csStatusUpdateDelegate csdStatusUpdate,
                               csSubscriptionAddedDelegate csdSubscriptionAdded,
                               csSubscriptionRemovedDelegate csdSubscriptionRemoved,
                               csResolveFailedDelegate csdResolveFailed,
                               csLoggedInDelegate csdLoggedIn,
                               csLogInFailedDelegate csdLogInFailed,
                               csLoggedOutDelegate csdLoggedOut,
                               [MarshalAs(UnmanagedType.LPStr)] string jvmPath,
                               [MarshalAs(UnmanagedType.LPStr)] string dllFolder,
                               [MarshalAs(UnmanagedType.LPStr)] string jvmPath2);

        /// <summary>
        /// InitRequest calls this right after init with the full path of the library file, even
        /// when init returned a negative value.
        /// </summary>
        [DllImport(ZTC, EntryPoint = "setPath")]
        private static extern int setPath([MarshalAs(UnmanagedType.LPStr)] string dllPath);

        /// <summary>
        /// Called only from the START case on the request thread; its return value is ignored and
        /// exceptions are swallowed.
        /// </summary>
        [DllImport(ZTC, EntryPoint = "start")]
        static extern int start();

        /// <summary>
        /// In the STOP case a non-negative result clears the logged-in flag.
        /// </summary>
        [DllImport(ZTC, EntryPoint = "stop")]
        static extern int stop();

        /// <summary>
        /// Zero means accepted, and the credentials are then stored; any other value is passed to
        /// RaiseLogInFailed. IsLoggedIn becomes true only when native code calls the logged-in
        /// callback.
        /// </summary>
        [DllImport(ZTC, EntryPoint = "login")]
        static extern int login([MarshalAs(UnmanagedType.LPStr)] string host,
                                [MarshalAs(UnmanagedType.LPStr)] string username,
                                [MarshalAs(UnmanagedType.LPStr)] string password);

        /// <summary>
        /// Same result handling as login, except that no password is stored.
        /// </summary>
        [DllImport(ZTC, EntryPoint = "loginAnon")]
        static extern int loginAnon([MarshalAs(UnmanagedType.LPStr)] string host,
                                    [MarshalAs(UnmanagedType.LPStr)] string username);

        /// <summary>
        /// The return value is ignored; the logged-in flag is cleared only by the logged-out
        /// callback, a failed login or a successful stop.
        /// </summary>
        [DllImport(ZTC, EntryPoint = "logout")]
        static extern int logout();

        [DllImport(ZTC, EntryPoint = "addSubscription")]
        static extern int addSubscription([MarshalAs(UnmanagedType.LPStr)] string name);

        [DllImport(ZTC, EntryPoint = "removeSubscription")]
        static extern int removeSubscription([MarshalAs(UnmanagedType.LPStr)] string name);

        /// <summary>
        /// Returns the number of names and sets pSubscriptions to an array of pointers to ANSI
        /// strings; a negative result is treated as an error and zero as an empty list.
        /// </summary>
        [DllImport(ZTC, EntryPoint = "getSubscriptions")]
        static extern int getSubscriptions(ref IntPtr pSubscriptions);

        [DllImport(ZTC, EntryPoint = "clearSubscriptions")]
        static extern int clearSubscriptions();

        [DllImport(ZTC, EntryPoint = "startChat")]
        static extern int startChat([MarshalAs(UnmanagedType.LPStr)] string name);

        /// <summary>
        /// Receives the STStatus ordinal, from 0 for ST_ONLINE to 3 for ST_AWAY, plus the status
        /// message.
        /// </summary>
        [DllImport(ZTC, EntryPoint = "setState")]
        static extern int setState(int state,
                                   [MarshalAs(UnmanagedType.LPStr)] string msg);

        /// <summary>
        /// Writes the path of the JVM actually loaded into the caller's buffer; InitRequest passes
        /// a capacity of 1000 in pathLen.
        /// </summary>
        [DllImport(ZTC, EntryPoint = "getLoadedJvm")]
        static extern int getLoadedJvm([MarshalAs(UnmanagedType.LPStr)] StringBuilder jvmPath, ref int pathLen);

        #endregion "Aufrufschnittstelle von C nach Java"

        //
        //   just for testing
        //
        [DllImport(ZTC, EntryPoint = "TakesRefArrayOfMBStrings")]
        static extern int TakesRefArrayOfMBStrings(ref IntPtr array, ref int size);




        /// <summary>
        /// Invoked by native code. Each text comes with its byte length, which
        /// Utf8StringBuilderTo1252 uses to rebuild the UTF-8 text; the three parts are then joined
        /// into one internal-error message, each part ending in CRLF.
        /// </summary>
        private void exceptionCallback (StringBuilder  sbMethod, int methodLen,
                                        StringBuilder  sbDescr, int descrLen,
                                        StringBuilder sbMsg, int msgLen)
        {
            String method = Helper.Utf8StringBuilderTo1252(sbMethod, methodLen);
            String descr  = Helper.Utf8StringBuilderTo1252(sbDescr, descrLen);
            String msg    = Helper.Utf8StringBuilderTo1252(sbMsg, msgLen);

            RaiseInternalError("EXCEPTION:\r\n" + method + "\r\n" +
                                                  descr + "\r\n" +
                                                  msg + "\r\n");

         }

        /// <summary>
        /// Converts the four texts, but passes status and isExternal on as raw ints, so no mapping
        /// to STStatus takes place here.
        /// </summary>
        private void statusUpdateCallback(StringBuilder sbID, int idLen,
                                          StringBuilder sbDisplayName, int displayNameLen, 
                                          StringBuilder sbGroupName, int groupNameLen, 
                                          int status,
                                          StringBuilder sbStatusDescr, int statusDescrLen, 
                                          int isExternal)
        {
            String id          = Helper.Utf8StringBuilderTo1252(sbID, idLen);
            String displayName = Helper.Utf8StringBuilderTo1252(sbDisplayName, displayNameLen);
            String groupName   = Helper.Utf8StringBuilderTo1252(sbGroupName, groupNameLen);
            String statusDescr = Helper.Utf8StringBuilderTo1252(sbStatusDescr, statusDescrLen);

            RaiseStatusUpdate(id, displayName, groupName, status, statusDescr, isExternal);
        }

        /// <summary>
        /// Converts the requested name and the resolved name and ID, then raises
        /// OnSubscriptionAdded with all three.
        /// </summary>
        private void subscriptionAddedCallback(StringBuilder sbName, int nameLen,
                                               StringBuilder sbResolvedName, int resolvedNameLen, 
                                               StringBuilder sbResolvedID, int resolvedIdLen)
        {
            String name         = Helper.Utf8StringBuilderTo1252(sbName, nameLen);
            String resolvedName = Helper.Utf8StringBuilderTo1252(sbResolvedName, resolvedNameLen);
            String resolvedID   = Helper.Utf8StringBuilderTo1252(sbResolvedID, resolvedIdLen);

            RaiseSubscriptionAdded(name, resolvedName, resolvedID);
        }

        /// <summary>
        /// Same conversion as the added callback, raising OnSubscriptionRemoved instead.
        /// </summary>
        private void subscriptionRemovedCallback(StringBuilder sbName, int nameLen,
                                                 StringBuilder sbResolvedName, int resolvedNameLen, StringBuilder sbResolvedID, int resolvedIdLen)
        {
            String name         = Helper.Utf8StringBuilderTo1252(sbName, nameLen);
            String resolvedName = Helper.Utf8StringBuilderTo1252(sbResolvedName, resolvedNameLen);
            String resolvedID   = Helper.Utf8StringBuilderTo1252(sbResolvedID, resolvedIdLen);

            RaiseSubscriptionRemoved(name, resolvedName, resolvedID);
        }

        /// <summary>
        /// errorCode is passed on unchanged; RaiseResolveFailed adds its STError cast.
        /// </summary>
        private void resolveFailedCallback(StringBuilder sbName, int nameLen,
                                           int errorCode)
        {
            String name = Helper.Utf8StringBuilderTo1252(sbName, nameLen);

            RaiseResolveFailed(name, errorCode);
        }

        /// <summary>
        /// Reaching this sets mBolIsLoggedIn through RaiseLoggedIn, which is the flag StartChat
        /// checks before it queues a chat.
        /// </summary>
        private void LoggedInCallback(StringBuilder sbID, int idLen,
                                      StringBuilder sbDisplayName, int displayNameLen,
                                      int status,
                                      StringBuilder sbStatusDescr, int statusDescrLen)
        {
            String id          = Helper.Utf8StringBuilderTo1252(sbID, idLen);
            String displayName = Helper.Utf8StringBuilderTo1252(sbDisplayName, displayNameLen);
            String statusDescr = Helper.Utf8StringBuilderTo1252(sbStatusDescr, statusDescrLen);

            RaiseLoggedIn(id, displayName, status, statusDescr);
        }

        /// <summary>
        /// Clears the logged-in flag through RaiseLogInFailed and passes the native code on
        /// unchanged.
        /// </summary>
        private void LogInFailedCallback(int errorCode)
        {
            RaiseLogInFailed(errorCode);
        }

        /// <summary>
        /// Clears the logged-in flag through RaiseLoggedOut.
        /// </summary>
        private void LoggedOutCallback()
        {
            RaiseLoggedOut();
        }




        public delegate void InternalErrorEventHandler(STClient sender, InternalErrorEventArgs e);
        public event InternalErrorEventHandler OnInternalError;

        /// <summary>
        /// Errors from the callbacks, the request thread and InitRequest are reported through here.
        /// The catch discards exceptions thrown by subscribers, so a failing handler cannot escape
        /// into the request thread or the native caller.
        /// </summary>
        internal void RaiseInternalError(String msg)
        {
            try
            {
                if (OnInternalError != null)
                {
                    OnInternalError(this, new InternalErrorEventArgs(msg));
                }
            }
            catch
            {
                ; // no action if error while raising the internal error!
            }
        }



        public delegate void StatusUpdateEventHandler(STClient sender, StatusUpdateEventArgs e);
        public event StatusUpdateEventHandler OnStatusUpdate;
  
        /// <summary>
        /// Handlers run synchronously on whatever thread invoked the native callback, and any
        /// exception they throw is discarded.
        /// </summary>
        internal void RaiseStatusUpdate(String id, String displayName, String groupName, int status, String statusDescr, int isExternal)
        {
            try
            {
                if (OnStatusUpdate != null)
                {
                    OnStatusUpdate(this, new StatusUpdateEventArgs(id, displayName, groupName, status, statusDescr, isExternal));
                }
            }
            catch
            {
                ; // no action if error while raising the event!
            }
        }




        public delegate void SubscriptionAddedEventHandler(STClient sender, SubscriptionEventArgs e);
        public event SubscriptionAddedEventHandler OnSubscriptionAdded;

        /// <summary>
        /// Same pattern: synchronous handlers, exceptions discarded.
        /// </summary>
        internal void RaiseSubscriptionAdded(String name, String resolvedName, String resolvedID)
        {
            try
            {
                if (OnSubscriptionAdded != null)
                {
                    OnSubscriptionAdded(this, new SubscriptionEventArgs(name, resolvedName, resolvedID));
                }
            }
            catch
            {
                ; // no action if error while raising the event!
            }
        }



        public delegate void SubscriptionRemovedEventHandler(STClient sender, SubscriptionEventArgs e);
        public event SubscriptionRemovedEventHandler OnSubscriptionRemoved;

        internal void RaiseSubscriptionRemoved(String name, String resolvedName, String resolvedID)
        {
            try
            {
                if (OnSubscriptionRemoved != null)
                {
                    OnSubscriptionRemoved(this, new SubscriptionEventArgs(name, resolvedName, resolvedID));
                }
            }
            catch
            {
                ; // no action if error while raising the event!
            }
        }


        public delegate void ResolveFailedEventHandler(STClient sender, SubscribeFailedEventArgs e);
        public event ResolveFailedEventHandler OnResolveFailed;

        /// <summary>
        /// The raw code and its STError cast are both passed on, so handlers can read codes the
        /// enum does not name. For example, 0x80000003 gives ST_UNAUTHORIZED, while an unlisted
        /// code gives an unnamed enum value.
        /// </summary>
        internal void RaiseResolveFailed(String name, int errorCode)
        {
            try
            {
                STError err = STError.Other;

                try
                {
                    // Casting an int to an enum never throws, so this assignment always takes
                    // effect and the catch is never reached.
                    err = (STError)errorCode;
                }
                catch
                {
                    ;
                }

                if (OnResolveFailed != null)
                {
                    OnResolveFailed(this, new SubscribeFailedEventArgs(name, errorCode, err));
                }
            }
            catch
            {
                ; // no action if error while raising the event!
            }
        }




        public delegate void LoggedInEventHandler(STClient sender, LoggedInEventArgs e);
        public event LoggedInEventHandler OnLoggedIn;

        /// <summary>
        /// The flag is set before handlers run, so a handler already sees IsLoggedIn as true; it is
        /// set even when no handler is attached.
        /// </summary>
        internal void RaiseLoggedIn(String id, String displayName, int status, String statusDescr)
        {
            try
            {
                mBolIsLoggedIn = true;

                if (OnLoggedIn != null)
                {
                    OnLoggedIn(this, new LoggedInEventArgs(id, displayName, status, statusDescr));
                }
            }
            catch
            {
                ; // no action if error while raising the event!
            }
        }




        public delegate void LogInFailedEventHandler(STClient sender, LogInFailedEventArgs e);
        public event LogInFailedEventHandler OnLogInFailed;

        /// <summary>
        /// Called from the native callback and also from ProcessRequest when login or loginAnon
        /// returns a non-zero code, so the event can arrive on either thread. The flag is cleared
        /// first in both cases.
        /// </summary>
        internal void RaiseLogInFailed(int errorCode)
        {
            try
            {
                mBolIsLoggedIn = false;

                STError err = STError.Other;

                try
                {
                    err = (STError)errorCode;
                }
                catch
                {
                    ;
                }

                if (OnLogInFailed != null)
                {
                    OnLogInFailed(this, new LogInFailedEventArgs(errorCode, err));
                }
            }
            catch
            {
                ; // no action if error while raising the event!
            }
        }




        public delegate void LoggedOutEventHandler(STClient sender, EventArgs e);
        public event LoggedOutEventHandler OnLoggedOut;

        /// <summary>
        /// Clears the flag before notifying handlers, so they already see IsLoggedIn as false.
        /// </summary>
        internal void RaiseLoggedOut()
        {
            try
            {
                mBolIsLoggedIn = false;

                if (OnLoggedOut != null)
                {
                    OnLoggedOut(this, new EventArgs());
                }
            }
            catch
            {
                ; // no action if error while raising the event!
            }
        }




        public delegate void SubscriptionsEventHandler(STClient sender, SubscriptionsEventArgs e);
        public event SubscriptionsEventHandler OnSubscriptions;

        /// <summary>
        /// The only way GetSubscriptions delivers its result: null for a native error, an empty
        /// array for no subscriptions, otherwise the decoded names.
        /// </summary>
        internal void RaiseSubscriptions(String[] subscriptions)
        {
            try
            {
                if (OnSubscriptions != null)
                {
                    OnSubscriptions(this, new SubscriptionsEventArgs(subscriptions));
                }
            }
            catch
            {
                ; // no action if error while raising the event!
            }
        }
 



        #region "request thread"

        /// <summary>
        /// Auto-reset: each wait consumes the signal, and a Set that comes before WaitOne stays
        /// pending, so a request added while the thread is busy still wakes it later.
        /// </summary>
        AutoResetEvent mEvtNewRequest         = new AutoResetEvent(false);
        /// <summary>
        /// Pending requests in arrival order, guarded by mLockRequestList; threadProc removes all
        /// of them at once.
        /// </summary>
        private List<ThreadRequest> mLstRequests = new List<ThreadRequest>();
        private Object mLockRequestList       = new Object();

        private Thread mThreadRequester = null;
        /// <summary>
        /// Cleared by stopRequestThread to end threadProc's loop; the public methods read it
        /// through IsRunning before queuing.
        /// </summary>
        private bool mBolRunning = false;

        public bool IsRunning
        {
            get
            {
                return mBolRunning;
            }
        }
        /// <summary>
        /// A request added while the thread is not running is dropped. IsRunning is checked again
        /// after the lock, so no signal is sent once stopping has begun.
        /// </summary>
        private void addRequest(ThreadRequest request)
        {
            if (IsRunning)
            {
                lock (mLockRequestList)
                {
                    mLstRequests.Add(request);
                }

                if (IsRunning)
                {
                    mEvtNewRequest.Set();
                }

            }
        }
 
        /// <summary>
        /// A running thread is stopped and joined first, so each instance has at most one request
        /// thread. mBolRunning is set before Start, so threadProc's loop condition is already true
        /// when the thread begins.
        /// </summary>
        private void startRequestThread()
        {
            if (IsRunning)
            {
                stopRequestThread();
            }

            // start the thread....
            mThreadRequester = new Thread(new ThreadStart(threadProc));
            mBolRunning = true;
            mThreadRequester.Start();
        }

        /// <summary>
        /// Order matters here. Clearing the flag makes threadProc leave after its current wait or
        /// request, clearing the list drops queued work, and Set wakes a thread blocked in WaitOne
        /// so that Join can return. Join also waits for a native call already in progress.
        /// </summary>
        private void stopRequestThread()
        {
            if (!mBolRunning && mThreadRequester == null)
            {
             
                return;
            }

            // let the thread stop
            mBolRunning = false;

            lock (mLockRequestList)
            {
                mLstRequests.Clear();
            }

            if (mThreadRequester != null)
            {
                if (mThreadRequester.IsAlive)
                {
                    mEvtNewRequest.Set();
                    // Wait till thread is finished
                    mThreadRequester.Join();
                }

                mThreadRequester = null;
            }

          }

        /// <summary>
        /// Waits only when the list looks empty, then takes the whole list under the lock and runs
        /// the copies outside it, so callers can keep adding while native calls run. An exception
        /// is reported as an internal error, and the loop keeps going.
        /// </summary>
        private void threadProc()
        {
            ThreadRequest[] requests = null;
            while (mBolRunning)
            {
                try
                {
                    // Read without the lock. If a request arrives just after this check, its Set
                    // is already pending and WaitOne returns at once; a leftover signal only
                    // causes one empty pass.
                    if (mLstRequests.Count <= 0)
                    {
                        mEvtNewRequest.WaitOne();
                    }
                    // Stopping also sets the event, so this check is what makes a woken thread
                    // exit instead of processing.
                    if (!IsRunning)
                    {
                        break;
                    }
                    requests = null;
                    lock (mLockRequestList)
                    {
                        if (mLstRequests.Count > 0)
                        {
                            requests = new ThreadRequest[mLstRequests.Count];
                            mLstRequests.CopyTo(requests);
                            mLstRequests.Clear();
                        }
                    }

                    if (requests != null)
                    {
                        for (int i = 0; i < requests.Length; i++)
                        {
                            // Checked before each request, so a stop abandons the rest of a batch
                            // already taken from the list.
                            if (IsRunning)
                            {
                                ProcessRequest(requests[i]);
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    RaiseInternalError("threadProc => Exception, but continuing: " + exc.ToString());
                }

            }
        }

        /// <summary>
        /// Runs one request on the request thread by calling the matching native export. Native
        /// results are mostly ignored; only STOP, LOGIN and LOGIN_ANON act on theirs. Exceptions
        /// are reported as internal errors.
        /// </summary>
        private void ProcessRequest(ThreadRequest request)
        {
            try
            {
                if (request == null)
                {
                    return;
                }

                int res;


                switch (request.mRequest)
                {

                    case Request.INIT:
                    {
                        // InitRequest's result is discarded here; only a load failure becomes an
                        // internal-error event.
                        InitRequest(request.DllFolder, request.JvmPath);
                    }
                    break;

                    case Request.START:
                    {
                        try
                        {
                            start();
                        }
                        catch
                        {
                            ;
                        }
                     }
                    break;

                    case Request.STOP:
                    {
                        try
                        {
                           res = stop();
                           if (res >= 0)
                           {
                               mBolIsLoggedIn = false;
                           }
                        }
                        catch
                        {
                            ;
                        }
                    }
                    break;

                    case Request.LOGIN:
                    {
                        // On 0 the credentials are kept for the Host, Username and Password
                        // properties; on any other code OnLogInFailed is raised at once from this
                        // thread.
                        res = login(request.Host, request.Username, request.Password);
                        if (res == 0)
                        {
                            mStrHost = request.Host;
                            mStrUsername = request.Username;
                            mStrPassword = request.Password;
                        }
                        else
                        {
                            this.RaiseLogInFailed(res);
                        }
                    }
                    break;

                    case Request.LOGIN_ANON:
                    {
                        // As with LOGIN, the host and username are stored only when the call
                        // returns 0.
                        res = loginAnon(request.Host, request.Username);

                        if (res == 0)
                        {
                            mStrHost = request.Host;
                            mStrUsername = request.Username;
                        }
                        else
                        {
                            this.RaiseLogInFailed(res);
                        }
                    }
                    break;

                    case Request.LOGOUT:
                    {
                        logout();
                    }
                    break;
            
                    case Request.ADD_SUBSCRIPTION:
                    {
                        addSubscription(request.SubscrName);
                    }
                    break;

                    case Request.REMOVE_SUBSCRIPTION:
                    {
                        removeSubscription(request.SubscrName);
                    }
                    break;

                    case Request.GET_SUBSCRIPTIONS:
                    {
                        this.GetSubscriptionsRequest();
                    }
                    break;

                    case Request.CLEAR_SUBSCRIPTIONS:
                    {
                        clearSubscriptions();
                    }
                    break;

                    case Request.START_CHAT:
                    {
                        startChat(request.SubscrName);
                    }
                    break;

                    case Request.SET_STATE:
                    {
                        // The STStatus value is sent as its int ordinal.
                        setState((int)request.State, request.StatusMsg);
                    }
                    break;

    
                    case Request.Other:
                    {
                        ; // do nothing
                    }
                    break;

                    default:
                    {
                        // Reached only by a Request value that is not listed above.
                        RaiseInternalError("switch (request.mMethod) => default ???");
                    }
                    break;
                }
            }
            catch (Exception e)
            {
                RaiseInternalError("ProcessRequest() => exception: " + e.ToString());
            }
       }

        /// <summary>
        /// Returns 1 without acting once a loaded JVM path is recorded. Otherwise it returns -1
        /// when the library cannot be loaded, -2 when init throws, -3 when setPath throws, and
        /// init's result in all other cases. Only the -1 path raises internal errors.
        /// </summary>
        private int InitRequest(String dllFolder, string jvmPath)
        {
            if (mStrLoadedJvmPath != "")
            {
                return 1;
            }

            // The search runs before the library is loaded; its result goes to init as a third
            // path next to the caller's jvmPath.
            String foundJvmPath = findJvm();

            this.mStrDllFolder = dllFolder;
            this.mStrJvmPath   = jvmPath;

            int res;

            try
            {
                // Loads the library by full path from the DLL folder, e.g. a folder C:\app gives
                // C:\app\ztc.dll.
                IntPtr inst = LoadLibrary(mStrDllFolder + "\\ztc.dll");

                if (inst.ToInt32() == 0)
                {
                    String path = mStrDllFolder + "\\ztc.dll";
                    RaiseInternalError("Couldn't load dll");

                    RaiseInternalError("Path: \"" + path + "\"");
                    return -1;
                }

            }
            catch
            {
                RaiseInternalError("Couldn't load dll");
                return -1;
            }

            try
            {
                res = init(mCsExceptionDelegate,
                            mCsStatusUpdateDelegate,
                            mCsSubscriptionAddedDelegate,
                            mCsSubscriptionRemovedDelegate,
                            mCsResolveFailedDelegate,
                            mCsLoggedInDelegate,
                            mCsLogInFailedDelegate,
                            mCsLoggedOutDelegate,
                                mStrJvmPath,
                                mStrDllFolder,
                                foundJvmPath
                                 );
            }
            catch
            {
                return -2;
            }

            // should be called in any case after init!!!
            try
            {
                setPath(mStrDllFolder + "\\ztc.dll");
            }
            catch
            {
                return -3;
            }
            
            //
            // jvm loaded successfully 
            // => store the path of the actually loaded jvm.dll
            //
            if (res >= 0)
            {
                try
                {
                    // If getLoadedJvm leaves the buffer empty, mStrLoadedJvmPath stays empty, and
                    // a later Init is queued and tried again instead of returning 1.
                    int    sbLen = 1000;
                    StringBuilder sb = new StringBuilder(sbLen);

                    getLoadedJvm(sb, ref sbLen);

                    this.mStrLoadedJvmPath = sb.ToString();
                }
                catch
                {
                    ;
                }
            }

            return res;
        }

        /// <summary>
        /// Runs on the request thread. A positive result is the count of names at pSubscriptions,
        /// read as ANSI strings and then re-decoded from UTF-8. An exception is swallowed without
        /// raising any event, so subscribers get nothing for that request.
        /// </summary>
        private void GetSubscriptionsRequest()
        {
            try
            {
                IntPtr pSubscriptions;
                pSubscriptions = new IntPtr();
                // get subscriptions
                int result = getSubscriptions(ref pSubscriptions);

                if (result < 0)
                {
                    // ERRORS are null !!!!
                    RaiseSubscriptions(null);
                }
                else if (result == 0)
                {
                    RaiseSubscriptions(new String[0]);
                }
                else
                {
                    // With Byte as T the element size is 1, which divides the pointer size, so the
                    // helper copies count pointers straight from the native array and reads each
                    // as an ANSI string.
                    String[] strSubscriptions = Helper.IntPtrToStringArray<Byte>(pSubscriptions, result);

                    //
                    // convert from UTF-8 to ISO-8859-1
                    //
                    for (int i = 0; i < result; i++)
                    {
                        // A null pointer in the array yields a null entry, which is passed on
                        // unconverted.
                        if (strSubscriptions[i] != null)
                        {
                            strSubscriptions[i] = Helper.Utf8StringTo1252(strSubscriptions[i]);
                        }
                    }


                    RaiseSubscriptions(strSubscriptions);
                }
            }
            catch
            {

            }

        }

        #endregion "request thread"



        private String mStrDllFolder           = "";
        private String mStrJvmPath             = "";
        /// <summary>
        /// Stays empty until InitRequest gets a path from getLoadedJvm; a non-empty value makes
        /// Init and InitRequest return 1.
        /// </summary>
        private String mStrLoadedJvmPath       = "";
        /// <summary>
        /// The host, username and password are stored only after login or loginAnon returns 0 on
        /// the request thread.
        /// </summary>
        private String mStrHost                = "";
        private String mStrUsername            = "";
        private String mStrPassword            = "";
		
        
        private Object mInitLock = new object();

 
        /// <summary>
        /// The delegates are created once, before the thread starts, and the same instances are
        /// later handed to init.
        /// </summary>
        public STClient()
        {
            mStrDllFolder = "";
            mStrJvmPath   = "";

            mCsExceptionDelegate = new csExceptionDelegate(exceptionCallback);
            mCsStatusUpdateDelegate = new csStatusUpdateDelegate(statusUpdateCallback);
            mCsSubscriptionAddedDelegate = new csSubscriptionAddedDelegate(subscriptionAddedCallback);
            mCsSubscriptionRemovedDelegate = new csSubscriptionRemovedDelegate(subscriptionRemovedCallback);
            mCsResolveFailedDelegate = new csResolveFailedDelegate(resolveFailedCallback);
             mCsLoggedInDelegate = new csLoggedInDelegate(LoggedInCallback);
            mCsLogInFailedDelegate = new csLogInFailedDelegate(LogInFailedCallback);
            mCsLoggedOutDelegate = new csLoggedOutDelegate(LoggedOutCallback);

        
            startRequestThread();

        }

        public String DllFolder
        {
            get
            {
                return mStrDllFolder;
            }
        }
        public String JvmPath
        {
            get
            {
                return mStrJvmPath;
            }
        }
        public String LoadedJvmPath
        {
            get
            {
                return mStrLoadedJvmPath;
            }
        }

        /// <summary>
        /// Held in fields for the object's lifetime, so the garbage collector does not reclaim
        /// delegates whose function pointers native code has kept.
        /// </summary>
        private csExceptionDelegate mCsExceptionDelegate;
        private csStatusUpdateDelegate mCsStatusUpdateDelegate;
        private csSubscriptionAddedDelegate mCsSubscriptionAddedDelegate;
        private csSubscriptionRemovedDelegate mCsSubscriptionRemovedDelegate;
        private csResolveFailedDelegate mCsResolveFailedDelegate;
        private csLoggedInDelegate mCsLoggedInDelegate;
        private csLogInFailedDelegate mCsLogInFailedDelegate;
        private csLoggedOutDelegate mCsLoggedOutDelegate;

        /// <summary>
        /// Set true only by RaiseLoggedIn. Set false by RaiseLogInFailed, RaiseLoggedOut and a STOP
        /// that returns a non-negative value.
        /// </summary>
        private bool mBolIsLoggedIn = false;

        public bool IsLoggedIn
        {
            get
            {
                return mBolIsLoggedIn;
            }
        }

        public String Host
        {
            get
            {
                return mStrHost;
            }
        }

        public String Username
        {
            get
            {
                return mStrUsername;
            }
        }
       
        public String Password
        {
            get
            {
                return mStrPassword;
            }
        }


        /// <summary>
        /// Search order: JAVA_HOME\jre\bin\client, then JAVA_HOME\bin\client, then jre6\bin\client
        /// under Program Files\java, then the client folder under Program Files\java whose jvm.dll
        /// has the newest creation time. Returns an empty string when nothing matches or any file
        /// call throws.
        /// </summary>
        private String findJvm()
        {
            try
            {
                // if variable JAVA_HOME exists
                // => use the jvm.dll from this location 
                String javaHome = Environment.GetEnvironmentVariable("JAVA_HOME");

                // if JAVA_HOME is set
                // => check JDK and JRE path
                if (!String.IsNullOrEmpty(javaHome))
                {
                    // check for JRE from JDK
                    if (File.Exists(javaHome + "\\jre\\bin\\client\\jvm.dll"))
                    {
                        return javaHome + "\\jre\\bin\\client\\jvm.dll";
                    }

                    // check for JRE
                    if (File.Exists(javaHome + "\\bin\\client\\jvm.dll"))
                    {
                        return javaHome + "\\bin\\client\\jvm.dll";
                    }

                }

                // JAVA_HOME is not set or does not contain java virtual machine
                // => choose one from default location
                String progFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                if (Directory.Exists(progFiles + "\\java"))
                {
                    String javaVmDir = progFiles + "\\java";

                    // jre 6 exists - use it - even if its not the newest
                    if(File.Exists(javaVmDir + "\\jre6\\bin\\client\\jvm.dll"))
                    {
                        return javaVmDir + "\\jre6\\bin\\client\\jvm.dll";
                    }

                    String latestClientDir = "";
                    DateTime latestClientDirTime = DateTime.MinValue;

                    // search for jvm.dll in the subdirectories...
                    String[] subdirs =  Directory.GetDirectories(javaVmDir, "client", SearchOption.AllDirectories); 

                    // Every folder named client at any depth is checked. Only a strictly later
                    // creation time replaces the candidate, so on a tie the first one found wins;
                    // if none holds jvm.dll, the empty string is returned.
                    foreach (String dir in subdirs)
                    {
                        if (File.Exists(dir + "\\jvm.dll") && File.GetCreationTime(dir + "\\jvm.dll") > latestClientDirTime)
                        {
                            latestClientDir = dir + "\\" + "jvm.dll";
                            latestClientDirTime = File.GetCreationTime(latestClientDir);
                        }

                    }
                    return latestClientDir;
                }
                else
                {
                    return ""; // no Java VM available
                }
            }
            catch
            {
                return "";
            }

        }




        /// <summary>
        /// Initialize the client with
        ///    - the path to the jvm.dll that should be used (no path = version tested with ST-Client)
        ///    - init() starts a thread which initializes the jvm
        ///    - for both methods (init() and start()) are callback events defined
        ///      that inform about state changes.
        /// </summary>
        /// <param name="dllFolder"></param>
        /// <param name="jvmPath"></param>
        /// <returns></returns>
        public int Init(string dllFolder, string jvmPath)
        {
            // The recorded path is checked here as well, so a caller gets 1 at once. A result of 0
            // means only that the request was queued; the outcome of init is not returned to the
            // caller.
            if (mStrLoadedJvmPath != "")
            {
                return 1;
            }

            if (!IsRunning)
            {
                   // -1156 is the value the public methods return when the request thread is not
                   // running.
                   return -1156;
            }

            ThreadRequest request = new ThreadRequest(Request.INIT);
            request.DllFolder = dllFolder;
            request.JvmPath   = jvmPath;
            addRequest(request);
   
            return 0; 
        }

        /// <summary>
        /// Start the thread that tries to login to the server
        /// </summary>
        /// <returns></returns>
        public int Start()
        {
            // Queues START; its native result is never reported back to the caller.
            if (!IsRunning)
            {
                return -1156;
            }

            ThreadRequest request = new ThreadRequest(Request.START);
            addRequest(request);

            return 0;
        }

        public int Stop()
        {
            if (!IsRunning)
            {
                return -1156;
            }

            ThreadRequest request = new ThreadRequest(Request.STOP);
            addRequest(request);

            return 0;
        }

        /// <summary>
        /// Asynchronously login to a pre-resence server
        /// !!!DONT!!! use anonymous login for normal users...
        /// </summary>
        /// <param name="host"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public int Login(String host, String username, string password)
        {
            // The password goes to the thread inside the request object. The outcome arrives
            // through OnLoggedIn or OnLogInFailed, not through this return value.
            if (!IsRunning)
            {
                return -1156;
            }

            ThreadRequest request = new ThreadRequest(Request.LOGIN);
            request.Host = host;
            request.Username = username;
            request.Password = password;
            addRequest(request);

            return 0;
        }
        /// <summary>
        ///  Asynchronously login to a pre-resence server
        ///  (only for testing!!!)
        /// </summary>
        /// <param name="host"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        public int LoginAnon(String host, String username)
        {
            if (!IsRunning)
            {
                return -1156;
            }

            ThreadRequest request = new ThreadRequest(Request.LOGIN_ANON);
            request.Host = host;
            request.Username = username;
            addRequest(request);

            return 0;
        }

        public int Logout()
        {
            if (!IsRunning)
            {
                return -1156;
            }

            ThreadRequest request = new ThreadRequest(Request.LOGOUT);
            addRequest(request);

            return 0;
        }

        /// <summary>
        /// Add - asynchronous - a subscription
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public int AddSubscription(String name)
        {
            if (!IsRunning)
            {
                return -1156;
            }

            ThreadRequest request = new ThreadRequest(Request.ADD_SUBSCRIPTION);
            request.SubscrName = name;
            addRequest(request);

            return 0;
        }

        /// <summary>
        /// Remove - asynchronously - a subscription from the 
        ///          list that contains them.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public int RemoveSubscription(String name)
        {
            if (!IsRunning)
            {
                return -1156;
            }

            ThreadRequest request = new ThreadRequest(Request.REMOVE_SUBSCRIPTION);
            request.SubscrName = name;
            addRequest(request);

            return 0;
        }

        /// <summary>
        /// Get the subscriptions asynchronously.
        /// </summary>
        /// <returns></returns>
        public int GetSubscriptions()
        {
            if (!IsRunning)
            {
                return -1156;
            }

            ThreadRequest request = new ThreadRequest(Request.GET_SUBSCRIPTIONS);
            addRequest(request);

            return 0;
        }


        private String[] GetSubscriptionsOLD()
        {
                return null;
        }

        /// <summary>
        /// Clear all subscriptions asynchronously.
        /// </summary>
        /// <returns></returns>
        public int ClearSubscriptions()
        {
            if (!IsRunning)
            {
                return -1156;
            }

            ThreadRequest request = new ThreadRequest(Request.CLEAR_SUBSCRIPTIONS);
            addRequest(request);

            return 0;
        }

        /// <summary>
        /// Start a chat with a subscribed user
        /// </summary>
        /// <returns></returns>
        public int  StartChat(string name)
        {
            if (!IsRunning)
            {
                return -1156;
            }

            // Unlike the other methods, this one also refuses with -1 when not logged in, judged
            // by the flag at call time; the flag can change before the queued request runs.
            if (!mBolIsLoggedIn)
            {
                return (int)-1;
            }


            ThreadRequest request = new ThreadRequest(Request.START_CHAT);
            request.SubscrName = name;
            addRequest(request);

            return 0;
        }

        /// <summary>
        /// Set the actual user status (dnd, available, ...).
        /// </summary>
        /// <param name="state"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public int  SetState(STStatus state, string msg)
        {
            if (!IsRunning)
            {
                return -1156;
            }

            // State and message are copied into the request; setState receives them later on the
            // request thread.
            ThreadRequest request = new ThreadRequest(Request.SET_STATE);
            request.State = state;
            request.StatusMsg = msg;
            addRequest(request);

            return 0;

        }

         
        /// <summary>
        /// Stops and joins the request thread and drops queued requests; it calls neither stop nor
        /// logout on the native side.
        /// </summary>
        public void SelfTerminate()
        {
            stopRequestThread();
        }

        /// <summary>
        /// Round-trips three strings through the native test export. StringArrayToIntPtr builds the
        /// pointer array, the export receives the pointer and size by ref, and the array is read
        /// back using the returned size, with the results written to the console.
        /// </summary>
        private void testTakesRefArrayOfMBStrings()
        {
            int        size = 3;
            String[] strArr = new String[size];

            for (int i = 0; i < size; i++)
            {
                strArr[i] = String.Format("managed str {0}", i);
            }

            IntPtr  pArr    = Helper.StringArrayToIntPtr<Byte>(strArr);

            TakesRefArrayOfMBStrings(ref pArr, ref size);

            if (size > 0)
            {
                String[] res = Helper.IntPtrToStringArray<Byte>(pArr, size);

                Console.WriteLine("\nreturned by TakesRefArrayOfMBStrings:");

                foreach (String item in res)
                {
                    Console.Write(" {0}", item);
                }

            }
            else
            {
                Console.WriteLine("Array after call is empty");
            }
            
        }




    }
}
