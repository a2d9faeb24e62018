/*
 * Extracts complete XML elements from the byte stream one at a time. Read holds the lock and waits
 * for new bytes, then calls ReadXML. ReadXML decodes all buffered data and finds where the first
 * root element ends. It then removes that text from the buffer and returns it, or returns null so
 * that Read waits for more.
 */
using System;
using System.Text;
using System.Xml;
using Brivevan.Common;
using Brivevan.Common.Utilities.Threading;
using NLog;

namespace Brivevan.Common.Base.Sockets {
	public class XMLStringConstructor : StringConstructor {
		private static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Characters that end a tag name after "&lt;" or "&lt;/".
		/// </summary>
		private static readonly char[] _nameDelimiters = {'>', '/', ' ', '\t', '\r', '\n'};

		public XMLStringConstructor(Encoding encoding) : base(encoding) {}
		public string Read() {
			string str = null;
			RequireNonDisposed();
			ZyMonitor.Enter(bufferLock);
			try {
				RequireNonDisposed();
				// i is the data length that Read waits for. After a failed parse it becomes
				// DataLength + 1, so ReadXML runs again only once a new byte has arrived.
				int i = 1;
				while (str == null) {
					while (DataLength < i) {
						// Five seconds of silence is only logged; the wait goes on until data
						// arrives or disposal throws.
						if (!Wait(bufferLock, 5000)) {
							_logger.Trace(string.Format("No data received for 5 seconds. (current data: {0}, offset: {1})", dataLength, DataOffset));
						}
						RequireNonDisposed();
					}
					i = DataLength + 1;
					str = ReadXML();
					if (str == null) {
						_logger.Trace("XML uncomplete, waiting for more data");
					}
				}
			}
			finally {
				ZyMonitor.Exit(bufferLock);
			}
			return (str);
		}

		/// <summary>
		/// Positions in str count characters. GetByteCount turns each consumed substring into the
		/// byte count that Remove needs, which differs from the character count under multibyte
		/// encodings.
		/// </summary>
		private string ReadXML() {
			string str = null;
			try {
				str = Encoder.GetString(Buffer, DataOffset, DataLength);
				_logger.Trace(string.Format("ReadXML------------DataOffset: {0} DataLength: {1}", DataOffset, DataLength));
				int bracketPosStart = str.IndexOf("<");
				if (bracketPosStart == -1 || bracketPosStart + 1 >= str.Length) {
					return null;
				}
				int startPos;
				if (str[bracketPosStart + 1] == '?') {
					//if xml starts with xml version specifier, set start position to the first bracket after the specifier
					startPos = str.IndexOf("<", bracketPosStart + 1);
				}
				else {
					startPos = bracketPosStart;
				}
				if (startPos == -1) {
					return null;
				}
				if (bracketPosStart > 0) {
					Remove(Encoder.GetByteCount(str.Substring(0, bracketPosStart))); //remove leading rubbish
				}
				int endTagPos = str.IndexOfAny(_nameDelimiters, startPos);
				if (endTagPos == -1) {
					return null;
				}
				string rootNode = str.Substring(startPos + 1, endTagPos - (startPos + 1)); //root node name without <>
				if (rootNode == "") {
					return null;
				}
				// A root whose first tag ends in "/>" is the whole message. As in the nested case,
				// the returned text includes any <?...?> prolog.
				int closingIndicatorPos = str.IndexOf(">", startPos);
				if (closingIndicatorPos != -1 && str[closingIndicatorPos - 1] == '/') {
					// <node /> closed inline
					string readBuffer = str.Substring(bracketPosStart, closingIndicatorPos + 1 - bracketPosStart);
					Remove(Encoder.GetByteCount(readBuffer));
					return readBuffer;
				}
				string closingTag = "</" + rootNode;
				//find the matching closing tag, counting nested elements of the same name
				int closingBracketPos = -1;
				// Only tags with the root's name change depth: an opening tag adds 1, a
				// self-closing tag adds 0 and a closing tag subtracts 1. Example:
				// "<a><b/><a/></a>" goes 1, 1, 1, 0, and the message ends after the last ">".
				int depth = 0;
				int tagPos = startPos;
				while (closingBracketPos == -1) {
					int tagEndPos = tagPos == -1 ? -1 : str.IndexOf('>', tagPos);
					if (tagEndPos == -1) {
						//message incomplete, return nothing, keep reading any avail data until closing tag found             
						_logger.Trace("XML uncomplete, waiting for: " + closingTag);
						return null;
					}
					bool closing = str[tagPos + 1] == '/';
					int nameStart = closing ? tagPos + 2 : tagPos + 1;
					if (str.Substring(nameStart, str.IndexOfAny(_nameDelimiters, nameStart) - nameStart) == rootNode) {
						depth += closing ? -1 : (str[tagEndPos - 1] == '/' ? 0 : 1);
					}
					if (depth == 0) {
						closingBracketPos = tagEndPos + 1;
					}
					tagPos = str.IndexOf('<', tagEndPos);
				}
				//message complete
				string xmlMessage = str.Substring(bracketPosStart, closingBracketPos - bracketPosStart);
				Remove(Encoder.GetByteCount(xmlMessage));
				return xmlMessage;
			}
			catch (XmlException ex) {
				_logger.Trace(string.Format("Error parsing xml string, wait for more data: {0}", ex));
				return null;
			}
		}
	}
}
