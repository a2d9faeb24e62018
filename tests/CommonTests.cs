using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Brivevan.Common.Base.Sockets;
using Brivevan.Common.Domain.Model.Business.ContactCenter.Channels;
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Forwarding;
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network;
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues;
using Brivevan.Common.Domain.Model.Infrastructure.ServiceManager;
using Brivevan.Common.MessageBus.Interface;
using Brivevan.Common.Multitenancy.Config;
using Xunit;
using static Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.OpeningHourExceptionEnums;

namespace Zydesk.Tests
{
    public class CommonTests
    {
        private class EchoHandler : SocketServer.ISocketServerConnectionHandler
        {
            public readonly ManualResetEvent Closed = new ManualResetEvent(false);

            public void NewClientConnection(IClientSocketConnection connection) { }

            public void NewClientData(IClientSocketConnection connection)
            {
                // The cast relies on the server giving each connection an UncontroledStringReader.
                var reader = (UncontroledStringReader)connection.SocketReader;
                try
                {
                    // ReadLine throws DataNotReadyException until a full line is there, and the
                    // partial data stays for the next call. Example: "hel" only throws; after
                    // "lo\r\n" the next call reads "hello" and sends "echo:hello".
                    connection.Send("echo:" + reader.ReadLine() + "\r\n");
                    // The line that was read is removed only after the reply is sent.
                    reader.RemoveReadContent();
                }
                catch (StringConstructorUncontroled.DataNotReadyException)
                {
                }
            }

            /// <summary>
            /// Signals the test when the server notices that the client closed.
            /// </summary>
            public void ClosedClientConnection(IClientSocketConnection connection) => Closed.Set();
        }

        [Fact]
        public void SocketServerHandsLinesToHandlerAndReportsClosedClient()
        {
            var listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            listener.Bind(new IPEndPoint(IPAddress.Loopback, 0));
            var handler = new EchoHandler();
            var server = new SocketServer(listener, handler, new DefaultSocketOptions());
            server.BeginListen();
            Assert.True(server.ActivatedEvent.WaitOne(5000));

            // "\r\n" is the line delimiter, so the client's ReadLine returns the echo without it.
            var client = new SocketConnection("\r\n", Encoding.UTF8, false);
            client.ConnectToHost("127.0.0.1", server.ListeningPort);
            // The sleep splits the line across two sends, so the handler first sees an incomplete
            // line.
            client.Send("hel");
            Thread.Sleep(200);
            client.Send("lo\r\n");
            Assert.Equal("echo:hello", client.SocketReader.ReadLine());
            client.Dispose();
            // Disposing the client must lead to ClosedClientConnection within 5 seconds.
            Assert.True(handler.Closed.WaitOne(5000));
            server.Dispose();
        }

        [Fact]
        public void OpeningRuleRoundTripsThroughDataContract()
        {
            var serializer = new DataContractSerializer(typeof(OpeningRule));
            // 24 December 2024 is a Tuesday, which FromDay must give back after the round trip;
            // IsOpen is never set and is expected false.
            var rule = new OpeningRule { From = new DateTime(2024, 12, 24, 8, 0, 0), To = new DateTime(2024, 12, 24, 12, 0, 0), Priority = 2, Recurrence = Recurrence.Yearly };
            var stream = new MemoryStream();
            serializer.WriteObject(stream, rule);
            // The stream is rewound, since writing left its position at the end.
            stream.Position = 0;
            var copy = (OpeningRule)serializer.ReadObject(stream);
            Assert.Equal(Recurrence.Yearly, copy.Recurrence);
            Assert.Equal(DayOfWeek.Tuesday, copy.FromDay);
            Assert.False(copy.IsOpen);
        }

        [Fact]
        public void ChannelRoundTripsThroughDataContractAsUnhandled()
        {
            var serializer = new DataContractSerializer(typeof(AudioChannel));
            var channel = new AudioChannel { Id = "c1", Type = ChannelType.Audio, Direction = ChannelDirection.Incoming, State = ChannelState.Queued };
            var stream = new MemoryStream();
            serializer.WriteObject(stream, channel);
            stream.Position = 0;
            var copy = (AudioChannel)serializer.ReadObject(stream);
            Assert.Equal("c1", copy.Id);
            // IsBeingHandled is never set, and the copy must report false.
            Assert.False(copy.IsBeingHandled);
        }

        [Fact]
        public void DepartmentSettingsRoundTripThroughDataContract()
        {
            var serializer = new DataContractSerializer(typeof(ForwardingDepartmentSettings));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, new ForwardingDepartmentSettings { Name = "Sales", DatabaseHost = "db1", DatabasePort = 1433 });
            stream.Position = 0;
            var copy = (ForwardingDepartmentSettings)serializer.ReadObject(stream);
            Assert.Equal("Sales", copy.Name);
            Assert.Equal("db1", copy.DatabaseHost);
            Assert.Equal(1433, copy.DatabasePort);
        }

        [Fact]
        public void CsvImportKnowsTheInfoColumnByItsLowercaseKey()
        {
            Assert.True(DirectorySyncCsvField.IsValid("info"));
        }

