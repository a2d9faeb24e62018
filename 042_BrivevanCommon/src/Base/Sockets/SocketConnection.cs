using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Timers;
using Brivevan.Common.Utilities.Threading;
using NLog;

namespace Brivevan.Common.Base.Sockets
{
	/// <summary>
	/// TCP client connection. Received bytes go into a StringConstructor that is read through
	/// SocketReader. If monitored, a shared timer disposes connections that have dropped.
	/// (Ported from Brivevan.Cs.Lib.Net.Sockets.SocketConnection.)
	/// </summary>
	public class SocketConnection : IDisposable
	{
		private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

		private static readonly Timer monitortimer;
		private static readonly List<SocketConnection> connections = new List<SocketConnection>();
		private static readonly List<SocketConnection> closedconnections = new List<SocketConnection>();

		private readonly bool monitorConnection;
		private readonly string socketLineSeperator;
		private string hostaddress;
		private int hostport;
		private bool closing;
		private bool isclosed = true;
		private Socket socket;
		private StringConstructor messageBuffer;
		private SocketStringReader socketreader;

		protected byte[] receiveBuffer = new byte[4096];

		public SocketConnection(string socketLineSeperator, Encoding encoding, bool monitorConnection)
		{
			this.monitorConnection = monitorConnection;
			// A null encoding falls back to code page 1252 with '?' replacement both ways.
			this.Encoding = encoding ?? Encoding.GetEncoding(1252, new EncoderReplacementFallback("?"), new DecoderReplacementFallback("?"));
			this.socketLineSeperator = socketLineSeperator;
			this.Name = "SocketConnection";
		}

		/// <summary>
		/// All connections share one timer: a connection found disconnected on one tick is disposed
		/// on the next, about 5 s later.
		/// </summary>
		static SocketConnection()
		{
			monitortimer = new Timer { AutoReset = false, Interval = 5000 };
			monitortimer.Elapsed += WorkerWrapper.PrepareTimerElapsed(monitortimer_Elapsed).Invoke;
		}

		private static void monitortimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			using (ZyLock.Lock(closedconnections, "SocketConnection.monitortimer_Elapsed (closedconnections)"))
			{
				closedconnections.ForEach(sc => sc.Dispose());
				closedconnections.Clear();
				using (ZyLock.Lock(connections, "SocketConnection.monitortimer_Elapsed (connections)"))
				{
					closedconnections.AddRange(connections.FindAll(sc => !sc.IsConnected));
					connections.RemoveAll(sc => !sc.IsConnected);
					if (connections.Count > 0 || closedconnections.Count > 0)
					{
						monitortimer.Start();
					}
				}
			}
		}

		private static void MonitorConnection(SocketConnection sc)
		{
			using (ZyLock.Lock(connections, "SocketConnection.MonitorConnection (connections)"))
			{
				if (!connections.Contains(sc))
				{
					connections.Add(sc);
					monitortimer.Start();
				}
			}
		}

		public string Name { get; protected set; }

		public Encoding Encoding { get; }

		public SocketStringReader SocketReader => socketreader;

		public virtual bool IsConnected => socket != null && socket.Connected;

		public event EventHandler Closed;
		public event EventHandler Disposed;

		public void ConnectToHost(string hostAddress, int hostPort)
		{
			if (hostPort == 0)
			{
				_logger.Warn("hostPort was zero => abort");
				return;
			}
			this.hostaddress = hostAddress;
			this.hostport = hostPort;

			// The new buffer and reader replace the old ones before the old buffer is disposed.
			StringConstructor oldMessageBuffer = messageBuffer;
			messageBuffer = CreateStringConstructor(this.Encoding);
			socketreader = CreateSocketStringReader(messageBuffer, socketLineSeperator);
			oldMessageBuffer?.Dispose();

			using (ZyLock.Lock(connections, "SocketConnection.ConnectToHost (connect)"))
			{
				socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				closing = false;
				try
				{
					if (IPAddress.TryParse(hostAddress, out IPAddress ipaddress))
					{
						socket.Connect(ipaddress, hostPort);
					}
					else
					{
						socket.Connect(Dns.GetHostEntry(hostAddress).AddressList, hostPort);
					}
					_logger.Debug("Connected to {0}, {1} ({2})", hostaddress, hostport, this);
					if (monitorConnection)
					{
						MonitorConnection(this);
					}
					isclosed = false;
				}
				catch (Exception ex)
				{
					TraceLogger.LogTrace(ToString(), hostaddress);
					throw new Exception(string.Format("{0}.Connect error, Could not connect to {1}, {2}", Name, hostaddress, hostport), ex);
				}
			}
			BeginReceive();
		}

