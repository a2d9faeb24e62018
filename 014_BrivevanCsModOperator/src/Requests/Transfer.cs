/*
 * Builds a TRANSFER request with no body for two calls: oldCCMCallID goes in CCMCallID1 and
 * newCCMCallID in CCMCallID2.
 */
using System;
using System.Text;

namespace Brivevan.Cs.Mod.Operator.Requests
{
	class Transfer
	{
		public static String Create(String userid, String protocol, String terminalID, String oldCCMCallID, String newCCMCallID)
		{
			StringBuilder request = new StringBuilder();
			request.Append("TRANSFER " + userid + " " + protocol + "\r\n");
			// Content-Length is fixed at 0; the closing blank line ends the headers with nothing
			// after them.
			request.Append("Content-Length: 0" + "\r\n");
			request.Append("OwnTerminalID:  " + terminalID + "\r\n");
			request.Append("CCMCallID1: " + oldCCMCallID + "\r\n");
			request.Append("CCMCallID2: " + newCCMCallID + "\r\n");
			request.Append("\r\n");
			return request.ToString();
		}
	}
}
