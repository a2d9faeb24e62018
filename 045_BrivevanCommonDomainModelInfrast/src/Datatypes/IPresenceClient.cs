/*
 * Contract for a presence client that connects to a host, raises an event when the connection
 * changes, sends notify, subscribe and unsubscribe messages, and reads presence entries back.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Common.Domain.Model.Infrastructure.Datatypes
{
    public interface IPresenceClient
    {
        event EventHandler ConnectionChanged;

        bool Connected { get; }

        void ConnectToHost(string address, int port);
        void Disconnect();

        void SendNotify(string type, string id, string data);
        void SendSubscribe(string type, string id);
        void SendUnSubscribe(string type, string id);
        /// <summary>
        /// Each entry comes back as a string triple, with the wait bounded in milliseconds.
        /// </summary>
        IEnumerable<Tuple<string, string, string>> GetPresenceData(int timeoutMillis);
    }
}
