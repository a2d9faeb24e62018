/*
 * Builds a PERMANENTFORWARDCANCEL request whose body is one record, the phone number, followed by
 * a CRLF.
 */
using System;
using System.Text;

namespace Brivevan.Cs.Mod.Operator.Requests
{
	class ForwardPermanentCancel
	{
		public static String Create(String userID, String protocol, String terminalID, String phonenumber)
		{
			StringBuilder request = new StringBuilder();
			int counter = 0;
			StringBuilder contentBuilder = new StringBuilder();

			request.Append("PERMANENTFORWARDCANCEL " + userID + " " + protocol + "\r\n");

			// counter starts at 0, so the separator is skipped and counter becomes 1, which is the
			// Record-Count sent for the single number.
			if (counter++ > 0)
				contentBuilder.Append("\r\n");

			contentBuilder.Append(phonenumber.ToString());

			string content = contentBuilder.ToString();
			// The length counts only the number's ASCII bytes, not the CRLF written after the
			// body.
			request.Append("Content-Length: " + Encoding.ASCII.GetBytes(content).Length.ToString() + "\r\n");
			request.Append("OwnTerminalID: " + terminalID + "\r\n");
			request.Append("Record-Count: " + counter + "\r\n");
			request.Append("\r\n");
			request.Append(content);
			request.Append("\r\n");
			return request.ToString();
		}
	}
}
