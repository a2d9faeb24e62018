/*
 * Builds an INFO request whose body lists the subscribe entries, with CRLF between entries and
 * none after the last.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Brivevan.Cs.Mod.Operator.Requests
{
	class Info
	{
		public static String Create(String user, IEnumerable<String> subscribe, String protocol)
		{
			StringBuilder request = new StringBuilder();
			StringBuilder contentBuilder = new StringBuilder();

			// counter becomes Record-Count. An empty sequence gives an empty body, Content-Length
			// 0 and Record-Count 0.
			int counter = 0;
			foreach (String i in subscribe)
			{
				if (contentBuilder.Length > 0)
					contentBuilder.Append("\r\n");

				contentBuilder.Append(i);

				counter++;
			}

			request.Append("INFO " + user + " " + protocol+ "\r\n");
			// The body's character count; for ["x","yz"] the body "x\r\nyz" gives 5.
			request.Append("Content-Length: " + contentBuilder.Length.ToString() + "\r\n");
			request.Append("Record-Count: " + counter + "\r\n");
			request.Append("\r\n");
			request.Append(contentBuilder);
			
			return request.ToString();
		}
	}
}
