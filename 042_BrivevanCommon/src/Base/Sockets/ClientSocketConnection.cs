/*
 * Wraps one accepted socket for text messaging. The constructor sets the socket options and
 * optional TCP keep-alive, picks the encoding and gets the message buffer and its reader from the
 * socket options. BeginReceive starts a loop in which each completed receive appends its bytes to
 * messageBuffer, raises DataReceived and arms the next receive; zero bytes or an error disposes
 * the connection. Sends are asynchronous, and SendAndClose disposes once its send completes.
 * Dispose shuts the socket, frees the buffer and raises Disposed.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using NLog;

namespace Brivevan.Common.Base.Sockets
{
	/// <summary>
	/// One client accepted by SocketServer. Received bytes go into the message buffer from the
	/// socket options and are read back through SocketReader. (Ported from
	/// Brivevan.Cs.Lib.Net.Sockets.ClientSocketConnection.)
	/// </summary>
	public class ClientSocketConnection : IClientSocketConnection
	{
		private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

		private const int BufferSize = 4096;

		private readonly Encoding encoding;

		private Socket socket;

		/// <summary>
		/// One buffer is reused for every receive; only one receive is pending at a time, because
		/// the next starts after the previous one is handled.
		/// </summary>
		private readonly byte[] receiveBuffer = new byte[BufferSize];

		private StringConstructor messageBuffer;

		private readonly SocketStringReader socketreader;

		private bool disposed;

		private readonly string remoteEndPoint;

		private bool shutdownSet;

		public bool IsDisposed => disposed;

		public ISocketStringReader SocketReader => socketreader;

		public string RemoteEndpoint => remoteEndPoint;

		public event EventHandler Disposed;

		internal event EventHandler DataReceived;

		public ClientSocketConnection(Socket socket, ISocketOptions socketOptions)
		{
			// Captured up front, so logging, ToString and equality still work after socket is set
			// to null.
			remoteEndPoint = socket.RemoteEndPoint.ToString();
			this.socket = socket;
			this.socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);

			if (socketOptions.KeepAliveSettings != null && socketOptions.KeepAliveSettings.UseKeepAlive)
			{
				this.socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
				// Twelve bytes holding three 4-byte unsigned values: on/off (1 turns it on), idle
				// time and interval in milliseconds, the layout KeepAliveValues takes.
				byte[] keepAliveValues = new byte[Marshal.SizeOf(0U) * 3];
				BitConverter.GetBytes(1U).CopyTo(keepAliveValues, 0);
				BitConverter.GetBytes(socketOptions.KeepAliveSettings.KeepAliveTimeInMilSec).CopyTo(keepAliveValues, Marshal.SizeOf(0U));
				BitConverter.GetBytes(socketOptions.KeepAliveSettings.KeepAliveIntervalInMilSec).CopyTo(keepAliveValues, Marshal.SizeOf(0U) * 2);
				socket.IOControl(IOControlCode.KeepAliveValues, keepAliveValues, null);
			}

			// Without a configured encoding, Windows-1252 is used, with "?" replacing characters
			// it cannot map in either direction.
			this.encoding = socketOptions.Encoding ?? Encoding.GetEncoding(1252, new EncoderReplacementFallback("?"), new DecoderReplacementFallback("?"));
			// The buffer and reader are made together, so SocketReader reads what HandleReceive
			// appends.
			socketOptions.CreateMessagingBuffer(out this.messageBuffer, out this.socketreader);
		}

		public void BeginReceive()
		{
			try
			{
				// Once closed, this returns quietly instead of throwing.
				if (disposed || socket == null || shutdownSet || !socket.Connected)
				{
					return;
				}
				socket.BeginReceive(receiveBuffer, 0, receiveBuffer.Length, SocketFlags.None, HandleReceive, this);
			}
			catch (Exception ex)
			{
				_logger.Warn(ex, "BeginReceive error, Closing");
				Dispose();
			}
		}

		private void HandleReceive(IAsyncResult ar)
		{
			if (disposed || socket == null || shutdownSet)
			{
				return;
			}
			try
			{
				int bytesRead = socket.EndReceive(ar);
				// Zero bytes means the remote side closed the connection.
				if (bytesRead > 0)
				{
					// Only the bytesRead bytes are appended; the rest of receiveBuffer holds stale
					// data from earlier reads.
					messageBuffer.Append(receiveBuffer, 0, bytesRead);
					LogReceived(bytesRead);
					DataReceived?.Invoke(this, EventArgs.Empty);
					// The next receive is armed only after this data is appended, so bytes reach
					// the buffer in order.
					BeginReceive();
				}
				else
				{
					Dispose();
				}
			}
			catch (Exception ex)
			{
				_logger.Warn(ex, "Socket EndReceive error, closing socket");
				Dispose();
			}
		}

		public void Send(string message)
		{
			if (socket != null && !shutdownSet && socket.Connected)
			{
				Send(encoding.GetBytes(message), false);
				_logger.Trace("Data Send ({0}): {1}", remoteEndPoint, message);
			}
			else
			{
				Dispose();
			}
		}

		public void SendAndClose(string message)
		{
			if (socket != null && !shutdownSet && socket.Connected)
			{
				// With close true, HandleSend disposes after the send completes, even when EndSend
				// fails.
				Send(encoding.GetBytes(message), true);
			}
			else
			{
				Dispose();
			}
		}

		private void Send(byte[] bytes, bool close)
		{
			try
			{
				socket.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, ar => HandleSend(ar, close), this);
			}
			catch (Exception innerException)
			{
				// Failures in starting a send are thrown, wrapped; failures in completing it are
				// only logged in HandleSend.
				throw new Exception("Could not send data", innerException);
			}
		}

		private void HandleSend(IAsyncResult ar, bool close)
		{
			try
			{
				if (!disposed && (close || !shutdownSet))
				{
					socket.EndSend(ar);
				}
			}
			catch (Exception ex)
			{
				_logger.Warn(ex, "Could not send data");
			}
			finally
			{
				if (close)
				{
					Dispose();
				}
			}
		}

		public void Close()
		{
			// Set first, so pending receive callbacks return early and Send no longer sends.
			shutdownSet = true;
			try
			{
				socket?.Shutdown(SocketShutdown.Both);
			}
			catch (Exception ex)
			{
				_logger.Debug(ex, "Close, socket.shutdown error");
			}
			try
			{
				socket?.Close();
			}
			catch (Exception ex)
			{
				_logger.Debug(ex, "Close, socket.close error");
			}
			// Cleared, so the checks elsewhere treat the connection as gone.
			socket = null;
		}

		public void Dispose()
		{
			// Runs at most once. Close also sets shutdownSet, so after a direct Close call this
			// does nothing and Disposed is not raised.
			if (!disposed && !shutdownSet)
			{
				Close();
				messageBuffer?.Dispose();
				messageBuffer = null;
				_logger.Debug("ClientSocketConnection disposed ({0})", remoteEndPoint);
				disposed = true;
				Disposed?.Invoke(this, EventArgs.Empty);
			}
		}

		protected bool Equals(ClientSocketConnection other)
		{
			// Two connections are equal when their remote endpoint strings, address and port,
			// match.
			return string.Equals(remoteEndPoint, other.remoteEndPoint);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			return obj.GetType() == GetType() && Equals((ClientSocketConnection)obj);
		}

		public override int GetHashCode()
		{
			return remoteEndPoint?.GetHashCode() ?? 0;
		}

		public override string ToString()
		{
			return remoteEndPoint;
		}

		protected void LogReceived(int length)
		{
			if (_logger.IsTraceEnabled)
			{
				// Decodes only the bytes just received, and only when trace logging is on.
				_logger.Trace("Data Received ({0}) (len:{1}): {2}", remoteEndPoint, length, encoding.GetString(receiveBuffer, 0, length));
			}
		}
	}
}