		public int Send(string message)
		{
			return Send(Encoding.GetBytes(message));
		}

		/// <summary>
		/// Returns the number of bytes sent, or -1 on any exception.
		/// </summary>
		public int Send(byte[] bytes)
		{
			try
			{
				return socket.Send(bytes);
			}
			catch (Exception ex)
			{
				if (!closing)
				{
					_logger.Warn(ex, string.Format("{0}.Send error, Could not send data to {1}, {2}", Name, hostaddress, hostport));
				}
				return -1;
			}
		}

		/// <summary>
		/// Keeps one receive outstanding; HandleReceive calls this again after every non-empty read.
		/// </summary>
		protected virtual void BeginReceive()
		{
			try
			{
				socket.BeginReceive(receiveBuffer, 0, receiveBuffer.Length, SocketFlags.None, HandleReceive, socket);
			}
			catch (Exception ex)
			{
				if (!closing)
				{
					_logger.Warn(ex, string.Format("{0}.BeginReceive error, Closing connection to {1}, {2}", Name, hostaddress, hostport));
					Close();
				}
			}
		}

		private void HandleReceive(IAsyncResult result)
		{
			try
			{
				int bytesRead = ((Socket)result.AsyncState).EndReceive(result);
				// A read of 0 bytes means the peer has closed its side.
				if (bytesRead > 0)
				{
					messageBuffer.Append(receiveBuffer, 0, bytesRead);
					LogReceived(bytesRead);
					BeginReceive();
				}
				else
				{
					Close();
				}
			}
			catch (Exception ex)
			{
				if (!closing)
				{
					_logger.Warn(ex, string.Format("{0}.EndReceive error, Closing connection to {1}, {2}", Name, hostaddress, hostport));
					Close();
				}
			}
		}

		protected virtual void LogReceived(int length)
		{
			if (_logger.IsTraceEnabled)
			{
				_logger.Trace("Data Received ({0}): {1}", length, Encoding.GetString(receiveBuffer, 0, length));
			}
		}

		/// <summary>
		/// Closes the socket, then disposes the buffer (which wakes a blocked reader), then raises
		/// Disposed.
		/// </summary>
		public virtual void Dispose()
		{
			Close();
			messageBuffer?.Dispose();
			messageBuffer = null;
			Disposed?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Closed is raised at most once until the next successful connect.
		/// </summary>
		public void Close()
		{
			using (ZyLock.Lock(connections, "SocketConnection.Close (close)"))
			{
				if (socket == null)
				{
					return;
				}
				closing = true;
				try
				{
					socket.Shutdown(SocketShutdown.Both);
				}
				catch (Exception ex)
				{
					_logger.Debug(ex, "Shutdown socket failed");
				}
				try
				{
					socket.Close();
				}
				catch (Exception ex)
				{
					_logger.Debug(ex, "Close socket failed");
				}
				socket = null;
			}
			if (!isclosed)
			{
				isclosed = true;
				Closed?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Lets a subclass choose the buffer that received bytes are collected in.
		/// </summary>
		protected virtual StringConstructor CreateStringConstructor(Encoding enc)
		{
			return new StringConstructor(enc);
		}

		/// <summary>
		/// Lets a subclass choose the reader that SocketReader hands out.
		/// </summary>
		protected virtual SocketStringReader CreateSocketStringReader(StringConstructor stringconstructor, string lineseperator)
		{
			return new DynamicStringReader(stringconstructor, lineseperator);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
