using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend
{
    /// <summary>
    /// Sends an SMS through the messaging server, the one the internal mail client sends e-mail
    /// through: a form POST to "&lt;messagingUrl&gt;/sms" with from, to, body, timestamp and user,
    /// and the md5 hash of those arguments unencoded, as for "/email". Sent in the company's name
    /// "from" is the configured custom sender or left out; in the own name it is the own mobile
    /// number. A failure is thrown, so the scheduler reports the task as failed.
    /// </summary>
    public class SmsTask : BackgroundTask
    {
        private readonly Language.Config.LanguageConfig langconf;
        private readonly Mod.User.User user;
        private readonly string message;
        private readonly string to;
        private readonly string messagingUrl;
        private readonly Brivevan.Cs.Lib.Data.StringFormatter phonenumberformatter;
        private readonly SmsSendAs sendAs;
        private readonly bool useCustom;
        private readonly string customText;

        public SmsTask(Language.Config.LanguageConfig langconf, string taskid, string description, Mod.User.User user, string message, string to, string messagingUrl,
            Brivevan.Cs.Lib.Data.StringFormatter phonenumberformatter, SmsSendAs sendAs, bool useCustom, string customText)
            : base(taskid, description)
        {
            this.langconf = langconf;
            this.user = user;
            this.message = message;
            this.to = to;
            this.messagingUrl = messagingUrl;
            this.phonenumberformatter = phonenumberformatter;
            this.sendAs = sendAs;
            this.useCustom = useCustom;
            this.customText = customText;
            showprogress = true;
            sendwarning = true;
            timesestimate = 5000;
            maxtime = 60000;
        }

        public override void RunTask()
        {
            if (string.IsNullOrEmpty(messagingUrl))
                throw new InvalidOperationException(langconf.EntryString(LanguageIdentifiers.sms_error_could_not_send_sms) + ": no messaging server is configured");

            string from = null;
            if (sendAs == SmsSendAs.Me && user != null)
                from = Number(user.MobilePhonenumber);
            else if (useCustom && !string.IsNullOrEmpty(customText))
                from = customText;

            string recipients = string.Join(",", Array.ConvertAll(to.Split(','), Number));
            string timestamp = ((long)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds).ToString();
            string dn = user != null ? user.Dn : string.Empty;

            StringBuilder hashArguments = new StringBuilder();
            StringBuilder postArguments = new StringBuilder();
            if (from != null)
                Append(hashArguments, postArguments, "from", from);
            Append(hashArguments, postArguments, "to", recipients);
            Append(hashArguments, postArguments, "body", message);
            Append(hashArguments, postArguments, "timestamp", timestamp);
            Append(hashArguments, postArguments, "user", dn);
            StringBuilder hash = new StringBuilder();
            using (MD5 md5 = MD5.Create())
            {
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(hashArguments.ToString())))
                    hash.Append(b.ToString("x2"));
            }
            postArguments.Append("&hash=").Append(hash);

            byte[] body = Encoding.UTF8.GetBytes(postArguments.ToString());
            WebRequest request = WebRequest.Create(messagingUrl.TrimEnd('/') + "/sms");
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            request.ContentLength = body.Length;
            try
            {
                using (Stream stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    reader.ReadToEnd();
                Log.LogOkTopLevel(GetType().Name, "SMS sent to " + recipients);
            }
            catch (Exception ex)
            {
                Log.LogExceptionTopLevel(GetType().Name, "Could not send SMS to " + recipients, ex);
                throw;
            }
        }

        /// <summary>
        /// A number as the server takes it: without spaces, dashes and brackets.
        /// </summary>
        private static string Number(string number)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in (number ?? string.Empty).Trim())
            {
                if (c != ' ' && c != '-' && c != '(' && c != ')')
                    sb.Append(c);
            }
            return sb.ToString();
        }

        private static void Append(StringBuilder hashArguments, StringBuilder postArguments, string name, string value)
        {
            if (hashArguments.Length > 0)
            {
                hashArguments.Append('&');
                postArguments.Append('&');
            }
            hashArguments.Append(name).Append('=').Append(value);
            postArguments.Append(name).Append('=').Append(HttpUtility.UrlEncode(value, Encoding.UTF8));
        }
    }
}
