/*
 * Extends the first presence client contract: notify, subscribe, unsubscribe and returned entries
 * can carry an optional tenant id, and the client also takes a service identifier and an auth
 * token.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Common.Domain.Model.Infrastructure.Datatypes
{
    public interface IPresenceClientV2
    {
        event EventHandler ConnectionChanged;
        bool Connected { get; }
        void ConnectToHost(string address, int port);
        void Disconnect();
        void SendNotify(string type, string id, string data, int? tenantId = null);
        /// <summary>
        /// A caller who leaves out the tenant id passes null, and one who leaves out the period
        /// passes 1.
        /// </summary>
        void SendSubscribe(string type, string id, int? tenantId = null, int period = 1);
        void SendUnSubscribe(string type, string id, int? tenantId = null);
        
        IEnumerable<Tuple<string, string, string, int?>> GetPresenceData(int timeoutMillis);

        void SetServiceIdentifier(string serviceId);
        void SetAuthToken(string authToken);
    }
}
