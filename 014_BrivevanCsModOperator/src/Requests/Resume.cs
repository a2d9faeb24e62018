/*
 * Builds a RESUME request with no body for the given call on the own terminal.
 */
using System;
using System.Text;

namespace Brivevan.Cs.Mod.Operator.Requests
{
	class Resume
	{
		public static String Create(String userID, String protocol, String terminalID, String ccmCallID)
		{
			StringBuilder request = new StringBuilder();

			request.Append("RESUME " + userID + " " + protocol + "\r\n");
			// Content-Length is fixed at 0, and the blank header terminator is the last thing
			// written.
			request.Append("Content-Length: 0" + "\r\n");
			request.Append("OwnTerminalID:  " + terminalID + "\r\n");
			request.Append("CCMCallID: " + ccmCallID + "\r\n");
			request.Append("\r\n");

			return request.ToString();
		}
	}
}
