/*
 * Sets up the HTTP event listener for R21.0. The listener port, the HTTP protocol parser and a
 * subscriber bound to the same endpoint are passed to the generic base manager. Construction also
 * runs one sample event through the same two-step deserialization used for real events. Any error
 * there is only logged, so the manager is still created.
 */
using System;
using System.Net;
using System.Text;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Lib.Xml;

namespace Brivevan.Cs.Mod.BroadWorks.Event.R21_0
{
		internal class HttpEventManager : BaseBwhttpEventManager<BroadWorksSchema.Release.R21_0.BaseEvent, BroadWorksSchema.Release.R21_0.EventPackage>
		{
				private readonly BroadWorksConnectConfig _connectConfig;

				/// <summary>
				/// The endpoint's port becomes the listening port. The full endpoint goes to the
				/// subscriber, which builds the callback URL given to the server from it.
				/// </summary>
				public HttpEventManager(BroadWorksConnectConfig connectConfig, IPEndPoint listningAddress, bool allwaysCloseConnection)
						: base(listningAddress.Port, new HttpEventProtocolManager(), new HttpEventSubscriber(connectConfig, listningAddress), allwaysCloseConnection)
				{
						_connectConfig = connectConfig;
						// Runs after the base constructor, so the tenant id used in its warning
						// log is already stored.
						PrepareSerialization();
				}

				private void PrepareSerialization()
				{
						try
						{
								UTF8Encoding encoding = new UTF8Encoding(false);
								// A fixed sample XSP event wrapping a subscription event. It
								// exists only to be parsed here.
								string xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><xsp:event xmlns:xsp=\"http://schema.broadsoft.com/XspXMLInterface\" version=\"21.0\"><requestId>1:2</requestId><xsp:payload><xsi:Event xsi1:type=\"xsi:SubscriptionEvent\" xmlns:xsi=\"http://schema.broadsoft.com/xsi\" xmlns:xsi1=\"http://www.w3.org/2001/XMLSchema-instance\"><xsi:eventID>438e61cf-cfbd-4cbc-8fb2-564c2daa8967</xsi:eventID><xsi:sequenceNumber>1</xsi:sequenceNumber><xsi:userId>admin@pbx.example@pbx.example</xsi:userId><xsi:externalApplicationId>AppBWuser03@pbx.example</xsi:externalApplicationId><xsi:subscriptionId>5fe2358b-cf9d-436c-b1c5-4838f9a53388</xsi:subscriptionId><xsi:channelId>1e928ee9-fa71-4389-9323-a3666576f8cf</xsi:channelId><xsi:targetId>user03@pbx.example</xsi:targetId><xsi:eventData xsi1:type=\"xsi:CallSubscriptionEvent\" /></xsi:Event></xsp:payload></xsp:event>";
								// First step: the wrapper's payload is pulled out as raw XML, just
								// as CtiProtocolManager does for live events.
								string payloadXml = ((BroadWorksSchema.Release.R21_0.Event)SerializeManager.DeserializeObject(xml, typeof(BroadWorksSchema.Release.R21_0.Event), encoding)).payload.OuterXml;
								// Second step: the payload becomes a BaseEvent. The result is
								// thrown away; the parse itself is the point of the call.
								BroadWorksSchema.Release.R21_0.BaseEvent baseEvent = (BroadWorksSchema.Release.R21_0.BaseEvent)SerializeManager.DeserializeObject(payloadXml, typeof(BroadWorksSchema.Release.R21_0.BaseEvent), encoding);
						}
						catch (Exception e)
						{
								BwLog.LogWarningLowLevel("Could not prepare serialization. Ex: " + e.Message, _connectConfig.TenantId);
						}
				}
		}
}
