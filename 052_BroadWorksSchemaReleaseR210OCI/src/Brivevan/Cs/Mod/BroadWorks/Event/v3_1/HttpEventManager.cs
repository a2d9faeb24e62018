/*
 * Runs an HTTP listener for R17_sp4 events: it pairs HttpEventProtocolManager and
 * HttpEventSubscriber on the listening port and warms up XML deserialization while the manager is
 * being constructed.
 */
using System.Net;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;

namespace Brivevan.Cs.Mod.BroadWorks.Event.v3_1
{
    class HttpEventManager : BaseBwhttpEventManager<BroadWorksSchema.Release.R17_sp4.BaseEvent, BroadWorksSchema.Release.R17_sp4.EventPackage >
    {

        public HttpEventManager(BroadWorksConnectConfig connectConfig, IPEndPoint listningAddress,  bool allwaysCloseConnection)
            : base(listningAddress.Port, new HttpEventProtocolManager(), new HttpEventSubscriber(connectConfig, listningAddress), allwaysCloseConnection)
        {
            // Runs in the constructor so that the first real event does not pay the setup cost; a
            // failure here does not stop construction.
            PrepareSerialization();
        }

        /// <summary>
        /// Deserializes an embedded sample envelope, then deserializes its payload's OuterXml as a
        /// BaseEvent, the same envelope-then-payload steps CtiProtocolManager uses. Both results
        /// are discarded.
        /// </summary>
        void PrepareSerialization()
        {
            try
            {
                var encoding = new System.Text.UTF8Encoding(false);
                //This is used to create the serialization dlls for faster processing
                SerializeManager.DeserializeObject(
                    ((BroadWorksSchema.Release.R17_sp4.Event)SerializeManager.DeserializeObject( 
                    @"<?xml version=""1.0"" encoding=""UTF-8""?><xsp:event xmlns:xsp=""http://schema.broadsoft.com/XspXMLInterface"" version=""17.0""><requestId>1:2</requestId><xsp:payload><xsi:Event xsi1:type=""xsi:SubscriptionEvent"" xmlns:xsi=""http://schema.broadsoft.com/xsi"" xmlns:xsi1=""http://www.w3.org/2001/XMLSchema-instance""><xsi:eventID>438e61cf-cfbd-4cbc-8fb2-564c2daa8967</xsi:eventID><xsi:sequenceNumber>1</xsi:sequenceNumber><xsi:userId>admin@pbx.example@pbx.example</xsi:userId><xsi:externalApplicationId>DemoBWuser03@pbx.example</xsi:externalApplicationId><xsi:subscriptionId>5fe2358b-cf9d-436c-b1c5-4838f9a53388</xsi:subscriptionId><xsi:channelId>1e928ee9-fa71-4389-9323-a3666576f8cf</xsi:channelId><xsi:targetId>user03@pbx.example</xsi:targetId><xsi:eventData xsi1:type=""xsi:CallSubscriptionEvent"" /></xsi:Event></xsp:payload></xsp:event>", typeof(BroadWorksSchema.Release.R17_sp4.Event), encoding, null, null)).payload.OuterXml,
                    typeof(BroadWorksSchema.Release.R17_sp4.BaseEvent),
                    encoding, null, null);
            }
            catch (System.Exception ex)
            {
                // Any exception is reduced to a low-level warning, so the manager can still be
                // used without the warm-up.
                BwLog.LogWarningLowLevel("Could not prepare serialization. Ex: " + ex.Message);
            }
        }

    }
}
