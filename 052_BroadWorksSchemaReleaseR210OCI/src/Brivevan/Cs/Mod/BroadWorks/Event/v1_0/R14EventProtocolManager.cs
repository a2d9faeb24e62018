/*
 * Turns the HTTP body of an incoming R14 Xsi event into a BroadWorksSchema.Release.R14.Event for
 * the base HTTP protocol manager. It returns null whenever the body cannot be parsed. It also
 * holds constants for the eventData type names and a sample event document.
 */
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;

namespace Brivevan.Cs.Mod.BroadWorks.Event.v1_0
{
    public class R14EventProtocolManager : HttpProtocolManager<BroadWorksSchema.Release.R14.Event>
    {
        /// <summary>
        /// Logs the raw body at low level, then deserializes it with the throwing variant so that
        /// parse errors reach the catch below. Callers get null instead of an exception for any
        /// failure.
        /// </summary>
        protected override BroadWorksSchema.Release.R14.Event GenerateBroadWorksEventMessage(HTTPProtocolManager.HTTPMessage message)
        {
            try
            {
                BwLog.LogOkcomLowLevel("Broadworks Data: " + message.Body);
                return (BroadWorksSchema.Release.R14.Event) SerializeManager.DeserializeObjectThrows(message.Body,
                    typeof (BroadWorksSchema.Release.R14.Event), new System.Text.UTF8Encoding(false));
            }
            catch (System.Exception exp)
            {
                // An empty or null body fails without any log entry and still yields null.
                if (!string.IsNullOrEmpty(message.Body))
                {
                    BwLog.LogExceptionLowLevel(
                        "Error parsing broadworks event message. Data: " + message.Body, exp);
                }
            }
            return null;
        }


        /// <summary>
        /// The EventTypeNames class contains string constants which the generated broadworks event assemblies uses to type the eventData.
        /// </summary>
        internal static class EventTypeNames
        {
            /// <summary>
            /// These values match the xsi1:type attribute written on eventData; TestEvent's
            /// eventData, for example, carries the CallEvent value.
            /// </summary>
            internal const string CallEvent = "xsi:CallEvent";
            internal const string CallCenterQueueEvent = "xsi:CallCenterQueueEvent";
            internal const string SubscriptionTerminatedEvent = "xsi:SubscriptionTerminatedEvent";
            internal const string VoiceMailMessageEvent = "xsi:VoiceMailMessageEvent";
        }

        #region TestEvent
        /// <summary>
        /// A complete Event document in the shape GenerateBroadWorksEventMessage deserializes,
        /// holding one CallEvent in eventData. It declares UTF-8 and binds the xsi1 prefix to the
        /// XML Schema instance namespace, so the type attributes on eventData and endPoint can be
        /// resolved.
        /// </summary>
        public const string TestEvent = @"<?xml version=""1.0"" encoding=""UTF-8""?>
                                        <Event xmlns=""http://schema.broadsoft.com/xsi-events"" xmlns:xsi1=""http://www.w3.org/2001/XMLSchema-instance"">
                                            <sequenceNumber>10</sequenceNumber>
                                            <subscriberId>testUser1@lab.example</subscriberId>
                                            <applicationId>demotest</applicationId>
                                            <subscriptionId>83cc9204-097c-41b4-a336-01d66da06be0</subscriptionId>
                                            <targetId>testUser3@lab.example</targetId>
                                            <eventData xsi1:type=""xsi:CallEvent"" xmlns:xsi=""http://schema.broadsoft.com/xsi-events"">
                                                <eventName>CallSessionEvent</eventName>
                                                <call>
                                                    <callId>callhalf-101409:0</callId>
                                                    <extTrackingId>660:2</extTrackingId>
                                                    <personality>Terminator</personality>
                                                    <callState>Alerting</callState>
                                                    <remoteParty>
                                                        <name>test User2</name>
                                                        <address>tel:3731</address>
                                                        <userId>testUser2@lab.example</userId>
                                                        <callType>Group</callType>
                                                    </remoteParty>
                                                    <addressOfRecord>5550100002@lab.example</addressOfRecord>
                                                    <endPoint xsi1:type=""xsi:AccessEndpoint"">
                                                        <addressOfRecord>5550100002@lab.example</addressOfRecord>
                                                    </endPoint>
                                                    <appearance>1</appearance>
                                                    <startTime>1278925908234</startTime>
                                                </call>
                                            </eventData>
                                        </Event>";


        #endregion
    }
}
