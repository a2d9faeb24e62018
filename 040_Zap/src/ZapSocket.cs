/*
 * Manages one TCP connection for a ZapClient controller. Connect tries to bind to an OS-chosen
 * local port, turns on TCP keep-alive and waits up to a timeout for an asynchronous connect. On
 * success it starts a listen thread and a send thread. Send only queues byte arrays; the send
 * thread writes them to the socket, while the listen thread passes each received chunk to a
 * Parser. Close takes the same lock as Connect, clears the shared mBolRunning flag that keeps both
 * threads looping, tears down the socket, joins or aborts the threads and raises the closed event
 * on each of its return paths.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using System.Collections.Generic;

namespace Zap
{
	internal class ZapSocket
	{
		
		#region private constructs
		
		private TcpClient mObjSocket;
		private SocketException mObjConnectError;

		/// <summary>
		/// Static, so it is shared by every ZapSocket instance; ConnectCallback sets it when an
		/// asynchronous connect finishes, and Close sets it to release a waiting Connect.
		/// </summary>
		static ManualResetEvent evtConnectDone = new ManualResetEvent(false);
		

        /// <summary>
        /// Held by Connect for its whole body and by Close for its teardown, so the two never
        /// change mObjSocket or the threads at the same time.
        /// </summary>
        private object mMutexClose = new object();
        /// <summary>
        /// Outgoing messages waiting for the send thread; every access locks on the queue object
        /// itself.
        /// </summary>
        private Queue<byte[]> mLstRequests = new Queue<byte[]>();
        /// <summary>
        /// Auto-reset, so several Send calls before the send thread wakes collapse into one signal;
        /// that is why SendThread drains the whole queue on each wake.
        /// </summary>
        private AutoResetEvent mEvtNewMessageQueued = new AutoResetEvent(false);
		
		private ZapClient mObjCtrl;
		private Parser mObjParser;
		private bool mBolRunning;
		private bool mBolPingCheckEnabled = true;
		
		private Thread mThrListen;
		private Thread mThrSend;
		private bool mBolIsAdmin;
		/// <summary>
		/// One receive buffer sized by bufSize; ListenThread reuses it for every Receive, and
		/// Parser is always handed this same array plus a byte count.
		/// </summary>
		private byte[]       mArrBuffer;
		private Encoding mObjEncoding;

        #endregion

		#region public constructs
		/// <summary>
		/// Nothing is opened here; the socket and threads are created only by Connect.
		/// </summary>
		public ZapSocket(ZapClient ctrl, Encoding encoding, int bufSize)
		{
			mObjCtrl = ctrl;
			mObjEncoding = encoding;
			mObjParser = new Parser(ctrl, encoding, bufSize);

			mArrBuffer = new byte[bufSize];
		}

		/// <summary>
		/// Only returns true after Connect is completed.
		/// Returns false if Close is in progress.
		/// </summary>
		public bool Connected
		{
			get 
			{
				if (mObjSocket == null) {
                    return false;
                }
                return mObjSocket.Connected;
			}
		}

        public int LocalPort
        {
            get
            {
                // Gives -1 until the socket is bound, and Connect uses that value to detect a
                // failed Bind, because exceptions from Bind are swallowed.
                if (mObjSocket == null || mObjSocket.Client == null || mObjSocket.Client.LocalEndPoint == null)
                    return -1;
                return ((IPEndPoint)mObjSocket.Client.LocalEndPoint).Port;
            }
        }
		
		public bool IsAdmin
		{
			get{return mBolIsAdmin;}
		}

		public bool PingCheckEnabled
		{
			get{return mBolPingCheckEnabled;}
			set{mBolPingCheckEnabled = value;}
		}
		
		/// <summary>
		/// Returns 1 if already running, the local port on success, -2 if binding failed, -3, -4 or
		/// -5 for the three socket errors named in the switch, -6 for other failures, -7 on timeout
		/// or an abort by Close, and otherwise the negated socket error code.
		/// </summary>
		public int Connect(string qmIP, int qmPort, int timeoutMilSecs)
		{
			if (mBolRunning){return 1;}
			
			if (mObjSocket != null) {
                mObjCtrl.RaiseDebug("ZAP: Socket not null on Connect - expect bad things");
            }
			
			if (mThrListen != null || mThrSend != null) {
                mObjCtrl.RaiseDebug("ZAP: Threads are not null - expect bad things");
            }

			try 
			{
                lock (mMutexClose)
                {
                    try
                    {
                        mObjSocket = new TcpClient();
                        // Port 0 asks the OS to choose a free port, which LocalPort then reads
                        // back.
                        mObjSocket.Client.Bind(new IPEndPoint(IPAddress.Any, 0));
                    }
                    catch
                    {
                    }

                    if (LocalPort < 0)
                    {
                        mObjCtrl.RaiseInternalError("Bind Failed: Unable to find available port to bind on");
                        mObjSocket = null;
                        return -2;
                    }


                    try
                    {
                        uint keepIDLE = 3000; //in milisecs
                        uint keepINTERVAL = 500; //in milisecs
                        // The keep-alive control takes three uints (on flag, idle time, interval),
                        // so they are packed into 12 bytes in native order; a failure is ignored
                        // and the connection goes ahead without these settings.
                        uint[] udOptionValues = new uint[3] { 1, keepIDLE, keepINTERVAL };
                        byte[] argOption = new byte[udOptionValues.Length * sizeof(uint)];
                        Buffer.BlockCopy(udOptionValues, 0, argOption, 0, argOption.Length);
                        byte[] resultOption = BitConverter.GetBytes(0);
                        mObjSocket.Client.IOControl(IOControlCode.KeepAliveValues, argOption, resultOption);
                    }
                    catch { }

                    // Clear mLstRequests in case it's not empty for some reason
                    int RequestLCount = 0;
                    // Any message left from an earlier session is dropped, so it is not sent on
                    // the new connection.
                    lock (mLstRequests)
                    {
                        RequestLCount = mLstRequests.Count;
                        mLstRequests.Clear();
                    }
                    if (RequestLCount > 0) {
                        mObjCtrl.RaiseInternalError(string.Format("Send list already contained {0} message(s), event though the socket wasn't connected yet. Clearing list.", RequestLCount));
                    }

                    try
                    {
                        mObjCtrl.RaiseDebug("ZAP: Connecting");

                        if (timeoutMilSecs <= 0) {
                            // A zero or negative timeout becomes 5000 ms; for example Connect(ip,
                            // port, 0) waits at most five seconds.
                            timeoutMilSecs = 5000;
                        }
                        // Reset first, so a Set left over from an earlier Close or callback cannot
                        // end this wait at once.
                        evtConnectDone.Reset();
                        mObjConnectError = null;

                        mObjSocket.BeginConnect(qmIP, qmPort, new AsyncCallback(ConnectCallback), this);
                        // The event is set by ConnectCallback on success or failure or by Close, so a true
                        // result alone does not prove a connection; the Connected check below
                        // tells the two apart.
                        bool connected = evtConnectDone.WaitOne(timeoutMilSecs); // wait for connection to work
                        // Rethrowing the error stored by ConnectCallback routes it into the
                        // SocketException handler below, which maps it to a return code.
                        if (connected && mObjConnectError != null) {
                            throw mObjConnectError;
                        }
                        if (connected && mObjSocket.Connected)
                        { // got it
                            mObjCtrl.RaiseDebug("ZAP: Connected - Starting threads");
                            // The flag must be true before the threads start, because each thread
                            // loops only while it is set.
                            mBolRunning = true;
                            mThrListen = new Thread(this.ListenThread);
                            mThrListen.Start();
                            mThrSend = new Thread(new ThreadStart(this.SendThread));
                            mThrSend.Start();

                            // The success value is the bound local port, which is positive, so
                            // callers can tell it apart from the negative error codes.
                            return LocalPort;
                        }
                        else
                        {
                            if (connected) {
                                mObjCtrl.RaiseDebug("ZAP: Connect aborted by Close()");
                            }
                            else {
                                mObjCtrl.RaiseDebug("ZAP: Not Connected in " + timeoutMilSecs.ToString() + " ms - Abort");
                            }

                            // The socket is closed and cleared on a timeout or abort, so the next
                            // Connect creates a fresh TcpClient.
                            if (mObjSocket != null && mObjSocket.Client != null)
                            {
                                try
                                {
                                    mObjSocket.Client.Close();
                                }
                                catch (Exception)
                                {
                                }
                            }
                            mObjSocket = null;
                            return -7;
                        }
                    }
                    catch (SocketException ex)
                    {
                        switch (ex.ErrorCode)
                        {
                            case 10061:
                                mObjCtrl.RaiseInternalError(string.Format("Conn.Ref({0}) on {1}:{2}. Server not running!!!", ex.ErrorCode, qmIP, qmPort));
                                break;
                            case 10048:
                                mObjCtrl.RaiseInternalError(string.Format("Address already in use({0}) on {1}:{2}. ???????", ex.ErrorCode, qmIP, qmPort));
                                break;
                            case 10060:
                                mObjCtrl.RaiseInternalError(string.Format("Connect Timed out({0}) on {1}:{2}. ???????", ex.ErrorCode, qmIP, qmPort));
                                break;
                            default:
                                mObjCtrl.RaiseInternalError("Connect Failed: SocketException: " + ex.ErrorCode.ToString());
                                break;
                        }

                        // If the socket is already cleared, nothing is left to close and -6 is
                        // returned instead of the mapped code.
                        if (mObjSocket == null) {
                            return -6;
                        }

                        if (mObjSocket != null && mObjSocket.Client != null)
                        {
                            try
                            {
                                mObjSocket.Client.Close();
                            }
                            catch { }
                        }
                        mObjSocket = null;

                        switch (ex.ErrorCode)
                        {
                            case 10061:
                                return -3;
                            case 10048:
                                return -4;
                            case 10060:
                                return -5;
                            default:
                                // For example, error code 10054 would be returned as -10054.
                                return -ex.ErrorCode;
                        }
                    }					
                }
                // end of lock
			}
			catch (Exception)
			{
				// Runs after the lock is released; Close goes on a new thread so that Connect
				// returns -6 without waiting for the teardown.
				mObjCtrl.RaiseDebug("ZAP: ConnectException => Close()");
				Thread closeThread = new Thread(new ThreadStart(this.Close));
				closeThread.Start();
				return -6;
			}

        }

		/// <summary>
		/// Static because it is passed as the BeginConnect callback and finds its instance through
		/// AsyncState. A socket error is stored and the event set so the waiting Connect reports it;
		/// other exceptions are swallowed so a late completion after the socket was cleared does nothing.
		/// </summary>
		private static void ConnectCallback(IAsyncResult ar)
		{
			try
			{
				ZapSocket ctrl = (ZapSocket) ar.AsyncState;
				// If Close already cleared mObjSocket, this throws a non-socket exception, which
				// the final catch drops.
				ctrl.mObjSocket.EndConnect( ar );

				evtConnectDone.Set();
			}
			catch (SocketException ex)
			{
				((ZapSocket) ar.AsyncState).mObjConnectError = ex;
				evtConnectDone.Set();
			}
			catch (Exception)
			{
			}
		}

		public void Close()
		{
            
			mObjCtrl.RaiseDebug("ZAP: Close - begin");
			// This first check needs no lock, so a repeated Close still reports closed without
			// waiting on mMutexClose.
			if (!mBolRunning && mObjSocket == null)
			{
				mObjCtrl.RaiseDebug("ZAP: PreMutex: Already closed - Raising closed Event");
				mObjCtrl.RaiseClosed();
				return;
			}

			// Must come before taking mMutexClose, because a Connect that is waiting on the event
			// holds that lock until the wait ends.
			try{evtConnectDone.Set();}catch(Exception){}//release a Connect that is still waiting
			
			lock(mLstRequests){mLstRequests.Clear();}
			
			lock (mMutexClose)
			{
				// Checked again inside the lock because another Close may have finished while this
				// one was waiting.
				if (!mBolRunning && mObjSocket == null)
				{
					mObjCtrl.RaiseDebug("ZAP: InMutex: Already closed - Raising closed Event");
					mObjCtrl.RaiseClosed();
					return;
				}
				
				if (!mBolRunning)
					mObjCtrl.RaiseInternalError("ZAP: Close(): WARN: mBolRunning was false, but socket is NOT null. continuing close attempt");

				mBolRunning = false;
				// Wakes the send thread from its 30-second wait so it sees mBolRunning is false
				// and leaves its loop.
				mEvtNewMessageQueued.Set();
				
				if (mObjSocket != null && mObjSocket.Client != null)
				{
					mObjCtrl.RaiseDebug("ZAP: Close => Shutdown");

					// Shutdown, Disconnect and Close each have their own try, so one failing step
					// does not skip the ones after it.
					try 
					{
						mObjSocket.Client.Shutdown(SocketShutdown.Both);
					}
					catch (Exception e)
					{
						mObjCtrl.RaiseInternalError("mObjSocket.Client.Shutdown(both) => exception, but moving on: " + e.ToString());
					}
					try 
					{
						if (mObjSocket != null && mObjSocket.Client != null)
						{
							mObjCtrl.RaiseDebug("ZAP: Close => Disconnect");
							mObjSocket.Client.Disconnect(true);
						}
					}
					catch (Exception e)
					{
						mObjCtrl.RaiseInternalError("mObjSocket.Client.Disconnect(true) => exception, but moving on: " + e.ToString());
					}
					try
					{
						if (mObjSocket != null && mObjSocket.Client != null)
						{
							mObjCtrl.RaiseDebug("ZAP: Close => Close Socket");
							mObjSocket.Client.Close();
						}
					}
					catch (Exception e)
					{
						mObjCtrl.RaiseInternalError("mObjSocket.Client.Close() => exception, but moving on: " + e.ToString());
					}

					mObjSocket = null;
				}
				
				if (mThrListen != null)
				{
					try
					{
						if (mThrListen.IsAlive)
						{
							// Each thread gets 100 ms to exit by itself, and is then aborted.
							if (mThrListen.Join(100))
							{
								mObjCtrl.RaiseDebug("Listen thread Joined (1)");
							}
							else
							{
								mObjCtrl.RaiseDebug("Listen thread did not join. Forcing exit");
								try {mThrListen.Abort();}catch(Exception e){ mObjCtrl.RaiseInternalError("mThrListen.Abort => exception: " + e.ToString());}
							}
						}
					}
					catch (Exception e)
					{
						mObjCtrl.RaiseInternalError("mThrListen.Join() => exception: " + e.ToString());
						try {if (mThrListen != null && mThrListen.IsAlive){mThrListen.Abort();}} 
						catch(Exception e1){mObjCtrl.RaiseInternalError("mThrListen.Abort() => exception: " + e1.ToString());}
					}
					mThrListen = null;
				}

				if (mThrSend != null)
				{
					try
					{
						if (mThrSend.IsAlive)
						{
							if (mThrSend.Join(100))
							{
								mObjCtrl.RaiseDebug("¨Send thread Joined");
							}
							else
							{
								mObjCtrl.RaiseDebug("Send thread did not join. Forcing exit");
								try{mThrSend.Abort();}catch(Exception e){mObjCtrl.RaiseInternalError("mThrSend.Abort() => exception_1: " + e.ToString());}
							}
						}
					}
					catch (Exception e)
					{
						mObjCtrl.RaiseInternalError("mThrSend.Join() => exception: " + e.ToString());
						try{if (mThrSend != null && mThrSend.IsAlive){mThrSend.Abort();}} 
						catch(Exception e1){mObjCtrl.RaiseInternalError("mThrSend.Abort() => exception_2: " + e1.ToString());}
					}
					mThrSend = null;
				}
				
				mObjCtrl.RaiseDebug("ZAP: Raising closed Event_3!");
				mObjCtrl.RaiseClosed();
			}
		}

		public int Send(byte[] msg)
		{
			// A message is refused with -2 unless the connection is fully up (running, socket
			// present, both threads created) and the message is non-empty.
			if (!mBolRunning || mObjSocket == null || mThrListen == null || mThrSend == null  || msg == null || msg.Length <= 0)
			{
				return -2;
			}

			lock(mLstRequests)
			{
				try 
				{
					if (mObjCtrl.IsSockTesting && msg.Length != 17) //trash async msgs for sock tests
                        mObjCtrl.RaiseTestOnlySockRecv(mObjCtrl.Encoding.GetString(msg));
                    
                    // The array itself is queued, not a copy, so changes the caller makes before
                    // it is sent will be sent.
                    mLstRequests.Enqueue(msg);
				} 
				catch (Exception e) {e.ToString();}
			}

			// Returns -3 only when signalling the send thread fails; the message stays queued.
			if (!mEvtNewMessageQueued.Set())
			{
				return -3;
			}

			return 0;
		}

		// SendThread
		// Wait for new message
		//   Send message (Socket lock)
		private void SendThread()
		{
			while (mBolRunning)
			{
				try
				{
					byte[] msg;
								
					// The Count read outside the lock is only a hint; it is checked again under
					// the lock before Dequeue, and msg stays null if the queue was emptied
					// meanwhile.
					while (mLstRequests.Count > 0 && mBolRunning)
					{
						try 
						{
							msg = null;
							lock(mLstRequests)
                            {
                                if (mLstRequests.Count > 0)
                                    msg = mLstRequests.Dequeue();
                            }

							if (msg != null && msg.Length > 0 && mBolRunning)
							{
								mObjSocket.Client.Send(msg);
							}
						}
						catch (SocketException e)
						{
							// Errors are logged only while running, so send failures caused by
							// Close tearing down the socket stay quiet.
							if (mBolRunning)
							{
								mObjCtrl.RaiseDebug(" *** SendThread SocketException: " + e.ErrorCode.ToString() + "\r\n");
							}
						}
						catch (Exception e)
						{
							if (mBolRunning)
							{
								mObjCtrl.RaiseDebug(" *** SendThread Exception: " + e.ToString() + "\r\n");
							}
						}
					}
					
					if (mBolRunning)
					{
						// Any Send sets the event, so a 30-second timeout means nothing was queued
						// in that time.
						bool waitForNewMsg = mEvtNewMessageQueued.WaitOne(30000, false);
						if (!waitForNewMsg && mBolRunning)
						{
						    if (PingCheckEnabled)
						    {
						        mObjCtrl.RaiseDebug("ZAP:  *** SendThread Nothing sent within the last 30 seconds => Close (should have sent 3 Pong msgs)\r\n");
						        // Close is started on its own thread because Close joins and may
						        // abort this send thread.
						        Thread closeThread = new Thread(new ThreadStart(this.Close));
						        closeThread.Start();
						    }
						    else
						    {
						        mObjCtrl.RaiseDebug("ZAP:  *** Socket: PingCheck disabled ***\r\nExpect logoff from server unless disabled there as well...\r\n\r\n");	
						    }
						}
					}
				}
				catch(Exception)
				{}
			}
		}

		private void ListenThread()
		{
			while (mBolRunning)
			{
				try
				{
                    // Blocks until data arrives; a count of 0 means the peer ended the stream.
                    int count = mObjSocket.Client.Receive(mArrBuffer);

                    if (count > 0)
                    {
                        // Only the first count bytes of the shared buffer hold data from this
                        // read.
                        mObjParser.Parse(mArrBuffer, count);
                    }
                    else
                    {
                        mObjCtrl.RaiseDebug("ListenThread: Connection Closed");

                        if (mBolRunning)
                        {
                            mObjCtrl.RaiseDebug("ListenThread: Calling Close1");
                            // Close runs on a new thread and this thread returns, so Close is not
                            // joining or aborting the thread it runs on.
                            Thread closeThread = new Thread(new ThreadStart(this.Close));
                            closeThread.Start();
                            return;
                        }

                        // Close() may be waiting for us to join, so just go ahead and exit if not running
                    }
				}
				catch (System.Threading.ThreadAbortException){
                    mObjCtrl.RaiseDebug("ListenThread: ABORT EXC");
                    if (mBolRunning) {
                        mObjCtrl.RaiseDebug("ListenThread: ABORT EXC - RUNNING");
                    } else {
                        mObjCtrl.RaiseDebug("ListenThread: ABORT EXC - NOT RUNNING");
                    }
                }
				catch (SocketException e)
				{
					int errCode = e.ErrorCode;

                    // Socket errors are also raised when Close shuts the socket down under a
                    // blocking Receive; in that case mBolRunning is already false and the loop
                    // just ends.
                    mObjCtrl.RaiseDebug("ListenThread: Connection Closed Badly. Socket errorCode: " + errCode.ToString());
					if (mBolRunning)
					{
						mObjCtrl.RaiseDebug("ListenThread: Calling Close2");
						Thread closeThread = new Thread (new ThreadStart (this.Close));
						closeThread.Start();
						return;
					}
					
					// Close() may be waiting for us to join, so just go ahead and exit if not running
								
				}
				catch (Exception e)
				{
					string msg = e.ToString();

					mObjCtrl.RaiseDebug("ListenThread: Exception: " + msg);
					// Any other exception, for example from Parser, closes the connection while
					// running; after Close has begun, the thread simply exits.
					if (mBolRunning)
					{
						mObjCtrl.RaiseDebug("ZAP: ListenThread: Calling Close3");
						Thread closeThread = new Thread (new ThreadStart (this.Close));
						closeThread.Start();
						return;
					}
					
					// Close() may be waiting for us to join, so just go ahead and exit if not running
				}
			}
			mObjCtrl.RaiseDebug("ListenThread: EXIT");
		}
		#endregion

	}
}
