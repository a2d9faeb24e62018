/*
 * Builds a PICK request with no body. Its headers carry the own terminal, the CCM call ID, and
 * obsTerminalID in the TerminalID header.
 */
using System;
using System.Text;

namespace Brivevan.Cs.Mod.Operator.Requests
{
    internal class Pick
    {
		public static String Create(String userID, String protocol, String ownTerminalID, String ccmCallID, string obsTerminalID)
		{
			StringBuilder request = new StringBuilder();
			request.Append("PICK " + userID + " " + protocol + "\r\n");
			// Content-Length 0 matches the empty body, and the blank line appended last ends the
			// request.
			request.Append("Content-Length: 0" + "\r\n");
			request.Append("OwnTerminalID: " + ownTerminalID + "\r\n");
			request.Append("CCMCallID: " + ccmCallID + "\r\n");
			request.Append("TerminalID: " + obsTerminalID + "\r\n");
			request.Append("\r\n");
			return request.ToString();
		} 
    }
}
