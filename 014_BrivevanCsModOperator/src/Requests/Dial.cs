using System.Text;

namespace Brivevan.Cs.Mod.Operator.Requests
{
    class Dial
    {
        /// <summary>
        /// Create a request message (string) for dialing the number typed in the Dialpad.
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="protocol"></param>
        /// <param name="terminalID"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public static string Create(
            string userId,
            string protocol,
            string terminalID,
            string destination)
        {
            var message = new StringBuilder();
            message.Append("DIAL " + userId + " " + protocol + "\r\n");
            // A dial request has no body, so Content-Length is fixed at 0 and the number is sent
            // as the Destination header.
            message.Append("Content-Length: 0\r\n");
            message.Append("OwnTerminalID: " + terminalID + "\r\n");
            message.Append("Destination: " + destination + "\r\n");
            // The empty line ends the header block, and nothing follows it.
            message.Append("\r\n");
            return message.ToString();
        }
    }
}
