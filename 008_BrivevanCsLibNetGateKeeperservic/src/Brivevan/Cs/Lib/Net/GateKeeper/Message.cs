/*
 * Wraps one received frame: the header dictionary built by Listen and the body read by
 * Content-Length. Typed header values are computed on each access. Values keep the space after the
 * colon, so flags test with Contains and numbers rely on Parse accepting surrounding whitespace.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Net.GateKeeper{
	internal class Message{
		private Dictionary<string, string> headers;
		private string body;

		public Dictionary<string, string> Headers{
			get { return headers; }
		}

		public Message(Dictionary<string, string> headers, string body){
			this.headers = headers;
			this.body = body;
		}

        /// <summary>
        /// Which header signals gzip depends on Encrypted: Encrypted-Encoding for encrypted bodies,
        /// Content-Encoding otherwise, matching the headers SendLogin writes.
        /// </summary>
        public bool Compressed
		{
			get
			{
				string result;
				if (Encrypted)
					return headers.TryGetValue("Encrypted-Encoding", out result) && result.Contains("gzip");
				else
					return headers.TryGetValue("Content-Encoding", out result) && result.Contains("gzip");
			}
		}
		public string Server{
			get{
				string result;
				return headers.TryGetValue("Server", out result) ? result : "Unknown";
			}
		}
		public string ContentType{
			get{
				string result;
				return headers.TryGetValue("Content-Type", out result) ? result : "Unknown";
			}
		}
		public int ContentLength{
			get{
				string result;
				return headers.TryGetValue("Content-Length", out result) ? Int32.Parse(result) : 0;
			}
		}
		public bool Encrypted{
			get{
				string result; 
				return headers.TryGetValue("Content-Encrypted", out result) && result.Contains("true");
			}
		}
		public bool Close{
			get{
				string result;
				return headers.TryGetValue("Connection", out result) && result.Contains("close");
			}
		}
		/// <summary>
		/// -1 when absent and -10 for the login reply; a non-numeric value throws FormatException.
		/// </summary>
		public long RequestId{
			get{
				string result;
				return headers.TryGetValue("Request-Id", out result) ? Int64.Parse(result) : -1;
			}
		}
		public string Body{
			get{ return body; }
		}
	}
}
