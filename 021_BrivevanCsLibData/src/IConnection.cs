using System;

namespace Brivevan.Cs.Lib.Data
{
	/// <summary>
	/// A connection the main window's connection status watches and reconnects.
	/// </summary>
	public interface IConnection
	{
		event EventHandler stateChanged;
		string ConnectionDescription { get; }
		string ConnectionStatus { get; }
		bool Connected { get; }
		/// <summary>Connections of one group count as one: one of them connected is enough.</summary>
		int ConnectionGroup { get; }
		bool Connect(out bool connecting);
		void Disconnect();
		void CheckConnection();
		bool AutoReconnect(out bool connecting);
	}
}
