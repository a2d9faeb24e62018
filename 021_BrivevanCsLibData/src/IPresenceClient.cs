/*
 * Contract for a presence connection: connect to a host and port, subscribe, unsubscribe and
 * notify by type and id, poll string triples within a timeout, and disconnect.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Data
{
    public interface IPresenceClient
    {
        bool Connected { get; }

        event EventHandler ConnectionChanged;

        void ConnectToHost(string address, int port);

        void SendSubscribe(string type, string id);

        void SendUnSubscribe(string type, string id);

        void SendNotify(string type, string id, string data);

        IEnumerable<Tuple<string, string, string>> GetPresenceData(int timeoutMillis);

        void Disconnect();
    }
}