        [Fact]
        public void LicenceResponseCarriesStatusCodeAndMessage()
        {
            // The outer response carries NoLicense and one sub-response carries LicenseExpired for
            // "chat" with count 5; the message texts checked below are never passed in.
            var response = new Response("7", "License", new List<BaseSubResponse> { new LicenseResponse(LicenseStatusCode.LicenseExpired, "chat", 5) }, LicenseStatusCode.NoLicense);
            var serializer = new XmlSerializer(typeof(Response));
            var writer = new StringWriter();
            serializer.Serialize(writer, response);
            string xml = writer.ToString();
            // NoLicense is expected to be written as number 1 with the text "No license found".
            Assert.Contains("<StatusCode>1</StatusCode>", xml);
            Assert.Contains("<Message>No license found</Message>", xml);

            var copy = (Response)serializer.Deserialize(new StringReader(xml));
            // The single sub-response must come back as LicenseResponse, not as its base type.
            var licence = Assert.IsType<LicenseResponse>(Assert.Single(copy.SubResponses));
            Assert.Equal(LicenseStatusCode.LicenseExpired, licence.StatusCode);
            Assert.Equal("License has expired", licence.Message);
            Assert.Equal(5, licence.Count);
        }

        /// <summary>
        /// Reads header lines until the blank line that ends a ZYGO header block, and returns them
        /// without that blank line.
        /// </summary>
        private static List<string> ReadZygoMessage(StreamReader reader)
        {
            var lines = new List<string>();
            for (var line = reader.ReadLine(); line.Length > 0; line = reader.ReadLine())
            {
                lines.Add(line);
            }
            return lines;
        }

        [Fact]
        public void MessageBusRegistersSubscribesAndQueuesNotifies()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var bus = new MessageBus(Encoding.UTF8, true, "chat");
            // ConnectToHost runs on a task because it returns only after the peer's ACK, which
            // this thread has to send.
            var connect = Task.Run(() => bus.ConnectToHost("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                var reader = new StreamReader(peer.GetStream(), Encoding.UTF8);
                // UTF8Encoding(false) writes no byte order mark, so the peer's first bytes are the
                // ACK line itself.
                var writer = new StreamWriter(peer.GetStream(), new UTF8Encoding(false)) { AutoFlush = true };
                Assert.Equal(new[] { "REGISTER chat ZYGO/0.2" }, ReadZygoMessage(reader));
                // The blank line ends the ACK; a max version of 0.2 is expected to select ZygoV2.
                writer.Write("ACK chat ZYGO/0.2\nMaxVersion: 0.2\nMaxBodySize: 4096\n\n");
                Assert.True(connect.Wait(10000));
                Assert.True(bus.IsReady);
                Assert.Equal(ProtocolVersion.ZygoV2, bus.ZygoVersion);

                // Topic, user and tenant 3 become "presence:alice" in the request line and a
                // TenantID header; Duration 1 is expected as well.
                bus.SendSubscribe("presence", "alice", 3);
                var subscribe = ReadZygoMessage(reader);
                Assert.Equal("SUBSCRIBE presence:alice ZYGO/0.2", subscribe[0]);
                Assert.Contains("Duration: 1", subscribe);
                Assert.Contains("TenantID: 3", subscribe);

                // Content-Length 5 matches the body "Away!".
                writer.Write("NOTIFY presence:bob ZYGO/0.2\nContent-Length: 5\nTenantID: 3\n\nAway!");
                var data = bus.GetPresenceData(5000).ToList();
                // Each notify becomes a tuple of topic, user, body and tenant id.
                Assert.Equal(Tuple.Create("presence", "bob", "Away!", (int?)3), Assert.Single(data));
            }
            bus.Disconnect();
        }

        [Fact]
        public void ConfigValueEncryptionRoundTripsOnlyWithSameSalt()
        {
            // Non-ASCII text checks that characters survive encryption.
            string encrypted = DatabaseConfig.EncryptWithSalt("chat text ÅÄÖ", "tenant-salt");
            Assert.NotEqual("chat text ÅÄÖ", encrypted);
            Assert.Equal("chat text ÅÄÖ", DatabaseConfig.DecryptWithSalt(encrypted, "tenant-salt"));
            // A wrong salt may throw or give different text; in the second case Assert.Equal
            // throws, so ThrowsAny covers both.
            Assert.ThrowsAny<Exception>(() => Assert.Equal("chat text ÅÄÖ", DatabaseConfig.DecryptWithSalt(encrypted, "other-salt")));
        }

        [Fact]
        public void XmlStringConstructorEndsAtRootClosingTagPastChildNamedAlike()
        {
            var xml = new XMLStringConstructor(Encoding.UTF8);
            // The root Event has a child whose name begins the same way, and a second document
            // follows with nothing between them.
            byte[] data = Encoding.UTF8.GetBytes("<Event><EventData>x</EventData></Event><Ping/>");
            xml.Append(data, 0, data.Length);
            // Each Read must return one complete root element, ending at the root's closing tag
            // and not at the child's.
            Assert.Equal("<Event><EventData>x</EventData></Event>", xml.Read());
            Assert.Equal("<Ping/>", xml.Read());
        }
    }
}
