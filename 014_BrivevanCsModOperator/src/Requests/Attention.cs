/*
 * Builds the text of an ATTENTION request: a request line with user and protocol, CRLF-terminated
 * headers, a blank line, then a body that lists the given user IDs one per line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace Brivevan.Cs.Mod.Operator.Requests
{
	class Attention
	{
		public static String Create(String userId, String protocol, IEnumerable<String> userIDs, String message, String sound, String prompt)
		{
			StringBuilder request = new StringBuilder();
			StringBuilder contentBuilder = new StringBuilder();
			

			// counter becomes Record-Count. A separator goes only before every ID after the first,
			// so the body has no trailing CRLF. For example, ["a","b"] gives "a\r\nb",
			// Content-Length 4 and Record-Count 2. An empty list gives 0 and 0.
			int counter = 0;
			foreach(String uid in userIDs)
			{
				if (contentBuilder.Length > 0)
					contentBuilder.Append("\r\n");

				contentBuilder.Append(uid);

				counter++;
			}

			// URL-encoding with ISO-8859-1 turns spaces and line breaks in the message and prompt
			// into escapes, so they cannot split a header line.
			String m = HttpUtility.UrlEncode(message, System.Text.Encoding.GetEncoding("iso-8859-1"));
			String p = HttpUtility.UrlEncode(prompt, System.Text.Encoding.GetEncoding("iso-8859-1"));

			request.Append("ATTENTION " + userId + " " + protocol + "\r\n");
			request.Append("Content-Length: " + contentBuilder.Length.ToString() + "\r\n");
			request.Append("Message: " + m + "\r\n");
			request.Append("Sound: " + sound + "\r\n");
			request.Append("Record-Count: " + counter + "\r\n");
			request.Append("Prompt: " + p + "\r\n");
			request.Append("\r\n");
			request.Append(contentBuilder);
			return request.ToString();
		}
	}
}
