/*
 * Builds a BREAKTHROUGHFORWARD request whose body is the phone number and the flag joined as
 * "number,true" or "number,false", followed by a CRLF.
 */
using System.Text;
using System;
using System.Text;

namespace Brivevan.Cs.Mod.Operator.Requests
{
	class BreakthroughForward
	{
		public static String Create(String userID, String protocol, String terminalID, String phonenumber, Boolean active)
		{
			StringBuilder request = new StringBuilder();
			request.Append("BREAKTHROUGHFORWARD " + userID + " " + protocol + "\r\n");
			string content = "";
			if (active)
				content = phonenumber + ",true";
			else
				content = phonenumber + ",false";
			// Counts the ASCII bytes of the body without the CRLF appended after it, so "123,true"
			// gives 8.
			request.Append("Content-Length: " + Encoding.ASCII.GetBytes(content).Length.ToString() + "\r\n");
			request.Append("OwnTerminalID: " + terminalID + "\r\n");
			request.Append("\r\n");
			request.Append(content);
			request.Append("\r\n");
			return request.ToString();
		}
	}
}
