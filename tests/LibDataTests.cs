/*
 * Exercises pieces of the shared data library one at a time: the log writer and its event, the
 * sound-alike name code, the search-query parser, the monitor-based lock, three queue types, XML
 * deserialization with root overrides, the task queue's ordering, the password-grant token
 * request, and the splitter that turns incoming bytes into XML messages. Each test builds its own
 * objects and checks results directly. The log test is the exception in one respect: Log is
 * static, so its event handler is removed in a finally block. The token test runs a one-request
 * HTTP listener on a free loopback port and records what the client sent.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Brivevan.Cs.Lib.Data;
using Brivevan.Common.Utilities.Security;
using Brivevan.Common.Utilities.Threading;
using Xunit;
using ZyLock = Brivevan.Cs.Lib.Data.ZyLock;

namespace Zydesk.Tests
{
    public class LibDataTests
    {
        /// <summary>
        /// Serves only as the type argument of SearchTree in the parsing test.
        /// </summary>
        private enum Field { Any, Name, Number }

        /// <summary>
        /// Fixed search settings for the parser. Only UseAndOr can be set, so a test chooses
        /// comma/space splitting while the rest stay constant: whitespace delimits words and
        /// soundex is off. This keeps the tokens as plain words in the assertions.
        /// </summary>
        private class Config : ISearchConfig
        {
            public bool UseAndOr { get; set; }
            public bool ShowAllWhenEmpty => true;
            public bool HideFavoritesWhenSearch => false;
            public bool UseWhitespaceAsWordDelimiter => true;
            public bool UseSoundex => false;
        }

        [Fact]
        public void LogWritesItsFileAndRaisesTheMessage()
        {
            // A fresh folder per run means no log file from an earlier run can be read back by
            // mistake.
            string dir = Path.Combine(Path.GetTempPath(), "zylog" + Guid.NewGuid().ToString("N"));
            LogMessage? seen = null;
            LogEventHandler handler = e => seen = e.LogMessage;
            // The handler is attached before Init so the warning's event is caught. Because
            // Log.LogMessage is static, it is detached in finally so it does not outlive the test.
            Log.LogMessage += handler;
            try
            {
                Log.Init(dir, "main", true, false, true, true);
                Log.LogWarningTopLevel("Test", "line one\nline two");
                // The log is stopped before its file is read, so the read comes after logging has
                // finished.
                Log.Stop();
            }
            finally
            {
                Log.LogMessage -= handler;
            }
            // seen is a nullable struct. If no event fired, .Value throws
            // InvalidOperationException and the test fails here.
            Assert.Equal(LogType.WARN, seen.Value.LogType);
            string text = File.ReadAllText(Log.Filename);
            // Fields are tab-separated: source, level, "Top" for a top-level call, then the
            // message. The message's newline appears as "[nl]", which keeps one entry on one line.
            Assert.Contains("Test\tWARN\tTop\tline one[nl]line two", text);
        }

        [Fact]
        public void SoundexMatchesNamesThatSoundAlike()
        {
            // Names that sound alike must give equal codes, and a clearly different name a
            // different code.
            Assert.Equal(Soundex.ToSoundexCode("Robert"), Soundex.ToSoundexCode("Rupert"));
            Assert.NotEqual(Soundex.ToSoundexCode("Robert"), Soundex.ToSoundexCode("Hansen"));
        }

        [Fact]
        public void SearchTreeSplitsAndsOnCommasAndOrsOnSpaces()
        {
            // With UseAndOr on, a comma separates AND groups and a space separates OR alternatives
            // within a group. Tokens come out lowercased. Trace: "Peter" gives group 0 = [peter],
            // and " Hansen Jens" gives group 1 = [hansen, jens].
            SearchTree<Field> tree = SearchTree<Field>.FromString("Peter, Hansen Jens", new Config { UseAndOr = true });
            Assert.Equal(2, tree.Ands.Length);
            Assert.Equal("peter", tree.Ands[0].Ors.Single().Token);
            Assert.Equal(new[] { "hansen", "jens" }, tree.Ands[1].Ors.Select(o => o.Token).ToArray());
        }

        [Fact]
        public void ZyLockHoldsTheMonitorUntilDisposed()
        {
            object gate = new object();
            bool blockedWhileHeld;
            // Lock returns a disposable that holds the monitor on gate until it is disposed at the
            // end of the using block.
            using (ZyLock.Lock(gate, "test"))
            {
                // The probe has to run on another thread: Monitor is reentrant, so the owning
                // thread itself would always get in.
                blockedWhileHeld = !TryEnterElsewhere(gate);
            }
            Assert.True(blockedWhileHeld);
            // Once the using block has disposed the lock, another thread must be able to enter the
            // monitor.
            Assert.True(TryEnterElsewhere(gate));
        }

        private static bool TryEnterElsewhere(object gate)
        {
            bool entered = false;
            // TryEnter waits at most 100 ms. On success it exits at once, so the probe never keeps
            // the monitor and cannot block the later check. Join makes sure entered is read only
            // after the thread has finished.
            Thread t = new Thread(() => { entered = Monitor.TryEnter(gate, 100); if (entered) Monitor.Exit(gate); });
            t.Start();
            t.Join();
            return entered;
        }

        [Fact]
        public void QueuesTakeTheItemsOfAQuery()
        {
            var queue = new SafeQueue<int>();
            // Insert takes an enumerator rather than a list, so the queue runs the deferred Select
            // itself. Getting 10 and 20 back shows each element was projected and kept in order.
            queue.Insert(new[] { 1, 2 }.Select(i => i * 10).GetEnumerator());
            Assert.Equal(new[] { 10, 20 }, queue.Get(0));
            var events = new SafeEventQueue<int>();
            events.Insert(new[] { 1, 2 }.Select(i => i * 10).GetEnumerator());
            Assert.Equal(new[] { 10, 20 }, events.Get());
            // The same check against the SafeEventQueue in the common utilities namespace, a
            // separate type from the one above.
            var common = new Brivevan.Common.Utilities.Collections.SafeEventQueue<int>();
            common.Insert(new[] { 1, 2 }.Select(i => i * 10).GetEnumerator());
            Assert.Equal(new[] { 10, 20 }, common.Get());
        }

        [Fact]
        public void CommonSerializeManagerReadsEachRootOverrideWithItsOwnSerializer()
        {
            // Two override sets that differ only in the root element name.
            System.Xml.Serialization.XmlAttributeOverrides first = XmlTests.RootOverrides("First"), second = XmlTests.RootOverrides("Second");
            Assert.Equal("a", ((XmlTests.Item)Brivevan.Common.Utilities.Xml.SerializeManager.DeserializeObject("<First><Name>a</Name></First>", typeof(XmlTests.Item), System.Text.Encoding.UTF8, first))?.Name);
            Assert.Equal("b", ((XmlTests.Item)Brivevan.Common.Utilities.Xml.SerializeManager.DeserializeObject("<Second><Name>b</Name></Second>", typeof(XmlTests.Item), System.Text.Encoding.UTF8, second))?.Name);
            // This third read goes back to the First overrides after Second was used, so the
            // serializer for one override set must not be reused for the other.
            Assert.Equal("c", ((XmlTests.Item)Brivevan.Common.Utilities.Xml.SerializeManager.DeserializeObject("<First><Name>c</Name></First>", typeof(XmlTests.Item), System.Text.Encoding.UTF8, first))?.Name);
        }

        [Fact]
        public void TaskQueueRunsASequentialTaskAfterEarlierOnes()
        {
            TaskQueue queue = new TaskQueue();
            int parallelDone = 0;
            int seenBySequential = -1;
            ManualResetEvent done = new ManualResetEvent(false);
            // Each of the four parallel tasks sleeps, then increments the counter with
            // Interlocked, because they may run at the same time.
            for (int i = 0; i < 4; i++)
                queue.Queue(true, () => { Thread.Sleep(50); Interlocked.Increment(ref parallelDone); });
            // The sequential task is queued last. It records how many parallel tasks had finished
            // when it ran, and the test expects all four.
            queue.Queue(false, () => { seenBySequential = parallelDone; done.Set(); });
            // The five-second limit turns a hang into a failure instead of a blocked test run.
            Assert.True(done.WaitOne(5000));
            Assert.Equal(4, seenBySequential);
        }

        [Fact]
        public void PasswordGrantSendsItsParametersInTheBodyNotTheAddress()
        {
            // Binding to port 0 lets the OS pick a free port. The listener is stopped right away
            // so that HttpListener can take the same port.
            var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            var http = new System.Net.HttpListener();
            http.Prefixes.Add(url);
            http.Start();
            // The server handles exactly one request. It returns the path with query plus the
            // body, and answers with a JSON body that carries an access token.
            var served = System.Threading.Tasks.Task.Run(() =>
            {
                var ctx = http.GetContext();
                string request = ctx.Request.Url.PathAndQuery + " " + new StreamReader(ctx.Request.InputStream).ReadToEnd();
                byte[] token = System.Text.Encoding.UTF8.GetBytes("{\"access_token\":\"a1\"}");
                ctx.Response.OutputStream.Write(token, 0, token.Length);
                ctx.Response.Close();
                return request;
            });
            // The async call is awaited synchronously. The client secret is empty, and the call
            // passes a username and password.
            var result = new Authenticator(url).Authenticate("zydesk", "", AuthenticationScope.Client, "operator@zydesk.local", "secret").GetAwaiter().GetResult();
            http.Stop();
            Assert.Equal("a1", result.AccessToken);
            // The request goes to /token with no query string. Every parameter is form-encoded in
            // the body: "@" becomes %40, the empty secret still appears as "client_secret=", and
            // scope Client is sent as "client".
            Assert.Equal("/token grant_type=password&client_id=zydesk&client_secret=&scope=client&username=operator%40zydesk.local&password=secret", served.Result);
        }

        [Fact]
        public void XmlStringConstructorSplitsMultiByteAndSelfClosingMessages()
        {
            var xml = new XMLStringConstructor(System.Text.Encoding.UTF8);
            // Each of the three letters in the first element takes two UTF-8 bytes, so splitting
            // must not cut inside a character. The self-closing <b/> has no end tag.
            byte[] data = System.Text.Encoding.UTF8.GetBytes("<a>\u00e6\u00f8\u00e5</a>\n<b/>\n<c>x</c>");
            xml.Append(data, 0, data.Length);
            // Read blocks until a whole message is available, so the three reads run on a task
            // that is given five seconds.
            var read = System.Threading.Tasks.Task.Run(() => new[] { xml.Read(), xml.Read(), xml.Read() });
            bool done = read.Wait(5000);
            // Dispose comes before the asserts, so the constructor is disposed even when the reads
            // timed out.
            xml.Dispose();
            Assert.True(done);
            Assert.Equal(new[] { "<a>\u00e6\u00f8\u00e5</a>", "<b/>", "<c>x</c>" }, read.Result);
        }
    }
}
