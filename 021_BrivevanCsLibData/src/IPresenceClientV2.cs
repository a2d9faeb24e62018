using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Data
{
	/// <summary>
	/// Contract for a client that exchanges presence data, keyed by type, id and optional tenant,
	/// with a presence server.
	/// </summary>
	public interface IPresenceClientV2
	{
		/// <summary>
		/// Tells if the client is currently connected to a server
		/// </summary>
		bool Connected
		{
			// Callers can watch ConnectionChanged to learn when this value changes, rather than
			// polling.
			get;
		}

		/// <summary>
		/// Event that will be raised when connection state changes
		/// </summary>
		event EventHandler ConnectionChanged;

		/// <summary>
		/// Connect to the remote client
		/// </summary>
		/// <param name="address">The host name or IP address as a string</param>
		/// <param name="port">The host listening port</param>
		void ConnectToHost(string address, int port);

		/// <summary>
		/// Disconnect from the server
		/// </summary>
		void Disconnect();

		/// <summary>
		/// Query the presence server for info about this type
		/// </summary>
		/// <param name="timeoutMillis"></param>
		/// <returns>Collection of tuples of type/id/data/tenant</returns>
		IEnumerable<Tuple<string, string, string, int?>> GetPresenceData(int timeoutMillis);

		/// <summary>
		/// Notify the presence server about some type/id data
		/// </summary>
		/// <param name="type"></param>
		/// <param name="id"></param>
		/// <param name="data"></param>
		void SendNotify(string type, string id, string data, int? tenantId = null);

		/// <summary>
		/// Subscribe to the determined information from the server
		/// </summary>
		/// <param name="type"></param>
		/// <param name="id"></param>
		void SendSubscribe(string type, string id, int? tenantId = null);

		/// <summary>
		/// Unsubscribe from the determined information from the server
		/// </summary>
		/// <param name="type"></param>
		/// <param name="id"></param>
		void SendUnSubscribe(string type, string id, int? tenantId = null);

		/// <summary>
		/// Add a service identifier to presence client request
		/// </summary>
		/// <param name="serviceId"></param>
		void SetServiceIdentifier(string serviceId);

		/// <summary>
		/// Add an auth token to presence client request
		/// </summary>
		/// <param name="authToken"></param>
		void SetAuthToken(string authToken);
	}
}
