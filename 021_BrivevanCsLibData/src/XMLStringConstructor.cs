/*
 * Reads whole XML messages out of the byte buffer of its StringConstructor base. Read waits under
 * bufferLock until enough bytes have arrived. ReadXML then decodes the buffered bytes, finds the
 * first complete root element and removes its bytes from the buffer. A null from ReadXML means the
 * data is not complete yet, and Read then waits for more.
 */
using System;
using System.Text;

namespace Brivevan.Cs.Lib.Data {
	public class XMLStringConstructor : StringConstructor {

		private static readonly char[] NameDelimiters = { '>', '/', ' ', '\t', '\r', '\n' };

		public XMLStringConstructor(Encoding encoding) : base(encoding) { }

		public string Read() {
			lock ( bufferLock ) {
				RequireNonDisposed();
				string result = null;
				int neededByteCount = 1;
				while ( result == null ) {
					while ( DataLength < neededByteCount ) {
						Wait( bufferLock, 5000 );
						RequireNonDisposed();
					}
					// After a failed parse, Read waits for at least one byte more than it just
					// saw, so the same incomplete data is not parsed again.
					neededByteCount = DataLength + 1;
					result = ReadXML();
				}
				return result;
			}
		}

		private string ReadXML() {
			try {
				string currentData = Encoder.GetString( Buffer, DataOffset, DataLength );
				int startIndex = currentData.IndexOf( "<" );
				if ( startIndex == -1 || startIndex + 1 >= currentData.Length ) {
					return null;
				}
				int contentStartIndex;
				if ( currentData[startIndex + 1] == '?' ) {
					contentStartIndex = currentData.IndexOf( "<", startIndex + 1 );
				}
				else {
					contentStartIndex = startIndex;
				}
				if ( contentStartIndex == -1 ) {
					return null;
				}
				// The name ends at the first ">", "/" or whitespace, so attributes are not part of it.
				int contentEndIndex = currentData.IndexOfAny( NameDelimiters, contentStartIndex );
				if ( contentEndIndex == -1 ) {
					return null;
				}
				string name = currentData.Substring( contentStartIndex + 1, contentEndIndex - ( contentStartIndex + 1 ) );
				if ( name == "" ) {
					return null;
				}
				// Only tags with the root's name change depth. Example: for "<?xml
				// version=\"1.0\"?><a><a/><b/></a><c/>" the name is "a". "<a>" raises depth to 1,
				// "<a/>" and "<b/>" leave it, and "</a>" brings it back to 0, so "<c/>" stays
				// buffered for the next Read.
				int endIndex = -1;
				int depth = 0;
				int tagIndex = contentStartIndex;
				while ( endIndex == -1 ) {
					int tagEndIndex = currentData.IndexOf( '>', tagIndex );
					if ( tagEndIndex == -1 ) {
						return null;
					}
					bool closing = currentData[tagIndex + 1] == '/';
					int nameStart = closing ? tagIndex + 2 : tagIndex + 1;
					int nameEnd = currentData.IndexOfAny( NameDelimiters, nameStart );
					if ( currentData.Substring( nameStart, nameEnd - nameStart ) == name ) {
						if ( closing ) {
							depth--;
						}
						else if ( currentData[tagEndIndex - 1] != '/' ) {
							depth++;
						}
					}
					if ( depth == 0 ) {
						endIndex = tagEndIndex + 1;
					}
					else {
						tagIndex = currentData.IndexOf( '<', tagEndIndex );
						if ( tagIndex == -1 ) {
							return null;
						}
					}
				}
				// The message runs from the first "<", declaration included, through the matching
				// closing tag, or through the root tag itself when it is self-closing.
				string xml = currentData.Substring( startIndex, endIndex - startIndex );
				// The removed byte count covers everything up to endIndex, including any text
				// before the first "<". It is measured in encoded bytes, so multibyte characters
				// are counted right.
				Remove( Encoder.GetByteCount( currentData.Substring( 0, endIndex ) ) );
				return xml;

			}
			catch {
				// Any exception while scanning counts as incomplete data.
				return null;
			}
		}
	}
}
