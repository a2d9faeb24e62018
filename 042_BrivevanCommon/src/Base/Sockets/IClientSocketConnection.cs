/*
 * Contract for one client connection: start receiving, send text and optionally close, read input
 * through SocketReader, and report disposal.
 */
using System;

namespace Brivevan.Common.Base.Sockets {
	public interface IClientSocketConnection : IDisposable {
		event EventHandler Disposed;
		bool IsDisposed { get; }
		ISocketStringReader SocketReader { get; }
		string RemoteEndpoint { get; }
		void BeginReceive();
		void Send(string message);
		void SendAndClose(string message);
		void Close();
	}
}
