/*
 * Wraps an accepted socket as one client connection that receives continuously into a shared
 * message buffer and sends encoded strings asynchronously. The constructor sets socket options,
 * picks the text encoding and gets the message buffer and reader from the socket options. After
 * that, BeginReceive starts a loop. Each completed receive appends its bytes to the buffer, raises
 * DataReceived and posts the next receive. A zero-byte read or any socket error ends in Dispose.
 * Dispose closes the socket, releases the buffer and raises Disposed once.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Net.Sockets
{
	public class ClientSocketConnection : IDisposable
	{
		private const string logId = "ClientSocketConnection";

		private Encoding encoding;

		private Socket socket;

		/// <summary>
		/// Reused for every receive, so its contents are valid only until the next BeginReceive.
		/// </summary>
		private byte[] receiveBuffer = new byte[BufferSize];

		private const int BufferSize = 4096;

		private StringConstructor messageBuffer;

		private SocketStringReader socketreader;

		/// <summary>
		/// Set only in OnDisposed; Dispose and OnDisposed check it so that teardown and the
		/// Disposed event happen at most once.
		/// </summary>
		private bool disposed;

		private readonly string remoteEndPoint;

		/// <summary>
		/// Set at the start of Close so that receive and send callbacks still in flight return
		/// without touching the socket.
		/// </summary>
		private bool shutdownSet;

		public bool IsDisposed => disposed;

		public SocketStringReader SocketReader => socketreader;

		public string RemoteEndpoint => remoteEndPoint;

		public event EventHandler Disposed;

		internal event EventHandler DataReceived;

		public ClientSocketConnection(Socket socket, ISocketOptions socketOptions)
		{
			// The endpoint text is captured here because Close later nulls the socket, while
			// ToString, Equals and logging still need it.
			remoteEndPoint = socket.RemoteEndPoint.ToString();
			this.socket = socket;
			this.socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, optionValue: true);

			if (socketOptions.KeepAliveSettings != null && socketOptions.KeepAliveSettings.UseKeepAlive)
			{
				this.socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, optionValue: true);

				// Marshal.SizeOf(0U) is 4, so the buffer is 12 bytes with three uint slots at
				// offsets 0, 4 and 8. The keep-alive time is written at offsets 0 and 4, and the
				// interval at offset 8.
				byte[] array = new byte[Marshal.SizeOf(0U) * 3];
				BitConverter.GetBytes(socketOptions.KeepAliveSettings.KeepAliveTimeInMilSec).CopyTo(array, 0);
				BitConverter.GetBytes(socketOptions.KeepAliveSettings.KeepAliveTimeInMilSec).CopyTo(array, Marshal.SizeOf(0U));
				BitConverter.GetBytes(socketOptions.KeepAliveSettings.KeepAliveIntervalInMilSec).CopyTo(array, Marshal.SizeOf(0U) * 2);

				socket.IOControl(IOControlCode.KeepAliveValues, array, null);
			}

			this.encoding = socketOptions.Encoding;
			// With no encoding configured, code page 1252 is used, and characters it cannot map
			// become "?" in both directions.
			this.encoding = this.encoding ?? Encoding.GetEncoding(1252, new EncoderReplacementFallback("?"),	new DecoderReplacementFallback("?"));
			socketOptions.CreateMessagingBuffer(out this.messageBuffer, out this.socketreader);
		}

		public void BeginReceive()
		{
			try
			{
				// Returns without posting a receive once the connection is torn down, which is how
				// the receive loop stops.
				if (disposed || socket == null || shutdownSet || !socket.Connected)
				{
					return;
				}
				socket.BeginReceive(receiveBuffer, 0, receiveBuffer.Length, SocketFlags.None, HandleReceive, this);
			}
			catch (Exception ex)
			{
				Log.LogExceptionLowLevel(logId, "BeginReceive error, Closing", ex);
				Dispose();
			}
		}

		private void HandleReceive(IAsyncResult ar)
		{
			if (disposed || socket == null || shutdownSet || !socket.Connected)
			{
				return;
			}
			try
			{
				int bytesReceived = socket.EndReceive(ar);
				if (bytesReceived > 0)
				{
					// Only the first bytesReceived bytes are valid, since the buffer is reused; data is
					// appended before DataReceived so handlers see it.
					messageBuffer.Append(receiveBuffer, 0, bytesReceived);
					if (this.DataReceived != null)
					{
						this.DataReceived(this, null);
					}
					LogReceived(bytesReceived);
					// LogReceived runs before this call because it decodes receiveBuffer, which
					// the next receive overwrites.
					BeginReceive();
				}
				else
				{
					// A read of zero bytes means the remote side closed its end, so the connection
					// is torn down.
					Dispose();
				}
			}
			catch (Exception ex)
			{
				Log.LogExceptionTopLevel(logId, "Socket EndReceive error, closing socket", ex);
				Dispose();
			}
		}

		public void Send(string message)
		{
			// When the socket is gone or shut down, the connection is disposed and the message is
			// dropped without raising an error.
			if (socket != null && !shutdownSet && socket.Connected)
			{
				Send(encoding.GetBytes(message));
				LogSend(message);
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
				SendAndClose(encoding.GetBytes(message));
				LogSend(message);
			}
			else
			{
				Dispose();
			}
		}

		protected void Send(byte[] bytes)
		{
			try
			{
				socket.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, HandleSend, this);
			}
			catch (Exception innerException)
			{
				// Only errors raised while starting the send surface here; errors on completion
				// are handled in HandleSend.
				throw new SocketSendException("Could not send data", innerException);
			}
		}

		protected void SendAndClose(byte[] bytes)
		{
			try
			{
				socket.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, HandleSendAndClose, this);
			}
			catch (Exception innerException)
			{
				throw new SocketSendException("Could not send data", innerException);
			}
		}

		private void HandleSend(IAsyncResult ar)
		{
			try
			{
				if (!disposed && !shutdownSet)
				{
					socket.EndSend(ar);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
				Log.LogExceptionLowLevel(logId, "Socket EndSend error, closing socket", ex);
				Dispose();
			}
		}

		private void HandleSendAndClose(IAsyncResult ar)
		{
			try
			{
				if (!disposed)
				{
					socket.EndSend(ar);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
			}
			finally
			{
				// The connection is disposed whether or not EndSend succeeded, so it closes after
				// the final message.
				Dispose();
			}
		}

		public void Close()
		{
			try
			{
				shutdownSet = true;
				socket?.Shutdown(SocketShutdown.Both);
				// Disconnect(true) runs after Shutdown. Errors from either are logged, and the
				// Close and Dispose below still run.
				socket?.Disconnect(true);
			}
			catch (Exception ex)
			{
				Log.LogExceptionLowLevel(logId, "Close, socket.shutdown error: ", ex);
			}
			try
			{
				socket?.Close();
                socket?.Dispose();
			}
			catch (Exception ex)
			{
				Log.LogExceptionLowLevel(logId, "Close, socket.close error: ", ex);
			}
			socket = null;
		}

		public void Dispose()
		{
			// If Close was called directly, the message buffer is still released and Disposed
			// is raised.
			if (!disposed)
			{
				Close();

				if (this.messageBuffer != null)
				{
					messageBuffer.Dispose();
					messageBuffer = null;
				}
				OnDisposed(EventArgs.Empty);
			}
		}

		private void OnDisposed(EventArgs e)
		{
			if (!disposed)
			{
				// Runs from Dispose only, so the log line and the event come after the socket is
				// closed and the buffer is released.
				Log.LogDEBUG(logId, string.Format("ClientSocketConnection disposed ({0}", remoteEndPoint), null);
				disposed = true;
				if (this.Disposed != null)
				{
					this.Disposed(this, e);
				}
			}
		}

		protected bool Equals(ClientSocketConnection other)
		{
			// Two connections count as equal when their remote address and port text match, even
			// if they are different socket objects.
			return string.Equals(remoteEndPoint, other.remoteEndPoint);
		}

		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			if (obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((ClientSocketConnection)obj);
		}

		public override int GetHashCode()
		{
			// Agrees with Equals; a null endpoint hashes to 0.
			return (remoteEndPoint?.GetHashCode()).GetValueOrDefault();
		}

		public override string ToString()
		{
			return remoteEndPoint;
		}

		protected void LogReceived(int length)
		{
			if (Log.DebugEnabled)
			{
				Log.LogDEBUG("ClientSocketConnection.Receive", string.Format("Data Received ({0}) (len:{1}): {2}", remoteEndPoint, length, encoding.GetString(receiveBuffer, 0, length)),
					null);
			}
		}

		protected void LogSend(string message)
		{
			if (Log.DebugEnabled)
			{
				// The message is encoded a second time here only to report its byte length.
				Log.LogDEBUG("ClientSocketConnection.Send", string.Format("Data Send ({0}) (len:{1}): {2}", remoteEndPoint, encoding.GetBytes(message).Length, message),
					null);
			}
		}
	}
	public class KeepAliveSettings
	{
        /// <summary>
        /// The defaults are 7200000 ms, which is two hours idle, and a 1000 ms probe interval.
        /// UseKeepAlive defaults to false, so these defaults apply only once it is enabled.
        /// </summary>
        public uint KeepAliveTimeInMilSec { get; set; } = 7200000u;

		public uint KeepAliveIntervalInMilSec { get; set; } = 1000u;

		public bool UseKeepAlive { get; set; }
	}
}
