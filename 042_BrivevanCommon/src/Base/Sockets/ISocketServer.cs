/*
 * Contract for a listening server. BeginListen starts it, two ManualResetEvents cover startup
 * failure and activation, and properties report the bound address, port and state.
 */
using System;
using System.Net.Sockets;
using System.Threading;

namespace Brivevan.Common.Base.Sockets {
	public interface ISocketServer : IDisposable {
		event EventHandler Closed;
		event EventHandler Disposed;
		ManualResetEvent StartupFailure { get; }
		ManualResetEvent ActivatedEvent { get; }
		bool IsBound { get; }
		bool IsListening { get; }
		string ListeningAddress { get; }
		int ListeningPort { get; }
		void BeginListen();
		void Close();
	}
}
