/*
 * Builds the text of an END request for the call named by ccmCallID: a request line with user and
 * protocol, then CRLF-ended headers with Content-Length 0, and a blank line with no body.
 */
using System.Text;
namespace Brivevan.Cs.Mod.Operator.Requests
{
    class End
    {
        public static string Create(
            string userID,
            string protocol,
            string terminalID,
            string ccmCallID)
        {
            var message = new StringBuilder();

            message.Length = 0;
            message.Append("END " + userID + " " + protocol + "\r\n");
            message.Append("Content-Length: 0\r\n");
            message.Append("OwnTerminalID:  " + terminalID + "\r\n");
            message.Append("CCMCallID: " + ccmCallID + "\r\n");
            message.Append("\r\n");

            return message.ToString();
        }
    }
}
