/*
 * Static helpers that translate between the UCC API's integers and enums and this program's own
 * enums and display strings, plus pass-through wrappers for ConnectionPoint advise and unadvise
 * calls. Availability integers are sorted into contact states by fixed bands. ContactStateToUccInt
 * returns the lower edge of a state's band, and GetAvailabilityRange returns both edges. The
 * string parsers never throw; a failed parse yields a fallback member.
 */
using System;
using Microsoft.Office.Interop.UccApi;

namespace EvnoVo
{
	internal class Helper 
	{
		//---------------------------------------------------
		//										Public Methods
		//---------------------------------------------------
		//--- AdviseSink / UnadviseSink --------------------
		internal static void Advise<T>(object source, T sink) 
		{			
			// Forwards to ConnectionPoint with the same type argument, so the caller decides which
			// sink interface is attached.
			ConnectionPoint.Advise<T>(source,sink);
		}		
		internal static void Unadvise<T>(object source, T sink) 
		{			
			ConnectionPoint.Unadvise<T>(source,sink);
		}

		//--- ContactState ---------------------------------
		internal static ContactState AvailabilityIntToContactState(int avail) 
		{
			// Bands are checked in ascending order, so each test only needs an upper bound; for
			// example 5000 fails <3000 and <4500 and then passes <6000, giving INACTIVE. Negative
			// values land in UNKNOWN, and anything from 18000 upward is OFFLINE.
			if(avail<3000) {
				return ContactState.UNKNOWN;
			} else if(avail<4500) {
				return ContactState.AVAILABLE;
			} else if(avail<6000) {
				return ContactState.INACTIVE;
			} else if(avail<7500) {
				return ContactState.BUSY;
			} else if(avail<9000) {
				return ContactState.BUSY_INACTIVE;
			} else if(avail<12000) {
				return ContactState.DO_NOT_DISTURB;
			} else if(avail<15000) {
				return ContactState.BE_RIGHT_BACK;
			} else if(avail<18000) {
				return ContactState.AWAY;
			} else {				
				return ContactState.OFFLINE;
			}
		}
		internal static string ContactStateToString(ContactState state) 
		{
			// UNKNOWN has no case of its own and falls to the default "Unknown".
			switch(state) {
				case(ContactState.AVAILABLE):
					return "Available";
				case(ContactState.INACTIVE):
					return "Inactive";
				case(ContactState.BUSY):
					return "Busy";
				case(ContactState.BUSY_INACTIVE):
					return "Busy-Inactive";
				case(ContactState.DO_NOT_DISTURB):
					return "Do Not Disturb";
				case(ContactState.BE_RIGHT_BACK):
					return "Be Right Back";
				case(ContactState.AWAY):
					return "Away";
				case(ContactState.OFFLINE):
					return "Offline";
				default:
					return "Unknown";
			}
		}
		internal static int ContactStateToUccInt(ContactState state) 
		{
			// Each value is the lower bound of that state's band in AvailabilityIntToContactState,
			// so feeding the result back returns the same state; for example BUSY gives 6000,
			// which maps back to BUSY. An unnamed enum value gives -1, which maps back to UNKNOWN.
			switch(state) {
				case(ContactState.UNKNOWN):
					return 0;
				case(ContactState.AVAILABLE):
					return 3000;
				case(ContactState.INACTIVE):
					return 4500;
				case(ContactState.BUSY):
					return 6000;
				case(ContactState.BUSY_INACTIVE):
					return 7500;
				case(ContactState.DO_NOT_DISTURB):
					return 9000;
				case(ContactState.BE_RIGHT_BACK):
					return 12000;
				case(ContactState.AWAY):
					return 15000;
				case(ContactState.OFFLINE):
					return 18000;
				default:
					return -1;
			}
		}
		internal static void GetAvailabilityRange(ContactState state, out int minAvailability, out int maxAvailability) 
		{
			// Bounds are inclusive and line up with the bands in AvailabilityIntToContactState;
			// for example AWAY covers 15000 to 17999.
			switch(state) {
				case(ContactState.UNKNOWN):
					minAvailability = 0;
					maxAvailability = 2999;
					break;
				case(ContactState.AVAILABLE):
					minAvailability = 3000;
					maxAvailability = 4499;
					break;
				case(ContactState.INACTIVE):
					minAvailability = 4500;
					maxAvailability = 5999;
					break;
				case(ContactState.BUSY):
					minAvailability = 6000;
					maxAvailability = 7499;
					break;
				case(ContactState.BUSY_INACTIVE):
					minAvailability = 7500;
					maxAvailability = 8999;
					break;
				case(ContactState.DO_NOT_DISTURB):
					minAvailability = 9000;
					maxAvailability = 11999;
					break;
				case(ContactState.BE_RIGHT_BACK):
					minAvailability = 12000;
					maxAvailability = 14999;
					break;
				case(ContactState.AWAY):
					minAvailability = 15000;
					maxAvailability = 17999;
					break;
				case(ContactState.OFFLINE):
					minAvailability = 18000;
					// Gives 19999 as the upper bound, even though AvailabilityIntToContactState
					// treats every value of 18000 or more as OFFLINE.
					maxAvailability = minAvailability + 1999;
					break;
				default:
					// Values outside the enum get the same range as UNKNOWN.
					minAvailability = 0;
					maxAvailability = 2999;
					break;
			}
		}
		public static String ConnectionStateToString(ConnectionState state) 
		{
			// Enum.GetName returns null for a value that has no named member.
			return Enum.GetName(typeof(ConnectionState),state);
		}
		//--- UriScheme ------------------------------------
		public static String SchemeToString(UriScheme scheme)
		{
			return Enum.GetName(typeof(UriScheme),scheme);
		}
		public static UriScheme StringToScheme(String value)
		{
			try {
				// Enum.Parse matches names case-sensitively and also accepts numeric strings, even
				// ones with no named member. It throws on null, empty or unmatched text, and the
				// bare catch turns any of these into Unknown.
				return (UriScheme)Enum.Parse(typeof(UriScheme), value);
			}
			catch {
				return UriScheme.Unknown;
			}
		}
		public static UriScheme uccSchemeToUriScheme(UCC_URI_SCHEME scheme)
		{
			// Only the SIP and TEL schemes have counterparts here; every other UCC scheme becomes
			// Unknown.
			switch(scheme)
			{
				case(UCC_URI_SCHEME.UCC_URI_SCHEME_SIP):
					return UriScheme.SIP;
				case(UCC_URI_SCHEME.UCC_URI_SCHEME_TEL):
					return UriScheme.Phone;
				default:
					return UriScheme.Unknown;
			}		
		}
		//--- TransportType --------------------------------
		public static String TransportToString(TransportType transport)
		{
			return Enum.GetName(typeof(TransportType),transport);
		}
		public static TransportType StringToTransport(String value)
		{
			try {
				return (TransportType)Enum.Parse(typeof(TransportType), value);
			}
			catch {
				return TransportType.Unknown;
			}		
		}
		public static TransportType uccTransportToTransportType(UCC_TRANSPORT_MODE transport)
		{
			// Only TCP, UDP and TLS are mapped; any other transport mode becomes Unknown.
			switch(transport)
			{
				case(UCC_TRANSPORT_MODE.UCC_TRANSPORT_TCP):
					return TransportType.TCP;
				case(UCC_TRANSPORT_MODE.UCC_TRANSPORT_UDP):
					return TransportType.UDP;
				case(UCC_TRANSPORT_MODE.UCC_TRANSPORT_TLS):
					return TransportType.TLS;
				default:
					return TransportType.Unknown;
			}	
		}
		public static String PhoneTypeToString(PhoneType type)
		{
			return Enum.GetName(typeof(PhoneType),type);
		}
		public static PhoneType StringToPhoneType(String value)
		{
			try {
				return (PhoneType)Enum.Parse(typeof(PhoneType), value);
			}
			catch {
				// The fallback is DefaultInSwitch, not UNKNOWN, so a failed parse can be told
				// apart from the text "UNKNOWN".
				return PhoneType.DefaultInSwitch;
			}
		}
		public static PhoneType uccPhoneTypeToPhoneType(UCC_CONTACT_CARD_PHONE_TYPE type)
		{
			switch(type)
			{
				case(UCC_CONTACT_CARD_PHONE_TYPE.UCC_CONTACT_CARD_PHONE_TYPE_FAX):
					return PhoneType.FAX;
				case(UCC_CONTACT_CARD_PHONE_TYPE.UCC_CONTACT_CARD_PHONE_TYPE_HOME):
					return PhoneType.HOME;
				case(UCC_CONTACT_CARD_PHONE_TYPE.UCC_CONTACT_CARD_PHONE_TYPE_MOBILE):
					return PhoneType.MOBILE;
				case(UCC_CONTACT_CARD_PHONE_TYPE.UCC_CONTACT_CARD_PHONE_TYPE_OTHER):
					return PhoneType.OTHER;
				// The UCC unknown type maps to PhoneType.UNKNOWN, while values that match no case
				// get DefaultInSwitch below.
				case(UCC_CONTACT_CARD_PHONE_TYPE.UCC_CONTACT_CARD_PHONE_TYPE_UNKNOWN):
					return PhoneType.UNKNOWN;
				case(UCC_CONTACT_CARD_PHONE_TYPE.UCC_CONTACT_CARD_PHONE_TYPE_WORK):
					return PhoneType.WORK;
				default:
					return PhoneType.DefaultInSwitch;
			}			
		}
	}
}
