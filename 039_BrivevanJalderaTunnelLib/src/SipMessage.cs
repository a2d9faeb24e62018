/*
 * Wraps a SIP text packet as a header part and a body part, and reads and writes single fields
 * through string indexers on SipMessagePart. Parse splits the packet. The properties derive the
 * message kind, Via entries, CSeq method, lengths and SDP addresses and ports from those parts,
 * and their setters rewrite the parts in place. ToString reserializes, first updating
 * Content-Length from the current body.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;

namespace Brivevan.Jaldera.TunnelLib {
	class SipMessage {
		public enum SIPMessageTypes {
			ACK = 1,
			BYE,
			CANCEL,
			INVITE,
			NOTIFY,
			OPTIONS,
			REGISTER,
			STATUS_OK,
			STATUS_RINGING,
			STATUS_Trying,
			STATUS_Ringing,
			STATUS_Unauthorized,
			INVALID_MESSAGE,
		}

		public static SipMessage Parse ( string packet ) {
			// RemoveEmptyEntries means a packet that is empty, or made only of blank-line
			// separators, yields no parts and null. Text after a second blank line is dropped.
			var parts = packet.Split ( new string [ ] { "\r\n\r\n" }, StringSplitOptions.RemoveEmptyEntries );
			if ( parts.Length == 0 ) return null;

			var m = new SipMessage ( );

			if ( parts.Length >= 1 )
				m.Headers = SipMessagePart.Parse ( parts [ 0 ] );
			if ( parts.Length >= 2 )
				m.Body = SipMessagePart.Parse ( parts [ 1 ], new string [ 0 ] );
			else
				m.Body = SipMessagePart.Parse ( "" );

			return m;

		}

		public SipMessagePart Headers;
		public SipMessagePart Body;


		private SIPMessageTypes messageType;


		public SIPMessageTypes MessageType {
			get {
				// Status lines use the third token and requests use the first. "SIP/2.0 401
				// Unauthorized" gives STATUS_Unauthorized, "SIP/2.0 180 Ringing" gives
				// STATUS_Ringing, and an unmatched reason phrase gives INVALID_MESSAGE.
				var p = Headers [ 0 ].Split ( ' ' );
				if ( p [ 0 ].StartsWith ( "SIP" ) ) {
					SIPMessageTypes mt;
					if ( Enum.TryParse ( "STATUS_" + p [ 2 ], out mt ) )
						return mt;
					else
						return SIPMessageTypes.INVALID_MESSAGE;
				} else {
					// An unknown request method makes Enum.Parse throw ArgumentException instead
					// of returning INVALID_MESSAGE.
					return ( SIPMessageTypes ) Enum.Parse ( typeof ( SIPMessageTypes ), p [ 0 ] );
				}
			}
			private set {
				messageType = value;
			}
		}

			
		public string[] Via {
			get{
				// Empty segments are removed, so setting the array back drops any doubled or
				// trailing ';'.
				return Headers["Via"].Split (new char[]{ ';' }, StringSplitOptions.RemoveEmptyEntries );
			}
			set{
				Headers["Via"] = string.Join (";" , value, 0, value.Length);
			}
		}

		public SIPMessageTypes PrevMessageType {
			get { 
				// For "CSeq: 1 INVITE" the second token, INVITE, is returned; an unknown method
				// throws.
				var A = Headers["CSeq"].Split (new char[]{ ' ' }, StringSplitOptions.RemoveEmptyEntries);
				return (SIPMessageTypes)Enum.Parse (typeof(SIPMessageTypes), A[1]);
			}
		}

		public int ContentLength {
			get { 
				int i = 0;
				// Returns -1 when the header value is not an integer.
				if (int.TryParse (Headers ["Content-Length"].Trim(), out i))
					return i;
				else
					return -1;
			}
		}
		public override string ToString () {
			var body = Body.ToString ();
			// Overwrites Content-Length with the body's character count, so calling ToString
			// changes Headers.
			Headers ["Content-Length"] = body.Length.ToString ();
			
			return Headers.ToString () + "\r\n" + body;
		}

		public byte[] ToByteArray () {
			return Encoding.UTF8.GetBytes ( ToString () );
		}

		public IPAddress OriginatingIpAddress {
			get {
				return IPAddress.Parse ( Body [ "c=IN " ].Split ( ' ' ) [ 1 ] );
			}
			set {
				var x = Body [ "c=IN " ].Split ( ' ' );
				x [ 1 ] = value.ToString ( );
				Body [ "c=IN " ] = string.Join ( " ", x, 0, x.Length );
			}
		}
		public int RtpPort {
			get {
				// For "49170 RTP/AVP 0", the first token gives 49170.
				var s = Body[ "m=audio " ].Split(new char[]{' '}, StringSplitOptions.RemoveEmptyEntries);
				return int.Parse ( s [ 0 ] );
			}
			set {
				var x = Body [ "m=audio " ].Split ( ' ' );
				x [ 0 ] = value.ToString ( );
				Body [ "m=audio " ] = string.Join ( " ", x, 0, x.Length );
			}
		}
		public int RtcpPort {
			get {
				try {
					var s = Body["a=rtcp:"].Split(' ');
					var a = 0;
					// Uses the explicit attribute value, such as "53021 IN IP4 ..." giving 53021.
					// When the value is empty, or any exception occurs while reading or parsing
					// it, the result is RtpPort + 1, for example 49171.
					if (s.Length > 1 || (s.Length == 1 && !string.IsNullOrEmpty(s[0])))
						a = int.Parse(s[0]);
					else
						a = RtpPort + 1;
					return a;
				}
				catch (Exception ex)
				{
					return RtpPort + 1;
				}
			}
			set {
				var x = Body [ "a=rtcp:" ].Split ( ' ' );
				x [ 0 ] = value.ToString ( );
				Body [ "a=rtcp:" ] = string.Join ( " ", x, 0, x.Length );
			}
		}
	}
}
