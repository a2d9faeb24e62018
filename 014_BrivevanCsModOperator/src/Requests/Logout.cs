/*
 * Builds a LOGOUT request: only the request line with user and protocol, ended by a blank line,
 * with no headers or body.
 */
using System.Text;
namespace Brivevan.Cs.Mod.Operator.Requests
{
    class Logout
    {
        public static string Create(
            string userID,
            string protocol)
        {
            var message = new StringBuilder();

            message.Append("LOGOUT " + userID + " " + protocol + "\r\n");
            message.Append("\r\n");
            return message.ToString();
        }
    }
}
