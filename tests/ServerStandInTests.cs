/*
 * Runs client jobs against stub executables started through StandIn, each on its own free loopback
 * port: BroadWorks call control and hoteling, ZyGo presence subscriptions, social and mail queues
 * held in a temporary spool directory, and a calendar gateway. The shared SqlServerFixture
 * provides the database handler the calendar test needs. Each StandIn is disposed at the end of
 * its using block, which kills the process, and spool folders and gateway rows are removed in
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.SocialMediaInterface;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Zy;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using Brivevan.Cs.Mod.SwitchMail;
using Brivevan.Cs.Mod.SwitchSocial;
using MimeKit;
using Xunit;
using ZyGoClient = Brivevan.Cs.Mod.Presence.PresenceClient.PresenceClient;
using ZyGoData = Brivevan.Cs.Mod.Presence.PresenceClient.Data.PresenceData;

namespace Zydesk.Tests
{
    /// <summary>
    /// The jobs that go through the server stand-ins in stubs/: BroadWorks proxy, ZyGo presence,
    /// mail and social queue handler and calendar gateway, each started on a free loopback port.
    /// </summary>
    public class ServerStandInTests : IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// The fixture is created once for the class and injected into each test instance.
        /// </summary>
        private readonly SqlServerFixture sql;

        public ServerStandInTests(SqlServerFixture sql)
        {
            this.sql = sql;
        }

        /// <summary>Runs bin/exe PORT args until disposed.</summary>
        private sealed class StandIn : IDisposable
        {
            private readonly Process process;
            public readonly int Port;

            /// <summary>
            /// Probes port 0 for a free port, releases it and passes it to the process as the first
            /// argument, ahead of args.
            /// </summary>
            public StandIn(string exe, string args = "")
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                process = GateKeeperServerTests.StartStandIn(exe, Port + " " + args, new List<string>());
            }

            public void Dispose()
            {
                // Kill throws InvalidOperationException when the process has already exited, which
                // is ignored; the wait is then capped at 5 s.
                try { process.Kill(); } catch (InvalidOperationException) { }
                process.WaitForExit(5000);
            }
        }

        private static CallEntry[] Calls(WebConnectConfig config, string user)
        {
            // A null CallEntries becomes an empty array, so Single and Empty can be used on the
            // result directly.
            return CallControl.GetCalls(config, user).CallEntries ?? new CallEntry[0];
        }

        [Fact]
        public void ADialThroughTheProxyShowsUpInGetCallsUntilItIsEnded()
        {
            using (var proxy = new StandIn("BroadWorksProxyStub.exe"))
            {
                var config = new WebConnectConfig("127.0.0.1", proxy.Port, false);

                // Dial places a call from alice to bob; both sides then see one entry.
                Assert.True(CallControl.Dial(config, "alice", "bob"));

                CallEntry dialled = Calls(config, "alice").Single();
                Assert.Equal(new object[] { Personality.Originator, CallState.Ringing, "bob" },
                    new object[] { dialled.Personality, dialled.CallState, dialled.RemoteParty.Address });
                CallEntry ringing = Calls(config, "bob").Single();
                Assert.Equal(Personality.Terminator, ringing.Personality);
                // Holding a call that is still ringing is refused.
                Assert.False(CallControl.Hold(config, "bob", ringing.CallId));

                // Once bob answers with Talk, alice's side moves to Talking as well.
                Assert.True(CallControl.Talk(config, "bob", ringing.CallId));
                Assert.Equal(CallState.Talking, Calls(config, "alice").Single().CallState);

                // Releasing from alice's side removes the call for both users, and a second
                // release of the same id returns false.
                Assert.True(CallControl.Release(config, "alice", dialled.CallId, false));
                Assert.Empty(Calls(config, "bob"));
                Assert.Empty(Calls(config, "alice"));
                Assert.False(CallControl.Release(config, "alice", dialled.CallId, false));
            }
        }

        [Fact]
        public void AGuestTakesOnlyAFreeHotelingHostAndTheHostCanReleaseIt()
        {
            using (var proxy = new StandIn("BroadWorksProxyStub.exe"))
            {
                var config = new WebConnectConfig("127.0.0.1", proxy.Port, false);
                // Enables desk1 as a hoteling host with an association limit of 8 hours.
                Assert.True(CallService.EnableHotelingHost(config, "desk1", true, 8));

                Assert.True(CallService.SetHotelingGuestAssociation(config, "alice", "desk1", false, null));
                HotelingHost host = DirectoryService.GetAllHotelingHosts(config).Single();
                Assert.Equal(new object[] { "desk1", "alice", 8, true }, new object[] { host.HostId, host.GuestPhoneNumber, host.HostAssociationHourLimit, host.Active });
                Assert.NotNull(host.GuestAssociationTime);

                // A second guest is refused while desk1 is taken, and is accepted once the host
                // removes the association.
                Assert.False(CallService.SetHotelingGuestAssociation(config, "bob", "desk1", false, null));
                Assert.True(CallService.RemoveAssociationFromHost(config, "desk1"));
                Assert.True(CallService.SetHotelingGuestAssociation(config, "bob", "desk1", false, null));
                Assert.Equal("bob", CallService.GetHotelingHost(config, "desk1").GuestPhoneNumber);
                // With bob on desk1, no host is left available for alice.
                Assert.Empty(DirectoryService.GetAvailableHotelingHosts(config, "alice"));
            }
        }

        private class Lang : PresenceDataProvider.Lang
        {
            public string ConnectionDescription => "Presence";
            public string Connected => "connected";
            public string Disconnected => "disconnected";
        }

        private class Subscriber : PresenceSubscriber
        {
            public readonly List<string> Received = new List<string>();
            public readonly AutoResetEvent Notified = new AutoResetEvent(false);
            public string Type => "office.presence";

            public void eventReceived(string id, string body)
            {
                // Records every event as "id=body" under a lock, because events arrive on another
                // thread, then signals the AutoResetEvent once per event.
                lock (Received) Received.Add(id + "=" + body);
                Notified.Set();
            }
        }

        [Fact]
        public void ASubscriptionIsNotifiedWhenThePresenceChanges()
        {
            using (var zygo = new StandIn("ZyGoStub.exe"))
            {
                var provider = new PresenceDataProvider(new ZyGoClient(), new Lang(), "127.0.0.1", zygo.Port);
                var subscriber = new Subscriber();
                provider.RegisterSubscriber(subscriber);
                var publisher = new ZyGoClient();
                try
                {
                    Assert.True(provider.Connect(out _));
                    Assert.Equal("connected", provider.ConnectionStatus);
                    publisher.ConnectToHost("127.0.0.1", zygo.Port);
                    // The notify is published before the subscription, so the first delivery is
                    // the current state sent when Subscribe is made.
                    publisher.SendNotify(new ZyGoData("office.presence", "bob", "<away/>"));
                    provider.Subscribe("office.presence", "bob");
                    Assert.True(subscriber.Notified.WaitOne(5000));

                    // carol's notify must not be delivered. Only bob's change follows, so Received
                    // holds exactly the two bob entries in order.
                    publisher.SendNotify(new ZyGoData("office.presence", "carol", "<busy/>"));
                    publisher.SendNotify(new ZyGoData("office.presence", "bob", "<available/>"));
                    Assert.True(subscriber.Notified.WaitOne(5000));
                    lock (subscriber.Received)
                        Assert.Equal(new[] { "bob=<away/>", "bob=<available/>" }, subscriber.Received);
                }
                finally
                {
                    publisher.Disconnect();
                    provider.Disconnect();
                }
            }
        }

        [Fact]
        public void AFetchedPostIsRepliedToAndAnUnknownOneIsNotFound()
        {
            // A unique spool folder per test. Posts are read from social/QUEUE/TAG.xml and replies
            // are written to its sent folder.
            string spool = Path.Combine(Path.GetTempPath(), "zyspool" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(spool, "social", "support"));
            var post = new SocialMediaEntity { Zytag = "zt-1", Queuename = "support", Message = "My order is late", FromName = "Customer" };
            File.WriteAllText(Path.Combine(spool, "social", "support", "zt-1.xml"), (string)new DataParserBase().SerializeXml(post));
            try
            {
                // The spool path is quoted so that a path with spaces stays one argument.
                using (var handler = new StandIn("QueueHandlerStub.exe", "\"" + spool + "\""))
                {
                    var transporter = new SocialTransporter("127.0.0.1", handler.Port.ToString());
                    var done = new AutoResetEvent(false);
                    string outcome = null;
                    // All five handlers share one AutoResetEvent, so each step waits for exactly
                    // one outcome before asserting it.
                    transporter.SocialGet += (s, e) => { outcome = "got"; done.Set(); };
                    transporter.SocialReply += (s, e) => { outcome = "replied"; done.Set(); };
                    transporter.SocialNotFound += (s, e) => { outcome = "not found"; done.Set(); };
                    transporter.SocialError += (s, e) => { outcome = "error " + e.ErrorDesc; done.Set(); };
                    transporter.SocialReplyError += (s, e) => { outcome = "reply error " + e.ErrorDesc; done.Set(); };

                    transporter.GetFeed("support", "zt-1");
                    Assert.True(done.WaitOne(10000));
                    Assert.Equal("got", outcome);
                    Assert.Equal("My order is late", transporter.LastSocialMediaEntity.Message);

                    // The reply goes back for the last fetched post and is expected to be written
                    // as sent/zt-1-1.xml.
                    transporter.ReplyFeed("It ships today");
                    Assert.True(done.WaitOne(10000));
                    Assert.Equal("replied", outcome);
                    var reply = (SocialMediaEntity)new DataParserBase().DeserializeXml(File.ReadAllText(Path.Combine(spool, "social", "support", "sent", "zt-1-1.xml")));
                    Assert.Equal(new[] { "zt-1", "support", "It ships today" }, new[] { reply.Zytag, reply.Queuename, reply.Message });

                    // A tag with no matching file raises SocialNotFound, not SocialError.
                    transporter.GetFeed("support", "zt-2");
                    Assert.True(done.WaitOne(10000));
                    Assert.Equal("not found", outcome);
                }
            }
            finally
            {
                Directory.Delete(spool, true);
            }
        }

        [Fact]
        public void AMailFetchedFromTheQueueIsRepliedToAndAnUnknownOneIsAnError()
        {
            string spool = Path.Combine(Path.GetTempPath(), "zyspool" + Guid.NewGuid().ToString("N"));
            // Mail is read from mail/QUEUE/N.eml, where N is the number passed to FetchMail.
            Directory.CreateDirectory(Path.Combine(spool, "mail", "sales"));
            var mail = new MimeMessage { Subject = "Order 17", Body = new TextPart("plain") { Text = "Where is my order?" } };
            mail.From.Add(new MailboxAddress("Customer", "customer@example.com"));
            mail.WriteTo(Path.Combine(spool, "mail", "sales", "7.eml"));
            try
            {
                using (var handler = new StandIn("QueueHandlerStub.exe", "\"" + spool + "\""))
                {
                    var transporter = new MailTransporter("127.0.0.1", handler.Port.ToString());
                    var done = new AutoResetEvent(false);
                    string outcome = null;
                    transporter.MailFetched += (s, e) => { outcome = "fetched"; done.Set(); };
                    transporter.MailSent += (s, e) => { outcome = "sent"; done.Set(); };
                    transporter.MailError += (s, e) => { outcome = "error"; done.Set(); };
                    transporter.MailSentError += (s, e) => { outcome = "send error " + e.ErrorDesc; done.Set(); };

                    // Number 7 selects 7.eml, and the tag zt-7 names the reply file.
                    transporter.FetchMail("sales", "zt-7", 7);
                    Assert.True(done.WaitOne(10000));
                    Assert.Equal("fetched", outcome);
                    Assert.Equal("Order 17", transporter.LastMimeMessage.Subject);

                    // The reply is expected to be written as sent/zt-7-1.eml, with the given
                    // subject, recipient and text.
                    transporter.SendMail("Re: Order 17", new TextPart("plain") { Text = "It ships today" }, "customer@example.com");
                    Assert.True(done.WaitOne(10000));
                    Assert.Equal("sent", outcome);
                    MimeMessage reply = MimeMessage.Load(Path.Combine(spool, "mail", "sales", "sent", "zt-7-1.eml"));
                    Assert.Equal(new[] { "Re: Order 17", "customer@example.com", "It ships today" },
                        new[] { reply.Subject, reply.To.Mailboxes.Single().Address, reply.TextBody.Trim() });

                    // Number 8 has no file, and this is reported through MailError.
                    transporter.FetchMail("sales", "zt-8", 8);
                    Assert.True(done.WaitOne(10000));
                    Assert.Equal("error", outcome);
                }
            }
            finally
            {
                Directory.Delete(spool, true);
            }
        }

        private class CalendarLang : CalendarItemProvider.ILang
        {
            public string NoAbsenceInserted => "not inserted";
            public string NoSQLConnection => "no connection";
            public string NoAbsenceDeleted => "not deleted";
        }

        [Fact]
        public void AnAbsenceIsDistributedToTheCalendarGatewayAndCancelledThere()
        {
            using (var gateway = new StandIn("CalendarGatewayStub.exe"))
            {
                // Registers the gateway's URL in calendar_gateway so the provider sends absences
                // to it; the finally block deletes every row in that table again.
                sql.Handler().Request(new Statement("INSERT INTO calendar_gateway (url) VALUES ('http://127.0.0.1:" + gateway.Port + "')"));
                try
                {
                    var parser = new CalendarItemParser();
                    var provider = new CalendarItemProvider(sql.Handler(), new CalendarLang(), parser);
                    DateTime begin = new DateTime(2030, 2, 4, 8, 0, 0), end = begin.AddHours(4);

                    // A successful create returns the gateway's id as 32 uppercase hex digits, and
                    // that id is then stored with the database entry.
                    string unid = provider.AddAbsenceUrl(parser.AbsenceUrlCreate(1, "Doctor & dentist", begin, end, "Blue"));
                    Assert.Matches("^[0-9A-F]{32}$", unid);
                    provider.AddAbsenceEntry(parser.AbsenceCreateEntry(1, "Doctor & dentist", begin, end, "Blue", unid));
                    // The query window reaches one day before and after the absence, so exactly
                    // one item is found.
                    CalendarItem absence = provider.GetAbsence(1, parser.AbsenceGet(1, begin.AddDays(-1), end.AddDays(1))).Single();
                    Assert.Equal("Doctor & dentist", absence.Subject);

                    // Cancelling calls the gateway's cancel URL and then the cleanup statement,
                    // after which the same query finds nothing.
                    provider.DelAbsenceUrl(parser.AbsenceCancelUrl(absence.Id), parser.AbsenceCancelCleanup(1, absence.Id));
                    Assert.Empty(provider.GetAbsence(1, parser.AbsenceGet(1, begin.AddDays(-1), end.AddDays(1))));

                    // An end before the begin makes AddAbsenceUrl return "error"; message boxes it
                    // shows are dismissed so the test does not block.
                    using (ZydeskUserTests.DismissMessageBoxes())
                        Assert.Equal("error", provider.AddAbsenceUrl(parser.AbsenceUrlCreate(1, "Backwards", end, begin, "")));
                }
                finally
                {
                    sql.Handler().Request(new Statement("DELETE FROM calendar_gateway"));
                }
            }
        }
    }
}
