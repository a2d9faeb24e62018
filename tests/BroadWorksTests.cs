/*
 * Checks that the call control, do-not-disturb, forwarding and refresh calls post XML bodies to
 * the expected proxy paths and read the proxy's replies, and that some OCI schema classes keep
 * certain nested elements through an XmlSerializer round trip. The nested Proxy opens an
 * HttpListener on a free loopback port and answers the first request with a fixed status and
 * reply. It stores that request's path and body, and each test deserializes the stored body as the
 * request type it expects. The schema tests use no network: RoundTrip reads a literal document
 * into its class and writes it out again, and the assertions read the rewritten XML.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Zy;
using Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallControlRequests;
using Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallForwardingRequests;
using Brivevan.Cs.Mod.BroadWorks.Zy.Requests.DoNotDisturbRequests;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using Xunit;
using DoNotDisturb = Brivevan.Cs.Mod.BroadWorks.Zy.DoNotDisturb;
using Oci = BroadWorksSchema.Release.R21_0.OCI;

namespace Zydesk.Tests
{
    /// <summary>
    /// BroadWorks call control through the proxy (052 Zy layer), as 014's CallControllerViaProxy
    /// calls it.
    /// </summary>
    public class BroadWorksTests
    {
        /// <summary>Answers one proxy request on 127.0.0.1 and keeps its path and body.</summary>
        sealed class Proxy : IDisposable
        {
            /// <summary>
            /// Only this listener's single callback answers requests; the code under test finds it
            /// through Config.
            /// </summary>
            readonly HttpListener listener = new HttpListener();
            /// <summary>
            /// Carries the same loopback address and port as the listener prefix, so calls given
            /// this config reach this listener.
            /// </summary>
            public readonly WebConnectConfig Config;
            /// <summary>
            /// Both are written on the listener's callback thread before the response is closed, so
            /// they are set once the call under test has its reply.
            /// </summary>
            public string Path, Body;

            public Proxy(int status, string reply = "")
            {
                // A TcpListener on port 0 lets the OS pick a free port; it is stopped right away
                // so that HttpListener can bind the same number.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                Config = new WebConnectConfig("127.0.0.1", port, false);
                // BeginGetContext is issued once and never again, so only the first request gets
                // an answer.
                listener.BeginGetContext(ar =>
                {
                    var context = listener.EndGetContext(ar);
                    Path = context.Request.Url.AbsolutePath;
                    using (var reader = new StreamReader(context.Request.InputStream))
                        Body = reader.ReadToEnd();
                    // The status is set before anything is written, because the headers go out
                    // with the first write to the output stream.
                    context.Response.StatusCode = status;
                    byte[] bytes = Encoding.UTF8.GetBytes(reply);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }, null);
            }

            /// <summary>
            /// Deserialize Body as the expected request class; call this only after the request has
            /// been received, otherwise Body is still null.
            /// </summary>
            public T Sent<T>() => (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(Body));

            /// <summary>
            /// Closing the listener frees the port, so later connections to it fail; the
            /// do-not-disturb test relies on this.
            /// </summary>
            public void Dispose() => listener.Close();
        }

        [Fact]
        public void DialPostsTheNumberToTheProxy()
        {
            using (var proxy = new Proxy(200))
            {
                // Dial returns nothing to check here, so the test checks only what the proxy
                // received.
                CallControl.Dial(new RequestData { Config = proxy.Config, User = "user1", Number = "4711" });

                Assert.Equal("/CallControl/Dial", proxy.Path);
                var sent = proxy.Sent<DialRequest>();
                Assert.Equal("user1", sent.UserID);
                Assert.Equal("4711", sent.CallPhonenumber);
            }
        }

        [Fact]
        public void DoNotDisturbSucceedsOnlyWhenTheProxyAnswers200()
        {
            using (var proxy = new Proxy(200))
            {
                // The two flags map to Active and RingSplash in the posted body, and a 200 reply
                // must give true.
                Assert.True(DoNotDisturb.SetDoNotDisturb(proxy.Config, "user1", true, true));
                Assert.Equal("/DoNotDisturb", proxy.Path);
                var sent = proxy.Sent<UserDoNotDisturbRequest>().UserDoNotDisturb;
                Assert.Equal("user1", sent.UserID);
                Assert.True(sent.Active);
                Assert.True(sent.RingSplash);
            }
            // A 500 status with a non-empty reply body must still give false.
            using (var proxy = new Proxy(500, "refused"))
                Assert.False(DoNotDisturb.SetDoNotDisturb(proxy.Config, "user1", true, false));
            // This proxy is disposed before use, so nothing listens on its port; the call fails to
            // connect and must return false instead of throwing.
            var gone = new Proxy(200);
            gone.Dispose();
            Assert.False(DoNotDisturb.SetDoNotDisturb(gone.Config, "user1", true, false));
        }

        [Fact]
        public void ForwardingCarriesNumberLevelAndRingSplash()
        {
            using (var proxy = new Proxy(200))
            {
                // Level Calendar and ring splash true are both non-default choices, so the asserts
                // show that each value reaches the body.
                Assert.True(Forwarding.SetCallForwardingAlways(proxy.Config, "user1", "5555",
                    BroadWorksPresenceData.ForwardingLevel.Calendar, true));

                Assert.Equal("/UserCallForwardingAlways", proxy.Path);
                var sent = proxy.Sent<UserCallForwardingAlwaysRequest>().CallForwardingAlways;
                Assert.Equal("user1", sent.UserID);
                Assert.True(sent.Active);
                Assert.Equal("5555", sent.ForwardNumber);
                Assert.Equal(BroadWorksPresenceData.ForwardingLevel.Calendar, sent.ForwardLevel);
                Assert.True(sent.RingSplash);
            }
        }

        [Fact]
        public void GetCallsReadsTheProxyReplyAndGivesNullOnError()
        {
            // One call entry, with id c1 in state Talking, and sequence number 3; the test expects
            // each of these in the parsed CallData.
            const string reply = "<CallData><CallEntries><CallEntry><CallId>c1</CallId><CallState>Talking</CallState>" +
                                 "</CallEntry></CallEntries><SequenceNumber>3</SequenceNumber></CallData>";
            using (var proxy = new Proxy(200, reply))
            {
                CallData calls = CallControl.GetCalls(proxy.Config, "user1");

                Assert.Equal("/CallControl/GetCalls", proxy.Path);
                Assert.Equal(3, calls.SequenceNumber);
                Assert.Equal("c1", calls.CallEntries[0].CallId);
                Assert.Equal(CallState.Talking, calls.CallEntries[0].CallState);
            }
            // The reply body is the same as above, so a null result shows that a 404 status alone
            // makes GetCalls give up.
            using (var proxy = new Proxy(404, reply))
                Assert.Null(CallControl.GetCalls(proxy.Config, "user1"));
        }

        [Fact]
        public void GroupUserListRequestCarriesServiceProviderAndGroup()
        {
            // Arguments are the user, service provider and group; the built message keeps its
            // commands in the command array.
            var message = new Brivevan.Cs.Mod.BroadWorks.Oci.R21_sp1.UserDataOciMessages(Encoding.UTF8)
                .GetGroupUsers("user1", "sp1", "group1");

            var writer = new StringWriter();
            // The serializer is built for the R21_0 request type, so command[0] must be an
            // instance of that class for Serialize to succeed.
            new XmlSerializer(typeof(Oci.UserGetListInGroupRequest)).Serialize(writer, message.command[0]);
            var sent = XElement.Parse(writer.ToString());
            Assert.Equal("sp1", (string)sent.Element("serviceProviderId"));
            Assert.Equal("group1", (string)sent.Element("groupId"));
        }

        [Fact]
        public void RefreshRequestNamesItsKindInThePath()
        {
            using (var proxy = new Proxy(200))
            {
                // The refresh kind chosen here is expected to become the last segment of the path,
                // DND.
                var refresh = new Brivevan.Cs.Mod.BroadWorks.Zy.Requests.RefreshStateRequests(
                    Brivevan.Cs.Mod.BroadWorks.Zy.Requests.RefreshStateRequests.RefreshStateType.RefreshDNDState)
                { UserIds = new System.Collections.Generic.List<string> { "user1" } };
                // SendReceive returns an object that is closed right away; the test checks only
                // what the proxy received.
                refresh.SendReceive(proxy.Config).Close();

                Assert.Equal("/RefreshState/DND", proxy.Path);
                // The user list is serialized as a UserIds element with one string child per id.
                Assert.Equal("user1", (string)XElement.Parse(proxy.Body).Element("UserIds").Element("string"));
            }
        }

        /// <summary>Reads a schema document into its class and writes it out again.</summary>
        static XElement RoundTrip<T>(string xml)
        {
            // One serializer both reads and writes, so any element the class does not bind is lost
            // in the output.
            var serializer = new XmlSerializer(typeof(T));
            var writer = new StringWriter();
            serializer.Serialize(writer, serializer.Deserialize(new StringReader(xml)));
            return XElement.Parse(writer.ToString());
        }

        [Fact]
        public void DepartmentPinholePermissionsKeepTheirDigitPatternList()
        {
            const string permissions = "<digitPatternPermissions><digitPatternPermissions><digitPatternName>night</digitPatternName>" +
                                       "</digitPatternPermissions></digitPatternPermissions>";
            // In both classes the list element has the same name as the element it sits in, and
            // the pattern name must survive at the inner level.
            foreach (var read in new[]
            {
                RoundTrip<Oci.OutgoingPinholeDigitPlanDigitPatternCallMeNowDepartmentPermissions>(
                    "<OutgoingPinholeDigitPlanDigitPatternCallMeNowDepartmentPermissions>" + permissions +
                    "</OutgoingPinholeDigitPlanDigitPatternCallMeNowDepartmentPermissions>"),
                RoundTrip<Oci.OutgoingPinholeDigitPlanDigitPatternRedirectingDepartmentPermissions>(
                    "<OutgoingPinholeDigitPlanDigitPatternRedirectingDepartmentPermissions>" + permissions +
                    "</OutgoingPinholeDigitPlanDigitPatternRedirectingDepartmentPermissions>")
            })
                Assert.Equal("night", (string)read.Element("digitPatternPermissions")?.Element("digitPatternPermissions")?.Element("digitPatternName"));
        }

        [Fact]
        public void ReadMenuKeepsTheKeysAnnouncementDescription()
        {
            // Both menu classes, AutoAttendantReadMenu16 and AutoAttendantReadMenu, must keep
            // audioFileDescription inside a key entry.
            var read = RoundTrip<Oci.AutoAttendantReadMenu16>(
                "<AutoAttendantReadMenu16><keyConfiguration><entry><audioFileDescription>welcome.wav</audioFileDescription>" +
                "</entry></keyConfiguration></AutoAttendantReadMenu16>");

            Assert.Equal("welcome.wav", (string)read.Element("keyConfiguration")?.Element("entry")?.Element("audioFileDescription"));
            read = RoundTrip<Oci.AutoAttendantReadMenu>(
                "<AutoAttendantReadMenu><keyConfiguration><entry><audioFileDescription>welcome.wav</audioFileDescription>" +
                "</entry></keyConfiguration></AutoAttendantReadMenu>");
            Assert.Equal("welcome.wav", (string)read.Element("keyConfiguration")?.Element("entry")?.Element("audioFileDescription"));
        }
    }
}
