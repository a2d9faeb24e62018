/*
 * Sets up the HTTP side of R20 event delivery by handing the base event manager three things: the
 * port to listen on, an HttpEventProtocolManager that turns request bodies into BaseEvent objects,
 * and an HttpEventSubscriber that subscribes with the listener's address as its contact. After the
 * base constructor has run, the connect config is stored and a one-time sample deserialization is
 * performed.
 */
using System;
using System.Net;
using System.Text;
using BroadWorksSchema.Release.R20_0;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Logging;
using Brivevan.Cs.Mod.BroadWorks.Mod;

namespace Brivevan.Cs.Mod.BroadWorks.Event.R20_0
{
    internal class HttpEventManager : BaseBwhttpEventManager<BaseEvent, EventPackage>
    {
        private readonly BroadWorksConnectConfig _connectConfig;

        /// <summary>
        /// listningAddress is used twice: its port for the listener and the full endpoint as the
        /// contact address given to the subscriber. _connectConfig is assigned before
        /// PrepareSerialization because that method's warning uses its tenant id.
        /// </summary>
        public HttpEventManager(BroadWorksConnectConfig connectConfig, IPEndPoint listningAddress, bool allwaysCloseConnection)
            : base(
                listningAddress.Port,
                new HttpEventProtocolManager(),
                new HttpEventSubscriber(connectConfig, listningAddress),
                allwaysCloseConnection)
        {
            _connectConfig = connectConfig;
            PrepareSerialization();
        }

        /// <summary>
        /// Deserializes a fixed sample event envelope and then its payload as BaseEvent, discarding
        /// both results; any exception is caught and logged as a warning, so construction
        /// continues.
        /// </summary>
        private void PrepareSerialization()
        {
            try
            {
                Encoding encoding = new UTF8Encoding(false);

                const string message = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><xsp:event xmlns:xsp=\"http://schema.broadsoft.com/XspXMLInterface\" version=\"20.0\"><requestId>1:2</requestId><xsp:payload><xsi:Event xsi1:type=\"xsi:SubscriptionEvent\" xmlns:xsi=\"http://schema.broadsoft.com/xsi\" xmlns:xsi1=\"http://www.w3.org/2001/XMLSchema-instance\"><xsi:eventID>438e61cf-cfbd-4cbc-8fb2-564c2daa8967</xsi:eventID><xsi:sequenceNumber>1</xsi:sequenceNumber><xsi:userId>operator@pbx.example@pbx.example</xsi:userId><xsi:externalApplicationId>AppBWuser03@pbx.example</xsi:externalApplicationId><xsi:subscriptionId>5fe2358b-cf9d-436c-b1c5-4838f9a53388</xsi:subscriptionId><xsi:channelId>1e928ee9-fa71-4389-9323-a3666576f8cf</xsi:channelId><xsi:targetId>user03@pbx.example</xsi:targetId><xsi:eventData xsi1:type=\"xsi:CallSubscriptionEvent\" /></xsi:Event></xsp:payload></xsp:event>";
                var evt = SerializeManager.DeserializeObject<BroadWorksSchema.Release.R20_0.Event>(message, encoding);

                SerializeManager.DeserializeObject<BaseEvent>(evt.payload.OuterXml, encoding);
            }
            catch (Exception e)
            {
                BwLog.LogWarningLowLevel("Could not prepare serialization. Ex: " + e.Message, _connectConfig.TenantId);
            }
        }
    }
}
