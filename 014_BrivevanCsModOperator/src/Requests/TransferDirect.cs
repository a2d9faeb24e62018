/*
 * Builds a TRANSFERDIRECT request with no body that names one call and a destination. Destination
 * comes before CCMCallID among the headers.
 */
using System;
using System.Text;

namespace Brivevan.Cs.Mod.Operator.Requests
{
	class TransferDirect
	{
		public static String Create(String userid, String protocol, String terminalID, String ccmCallID, String destination)
		{
			StringBuilder request = new StringBuilder();
			request.Append("TRANSFERDIRECT " + userid + " " + protocol + "\r\n");
			// Content-Length is fixed at 0; the blank line written last ends the request.
			request.Append("Content-Length: 0" + "\r\n");
			request.Append("OwnTerminalID: " + terminalID + "\r\n");
			request.Append("Destination: " + destination + "\r\n");
			request.Append("CCMCallID: " + ccmCallID + "\r\n");
			request.Append("\r\n");
			return request.ToString();
		}
	}
}
