/*
 * Builds a FORWARDSET request whose body is the single record given by phoneForward.ToString(),
 * after a request line and headers for the body's ASCII byte length, own terminal ID and a record
 * count of 1.
 */
using System.Text;
namespace Brivevan.Cs.Mod.Operator.Requests
{
    class ForwardSet
    {
        public static string Create(
            string userID,
            string protocol,
            PhoneForward phoneForward,
            string terminalID)
        {
            var message = new StringBuilder();

            message.Append("FORWARDSET " + userID + " " + protocol + "\r\n");

            int RecordCount = 0;
            var contents = new StringBuilder();

            // The test sees 0, so the body starts with no separator and the counter ends at 1.
            if (RecordCount++ > 0) contents.Append("\r\n");

            contents.Append(phoneForward.ToString());

            var contentstext = contents.ToString();

            message.Append("Content-Length: " +
                Encoding
                .ASCII
                .GetBytes(contentstext)
                .Length
                .ToString() + "\r\n");
            message.Append("OwnTerminalID: " + terminalID + "\r\n");
            message.Append("Record-Count: " + RecordCount.ToString() + "\r\n");
            message.Append("\r\n");

            message.Append(contentstext);
            // The closing CRLF follows the body but is left out of Content-Length.
            message.Append("\r\n");

            return message.ToString();
        }
    }
}
