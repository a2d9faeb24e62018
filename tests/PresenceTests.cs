/*
 * Checks the presence body formats of BroadWorksPresenceData, MobilePresenceData and RenlaRaData
 * by parsing or round-tripping them through AsBody and FromBody. It then runs a
 * PresenceDataProvider against a raw TcpListener that plays the server side: it reads the
 * SUBSCRIBE lines the provider sends and writes NOTIFY messages back. The provider passes each
 * notify on only to a registered subscriber whose Type matches.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using Brivevan.Cs.Mod.Presence.MobilePresence;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using Brivevan.Cs.Mod.Presence.RenlaRa;
using Xunit;
using BwAgentState = Brivevan.Cs.Mod.Presence.BroadWorksPresence.AgentState;
using BwCallState = Brivevan.Cs.Mod.Presence.BroadWorksPresence.CallState;

namespace Zydesk.Tests
{
    /// <summary>
    /// Presence data of the BroadWorks, mobile and RenlaRa formats (003, 015, 017) and the ZyGo
    /// presence subscription (020).
    /// </summary>
    public class PresenceTests
    {
        [Fact]
        public void BroadWorksPresenceBodyIsReadAndABadBodyGivesNull()
        {
            const string body = "<BroadWorksPresenceData><BroadWorksUserID>u1</BroadWorksUserID>" +
                "<Calls><CallEntries><CallEntry><CallId>c1</CallId><CallState>Ringing</CallState></CallEntry></CallEntries></Calls>" +
                "<CallForwardingAlways><Active>true</Active><ForwardNumber>5555</ForwardNumber><ForwardLevel>CALENDAR</ForwardLevel></CallForwardingAlways>" +
                "<DoNotDisturb><Active>true</Active><RingSplash>true</RingSplash></DoNotDisturb>" +
                "<CallCenterAgent><AgentState>Available</AgentState></CallCenterAgent></BroadWorksPresenceData>";

            // Each XML element is mapped to the property of the same name, including enum values
            // such as Ringing and CALENDAR.
            var data = BroadWorksPresenceData.FromBody(body);

            Assert.Equal("u1", data.BroadWorksUserID);
            Assert.Equal(BwCallState.Ringing, data.Calls.CallEntries[0].CallState);
            Assert.Equal("5555", data.CallForwardingAlways.ForwardNumber);
            Assert.Equal(BroadWorksPresenceData.ForwardingLevel.CALENDAR, data.CallForwardingAlways.ForwardLevel);
            Assert.True(data.DoNotDisturb.RingSplash);
            Assert.Equal(BwAgentState.Available, data.CallCenterAgent.AgentState);
            // An empty body and a body with another root element both give null rather than
            // throwing.
            Assert.Null(BroadWorksPresenceData.FromBody(""));
            Assert.Null(BroadWorksPresenceData.FromBody("<Other/>"));
        }

        [Fact]
        public void MobilePresenceKeepsTheOperatorFormat()
        {
            var sent = new MobilePresenceData { Data = new TDCMobileData("4512345678", "vpn1") };
            ((TDCMobileData)sent.Data).PhoneStateData = new TDCMobilePhoneStateData(MobilePhoneState.Busy, "4587654321", 2);

            // A round trip keeps the concrete TDCMobileData type, its MSISDN and the nested phone
            // state.
            var data = MobilePresenceData.FromBody(sent.AsBody());

            var tdc = Assert.IsType<TDCMobileData>(data.Data);
            Assert.Equal(MobilePresenceType.TDC_MOBILE_PRESENCE, data.Type);
            Assert.Equal("4512345678", tdc.MSISDN);
            Assert.Equal(MobilePhoneState.Busy, tdc.PhoneStateData.State);
            Assert.Equal("4587654321", tdc.PhoneStateData.CallingPartyNumber);
        }

        [Fact]
        public void RenlaRaAggregateIsTheBusiestPresence()
        {
            var data = new RenlaRaData("4512345678");
            // AddPresence returns true when a source's presence changes.
            Assert.True(data.AddPresence(new Presence(PresentType.UserState, PresenceState.Away)));
            data.AddPresence(new Presence(PresentType.PhoneState, PresenceState.Busy));

            var back = RenlaRaData.FromBody(data.AsBody());

            // Away from the user combined with Busy from the phone aggregates to Busy, and both
            // sources survive the round trip.
            Assert.Equal(AggregateState.Busy, back.AggregatePresence.State);
            Assert.Equal(2, back.Presence.Count);
            Assert.Equal("4512345678", back.ContactID);
        }

        sealed class Lang : PresenceDataProvider.Lang
        {
            public string ConnectionDescription => "ZyGo";
            public string Connected => "on";
            public string Disconnected => "off";
        }

        /// <summary>
        /// Keeps only the first event. Later notifies are ignored, so Id and Body cannot be
        /// overwritten once Received is set.
        /// </summary>
        sealed class Subscriber : PresenceSubscriber
        {
            public string Id, Body;
            public readonly ManualResetEventSlim Received = new ManualResetEventSlim();
            public string Type => "broadworks.presence";
            public void eventReceived(string id, string body)
            {
                if (Received.IsSet)
                    return;
                Id = id;
                Body = body;
                Received.Set();
            }
        }

        /// <summary>
        /// Collects lines up to the first empty line, each ended with '\n', matching the form the
        /// provider writes.
        /// </summary>
        static string ReadMessage(StreamReader reader)
        {
            var message = new StringBuilder();
            for (string line = reader.ReadLine(); line.Length > 0; line = reader.ReadLine())
                message.Append(line).Append('\n');
            return message.ToString();
        }

        [Fact]
        public void ZyGoSubscriptionDeliversNotifiesOfItsType()
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            try
            {
                int port = ((IPEndPoint)server.LocalEndpoint).Port;
                var provider = new PresenceDataProvider(new PresenceClient(), new Lang(), "127.0.0.1", port);
                var subscriber = new Subscriber();
                provider.RegisterSubscriber(subscriber);

                // Connect opens the TCP connection that AcceptTcpClient picks up next.
                Assert.True(provider.Connect(out bool connecting));
                Assert.True(provider.IsConnected);
                using (var socket = server.AcceptTcpClient())
                {
                    var stream = socket.GetStream();
                    // Code page 1252 is used both ways, so "æ" is one byte on the wire.
                    var reader = new StreamReader(stream, Encoding.GetEncoding(1252));
                    provider.Subscribe("broadworks.presence", "u 1");
                    // The id "u 1" is percent-encoded as "u%201" in the request line, and a
                    // subscribe carries Duration 1.
                    Assert.Equal("SUBSCRIBE broadworks.presence:u%201 ZYGO/0.1\nDuration: 1\n", ReadMessage(reader));

                    // Both messages go in one write. The first is of another type with
                    // Content-Length 3 covering "abc"; the second's 8 bytes are exactly "<a>æ</a>"
                    // in 1252, so the body split depends on Content-Length.
                    byte[] notifies = Encoding.GetEncoding(1252).GetBytes(
                        "NOTIFY other.presence:u1 ZYGO/0.1\nContent-Length: 3\n\nabc" +
                        "NOTIFY broadworks.presence:u%201 ZYGO/0.1\nContent-Length: 8\n\n<a>æ</a>");
                    stream.Write(notifies, 0, notifies.Length);
                    Assert.True(subscriber.Received.Wait(5000));
                    // Only the matching type is delivered, and its id is decoded back to "u 1".
                    Assert.Equal("u 1", subscriber.Id);
                    Assert.Equal("<a>æ</a>", subscriber.Body);

                    provider.Unsubscribe("broadworks.presence", "u 1");
                    // Unsubscribe sends the same request with Duration 0.
                    Assert.Equal("SUBSCRIBE broadworks.presence:u%201 ZYGO/0.1\nDuration: 0\n", ReadMessage(reader));
                }
                provider.Disconnect();
                Assert.False(provider.IsConnected);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void RenlaRaRepeatedPresenceIsNoChangeAndKeepsTheOtherSources()
        {
            var data = new RenlaRaData("4512345678");
            DateTime t = DateTime.UtcNow;
            // Both entries use the same timestamp t, so the repeat at 689 is identical in every
            // field.
            data.AddPresence(new Presence(PresentType.UserState, PresenceState.Away, t));
            data.AddPresence(new Presence(PresentType.PhoneState, PresenceState.Busy, t));

            // Re-adding an unchanged presence returns false, and the aggregate stays Busy because
            // the phone's presence is kept.
            Assert.False(data.AddPresence(new Presence(PresentType.UserState, PresenceState.Away, t)));
            Assert.Equal(AggregateState.Busy, data.AggregatePresence.State);
        }
    }
}
