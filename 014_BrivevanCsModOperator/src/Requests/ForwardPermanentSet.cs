/*
 * Builds a PERMANENTFORWARDSET request whose single body record is the text from
 * phoneForward.ToString(), with Content-Length, OwnTerminalID and Record-Count headers and a CRLF
 * after the body.
 */
using System;
using System.Text;

namespace Brivevan.Cs.Mod.Operator.Requests
{
    using Brivevan.Cs.Mod.Operator.SoftphoneCenter;
    internal class ForwardPermanentSet
    {
		public static String Create(String userID, String protocol, PhoneForward phoneForward, String terminalID)
		{
			StringBuilder request = new StringBuilder();
			request.Append("PERMANENTFORWARDSET " + userID + " " + protocol + "\r\n");
			int counter = 0;
			StringBuilder contentBuilder = new StringBuilder();

			// counter starts at 0, so no separator is added and Record-Count comes out as 1.
			if (counter++ > 0)
				contentBuilder.Append("\r\n");
			
			contentBuilder.Append(phoneForward.ToString());

			string content = contentBuilder.ToString();
			// ASCII encoding yields one byte per character, so this equals the record's length.
			// The trailing CRLF after the body is not counted.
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
