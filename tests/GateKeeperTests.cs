/*
 * Plays the server side of one connection on a loopback TCP listener to test a network client.
 * GateKeeperLoopback starts the listener on a free port and builds a client aimed at it. Accept
 * connects the client, reads its opening line and its RSA-encrypted, gzip-compressed login, and
 * keeps the AES key and IV the login carries. Every later encrypted request and reply is
 * gzip-compressed and sealed with AES-GCM under that key. Accept or LogIn has to run before
 * ReadRequest, Write or Exchange, since they set the reader, the writer and the key. xUnit builds
 * a new instance for each test, so each test gets its own listener and client, which Dispose
 * releases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Events;
using Capability = Brivevan.Cs.Lib.Net.GateKeeper.services.Capability;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>
    /// The GateKeeper client against the server side of one connection played in the test: it
    /// reads the client's framed blocks on a loopback socket and writes framed replies.
    /// </summary>
    public abstract class GateKeeperLoopback : IDisposable
    {
        // Transport key of the test's server side (the client needs 4096 bits for its login).
        const string KeyXml = "<RSAKeyValue><Modulus>tFQfOD6L5szg6BY+aAP/AOte70uAjXIp3me7yqB0RLfwsK0VsSPOTJkDsndcEO6JA+7Kv523AJwns7W/trtb4V55fWPQehsBFHkVGjnLzEzu4o7EafpZJt9F3rkymvh5ebWoYOlXua2KBOhRidbNQOO8fq7lD546h879Pj8dSmiBvdH9SmI6xlvuTtGygXsskxObZzhh1bCYomfB12SyKf1zjA27AKuZSScJd7LKCukn2A7PVF3C1qHxduCCQzP3h1hqfCuy4x1ioksouLCqwdy+WwpRuRQYFrbYUTAV3UY+op0FJwmigx3Tie7gTzVmJZCxZ7mD8vbWJhmHGzanu7QpQWAHMlJowIzKHCBMKb5DmFvcx2sh8BVGi0acMTWPoL36+RgKYoc5HhbV66OPBrsFQ6kB0rAwx5NODahEMZBRehWB3y93azslIThTRuINKBLhFnT0Bkb1lulsCVbDfCnvEVmyM8jKiKh/iD5Hb5OISN3GlcPPdjS5NPFpIVRc4rOHQx5ycgQW3S/1rmH5gA3PK9wxOh2d5EEvYEzBzDplSXJo6U9HT7G6Kv5hoPRqTnUqIHbjMqfmlwmA7CDKs3eprztP/o/gR7f2ZHZP9eGek3+ylK7ttdznfNNZ8U50/43NATuRYr7Kel+J6Ig/D2n1PEuZc2NxfsdRkZuzeS8=</Modulus><Exponent>AQAB</Exponent><P>tcGI7UlASe0ieeVcWj550VY/rd8h5DOx+B5rfYP+uK5kg1V0iykywtyjina5WJCYMLAHm74rSeDypSUnqvf1oUqOZGC1qKwHTQezpkeRgceZiTnYxozbo+oFxv3qrraTonTCB2jTgpDRdyuhlja+nBLaomCL9GOVS+M85QNpHComdk9WKYtcA5NjVRodClLERx+Q7v7z7p6eMk7KI1ibqV1n2H5qIzf16CGYrjjs/ILOMMUuBUkCemFocNEURfgYJgpl7svUJnxNbJSN3AKKI/Ide5H9W/nQkMGpD1C2XJGFpNmwi7LIuTKeTrBNKxt9PPE0lMKMKShbGVNcgtFQow==</P><Q>/f1SlH03XSG19/FL+c43yS0TpApuuhg2FPPwdDXCeyEXLe6bJEpes6mex+H7tHd85yB3KzU/68dawZdTm7GQVK2PxvUogKieyL8hoAl4/yUldp0Aw2DaT+pmrC2+ktyDm04alYZ2klnkkvcABMIfiZL5vZn/SIYpl8+3wQuIQQeZ5kiJNCtJG6kArGyrhi+SxrAAXqB810OntQENGi5H+faYYDi2Ev/4/9j4Aer90QTMKnMiBjPnowLgJ58o41RcMVufpIBDKPXDPvvLwFnGfANtgfml1+0cLCPJgXhv54Bk85AxSy6vHFOAmfOAc/yff0hdvAiO28Ya4FHgl6/iBQ==</Q><DP>jfYf8NYp9JPXPcY7n/D0TOFE05VYb1lBRD7eTibuqWjs8PeqE5eWIkUbJ2cb1WT6ueyDxM2AGjAs1Xhzx0HtBJGrLhOrT5cuDKhbVSDJMcioz1nzSwFx/FEpOgfRaa0JGvZ/JjJmIbDjKmVVzHHt5xGC2xj1t2igj6lpQqarTmhNqlLFRaWntNNF3o6K6ClFTRgGp+VSuaoCfeC0WW84Bc0C80GpvOBUnX7ANjQYRhIU4lrgWxhvaw7x+EwVvaDNm8i7XQyvI3ArOQe+1XzWUMUm6gFZFqHEmYvpdCDijuLKs7uj/TkjNiOnKmbhny3VX+g13Ysm1m7C2MEXnMXIaQ==</DP><DQ>w0iDtuGzsKqbs6BWTyJsKAS9hjHzQqgc5O1OIru25V7i6JD9veBkgfTXvU2WbwI0Ca0fkxwlIo6rzA8i3KGgnEq6MjoKwylitGyoWNkPq/UOoe1DSfVsxWcvPBEL5vUfR0i9DdxNzGbLZOf+nqn2/5r+4/XEnylwT2YJHadVQtKqVLHOtErXsim199yx4MExNAzcq+TvN7+v8W52eXu+IYWlUM4px+ABvg0/WpIoRw5OQBE3xtcfsWkjmbM5B9iz7ctJqnxnptWXIhUNar5b6rvj9bxR8/w93f5CD4bfW3qPo+lozSp+vuPBDB151TQWGhI0578YwAfIYFLzwQ0dVQ==</DQ><InverseQ>DzXebJaN3fVQbagjwtU+RKzaeJHg+GyVtZtcXF6yse/1arolZSJBggIxrL0wBMYMxdVsAWP8hfRP5OYExjdupZ8l5TScIAnse97W3AErts4Ntnilib80DzY9jOCJ5itvqPFxVwUtOwNAbc83IKOlChnIhTaBvVwV9rLJg5A5lAxkH0pTuC9t5l0RJMa6HShpNT5/v3zZ10WiredBfeGG18URAWhAf50tilosheIwM5HiopRfodHHW9mk4oiknxsP3+Fl7wrJYM+FQSjNS3M7vF/57kKJ8JLaiQOenMJ3bQCw2W/x0k1dbqyz2JHs180Az3Os21FMS+nq57/l8oxEpA==</InverseQ><D>S+Et9ePTyL2jUeWyQuCTmBZyryzNHjfQyGZMDhpwck4YOK/MdeqEL5UfiiRRmEpXW1FK/VBnJhmPVz5+Om0iX3X6lzm+CvN8A9pjd9KkIAaraqf6nEGc7A99fhfd5Hnz27QF8ymdIWOVtTTwwpiha9GoioIbnvPM20LNKzkxoRLSrUZEV913r+oVIBN7EqL7AbR5avi9qkaSI5yXY4Rat/KPgXpxmvmaGb8Ua8rO28J6Yp7wvSZrCxe/3G7iQVcHrGsW+8MDli/SRkpsCzND1ymE7BguhTugW0Z7RcZ/HMonJxP9jAyw1o1hayQaPRpSLjJxhBz7Geyl9gg94sSf1VPBcbYQ9LuPrGxSzwI+HtakXCiwr/mHgn+5PcVxNwJ1kOGFwjehZr2pFXLb4XF7vQgY91PMDdzwusAwTTFG/TiIq3WhKJklXmG4CSr/p9qS4cQCRdn7oScpyI1Tz1p7L6x1eYeIWQC4iQ7cNqy3LdjYNn6Msk1LMlUk1T8f5xkRjHSabRY3sCMIj39raMc4Zgc6zhV54QhKyXo15p2DA0Y2HuLpHZ6u6uJZ/ps3uoMoV/Km3zWiJ5oo9Mr84zL/a56u+h/Z7KAfAIj2E1DdBkfX0d26d1h2ZYFTem/CL73iLXqISDh9EdMwUXB5qQ88tVdHpWIFHAhBCR5KipCG0Ek=</D></RSAKeyValue>";

        /// <summary>
        /// Loaded once and shared by every instance. The client gets its public half, and Accept
        /// uses the private half to open the login.
        /// </summary>
        static readonly RSACryptoServiceProvider Rsa = Key();
        /// <summary>
        /// Port 0 lets the system pick a free port. Client reads it from LocalEndpoint, which is
        /// why the constructor starts the listener first.
        /// </summary>
        protected readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        protected GateKeeper gk;
        TcpClient peer;
        protected StreamReader reader;
        protected StreamWriter writer;
        /// <summary>
        /// Null until Accept reads the login. Gcm cannot run before that.
        /// </summary>
        byte[] aesKey, aesIv;

        class Lang : GateKeeper.Lang
        {
            public string Connected => "connected";
            public string Disconnected => "disconnected";
        }

        static RSACryptoServiceProvider Key()
        {
            var rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(KeyXml);
            return rsa;
        }

        // Big-endian bytes as the decimal string the client's constructor takes.
        static string Decimal(byte[] bigEndian)
        {
            // Decimal digits stored least significant first, starting at one 0. An empty array
            // therefore gives "0", and leading zero bytes add no digits.
            var digits = new List<int> { 0 };
            foreach (byte b in bigEndian)
            {
                int carry = b;
                // Each byte multiplies the number by 256 and adds the byte, carried digit by
                // digit. For bytes 0x01, 0x00: after 0x01 the digits are [1]; then 1*256 gives
                // [6,5,2], which reads back as "256".
                for (int i = 0; i < digits.Count; i++) { int v = digits[i] * 256 + carry; digits[i] = v % 10; carry = v / 10; }
                for (; carry > 0; carry /= 10) digits.Add(carry % 10);
            }
            // Reverses the digits to put the most significant first.
            return string.Concat(Enumerable.Reverse(digits));
        }

        protected GateKeeperLoopback()
        {
            listener.Start();
            gk = Client(true);
        }

        protected GateKeeper Client(bool skipSsl)
        {
            var p = Rsa.ExportParameters(false);
            // The public exponent and modulus are passed as decimal strings. The URL uses the
            // listener's port and the path that Accept expects in the opening line.
            return new GateKeeper(new Lang(), "tcp://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/cm", Decimal(p.Exponent), Decimal(p.Modulus), skipSsl, null, null);
        }

        public void Dispose()
        {
            gk.Disconnect();
            // peer is null when the test never accepted a connection.
            peer?.Close();
            listener.Stop();
        }

        // Connects the client and reads its opening line and login block.
        protected JObject Accept()
        {
            // Connect has to return before the login is answered, since this method writes no
            // reply. The out value is discarded, and profile 7 is checked later as profileId.
            Assert.True(gk.Connect("agent@example.org", "zydesk", "6.0.0", "en", new List<LicenseProfile> { LicenseProfile.Switch, LicenseProfile.Contact_Center }, 7, out _));
            peer = listener.AcceptTcpClient();
            reader = new StreamReader(peer.GetStream(), Encoding.UTF8);
            // An encoding without a byte order mark keeps extra bytes out of the first reply, and
            // AutoFlush sends each Write at once.
            writer = new StreamWriter(peer.GetStream(), new UTF8Encoding(false)) { AutoFlush = true };
            Assert.Equal("POST /cm HTTP/1.1", reader.ReadLine());
            var (headers, body) = ReadBlock();
            Assert.Equal("-10", headers["Request-Id"]);
            Assert.Equal("true", headers["Content-Encrypted"]);
            // The login is opened with PKCS#1 v1.5 RSA decryption (OAEP off) and then gunzipped
            // into JSON.
            var login = JObject.Parse(Unzip(Rsa.Decrypt(Convert.FromBase64String(body), false)));
            // This key and IV seal every later encrypted message in both directions.
            aesKey = Convert.FromBase64String((string)login["auth"]["symmetricKey"]);
            aesIv = Convert.FromBase64String((string)login["auth"]["initializationVector"]);
            return (JObject)login["auth"];
        }

        protected void LogIn()
        {
            Accept();
            var loggedIn = new ManualResetEventSlim();
            gk.ConnectionChanged += (s, e) => loggedIn.Set();
            // The login reply goes back unencrypted under the login's Request-Id -10. The test
            // waits for ConnectionChanged, whose handler stays subscribed afterwards.
            Write("-10", "{\"authorization\":{\"token\":\"t1\",\"uid\":\"agent@example.org\",\"version\":\"6.1\",\"license_expiration\":\"2099-01-31T00:00:00Z\",\"capabilities\":[{\"value\":\"absence\"}],\"config\":{\"free_seating_enabled\":false}}}", false);
            Assert.True(loggedIn.Wait(10000));
        }

        (Dictionary<string, string>, string) ReadBlock()
        {
            var headers = new Dictionary<string, string>();
            string line;
            // Header lines run until the first empty line and are split at the first colon, with
            // the value trimmed.
            while (!string.IsNullOrEmpty(line = reader.ReadLine()))
            {
                int i = line.IndexOf(':');
                headers[line.Substring(0, i)] = line.Substring(i + 1).Trim();
            }
            // Content-Length is counted in chars, because the reader has already decoded UTF-8.
            var body = new char[int.Parse(headers["Content-Length"])];
            // Read can return fewer chars than asked for, so it loops until the body is full.
            for (int n = 0; n < body.Length;) n += reader.Read(body, n, body.Length - n);
            return (headers, new string(body));
        }

        // Reads one request of the client: its Request-Id and its JSON, AES-GCM opened.
        protected JObject ReadRequest(out string id)
        {
            var (headers, body) = ReadBlock();
            id = headers["Request-Id"];
            // Every service request carries a Request header that names the do.action endpoint and
            // the device.
            Assert.StartsWith("do.action?device=zydesk-", headers["Request"]);
            return JObject.Parse(Unzip(Gcm(false, Convert.FromBase64String(body))));
        }

        protected void Write(string id, string body, bool encrypted)
        {
            if (encrypted)
                body = Convert.ToBase64String(Gcm(true, Zip(body)));
            // Lines end with a bare \n. Content-Length counts chars, which equals bytes for base64
            // bodies and for the ASCII plain bodies used here.
            writer.Write("Request-Id: " + id + "\n" + (encrypted ? "Content-Encrypted: true\nEncrypted-Encoding: gzip\n" : "") + "Content-Length: " + body.Length + "\n\n" + body);
        }

        byte[] Gcm(bool encrypt, byte[] data)
        {
            var cipher = new GcmBlockCipher(new AesEngine());
            // Both directions use the same key and IV taken from the login.
            cipher.Init(encrypt, new ParametersWithIV(new KeyParameter(aesKey), aesIv));
            // On encryption the GCM tag is added to the output, so 100 bytes become 116. On
            // decryption the tag is left out, and DoFinal throws when it does not match.
            var output = new byte[cipher.GetOutputSize(data.Length)];
            cipher.DoFinal(output, cipher.ProcessBytes(data, 0, data.Length, output, 0));
            return output;
        }

        static byte[] Zip(string s)
        {
            var ms = new MemoryStream();
            // The GZipStream is disposed before ToArray so its trailer is written. ToArray still
            // works on the closed MemoryStream.
            using (var gz = new GZipStream(ms, CompressionMode.Compress)) { var b = Encoding.UTF8.GetBytes(s); gz.Write(b, 0, b.Length); }
            return ms.ToArray();
        }

        static string Unzip(byte[] b) => new StreamReader(new GZipStream(new MemoryStream(b), CompressionMode.Decompress), Encoding.UTF8).ReadToEnd();

        // Sends one request through a service, answers it with reply and returns what the
        // service hands to its callback.
        protected T Exchange<T>(Action<Action<T>> call, string reply, out JObject request)
        {
            T result = default(T);
            var done = new ManualResetEventSlim();
            // The callback stores the service's result and releases the wait. The request is read
            // only after the call, since the reader blocks until the client sends.
            call(r => { result = r; done.Set(); });
            request = ReadRequest(out var id);
            // The reply is encrypted and reuses the request's id so the client can match it to its
            // callback.
            Write(id, reply, true);
            Assert.True(done.Wait(10000));
            return result;
        }

    }

    public class GateKeeperTests : GateKeeperLoopback
    {
        /// <summary>
        /// A successful reply to a set request, shared by the set tests.
        /// </summary>
        const string SetOk = "{\"set\":[{\"result\":{\"message\":\"ok\"}}]}";

        [Fact]
        public void LogsInWithRsaThenTakesAuthorization()
        {
            var pending = new ManualResetEventSlim();
            // Signals only when the change leaves the client connected.
            gk.ConnectionChanged += (s, e) => { if (gk.Connected) pending.Set(); };
            var auth = Accept();

            Assert.Equal("agent@example.org", (string)auth["username"]);
            Assert.Equal("Switch,Contact_Center", (string)auth["clientProfiles"]);
            Assert.Equal("GCM", (string)auth["cipherMode"]);
            Assert.Equal(7, (int)auth["profileId"]);
            var device = (string)auth["device"];
            // The validation field is the base64 SHA-256 of a fixed prefix joined to the device
            // string the login carries.
            Assert.Equal(Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("brivevan_zydesk" + device))), (string)auth["validation"]);

            Write("-10", "{\"authorization\":{\"token\":\"t1\",\"uid\":\"agent@example.org\",\"version\":\"6.1\",\"license_expiration\":\"2099-01-31T00:00:00Z\",\"capabilities\":[{\"value\":\"absence\"}],\"config\":{\"free_seating_enabled\":false}}}", false);
            Assert.True(pending.Wait(10000));
            Assert.True(gk.Connected);
            Assert.Equal("agent@example.org", gk.Dn);
            Assert.Equal("6.1", gk.ClientManagerVersion);
            Assert.Equal(2099, gk.LicenseExpiration.Year);
            // The server's settings are taken just after the connection is reported.
            Assert.True(SpinWait.SpinUntil(() => gk.Config.HasCapability(Capability.Absence), 5000));
            // Only the capability listed in the authorization is on.
            Assert.False(gk.Config.HasCapability(Capability.ContactCenter));
        }

        [Fact]
        public void FallsBackToRsaWhenTlsFails()
        {
            // Replaces the constructor's client with one that tries TLS first.
            gk = Client(false);
            // The first connection refuses TLS by closing; the client then logs in over plain TCP.
            ThreadPool.QueueUserWorkItem(_ => listener.AcceptTcpClient().Close());
            // A symmetric key in the login shows that the RSA login took place after the failed
            // TLS attempt.
            Assert.NotNull(Accept()["symmetricKey"]);
        }

        [Theory]
        [InlineData("Could not check out license for user agent@example.org", "LicenseExceeded")]
        [InlineData("Could not authorize user. Please use format: user@joe.com", "BadUser")]
        [InlineData("license multilogin", "MultiLogout")]
        public void LicenceRepliesRaiseTheirEvents(string reply, string expected)
        {
            var raised = new List<string>();
            var done = new ManualResetEventSlim();
            gk.LicenseExceeded += (s, e) => { raised.Add("LicenseExceeded"); done.Set(); };
            gk.BadUser += (s, e) => { raised.Add("BadUser"); done.Set(); };
            gk.MultiLogout += (s, e) => { raised.Add("MultiLogout"); done.Set(); };
            // A multiple-login message arrives as an encrypted push to a logged-in client. The
            // other two texts answer the login itself unencrypted.
            if (expected == "MultiLogout")
            {
                LogIn();
                Write("999", reply, true);
            }
            else
            {
                Accept();
                Write("-10", reply, false);
            }
            Assert.True(done.Wait(10000));
            // Exactly one event must be raised, the expected one.
            Assert.Equal(new[] { expected }, raised);
            if (expected != "MultiLogout") Assert.Null(gk.Dn);
        }

        [Fact]
        public void AnswersPingAndHandsOnPushedEvents()
        {
            LogIn();
            writer.Write("ping\n");
            // Ping is a bare line outside the framed blocks and gets a bare pong line back.
            Assert.Equal("pong", reader.ReadLine());

            UserStatus status = null;
            StateEventArgs agent = null;
            // Waits for both events, one from each push.
            var both = new CountdownEvent(2);
            gk.Events.User.StatusUpdated += (s, e) => { status = e; both.Signal(); };
            gk.Agent.AgentEvents.StateChanged += (s, e) => { agent = e; both.Signal(); };
            Write("998", "stream-status {\"user\":{\"user_id\":\"u1\",\"statuses\":[{\"type\":\"mobile\",\"status\":\"busy\",\"phone_number\":\"4711\"}]}}", true);
            // One push comes encrypted and one plain, so the client must accept both forms. Their
            // ids belong to no request.
            Write("997", "stream-agent {\"agent\":{\"status\":{\"user_id\":\"u1\",\"logged_in\":true,\"state\":\"WrapUp\",\"work_state\":\"Active\"}}}", false);
            Assert.True(both.Wait(10000));

            Assert.Equal("u1", status.Dn);
            Assert.True(status.GetStatus(Status.StatusType.MobilePhone, out var mobile));
            Assert.Equal(Status.StatusValue.Busy, ((Mobile)mobile).Status);
            Assert.True(agent.CurrentState.LoggedIn);
            Assert.Equal(Agent.AgentState.WrapUp, agent.CurrentState.AgentState);
        }

        [Fact]
        public void IdLooksUpTheCaller()
        {
            LogIn();
            // The two-argument callback is packed into a tuple for Exchange. The reply's id value
            // holds key=value lines separated by newlines.
            var (result, info) = Exchange<(GateKeeperResult, ChannelInformation)>(cb => gk.Id.RequestId("+4711", (r, i) => cb((r, i))),
                "{\"get\":[{\"id\":\"FoundMatch=1\nName=Ada Lovelace\nCompany=Analytical\"}]}", out var request);
            Assert.Equal("id", (string)request["get"][0]["tag_type"]);
            Assert.Equal("+4711", (string)request["get"][0]["phone_number"]);
            Assert.True(result.Ok);
            Assert.True(info.FoundMatch);
            Assert.Equal("Ada Lovelace", info.Name);
            Assert.Equal("Analytical", info.Company);
        }

        [Fact]
        public void SecurityGrantsOnlyOnTrue()
        {
            LogIn();
            // Access is granted for the value True and refused for False.
            Assert.True(Exchange<bool>(cb => gk.Security.RequestSecurityAccess("u2", Security.Aspect.Pick, a => cb(a)), "{\"get\":[{\"value\":\"True\"}]}", out var request));
            Assert.Equal("permission", (string)request["get"][0]["request_type"]);
            Assert.Equal("Pick", (string)request["get"][0]["aspect"]);
            Assert.False(Exchange<bool>(cb => gk.Security.RequestSecurityAccess("u2", Security.Aspect.Pick, a => cb(a)), "{\"get\":[{\"value\":\"False\"}]}", out _));
        }

        [Fact]
        public void UserGetsFullStatusOfSubscriptions()
        {
            LogIn();
            var (result, statuses) = Exchange<(GateKeeperResult, List<UserStatus>)>(cb => gk.User.GetCurrentFullStatus(new[] { "u1" }, (r, s) => cb((r, s))),
                "{\"get\":[{\"user_id\":\"u1\",\"statuses\":[{\"type\":\"lync\",\"status\":\"away\"}]}]}", out var request);
            Assert.True(result.Ok, result.Result.ToString());
            Assert.Equal("u1", statuses.Single().Dn);
            Assert.True(statuses.Single().GetStatus(Status.StatusType.Lync, out _));
        }

        [Fact]
        public void HuntGroupListsGroups()
        {
            LogIn();
            var (result, groups) = Exchange<(GateKeeperResult, List<HuntGroupData>)>(cb => gk.HuntGroup.GetHuntGroups("u1", (r, g) => cb((r, g))),
                "{\"get\":[{\"huntgroups\":[{\"id\":\"hg1\",\"name\":\"Reception\"}]}]}", out var request);
            Assert.True(result.Ok);
            Assert.Equal("Reception", groups.Single().Name);
        }

        [Theory]
        [InlineData("CallController")]
        [InlineData("Call")]
        [InlineData("Report")]
        [InlineData("IVRAgent")]
        [InlineData("WebChat")]
        [InlineData("Absence")]
        [InlineData("Agent")]
        public void ServiceSetRequestsReportTheServersResult(string service)
        {
            LogIn();
            Action<Service.SetRequestHandler> call;
            switch (service)
            {
                case "CallController": call = cb => gk.CallController.Dial("4711", cb); break;
                case "Call": call = cb => gk.Call.Record("c1", cb); break;
                case "Report": call = cb => gk.Report.ReportEvent(Report.Severity.Warn, "t", "d", cb); break;
                case "IVRAgent": call = cb => gk.IVRAgent.LogInUser("u1", cb); break;
                case "WebChat": call = cb => gk.WebChat.Ban("w1", cb); break;
                case "Absence": call = cb => gk.Absence.SetAbsence("u1", DateTime.Today, DateTime.Today.AddDays(1), "s", "v", new List<string>(), cb); break;
                default: call = cb => gk.Agent.Set.Login(7, Agent.WorkState.Active, Agent.DistributionMode.Automatic, "", "4711", new List<Agent.ClientFeatures>(), Guid.NewGuid(), cb); break;
            }
            // The switch picks one set call per service, and Agent takes the default branch. SetOk
            // must give Ok, and the error_id PermissionDenied must come back as
            // Result.PermissionDenied.
            Assert.True(Exchange<GateKeeperResult>(cb => call(r => cb(r)), SetOk, out var request).Ok);
            Assert.Equal(Result.PermissionDenied, Exchange<GateKeeperResult>(cb => call(r => cb(r)), "{\"set\":[{\"result\":{\"error_id\":\"PermissionDenied\"}}]}", out _).Result);
            // Checks that the first request carries a tag_type somewhere in its JSON.
            Assert.Contains("tag_type", request.ToString());
        }

        [Fact]
        public void StandardMessagesOfAnotherProfileAreFetchedForIt()
        {
            LogIn();
            var first = Exchange<List<KnowledgeBaseMessage>>(cb => gk.Config.GetStandardMessages(StandardMessages.Chat, 1, (r, m) => cb(m)),
                "{\"get\":[{\"knowledge_base\":[{\"message\":\"Hello\",\"position\":0}]}]}", out _);
            Assert.Equal("Hello", first.Single().Message);

            List<KnowledgeBaseMessage> second = null;
            // The profile 1 result must not serve profile 2. The callback does not run at once,
            // and a new request goes out with profile_id 2. That request is never answered.
            gk.Config.GetStandardMessages(StandardMessages.Chat, 2, (r, m) => second = m);
            Assert.Null(second);
            Assert.Equal(2, (int)ReadRequest(out _)["get"][0]["profile_id"]);
        }

        [Fact]
        public void AbsencesReplyWithoutGetReachesTheCallback()
        {
            LogIn();
            var (result, absences) = Exchange<(GateKeeperResult, List<AbsenceData>)>(cb => gk.Absence.GetAbsences(new[] { "u1" }, (r, a) => cb((r, a))),
                "{\"set\":[{\"result\":{\"error_id\":\"PermissionDenied\"}}]}", out _);
            Assert.Equal(Result.PermissionDenied, result.Result);
            Assert.Empty(absences);
        }
    }
}
