/*
 * Drives MailClient with a registered InternalMailClient that posts to a one-shot local
 * HttpListener, and checks the form fields and the MD5 hash it sends. A second case checks how an
 * error status is reported. The remaining tests ask for MailsClients.Outlook or None on a machine
 * where the Outlook client cannot start, and check the error code each call returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Brivevan.Cs.Lib.Net.Mail;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>
    /// Mail clients (026) as 041 joins them: the MailClient facade with the built-in client
    /// registered, posting to the messaging server, and Outlook absent on this machine.
    /// </summary>
    public class MailTests
    {
        static int FreePort()
        {
            // Port 0 lets the OS choose a free loopback port, and the listener is stopped so that
            // HttpListener can bind it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        // Serves one request on {url}email with the given status and returns its form fields.
        static (MailClient, Task<Dictionary<string, string>>) BuiltIn(HttpStatusCode status)
        {
            string url = "http://127.0.0.1:" + FreePort() + "/";
            var http = new HttpListener();
            http.Prefixes.Add(url);
            http.Start();
            // The task serves exactly one request, then stops the listener and returns the decoded
            // form; each '+' is turned into a space before unescaping.
            var served = Task.Run(() =>
            {
                var ctx = http.GetContext();
                Assert.Equal("/email", ctx.Request.Url.AbsolutePath);
                var form = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd().Split('&').Select(f => f.Split('='))
                    .ToDictionary(f => f[0], f => Uri.UnescapeDataString(f[1].Replace('+', ' ')));
                ctx.Response.StatusCode = (int)status;
                ctx.Response.Close();
                http.Stop();
                return form;
            });
            var client = new MailClient("me@example.org", "notes error", MailsClients.Builtin);
            var builtin = new InternalMailClient(url, "cn=me", " Me@Example.org ", "Me");
            // Registering a factory for Builtin is what makes client.Active return this instance.
            client.RegisterClient(MailsClients.Builtin, () => builtin);
            return (client, served);
        }

        [Fact]
        public void SendsMemoThroughMessagingServerWithHash()
        {
            var (client, served) = BuiltIn(HttpStatusCode.OK);
            var to = new IMailItem[] { new MailItem("a", UsrTypeName.Unknown, "a@example.org"), new MailItem("b", UsrTypeName.Unknown, "b@example.org") };

            Assert.True(client.Active.CanSendMemo);
            // The body arrives HTML-escaped, so "Ring <Bob>" is posted as "Ring &lt;Bob&gt;".
            Assert.Equal(Error.Code.None, client.Active.SendMemo(to, "Call back", "Ring <Bob>").ErrorCode);

            var form = served.Result;
            Assert.Equal("me@example.org", form["from"]);
            Assert.Equal("a@example.org,b@example.org", form["to"]);
            Assert.Equal("Ring &lt;Bob&gt;", form["body"]);
            Assert.Equal("cn=me", form["user"]);
            // The hashed text is from, subject, body, to, timestamp and user joined with '&' in
            // that order, using the unescaped values and the server-read timestamp. Its MD5 is
            // written as lowercase hex pairs.
            string signed = "from=me@example.org&subject=Call back&body=Ring &lt;Bob&gt;&to=a@example.org,b@example.org&timestamp=" + form["timestamp"] + "&user=cn=me";
            string hash = string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(signed)).Select(b => b.ToString("x2")));
            Assert.Equal(hash, form["hash"]);
        }

        [Fact]
        public void RefusedMemoReportsSendMailFailed()
        {
            // A 500 reply from the server is reported as SendMailFailed, not as an exception.
            var (client, served) = BuiltIn(HttpStatusCode.InternalServerError);
            var error = client.Active.SendMemo(new IMailItem[] { new MailItem("a", UsrTypeName.Unknown, "a@example.org") }, "s", "m");
            // Waiting lets the single request finish before the test ends.
            served.Wait();
            Assert.Equal(Error.Code.SendMailFailed, error.ErrorCode);
        }

        [Fact]
        public void WithoutOutlookAppointmentMeetingAndMemoReportTheFailure()
        {
            var outlook = new MailClient("me@example.org", "notes error", MailsClients.Outlook).Active;
            // With no Outlook client available, each create call reports its own StartClient
            // failure code.
            Assert.Equal(Error.Code.CreateAppointmentFailedStartClient, outlook.CreateAppointment().ErrorCode);
            Assert.Equal(Error.Code.CreateMeetingFailedStartClient, outlook.CreateMeeting().ErrorCode);
            Assert.Equal(Error.Code.SendMailFailedStartClient, outlook.CreateMemo(new IMailItem[0]).ErrorCode);

            var none = new MailClient("me@example.org", "notes error", MailsClients.None).Active;
            // MailsClients.None reports NoClientDefined.
            Assert.Equal(Error.Code.NoClientDefined, none.CreateAppointment().ErrorCode);
        }

        [Fact]
        public void WithoutOutlookAnEmptyMemoReportsTheFailure()
        {
            var outlook = new MailClient("me@example.org", "notes error", MailsClients.Outlook).Active;
            // The parameterless CreateMemo reports the same failure as CreateMemo with an empty
            // recipient list.
            Assert.Equal(Error.Code.SendMailFailedStartClient, outlook.CreateMemo().ErrorCode);
        }
    }
}
