using System;
using System.Collections.Generic;

namespace Brivevan.Common.MessageBus.Interface
{
    public interface IMessageBus
    {
        /// <summary>
        /// Event get fired when Connection changed.
        /// </summary>
        event EventHandler ConnectionChanged;

        /// <summary>
        /// Gets whether or not MessageBus is connected to ZYGO.
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// Connect asynchronously to a zygo server
        /// </summary>
        /// <param name="address">The adress to connect to</param>
        /// <param name="port">The port to connect to</param>
        void ConnectToHost(string address, int port);

        /// <summary>
        /// Disconnect from a zygo server
        /// </summary>
        void Disconnect();
    
        /// <summary>
        /// Each tuple holds type, id, data and an optional tenant, in the same order as
        /// PresenceData.
        /// </summary>
        IEnumerable<Tuple<string, string, string,int?>> GetPresenceData(int timeoutMillis);

        /// <summary>
        /// Sends a notify message
        /// </summary>
        /// <param name="type">The type of the notification</param>
        /// <param name="id">The id of the notification</param>
        /// <param name="data">The payload of the notification</param>
        void SendNotify(string type, string id, string data, int? tenantId=null);


        /// <summary>
        /// Sends a subscribe message
        /// </summary>
        /// <param name="type">The type to subscribe to</param>
        /// <param name="id">The id to subscribe to. Id may be wildcarded with asterisks.</param>
        /// <param name="tenantId">Scope of the message</param>
        /// <param name="period">The duration of the subscription</param>
        void SendSubscribe(string type, string id, int? tenantId = null, int period = Protocol.Version.Message.Subscribe.Period.Continuesly);
        
        /// <summary>
        /// Cancels a subscribe for the specified <param name="type"> and <param name="id"> in <param name="tenantId">
        /// </summary>
        void SendUnSubscribe(string type, string id, int? tenantId = null);



        /// <summary>
        /// Register the MessageBus with the specified name to the presence service
        /// </summary>
        /// <param name="serviceId"></param>
        void SetServiceIdentifier(string serviceId);
    }
}
