/*
 * Builds a REDIRECT request with no body. Its headers carry the own terminal, the CCM call ID and
 * the Destination, and a blank line ends it.
 */
using System;
using System.Text;

namespace Brivevan.Cs.Mod.Operator.Requests
{
	class Redirect
	{
		public static String Create(String userID, String protocol, String terminalID, String ccmCallID, String destination)
        {
			StringBuilder request = new StringBuilder();
			request.Append("REDIRECT " + userID + " " + protocol + "\r\n");
			// Content-Length stays 0 because nothing follows the blank line.
			request.Append("Content-Length: 0" + "\r\n");
			request.Append("OwnTerminalID: " + terminalID + "\r\n");
			request.Append("CCMCallID: " + ccmCallID + "\r\n");
			request.Append("Destination: " + destination + "\r\n");
			request.Append("\r\n");
			return request.ToString();
        }
	}
}
