using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MimeKit;

namespace Brivevan.Cs.Mod.SwitchMail
{
    /// <summary>
    /// MIME work of the mail window: inline images for the editor, the quoted header of an answer,
    /// the agent's own attachments and the body of the answer that is sent.
    /// </summary>
    public class MimeParseHelper
    {
        private readonly List<MimePart> attachments = new List<MimePart>();

        /// <summary>
        /// Replaces each cid: link to a part of the message with the part's content as a data: URI,
        /// so the editor shows inline images without the message. Unknown ids stay as they are.
        /// </summary>
        public string FindAndReplaceImgLinks(string html, MimeMessage message)
        {
            if (string.IsNullOrEmpty(html))
                return html ?? "";
            return Regex.Replace(html, @"cid:([^""'\s>)]+)", match =>
            {
                var part = message.BodyParts.OfType<MimePart>().FirstOrDefault(p => p.ContentId == match.Groups[1].Value);
                if (part?.Content == null)
                    return match.Value;
                using (var stream = new MemoryStream())
                {
                    part.Content.DecodeTo(stream);
                    return "data:" + part.ContentType.MimeType + ";base64," + Convert.ToBase64String(stream.ToArray());
                }
            });
        }

        /// <summary>The header block of the original mail, put above it in a reply or forward.</summary>
        public string CreateForwardText(MimeMessage message)
        {
            var text = new StringBuilder();
            text.AppendLine("From: " + message.From);
            text.AppendLine("Sent: " + message.Date.LocalDateTime);
            text.AppendLine("To: " + message.To);
            if (message.Cc.Count > 0)
                text.AppendLine("Cc: " + message.Cc);
            text.AppendLine("Subject: " + message.Subject);
            return text.ToString();
        }

        /// <summary>Lets the agent pick files to attach and returns all own attachments.</summary>
        public List<MimePart> CreateAttachemnt()
        {
            using (var dialog = new System.Windows.Forms.OpenFileDialog { Multiselect = true })
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (var file in dialog.FileNames)
                    {
                        attachments.Add(new MimePart(MimeTypes.GetMimeType(file))
                        {
                            Content = new MimeContent(new MemoryStream(File.ReadAllBytes(file))),
                            ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                            ContentTransferEncoding = ContentEncoding.Base64,
                            FileName = Path.GetFileName(file)
                        });
                    }
                }
            }
            return attachments.ToList();
        }

        /// <summary>Removes the own attachment with this hash code and returns the rest.</summary>
        public List<MimePart> RemoveAttachment(int hashCode)
        {
            attachments.RemoveAll(a => a.GetHashCode() == hashCode);
            return attachments.ToList();
        }

        public void ClearAllAttachments()
        {
            attachments.Clear();
        }

        /// <summary>
        /// The body of the answer: the editor's text and HTML (which already hold the quoted
        /// original), the original's attachments when asked for, and the own attachments. The
        /// original's HTML part is not carried over.
        /// </summary>
        public MimeEntity BuildMimeBodyWithoutOldHTML(MimeMessage original, string plainText, string html, bool? includeOriginalAttachments)
        {
            var builder = new BodyBuilder { TextBody = plainText, HtmlBody = html };
            if (includeOriginalAttachments == true)
            {
                foreach (var attachment in original.Attachments)
                    builder.Attachments.Add(attachment);
            }
            foreach (var attachment in attachments)
                builder.Attachments.Add(attachment);
            return builder.ToMessageBody();
        }
    }
}
