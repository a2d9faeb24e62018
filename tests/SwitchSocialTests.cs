/*
 * Drives the social window's transporter against QueueHandler, a loopback HTTP listener that
 * records each request's path and body and answers through a function the test supplies. The tests
 * wait on the transporter's events, then check what it sent and what it kept. The standard-message
 * manager is checked separately through a round trip of its delimited stored form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Brivevan.Cs.Lib.SocialMediaInterface;
using Brivevan.Cs.Lib.SocialMediaInterface.Common;
using Brivevan.Cs.Mod.SwitchSocial;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>
    /// A queue handler on loopback for one test: answers each request through the given function
    /// and keeps the paths and bodies it was sent.
    /// </summary>
    internal sealed class QueueHandler : IDisposable
    {
        readonly HttpListener http = new HttpListener();
        /// <summary>
        /// Paths and Bodies grow in request order and are appended together under the lock on
        /// Paths, so index i of one matches index i of the other.
        /// </summary>
        public readonly List<string> Paths = new List<string>();
        public readonly List<string> Bodies = new List<string>();
        public int Port { get; }

        public QueueHandler(Func<string, string, (int status, string body)> answer)
        {
            // Binding a TcpListener to port 0 has the operating system pick a free port; the
            // listener is stopped at once so that HttpListener can take that number.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            http.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            http.Start();
            Task.Run(() =>
            {
                while (http.IsListening)
                {
                    HttpListenerContext ctx;
                    // Dispose closes the listener, which makes GetContext throw, and the catch
                    // then ends this background loop.
                    try { ctx = http.GetContext(); } catch (Exception) { return; }
                    // The whole request body is read before the answer function runs, so the
                    // function receives it as a complete string.
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    lock (Paths) { Paths.Add(ctx.Request.Url.AbsolutePath); Bodies.Add(body); }
                    var (status, reply) = answer(ctx.Request.Url.AbsolutePath, body);
                    // The status is set before any bytes are written, and Close then completes the
                    // response.
                    ctx.Response.StatusCode = status;
                    byte[] bytes = Encoding.UTF8.GetBytes(reply);
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
        }

        public void Dispose() { http.Close(); }
    }

    /// <summary>
    /// The social window's transport to the SocialQueueHandler and its standard messages, as 038
    /// builds them.
    /// </summary>
    public class SwitchSocialTests
    {
        /// <summary>
        /// One parser serves both sides: the handler uses it on the bodies it receives and on its
        /// replies, and the test uses it to read what was sent.
        /// </summary>
        static readonly DataParserBase parser = new DataParserBase();

        [Fact]
        public void FetchedPostIsRepliedToUnderItsZyTagAndQueue()
        {
            var post = new SocialMediaEntity { Zytag = "zy1", Queuename = "social", SocialType = Constants.SocialMediaTypes.Twitter, Message = "Help?" };
            // /GetFeed answers with the prepared post, and any other path echoes back the entity
            // it received.
            using (var handler = new QueueHandler((path, body) => (200, parser.SerializeXml(path == "/GetFeed" ? post : parser.DeserializeXml(body)).ToString())))
            {
                var transporter = new SocialTransporter("127.0.0.1", handler.Port.ToString());
                var got = new ManualResetEventSlim();
                var replied = new ManualResetEventSlim();
                transporter.SocialGet += (s, e) => got.Set();
                transporter.SocialReply += (s, e) => replied.Set();

                transporter.GetFeed("social", "zy1");
                Assert.True(got.Wait(10000));
                Assert.Equal("Help?", transporter.LastSocialMediaEntity.Message);

                transporter.ReplyFeed("Sure");
                Assert.True(replied.Wait(10000));
                // Parsing the reply body back shows whether the transporter reused the fetched
                // post's tag, queue and type.
                var reply = (SocialMediaEntity)parser.DeserializeXml(handler.Bodies[1]);
                Assert.Equal(new[] { "/GetFeed", "/ReplyFeed" }, handler.Paths);
                Assert.Equal(("zy1", "social", "Sure", Constants.SocialMediaTypes.Twitter), (reply.Zytag, reply.Queuename, reply.Message, reply.SocialType.Value));
            }
        }

        [Theory]
        [InlineData(404, true)]
        [InlineData(500, false)]
        public void MissingPostIsNotFoundAndOtherFailuresAreErrors(int status, bool notFound)
        {
            using (var handler = new QueueHandler((path, body) => (status, "")))
            {
                var transporter = new SocialTransporter("127.0.0.1", handler.Port.ToString());
                var raised = new TaskCompletionSource<string>();
                transporter.SocialNotFound += (s, e) => raised.TrySetResult("notfound");
                transporter.SocialError += (s, e) => raised.TrySetResult("error");
                transporter.GetFeed("social", "zy2");
                Assert.True(raised.Task.Wait(10000));
                Assert.Equal(notFound ? "notfound" : "error", raised.Task.Result);
                Assert.Null(transporter.LastSocialMediaEntity);
            }
        }

        [Fact]
        public void StandardMessagesKeepContiguousPlacesThroughTheirStoredForm()
        {
            var manager = new StandardMessageManager();
            // The stored form holds a place and a text for each entry, joined by the two markers;
            // three entries, at places 0 to 2, are loaded here.
            manager.Deserialize("0-:zydel:-Hi-:zy:-1-:zydel:-Thanks-:zy:-2-:zydel:-Bye-:zy:-");
            // Removing place 0 drops Hi, and UpdateBinding(0, 1) then changes the order; after the
            // round trip the test expects Bye and Thanks at places 0 and 1 with no gap.
            manager.RemoveBinding(0);
            manager.UpdateBinding(0, 1);

            var reloaded = new StandardMessageManager();
            reloaded.Deserialize(manager.Serialize());
            Assert.Equal(new[] { "Bye", "Thanks" }, reloaded.Messages);
            Assert.Equal("0-:zydel:-Bye-:zy:-1-:zydel:-Thanks-:zy:-", reloaded.Serialize());
        }

        [Fact]
        public void ReplyBeforeAnyFetchIsReportedAsReplyError()
        {
            // No fetch has run, so there is no post to answer. The test reads error right after
            // the call, so SocialReplyError has to be raised with NoFeed before ReplyFeed returns.
            var transporter = new SocialTransporter("127.0.0.1", "1");
            string error = null;
            transporter.SocialReplyError += (s, e) => error = e.ErrorType;
            transporter.ReplyFeed("Sure");
            Assert.Equal("NoFeed", error);
        }
    }
}
