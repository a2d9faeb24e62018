/*
 * Builds LOGIN request text in two forms: a plain one carrying only the version header, and one
 * that also sends module names as a newline-separated body with matching length and record-count
 * headers.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace Brivevan.Cs.Mod.Operator.Requests
{
    class Login
    {
        public static string Create(
            string userID,
            string protocol,
            string version)
        {
            var message = new StringBuilder();

            message.Append("LOGIN " + userID + " " + protocol + "\r\n");
            message.Append("Version: " + version + "\r\n");
            message.Append("\r\n");

            return message.ToString();
        }
        public static string Create(
            string userID,
            string protocol,
            string version,
            IEnumerable<string> modules)
        {
            var message = new StringBuilder();

            var contents = new StringBuilder();
            var recordCount = 0;

            foreach(var module in modules)
            {
                if (contents.Length > 0) contents.AppendLine();
                contents.Append(module);
                ++recordCount;
            }

            // This counts characters, and AppendLine uses Environment.NewLine, so modules "A" and
            // "BC" give length 5 on Windows and 4 where the newline is a single LF, with
            // recordCount 2.
            var contentLength = contents.Length;

            message.AppendLine("LOGIN " + userID + " " + protocol);
            message.AppendLine("Version: " + version);
            message.AppendLine("Content-Length: " + contentLength);
            message.AppendLine("Record-Count: " + recordCount);
            message.AppendLine();
            // With no modules both counts stay 0 and the message ends at the blank line after the
            // headers.
            if (contentLength > 0)
                message.Append(contents.ToString());

            return message.ToString();
        }
    }
}
