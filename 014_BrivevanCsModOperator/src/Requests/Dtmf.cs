/*
 * Builds a DTMF request with no body: the request line, Content-Length 0, the terminal, call and
 * digit headers, and the blank line that ends the headers.
 */
using System;
using System.Text;

namespace Brivevan.Cs.Mod.Operator.Requests
{
	class Dtmf
	{
		public static String create(String userID, String protocol, String termID, string callID, string dtmf)
		{
			StringBuilder request = new StringBuilder();
			
			request.Append("DTMF " + userID + " " + protocol + "\r\n");
			request.Append("Content-Length: 0" + "\r\n");
			request.Append("OwnTerminalID: " + termID + "\r\n");
			request.Append("CCMCallID: " + callID + "\r\n");
			request.Append("Dtmf: " + dtmf + "\r\n");
			request.Append("\r\n");
			return request.ToString();
		}
	}
}
