/*
 * Exercises the mail window's non-visual code against a loopback HTTP handler. The transporter
 * posts XML-serialized SwitchMailMessage bodies to handler paths and reports the outcome through
 * events, which the tests block on with a time limit before inspecting what was sent. The MIME
 * helper is fed a customer mail with text, HTML, an attachment and an inline image. The recipient
 * list and the spell-check dictionaries are tested on their own.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using Brivevan.Cs.Mod.SwitchMail;
using MimeKit;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>
    /// The mail window's work below its view: the MailQueueHandler transport as 038 builds it, the
    /// MIME handling of an answer, recipient suggestions and the spell-check dictionaries.
    /// </summary>
    public class SwitchMailTests
    {
        /// <summary>
        /// Builds the customer mail that the tests reuse. Its HTML refers to an inline image by
        /// cid, a linked resource carries that content id, and one attachment is added, so both
        /// image inlining and attachment handling have input.
        /// </summary>
        static MimeMessage CustomerMail()
        {
            var builder = new BodyBuilder { TextBody = "Where is my order?", HtmlBody = "<p>Where?</p><img src=\"cid:logo@x\">" };
            builder.Attachments.Add("order.pdf", new byte[] { 1, 2, 3 });
            builder.LinkedResources.Add("logo.png", new byte[] { 9, 9 }).ContentId = "logo@x";
            var mail = new MimeMessage { Subject = "Order", Body = builder.ToMessageBody() };
            mail.From.Add(new MailboxAddress("Customer", "customer@example.com"));
            mail.To.Add(new MailboxAddress("", "support@example.com"));
            return mail;
        }

        static string Xml(SwitchMailMessage message)
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(SwitchMailMessage)).Serialize(writer, message);
            return writer.ToString();
        }

        [Fact]
        public void FetchedMailIsAnsweredToTheTypedRecipients()
        {
            var serializer = new XmlSerializer(typeof(SwitchMailMessage));
            using (var handler = new QueueHandler((path, body) =>
            {
                // Only the fetch path gets a mail back; any other request, such as the send, is
                // answered with an empty 200.
                if (path != "/brivevan/reademailthreadedhandler/")
                    return (200, "");
                var asked = (SwitchMailMessage)serializer.Deserialize(new StringReader(body));
                var stream = new MemoryStream();
                CustomerMail().WriteTo(stream);
                // The reply echoes the requested message id, uid and queue, and carries the
                // customer mail as raw MIME bytes.
                return (200, Xml(new SwitchMailMessage { MessageId = asked.MessageId, Uid = asked.Uid, Queue = asked.Queue, MimeMessage = stream.ToArray() }));
            }))
            {
                var transporter = new MailTransporter("127.0.0.1", handler.Port.ToString());
                var fetched = new ManualResetEventSlim();
                var sent = new ManualResetEventSlim();
                transporter.MailFetched += (s, e) => fetched.Set();
                transporter.MailSent += (s, e) => sent.Set();

                // The fetched mail is reported through MailFetched, so the test waits up to ten
                // seconds on that event before reading LastMimeMessage.
                transporter.FetchMail("mailq", "zy9", 7);
                Assert.True(fetched.Wait(10000));
                Assert.Equal("Order", transporter.LastMimeMessage.Subject);

                var body = new MimeParseHelper().BuildMimeBodyWithoutOldHTML(transporter.LastMimeMessage, "Soon", "<p>Soon</p>", true);
                // The recipients are passed as one semicolon-separated string, and the sent MIME
                // later shows them split into two mailboxes.
                transporter.SendMail("Re: Order", body, "anna@example.com; bo@example.com", "", "");
                Assert.True(sent.Wait(10000));

                // Index 1 is the second request the handler recorded, the send that followed the
                // fetch.
                var answer = (SwitchMailMessage)serializer.Deserialize(new StringReader(handler.Bodies[1]));
                var mime = MimeMessage.Load(new MemoryStream(answer.MimeMessage));
                Assert.Equal("/brivevan/sendemailhandler/", handler.Paths[1]);
                Assert.Equal(("zy9", "mailq", "Re: Order"), (answer.MessageId, answer.Queue, mime.Subject));
                Assert.Equal(new[] { "anna@example.com", "bo@example.com" }, mime.To.Mailboxes.Select(m => m.Address));
                Assert.Empty(mime.From);
                Assert.Equal("Soon", mime.TextBody.Trim());
                // The original attachment travels with the answer because the body was built with
                // true as the last argument; the test further down passes false and gets no
                // attachments.
                Assert.Equal(new[] { "order.pdf" }, mime.Attachments.OfType<MimePart>().Select(a => a.FileName));
            }
        }

        [Fact]
        public void FailedFetchIsReported()
        {
            // Every request fails with 500, so the fetch has to end in MailError and leave
            // LastMimeMessage null.
            using (var handler = new QueueHandler((path, body) => (500, "")))
            {
                var transporter = new MailTransporter("127.0.0.1", handler.Port.ToString());
                var failed = new ManualResetEventSlim();
                transporter.MailError += (s, e) => failed.Set();
                transporter.FetchMail("mailq", "zy10", 8);
                Assert.True(failed.Wait(10000));
                Assert.Null(transporter.LastMimeMessage);
            }
        }

        [Fact]
        public void AnswerQuotesTheOriginalShowsItsImagesAndLeavesItsAttachmentsUnlessAsked()
        {
            var parser = new MimeParseHelper();
            var mail = CustomerMail();

            // An extra cid reference with no matching part is appended. The known reference has to
            // become a base64 data URI of the linked image bytes, while the unmatched one stays as
            // written.
            var html = parser.FindAndReplaceImgLinks(mail.HtmlBody + "<img src=\"cid:other\">", mail);
            Assert.Contains("src=\"data:image/png;base64,CQk=\"", html);
            Assert.Contains("src=\"cid:other\"", html);

            var quote = parser.CreateForwardText(mail);
            Assert.Contains("From: \"Customer\" <customer@example.com>", quote);
            Assert.Contains("Subject: Order", quote);

            // With false, the answer gets no attachments, and its HTML is only the new part,
            // without the quoted original.
            var body = parser.BuildMimeBodyWithoutOldHTML(mail, "Hi", "<p>Hi</p>", false);
            var answer = new MimeMessage { Body = body };
            Assert.Empty(answer.Attachments);
            Assert.Equal("<p>Hi</p>", answer.HtmlBody);
        }

        [Fact]
        public void RecipientSuggestionsCompleteTheAddressBeingTyped()
        {
            var list = new MailWindowEmailList();
            list.UpdateEmailList("zanna@example.com; zbo@example.com, not-an-address");

            // Only the text after the last semicolon is matched, ignoring case, so ZA picks the
            // entry beginning with za and not the one beginning with zb.
            Assert.Equal(new[] { "zanna@example.com" }, list.GetAutoCompleteList("c@example.com;ZA"));
            Assert.Empty(list.GetAutoCompleteList("zanna@example.com;"));
            // Appending replaces the typed fragment after the last semicolon with the chosen
            // address and keeps the earlier recipients.
            Assert.Equal("c@example.com;zanna@example.com", list.AppendAutoCompleteEmail("c@example.com;za", "zanna@example.com"));
        }

        [Fact]
        public void DictionariesNeedTheirAffixFileAndTheChoiceIsKept()
        {
            // A unique temporary folder keeps the dictionary files and the saved choice of one run
            // apart from any other.
            string dir = Path.Combine(Path.GetTempPath(), "dict" + Guid.NewGuid().ToString("N"));
            var dictionaries = new NHunspellDictionary(dir);
            Assert.Empty(dictionaries.GetDictionaryList());

            File.WriteAllText(Path.Combine(dir, "en_US.dic"), "");
            File.WriteAllText(Path.Combine(dir, "en_US.aff"), "");
            // sv_SE has no .aff file, so the list has to leave it out.
            File.WriteAllText(Path.Combine(dir, "sv_SE.dic"), "");
            dictionaries.SaveCurrentDictionary("en_US");

            Assert.Equal(new[] { "en_US" }, dictionaries.GetDictionaryList());
            // A fresh instance on the same folder reads back the saved choice, which shows that
            // the choice outlives the object that saved it.
            Assert.Equal("en_US", new NHunspellDictionary(dir).GetCurrentDictionary());
            Directory.Delete(dir, true);
        }
    }
}
