/*
 * Turns an eight-character hexadecimal result code, given as text, into a new err built from three
 * strings: the code, a symbolic constant name and a readable message. The lookup is one stateless
 * static switch with no cache, so each call allocates a fresh object and calls can come in any
 * order. The entries fall into blocks by their first four characters. 80EE and 00EE hold client
 * and platform results. 00EF and 80EF hold SIP response statuses, whose last four hex digits carry
 * the status number. Any text not listed returns a placeholder that keeps the input.
 */
namespace EvnoVo;

/// <summary>
/// The class has no fields, so calls share no state and the result depends only on the argument.
/// </summary>
internal class ErrCodes {
	/// <summary>
	/// Matching compares the whole string exactly and is case sensitive, because a C# string switch
	/// uses ordinal equality. Inputs such as "80ee0000", "0x80EE0000" or a code with surrounding
	/// spaces miss every case and reach the default. A caller holding a numeric code must format it
	/// as eight upper-case hex digits with leading zeros before calling. For example, 0x00EF00C8
	/// must become "00EF00C8", not "EF00C8".
	/// </summary>
	public static err getErr(string hexVal) {
		// A null hexVal does not throw here, since a string switch sends null to the default
		// branch. That branch passes the null on as the code argument. Each branch returns at
		// once, so no case falls through or shares work with another.
		switch (hexVal){
			// This starts the 80EE block. Counting the 00EE entries placed among them, the last
			// four digits run from 0000 to 00C5 with no value skipped, so a new entry here would
			// take 00C6.
			case "80EE0000":
				// The first argument repeats the case label, and every branch follows that
				// pattern. As a result the returned code text equals hexVal in every branch, the
				// default included. The second argument is the constant name and the third is the
				// message.
				return new err("80EE0000", "UCC_E_CODECS_MISMATCH", "No matching codecs with peer.");
			case "80EE0001":
				return new err("80EE0001","UCC_E_STREAM_PRESENT", "The stream to be started is already present.");
			case "80EE0002":
				return new err("80EE0002","UCC_E_STREAM_NOT_PRESENT", "The stream to be stopped is not present.");
			case "80EE0003":
				return new err("80EE0003","UCC_E_NO_STREAM", "No stream is active.");
			case "80EE0004":
				return new err("80EE0004","UCC_E_SIP_PARSE_FAILED", "Parsing SIP failed.");
			case "80EE0005":
				return new err("80EE0005","UCC_E_SIP_HEADER_NOT_PRESENT", "The SIP header is not present in the message.");
			case "80EE0006":
				return new err("80EE0006","UCC_E_SDP_NOT_PRESENT", "SDP is not present in the SIP message.");
			case "80EE0007":
				return new err("80EE0007","UCC_E_SDP_PARSE_FAILED", "Parsing SDP failed.");
			case "80EE0008":
				return new err("80EE0008","UCC_E_SDP_UPDATE_FAILED", "SDP does not match the previous one.");
			case "80EE0009":
				return new err("80EE0009","UCC_E_SDP_MULTICAST", "Multicast is not supported.");
			// Labels are ordered by numeric value, so 000A through 000F come after 0009 and before
			// 0010. The compiler rejects a duplicated case label, so adding a code that already
			// exists fails at build time rather than shadowing the old entry.
			case "80EE000A":
				return new err("80EE000A","UCC_E_SDP_CONNECTION_ADDR", "Media does not contain connection address.");
			case "80EE000B":
				return new err("80EE000B","UCC_E_SDP_NO_MEDIA", "No media is available for the session.");
			// This code and 80EF0198 further down both describe a SIP timeout, but they are
			// separate entries. The table never maps one onto the other.
			case "80EE000C":
				return new err("80EE000C","UCC_E_SIP_TIMEOUT", "SIP transaction timed out.");
			case "80EE000D":
				return new err("80EE000D","UCC_E_SDP_FAILED_TO_BUILD", "Failed to build SDP blob.");
			case "80EE000E":
				return new err("80EE000E","UCC_E_SIP_INVITE_TRANSACTION_PENDING", "Currently processing another INVITE transaction.");
			case "80EE000F":
				return new err("80EE000F","UCC_E_SIP_AUTHENTICATION_HEADER_SENT", "Authorization header was sent in a previous request.");
			case "80EE0010":
				return new err("80EE0010","UCC_E_SIP_AUTHENTICATION_TYPE_NOT_SUPPORTED", "The authentication type requested is not supported.");
			case "80EE0011":
				return new err("80EE0011","UCC_E_SIP_AUTHENTICATION_FAILED", "Authentication failed.");
			case "80EE0012":
				return new err("80EE0012","UCC_E_INVALID_SIP_URL", "The SIP URL is not valid.");
			case "80EE0013":
				return new err("80EE0013","UCC_E_DESTINATION_ADDRESS_LOCAL", "The destination address belongs to the local machine.");
			case "80EE0014":
				return new err("80EE0014","UCC_E_INVALID_ADDRESS_LOCAL", "The local address is invalid. Check the endpoint.");
			case "80EE0015":
				return new err("80EE0015","UCC_E_DESTINATION_ADDRESS_MULTICAST", "The destination address is a multicast address.");
			case "80EE0016":
				return new err("80EE0016","UCC_E_INVALID_PROXY_ADDRESS", "The proxy address is not valid.");
			case "80EE0017":
				return new err("80EE0017","UCC_E_SIP_TRANSPORT_NOT_SUPPORTED", "The specified transport is not supported.");
			case "80EE0018":
				return new err("80EE0018","UCC_E_SIP_NEED_MORE_DATA", "Need more data for parsing a whole SIP message.");
			case "80EE0019":
				return new err("80EE0019","UCC_E_SIP_CALL_DISCONNECTED", "The call has been disconnected.");
			case "80EE001A":
				return new err("80EE001A","UCC_E_SIP_REQUEST_DESTINATION_ADDR_NOT_PRESENT", "The request destination address is not known.");
			case "80EE001B":
				return new err("80EE001B","UCC_E_SIP_UDP_SIZE_EXCEEDED", "The SIP message size is greater than the UDP message size allowed.");
			case "80EE001C":
				return new err("80EE001C","UCC_E_SIP_SSL_TUNNEL_FAILED", "Cannot establish SSL tunnel to HTTP proxy.");
			case "80EE001D":
				return new err("80EE001D","UCC_E_SIP_SSL_NEGOTIATION_TIMEOUT", "Timeout during SSL negotiation.");
			case "80EE001E":
				return new err("80EE001E","UCC_E_SIP_STACK_SHUTDOWN", "Sip stack is already shutdown.");
			case "80EE001F":
				return new err("80EE001F","UCC_E_MEDIA_CONTROLLER_STATE", "Operation not allowed in current media controller state.");
			case "80EE0020":
				return new err("80EE0020","UCC_E_MEDIA_NEED_TERMINAL", "Can not find device.");
			case "80EE0021":
				return new err("80EE0021","UCC_E_MEDIA_AUDIO_DEVICE_NOT_AVAILABLE", "Audio device is not available.");
			case "80EE0022":
				return new err("80EE0022","UCC_E_MEDIA_VIDEO_DEVICE_NOT_AVAILABLE", "Video device is not available.");
			case "80EE0023":
				return new err("80EE0023","UCC_E_START_STREAM", "Can not start stream.");
			case "80EE0024":
				return new err("80EE0024","UCC_E_MEDIA_AEC", "Failed to enable acoustic echo cancellation.");
			case "80EE0025":
				return new err("80EE0025","UCC_E_PLATFORM_NOT_INITIALIZED", "Client not initialized.");
			case "80EE0026":
				return new err("80EE0026","UCC_E_PLATFORM_ALREADY_INITIALIZED", "Client already initialized.");
			case "80EE0027":
				return new err("80EE0027","UCC_E_PLATFORM_ALREADY_SHUT_DOWN", "Client already shut down.");
			case "80EE0028":
				return new err("80EE0028","UCC_E_PRESENCE_NOT_ENABLED", "Presence not enabled.");
			case "80EE0029":
				return new err("80EE0029","UCC_E_INVALID_SESSION_TYPE", "Invalid session type.");
			case "80EE002A":
				return new err("80EE002A","UCC_E_INVALID_SESSION_STATE", "Invalid session state.");
			case "80EE002B":
				return new err("80EE002B","UCC_E_NO_ENDPOINT", "No valid endpoint for this operation.");
			case "80EE002C":
				return new err("80EE002C","UCC_E_LOCAL_PHONE_NEEDED", "A local phone number is needed.");
			case "80EE002D":
				return new err("80EE002D","UCC_E_NO_DEVICE", "No preferred device.");
			case "80EE002E":
				return new err("80EE002E","UCC_E_INVALID_ENDPOINT", "Invalid endpoint.");
			case "80EE002F":
				return new err("80EE002F","UCC_E_ENDPOINT_NO_PROVISION", "No provision tag in endpoint.");
			case "80EE0030":
				return new err("80EE0030","UCC_E_ENDPOINT_NO_KEY", "No endpoint key.");
			case "80EE0031":
				return new err("80EE0031","UCC_E_ENDPOINT_NO_NAME", "No endpoint name.");
			case "80EE0032":
				return new err("80EE0032","UCC_E_ENDPOINT_NO_USER", "No user tag in endpoint.");
			case "80EE0033":
				return new err("80EE0033","UCC_E_ENDPOINT_NO_USER_URI", "No user URI in endpoint.");
			case "80EE0034":
				return new err("80EE0034","UCC_E_ENDPOINT_NO_SERVER", "No server tag in endpoint.");
			case "80EE0035":
				return new err("80EE0035","UCC_E_ENDPOINT_NO_SERVER_ADDRESS", "Server tag missing address in endpoint.");
			case "80EE0036":
				return new err("80EE0036","UCC_E_ENDPOINT_NO_SERVER_PROTOCOL", "Server tag missing protocol in endpoint.");
			case "80EE0037":
				return new err("80EE0037","UCC_E_ENDPOINT_INVALID_SERVER_PROTOCOL", "Invalid server protocol in endpoint.");
			case "80EE0038":
				return new err("80EE0038","UCC_E_ENDPOINT_INVALID_SERVER_AUTHENTICATION_MODE", "Invalid server authentication method in endpoint.");
			case "80EE0039":
				return new err("80EE0039","UCC_E_ENDPOINT_INVALID_SERVER_ROLE", "Invalid server role in endpoint.");
			case "80EE003A":
				return new err("80EE003A","UCC_E_ENDPOINT_MULTIPLE_REGISTRARS", "Multiple registrar servers in endpoint.");
			case "80EE003B":
				return new err("80EE003B","UCC_E_ENDPOINT_INVALID_SESSION", "Invalid session tag in endpoint.");
			case "80EE003C":
				return new err("80EE003C","UCC_E_ENDPOINT_INVALID_SESSION_PARTY", "Invalid session party in endpoint.");
			case "80EE003D":
				return new err("80EE003D","UCC_E_ENDPOINT_INVALID_SESSION_TYPE", "Invalid session type in endpoint.");
			case "80EE003E":
				return new err("80EE003E","UCC_E_OPERATION_WITH_TOO_MANY_PARTICIPANTS", "The operation failed because of too many participants in the session.");
			case "80EE003F":
				return new err("80EE003F","UCC_E_BASIC_AUTHENTICATION_SET_TLS", "Must set transport to TLS if Basic Auth is allowed.");
			case "80EE0040":
				return new err("80EE0040","UCC_E_SIP_HIGH_SECURITY_SET_TLS", "Must set transport to TLS if high security mode is needed.");
			// This label begins with 00 rather than 80, and its name carries _S_ instead of _E_.
			// That split between prefix and name holds for every entry in the table. Because the
			// whole string is compared, "80EE0041" has no case and returns the Unknown
			// placeholder, while only "00EE0041" finds this entry.
			case "00EE0041":
				return new err("00EE0041","UCC_S_ROAMING_NOT_SUPPORTED", "Server does not support this type of roaming.");
			// The 80 prefix resumes at 0042, right after the single 00 entry, so the last four
			// digits stay continuous across the change of prefix.
			case "80EE0042":
				return new err("80EE0042","UCC_E_ENDPOINT_SERVER_UNAUTHORIZED", "Server address does not match an authorized domain in endpoint.");
			case "80EE0043":
				return new err("80EE0043","UCC_E_DUPLICATE_REALM", "Duplicate realm exists in an enabled endpoint.");
			case "80EE0044":
				return new err("80EE0044","UCC_E_POLICY_NOT_ALLOW", "Current policy settings do not allow this action.");
			case "80EE0045":
				return new err("80EE0045","UCC_E_PORT_MAPPING_UNAVAILABLE", "Port mapping can not be obtained from the port manager.");
			case "80EE0046":
				return new err("80EE0046","UCC_E_PORT_MAPPING_FAILED", "Port mapping failure returned from the port manager.");
			case "80EE0047":
				return new err("80EE0047","UCC_E_SECURITY_LEVEL_NOT_COMPATIBLE", "The local and remote security levels are not compatible.");
			case "80EE0048":
				return new err("80EE0048","UCC_E_SECURITY_LEVEL_NOT_DEFINED", "The security level is not defined.");
			case "80EE0049":
				return new err("80EE0049","UCC_E_SECURITY_LEVEL_NOT_SUPPORTED_BY_PARTICIPANT", "Participant could not support the requested security level.");
			case "80EE004A":
				return new err("80EE004A","UCC_E_DUPLICATE_BUDDY", "Contact already exists.");
			case "80EE004B":
				return new err("80EE004B","UCC_E_DUPLICATE_WATCHER", "Watcher already exists.");
			case "80EE004C":
				return new err("80EE004C","UCC_E_MALFORMED_XML", "Malformed XML.");
			case "80EE004D":
				return new err("80EE004D","UCC_E_ROAMING_OPERATION_INTERRUPTED", "Roaming operation interrupted. It may still succeed or fail.");
			case "80EE004E":
				return new err("80EE004E","UCC_E_ROAMING_FAILED", "Roaming session failed.");
			case "80EE004F":
				return new err("80EE004F","UCC_E_INVALID_BUDDY_LIST", "Contact list is invalid.");
			case "80EE0050":
				return new err("80EE0050","UCC_E_INVALID_ACL_LIST", "ACL list is invalid.");
			case "80EE0051":
				return new err("80EE0051","UCC_E_NO_GROUP", "Group does not exist.");
			case "80EE0052":
				return new err("80EE0052","UCC_E_DUPLICATE_GROUP", "Group already exists.");
			case "80EE0053":
				return new err("80EE0053","UCC_E_TOO_MANY_GROUPS", "Max number of groups has been reached.");
			case "80EE0054":
				return new err("80EE0054","UCC_E_NO_BUDDY", "Contact does not exist.");
			case "80EE0055":
				return new err("80EE0055","UCC_E_NO_WATCHER", "Watcher does not exist.");
			case "80EE0056":
				return new err("80EE0056","UCC_E_NO_REALM", "No realm is set.");
			case "80EE0057":
				return new err("80EE0057","UCC_E_NO_TRANSPORT", "Server can not be specified without a transport protocol.");
			case "80EE0058":
				return new err("80EE0058","UCC_E_NOT_EXIST", "The required item does not exist.");
			case "80EE0059":
				return new err("80EE0059","UCC_E_INVALID_PREFERENCE_LIST", "Preference list is invalid.");
			case "80EE005A":
				return new err("80EE005A","UCC_E_MAX_PENDING_OPERATIONS", "Maximum number of pending operations reached.");
			case "80EE005B":
				return new err("80EE005B","UCC_E_TOO_MANY_RETRIES", "Too many attempts to resend a request.");
			case "80EE005C":
				return new err("80EE005C","UCC_E_INVALID_PORTRANGE", "Invalid port range.");
			case "80EE005D":
				return new err("80EE005D","UCC_E_SIP_CALL_CONNECTION_NOT_ESTABLISHED", "Call connection has not been established.");
			case "80EE005E":
				return new err("80EE005E","UCC_E_SIP_ADDITIONAL_PARTY_IN_TWO_PARTY_SESSION", "Adding additional parties to two party session failed.");
			case "80EE005F":
				return new err("80EE005F","UCC_E_SIP_PARTY_ALREADY_IN_SESSION", "Party already exists in session.");
			case "80EE0060":
				return new err("80EE0060","UCC_E_SIP_OTHER_PARTY_JOIN_IN_PROGRESS", "Join operation is in progress for another party.");
			case "80EE0061":
				return new err("80EE0061","UCC_E_INVALID_OBJECT_STATE", "Object state does not allow to perform this operation.");
			case "80EE0062":
				return new err("80EE0062","UCC_E_PRESENCE_ENABLED", "Presence is enabled.");
			case "80EE0063":
				return new err("80EE0063","UCC_E_ROAMING_ENABLED", "Roaming is enabled.");
			case "80EE0064":
				return new err("80EE0064","UCC_E_SIP_TLS_INCOMPATIBLE_ENCRYPTION", "Incompatible TLS encryption.");
			case "80EE0065":
				return new err("80EE0065","UCC_E_SIP_INVALID_CERTIFICATE", "Invalid certificate.");
			case "80EE0066":
				return new err("80EE0066","UCC_E_SIP_DNS_FAIL", "DNS lookup fails.");
			case "80EE0067":
				return new err("80EE0067","UCC_E_SIP_TCP_FAIL", "Fails to make a TCP connection.");
			case "80EE0068":
				return new err("80EE0068","UCC_E_TOO_SMALL_EXPIRES_VALUE", "Expiration value received from the server is too small.");
			case "80EE0069":
				return new err("80EE0069","UCC_E_SIP_TLS_FAIL", "Fails to make a TLS connection.");
			case "80EE006A":
				return new err("80EE006A","UCC_E_NOT_PRESENCE_ENDPOINT", "A presence endpoint must be used.");
			case "80EE006B":
				return new err("80EE006B","UCC_E_SIP_INVITEE_PARTY_TIMEOUT", "Invitee connection fails.");
			case "80EE006C":
				return new err("80EE006C","UCC_E_SIP_AUTHENTICATION_TIME_SKEW", "Authentication failure because of time skew between client and server.");
			case "80EE006D":
				return new err("80EE006D","UCC_E_INVALID_REGISTRATION_STATE", "Invalid registration state.");
			case "80EE006E":
				return new err("80EE006E","UCC_E_MEDIA_DISABLED", "Media is disabled.");
			case "80EE006F":
				return new err("80EE006F","UCC_E_MEDIA_ENABLED", "Media is enabled.");
			case "80EE0070":
				return new err("80EE0070","UCC_E_REFER_NOT_ACCEPTED", "Refer has not been accepted.");
			case "80EE0071":
				return new err("80EE0071","UCC_E_REFER_NOT_ALLOWED", "Refer operation is not allowed in this session.");
			case "80EE0072":
				return new err("80EE0072","UCC_E_REFER_NOT_EXIST", "Refer session does not exist or has finished.");
			case "80EE0073":
				return new err("80EE0073","UCC_E_SIP_HOLD_OPERATION_PENDING", "Currently a hold operation is pending.");
			case "80EE0074":
				return new err("80EE0074","UCC_E_SIP_UNHOLD_OPERATION_PENDING", "Currently an unhold operation is pending.");
			case "80EE0075":
				return new err("80EE0075","UCC_E_MEDIA_SESSION_NOT_EXIST", "Media session does not exist.");
			case "80EE0076":
				return new err("80EE0076","UCC_E_MEDIA_SESSION_IN_HOLD", "Media session is in hold.");
			case "80EE0077":
				return new err("80EE0077","UCC_E_ANOTHER_MEDIA_SESSION_ACTIVE", "Another media session is active.");
			case "80EE0078":
				return new err("80EE0078","UCC_E_MAX_REDIRECTS", "Too many redirects.");
			case "80EE0079":
				return new err("80EE0079","UCC_E_REDIRECT_PROCESSING_FAILED", "Processing redirect failed.");
			case "80EE007A":
				return new err("80EE007A","UCC_E_LISTENING_SOCKET_NOT_EXIST", "Listening socket does not exist.");
			case "80EE007B":
				return new err("80EE007B","UCC_E_INVALID_LISTEN_SOCKET", "Specified address and port is invalid.");
			case "80EE007C":
				return new err("80EE007C","UCC_E_PORT_MANAGER_ALREADY_SET", "Port manager already set.");
			case "80EE007D":
				return new err("80EE007D","UCC_E_SECURITY_LEVEL_ALREADY_SET", "The security level has already been set for this Media type can and can not be changed.");
			case "80EE007E":
				return new err("80EE007E","UCC_E_UDP_NOT_SUPPORTED", "This feature is not supported when one of the server in endpoint has UDP transport.");
			case "80EE007F":
				return new err("80EE007F","UCC_E_SIP_REFER_OPERATION_PENDING", "Currently a refer operation is pending.");
			case "80EE0080":
				return new err("80EE0080","UCC_E_PLATFORM_NOT_SUPPORTED", "This operation is not supported on this Windows platform.");
			case "80EE0081":
				return new err("80EE0081","UCC_E_SIP_PEER_PARTICIPANT_IN_MULTIPARTY_SESSION", "A peer participant cannot be added to a multiparty session.");
			case "80EE0082":
				return new err("80EE0082","UCC_E_NOT_ALLOWED", "This action is not allowed.");
			case "80EE0083":
				return new err("80EE0083","UCC_E_REGISTRATION_DEACTIVATED", "The user is being moved.");
			case "80EE0084":
				return new err("80EE0084","UCC_E_REGISTRATION_REJECTED", "The user's account was disabled or deleted or the SIP URI changed.");
			case "80EE0085":
				return new err("80EE0085","UCC_E_REGISTRATION_UNREGISTERED", "The user was logged out because the user logged in elsewhere.");
			case "80EE0086":
				return new err("80EE0086","UCC_E_BAD_RLMI_DOCUMENT", "The RLMI document is invalid.");
			case "80EE0087":
				return new err("80EE0087","UCC_E_INVALID_ID", "The device ID is invalid.");
			case "80EE0088":
				return new err("80EE0088","UCC_E_TRANSIENT_SERVER_DISCONNECT", "This operation failed because the server is unreachable or busy at this time. Please try again later.");
			case "80EE0089":
				return new err("80EE0089","UCC_E_SIP_AUTHENTICATION_INCORRECT_REALM", "Authentication failed because realm value in incoming message does not match realm value stored in endpoint.");
			case "80EE008A":
				return new err("80EE008A","UCC_E_ENDPOINT_DUPLICATE_USER_URI_AND_SERVER", "An endpoint with the same User URI and SIP Server is already enabled.");
			case "80EE008B":
				return new err("80EE008B","UCC_E_CANNOT_ADD_SPECIFIC_DEVICE_TO_SESSION", "Cannot add a specific device to a session.");
			case "80EE008C":
				return new err("80EE008C","UCC_E_INVALID_TEL_URL", "The TEL URL is not valid.");
			case "80EE008D":
				return new err("80EE008D","UCC_E_PHONE_CONTROL_CHANNEL_NOT_EXISTS", "The phone control channel does not exist.");
			case "80EE008E":
				return new err("80EE008E","UCC_E_3RDPARTY_PHONE_SESSION_EXPECTED", "3rd-party phone control session expected.");
			case "80EE008F":
				return new err("80EE008F","UCC_E_DUPLICATE_3RDPARTY_PHONE_SESSION", "3rd-party phone control session with the same call-ID exists.");
			case "80EE0090":
				return new err("80EE0090","UCC_E_CONSULTATION_CALL_IN_PROGRESS", "Consultation call is already in progress.");
			case "80EE0091":
				return new err("80EE0091","UCC_E_NOT_A_CONSULTATION_CALL", "Operation is allowed only on consultation call which is not the case here.");
			case "80EE0092":
				return new err("80EE0092","UCC_E_INVALID_OPERATION", "Performed operation is neither valid nor allowed.");
			case "80EE0093":
				return new err("80EE0093","UCC_E_RESOURCE_UNAVAILABLE", "A required resource is not available.");
			case "80EE0094":
				return new err("80EE0094","UCC_E_INCOMPATIBLE_STATE", "Performed operation is not compatible with current object state.");
			case "80EE0095":
				return new err("80EE0095","UCC_E_INSUFFICIENT_SECURITY_LEVEL", "Session was rejected due to insufficient security level.");
			// Six consecutive entries, 0096 to 009B, use the 00 prefix and _S_ names, and their
			// messages report completed or ended operations. Their 80EE counterparts, such as
			// "80EE0096", have no case and reach the default.
			case "00EE0096":
				return new err("00EE0096","UCC_S_TRANSFER_SUCCESS", "Transfer operation successful.");
			case "00EE0097":
				return new err("00EE0097","UCC_S_CONFERENCE_SUCCESS", "Conference operation successful.");
			case "00EE0098":
				return new err("00EE0098","UCC_S_CONFERENCE_JOIN_SUCCESS", "Conference-join operation successful.");
			case "00EE0099":
				return new err("00EE0099","UCC_S_REMOTE_DISCONNECT_SUCCESS", "Remote disconnect operation successful.");
			case "00EE009A":
				return new err("00EE009A","UCC_S_DEFLECT_SUCCESS", "Remote disconnect operation successful.");
			case "00EE009B":
				return new err("00EE009B","UCC_S_FORWARD_DISCONNECT_SUCCESS", "Disconnected due to forwarding operation.");
			// The 80 prefix returns at 009C and continues through 00A3, before the next single 00
			// entry.
			case "80EE009C":
				return new err("80EE009C","UCC_E_T120_NM_CONNECTION_FAILED", "T120 NetMeeting connection failed.");
			case "80EE009D":
				return new err("80EE009D","UCC_E_NM_ALREADY_RUNNING", "NetMeeting is already running.");
			case "80EE009E":
				return new err("80EE009E","UCC_E_RESOURCE_BLOCKED", "A required resource is blocked.");
			case "80EE009F":
				return new err("80EE009F","UCC_E_NOT_A_PRINCIPAL_CALL", "Operation is allowed only on a principal call which is not the case here.");
			case "80EE00A0":
				return new err("80EE00A0","UCC_E_PHONE_SERVER_INCAPABLE", "The 3PCC server does not support basic operations.");
			case "80EE00A1":
				return new err("80EE00A1","UCC_E_CONF_UNEXPECTED_FAILURE", "Unexpected failure occurred in the conference session.");
			case "80EE00A2":
				return new err("80EE00A2","UCC_E_NM_INITIALIZATION_FAIL", "NetMeeting initialization failed.");
			case "80EE00A3":
				return new err("80EE00A3","UCC_E_INVALID_SERVER_VERSION", "Server version received from the server is invalid.");
			// This single 00 entry sits between 80 entries at 00A3 and 00A5, so the prefix alone
			// decides whether 00A4 is found.
			case "00EE00A4":
				return new err("00EE00A4","UCC_S_RETRIEVE_SUCCESS", "Retrieve operation successful.");
			case "80EE00A5":
				return new err("80EE00A5","UCC_E_MEDIA_TYPE_NOT_ALLOWED", "Remote party does not support this media type.");
			case "80EE00A6":
				return new err("80EE00A6","UCC_E_AUTHENTICATION_SERVER_UNAVAILABLE", "Authenticating server cannot be reached.");
			case "80EE00A7":
				return new err("80EE00A7","UCC_E_DIFFERENT_TRANSPORT_TO_SESSION", "All participants in a session must have the same transport. Cannot add a participant with a different transport to a session.");
			// 00A8 is another lone 00 entry. "80EE00A8" reaches the default, while its neighbours
			// 00A7 and 00A9 exist only with the 80 prefix.
			case "00EE00A8":
				return new err("00EE00A8","UCC_S_UNSUBSCRIBED_BY_USER", "This subscription has been terminated due to user action.");
			case "80EE00A9":
				return new err("80EE00A9","UCC_E_TERMINATED_BY_SERVER", "The subscription was unexpectedly terminated by the server.");
			case "80EE00AA":
				return new err("80EE00AA","UCC_E_IP_ADDRESS_CHANGED", "Client IP address has changed. New IP address may not be immediately available.");
			case "80EE00AB":
				return new err("80EE00AB","UCC_E_OUT_OF_ORDER_NOTIFY", "Received an out of order notify message from server.");
			case "80EE00AC":
				return new err("80EE00AC","UCC_E_MALFORMED_HEADER_VALUE", "Header value supplied was malformed.");
			case "80EE00AD":
				return new err("80EE00AD","UCC_E_MEDIA_ALLOCATION_FAILED", "Media port allocation failed.");
			case "80EE00AE":
				return new err("80EE00AE","UCC_E_REQUEST_CANCELLED", "Request was cancelled.");
			case "80EE00AF":
				return new err("80EE00AF","UCC_E_CONFERENCE_NOT_EXIST", "Conference does not exist.");
			case "80EE00B0":
				return new err("80EE00B0","UCC_E_UNKNOWN_MCU_TYPE", "Unknown MCU type.");
			case "80EE00B1":
				return new err("80EE00B1","UCC_E_ANONYMOUS_USERS_NOT_ALLOWED", "Anonymous users not allowed.");
			case "80EE00B2":
				return new err("80EE00B2","UCC_E_CONFERENCE_EXISTS_ALREADY", "Conference already exists. Possible duplicate conference ID.");
			case "80EE00B3":
				return new err("80EE00B3","UCC_E_FEDERATED_USERS_NOT_ALLOWED", "Federated users not allowed.");
			case "80EE00B4":
				return new err("80EE00B4","UCC_E_INVALID_ADMISSION_TYPE", "Invalid conference admission type.");
			case "80EE00B5":
				return new err("80EE00B5","UCC_E_INVALID_ENCRYPTION_KEY", "Invalid encryption key.");
			case "80EE00B6":
				return new err("80EE00B6","UCC_E_INVALID_EXPIRY_TIME", "Invalid conference expiry time.");
			case "80EE00B7":
				return new err("80EE00B7","UCC_E_MCU_TYPE_NOT_AVAILABLE", "MCU type not available.");
			case "80EE00B8":
				return new err("80EE00B8","UCC_E_MAX_CONFERENCES_EXCEEDED", "Maximum number of conferences exceeded.");
			case "80EE00B9":
				return new err("80EE00B9","UCC_E_MAX_MEETING_SIZE_EXCEEDED", "Maximum meeting size exceeded.");
			case "80EE00BA":
				return new err("80EE00BA","UCC_E_NOTIFICATION_DATA_TOO_LARGE", "Conference participant notification data too large.");
			case "80EE00BB":
				return new err("80EE00BB","UCC_E_ORGANIZER_ROAMING_DATA_TOO_LARGE", "Conference organizer roaming data too large.");
			case "80EE00BC":
				return new err("80EE00BC","UCC_E_MEDIA_NOT_SUPPORTED", "Media not supported.");
			case "80EE00BD":
				return new err("80EE00BD","UCC_E_TRANSIENT_LOCAL_DISCONNECT", "This operation failed because the network is unavailable at this time. Please try again later.");
			// 00BE is the last 00EE entry. Across the block there are ten entries with the 00
			// prefix: 0041, 0096 to 009B, 00A4, 00A8 and 00BE.
			case "00EE00BE":
				return new err("00EE00BE","UCC_S_OPERATION_IN_PROGRESS", "The operation is in progress.");
			case "80EE00BF":
				return new err("80EE00BF","UCC_E_INVALID_SERVER_NAME", "The specified server name is invalid.");
			case "80EE00C0":
				return new err("80EE00C0","UCC_E_ALREADY_EXIST", "The specified item already exists.");
			case "80EE00C1":
				return new err("80EE00C1","UCC_E_USER_NOT_ANSWERED", "The user didn't answer the call.");
			case "80EE00C2":
				return new err("80EE00C2","UCC_E_ANOTHER_RECORDING_IN_PROGRESS", "Another recording already in progress.");
			case "80EE00C3":
				return new err("80EE00C3","UCC_E_RECORDING_ALREADY_PAUSED", "Recording already paused.");
			case "80EE00C4":
				return new err("80EE00C4","UCC_E_RECORDING_NOT_PAUSED", "Recording not paused.");
			// 00C5 closes the 80EE and 00EE run. Since 0x00C5 = 12×16+5 = 197, the run covers the
			// 198 values from 0 to 197, with 188 under the 80 prefix and 10 under 00.
			case "80EE00C5":
				return new err("80EE00C5","UCC_E_INVALID_SIP_DISPLAY_NAME", "The SIP display name contains invalid characters.");
			// This starts the 00EF block, where the last four digits are the SIP status number in
			// hexadecimal, as each message confirms. For example, 0x0064 = 6×16+4 = 100 Trying,
			// and 0x00B4 = 11×16+4 = 180 Ringing. Apart from 487 further down, the 00 prefix here
			// carries only the 1xx and 2xx statuses.
			case "00EF0064":
				return new err("00EF0064","UCC_S_SIP_STATUS_INFO_TRYING", "SIP status code: 100 Trying.");
			case "00EF00B4":
				return new err("00EF00B4","UCC_S_SIP_STATUS_INFO_RINGING", "SIP status code: 180 Ringing.");
			// 0x00B5 = 181, and the next labels, 00B6 and 00B7, give 182 and 183. So every status
			// from 180 to 183 has an entry.
			case "00EF00B5":
				return new err("00EF00B5","UCC_S_SIP_STATUS_INFO_CALL_FORWARDING", "SIP status code: 181 Call Is Being Forwarded.");
			case "00EF00B6":
				return new err("00EF00B6","UCC_S_SIP_STATUS_INFO_QUEUED", "SIP status code: 182 Queued");
			case "00EF00B7":
				return new err("00EF00B7","UCC_S_SIP_STATUS_SESSION_PROGRESS", "SIP status code: 183 Session Progress.");
			// 0x00C8 = 12×16+8 = 200 and 0x00CA = 202. Status 201, which would be 00C9, has no
			// case and returns the Unknown placeholder.
			case "00EF00C8":
				return new err("00EF00C8","UCC_S_SIP_STATUS_SUCCESS", "SIP status code: 200 OK.");
			case "00EF00CA":
				return new err("00EF00CA","UCC_S_SIP_STATUS_ACCEPTED", "SIP status code: 202 Accepted.");
			// This starts the 80EF block for redirect, client, server and global failure statuses,
			// using the same encoding. For example, 0x012C = 256+2×16+12 = 300. A success status
			// given with the 80 prefix, such as "80EF00C8", finds no entry.
			case "80EF012C":
				return new err("80EF012C","UCC_E_SIP_STATUS_REDIRECT_MULTIPLE_CHOICES", "SIP status code: 300 Multiple Choices.");
			case "80EF012D":
				return new err("80EF012D","UCC_E_SIP_STATUS_REDIRECT_MOVED_PERMANENTLY", "SIP status code: 301 Moved Permanently.");
			case "80EF012E":
				return new err("80EF012E","UCC_E_SIP_STATUS_REDIRECT_MOVED_TEMPORARILY", "SIP status code: 302 Moved Temporarily.");
			case "80EF012F":
				return new err("80EF012F","UCC_E_SIP_STATUS_REDIRECT_SEE_OTHER", "SIP status code: 303 See Other.");
			// Status 304 would be 0x0130. It has no case, so the labels step from 012F (303)
			// straight to 0131 (305).
			case "80EF0131":
				return new err("80EF0131","UCC_E_SIP_STATUS_REDIRECT_USE_PROXY", "SIP status code: 305 Use Proxy.");
			// 0x017C = 256+7×16+12 = 380, the only 38x status listed.
			case "80EF017C":
				return new err("80EF017C","UCC_E_SIP_STATUS_REDIRECT_ALTERNATIVE_SERVICE", "SIP status code: 380 Alternative Service.");
			// 0x0190 = 256+9×16 = 400. The 4xx entries run from here up to 0x01EB = 491.
			case "80EF0190":
				return new err("80EF0190","UCC_E_SIP_STATUS_CLIENT_BAD_REQUEST", "SIP status code: 400 Bad Request.");
			case "80EF0191":
				return new err("80EF0191","UCC_E_SIP_STATUS_CLIENT_UNAUTHORIZED", "SIP status code: 401 Unauthorized.");
			case "80EF0192":
				return new err("80EF0192","UCC_E_SIP_STATUS_CLIENT_PAYMENT_REQUIRED", "SIP status code: 402 Payment Required.");
			case "80EF0193":
				return new err("80EF0193","UCC_E_SIP_STATUS_CLIENT_FORBIDDEN", "SIP status code: 403 Forbidden.");
			case "80EF0194":
				return new err("80EF0194","UCC_E_SIP_STATUS_CLIENT_NOT_FOUND", "SIP status code: 404 Not Found.");
			case "80EF0195":
				return new err("80EF0195","UCC_E_SIP_STATUS_CLIENT_METHOD_NOT_ALLOWED", "SIP status code: 405 Method Not Allowed.");
			case "80EF0196":
				return new err("80EF0196","UCC_E_SIP_STATUS_CLIENT_NOT_ACCEPTABLE", "SIP status code: 406 Not Acceptable.");
			case "80EF0197":
				return new err("80EF0197","UCC_E_SIP_STATUS_CLIENT_PROXY_AUTHENTICATION_REQUIRED", "SIP status code: 407 Proxy Authentication Required.");
			// 0x0198 = 256+9×16+8 = 408.
			case "80EF0198":
				return new err("80EF0198","UCC_E_SIP_STATUS_CLIENT_REQUEST_TIMEOUT", "SIP status code: 408 Request Timeout.");
			case "80EF0199":
				return new err("80EF0199","UCC_E_SIP_STATUS_CLIENT_CONFLICT", "SIP status code: 409 Conflict.");
			case "80EF019A":
				return new err("80EF019A","UCC_E_SIP_STATUS_CLIENT_GONE", "SIP status code: 410 Gone.");
			case "80EF019B":
				return new err("80EF019B","UCC_E_SIP_STATUS_CLIENT_LENGTH_REQUIRED", "SIP status code: 411 Length Required.");
			// Status 412 would be 0x019C. With no case for it, "80EF019C" returns the Unknown
			// placeholder, and the labels jump from 019B (411) to 019D (413).
			case "80EF019D":
				return new err("80EF019D","UCC_E_SIP_STATUS_CLIENT_REQUEST_ENTITY_TOO_LARGE", "SIP status code: 413 Request Entity Too Large.");
			case "80EF019E":
				return new err("80EF019E","UCC_E_SIP_STATUS_CLIENT_REQUEST_URI_TOO_LARGE", "SIP status code: 414 Request-URI Too Long.");
			case "80EF019F":
				return new err("80EF019F","UCC_E_SIP_STATUS_CLIENT_UNSUPPORTED_MEDIA_TYPE", "SIP status code: 415 Unsupported Media Type.");
			// 0x01A4 = 256+10×16+4 = 420. The labels jump from 019F (415) to 01A4, so 416 to 419
			// have no cases.
			case "80EF01A4":
				return new err("80EF01A4","UCC_E_SIP_STATUS_CLIENT_BAD_EXTENSION", "SIP status code: 420 Bad Extension.");
			case "80EF01A5":
				return new err("80EF01A5","UCC_E_SIP_STATUS_CLIENT_EXTENSION_REQUIRED", "SIP status code: 421 Extension Required.");
			// 0x01E0 = 256+14×16 = 480. This starts the 48x group, which has an entry for every
			// value up to 01E8 (488).
			case "80EF01E0":
				return new err("80EF01E0","UCC_E_SIP_STATUS_CLIENT_TEMPORARILY_NOT_AVAILABLE", "SIP status code: 480 Temporarily Unavailable.");
			case "80EF01E1":
				return new err("80EF01E1","UCC_E_SIP_STATUS_CLIENT_TRANSACTION_DOES_NOT_EXIST", "SIP status code: 481 Call LegTransaction Does Not Exist.");
			case "80EF01E2":
				return new err("80EF01E2","UCC_E_SIP_STATUS_CLIENT_LOOP_DETECTED", "SIP status code: 482 Loop Detected.");
			case "80EF01E3":
				return new err("80EF01E3","UCC_E_SIP_STATUS_CLIENT_TOO_MANY_HOPS", "SIP status code: 483 Too Many Hops.");
			case "80EF01E4":
				return new err("80EF01E4","UCC_E_SIP_STATUS_CLIENT_ADDRESS_INCOMPLETE", "SIP status code: 484 Address Incomplete.");
			case "80EF01E5":
				return new err("80EF01E5","UCC_E_SIP_STATUS_CLIENT_AMBIGUOUS", "SIP status code: 485 Ambiguous.");
			case "80EF01E6":
				return new err("80EF01E6","UCC_E_SIP_STATUS_CLIENT_BUSY_HERE", "SIP status code: 486 Busy Here.");
			// 487 appears twice, under 80EF01E7 and 00EF01E7. The two entries differ only in the
			// first two characters and in _E_ versus _S_, so the caller must keep the leading byte
			// intact to get the intended one.
			case "80EF01E7":
				return new err("80EF01E7","UCC_E_SIP_STATUS_REQUEST_TERMINATED", "SIP status code: 487 Request Terminated.");
			case "00EF01E7":
				return new err("00EF01E7","UCC_S_SIP_STATUS_REQUEST_TERMINATED", "SIP status code: 487 Request Terminated.");
			case "80EF01E8":
				return new err("80EF01E8","UCC_E_SIP_STATUS_NOT_ACCEPTABLE_HERE", "SIP status code: 488 Not Acceptable Here.");
			// 0x01EB = 491. Statuses 489 and 490, which would be 01E9 and 01EA, have no cases.
			case "80EF01EB":
				return new err("80EF01EB","UCC_E_SIP_STATUS_REQUEST_PENDING", "SIP status code: 491 Request Pending.");
			// 0x01F4 = 256+15×16+4 = 500. The 5xx entries continue one by one to 0x01F9 = 505.
			case "80EF01F4":
				return new err("80EF01F4","UCC_E_SIP_STATUS_SERVER_INTERNAL_ERROR", "SIP status code: 500 Server Internal Error.");
			case "80EF01F5":
				return new err("80EF01F5","UCC_E_SIP_STATUS_SERVER_NOT_IMPLEMENTED", "SIP status code: 501 Not Implemented.");
			case "80EF01F6":
				return new err("80EF01F6","UCC_E_SIP_STATUS_SERVER_BAD_GATEWAY", "SIP status code: 502 Bad Gateway.");
			case "80EF01F7":
				return new err("80EF01F7","UCC_E_SIP_STATUS_SERVER_SERVICE_UNAVAILABLE", "SIP status code: 503 Service Unavailable.");
			case "80EF01F8":
				return new err("80EF01F8","UCC_E_SIP_STATUS_SERVER_SERVER_TIMEOUT", "SIP status code: 504 Server Time-out.");
			case "80EF01F9":
				return new err("80EF01F9","UCC_E_SIP_STATUS_SERVER_VERSION_NOT_SUPPORTED", "SIP status code: 505 Version Not Supported.");
			// 0x0201 = 2×256+1 = 513, the only 5xx entry above 505.
			case "80EF0201":
				return new err("80EF0201","UCC_E_SIP_STATUS_MESSAGE_TOO_LARGE", "SIP status code: 513 Message Too Large.");
			// 0x0258 = 2×256+5×16+8 = 600. Statuses 601 and 602, which would be 0259 and 025A,
			// have no case, so the next label is 025B for 603.
			case "80EF0258":
				return new err("80EF0258","UCC_E_SIP_STATUS_GLOBAL_BUSY_EVERYWHERE", "SIP status code: 600 Busy Everywhere.");
			case "80EF025B":
				return new err("80EF025B","UCC_E_SIP_STATUS_GLOBAL_DECLINE", "SIP status code: 603 Decline.");
			case "80EF025C":
				return new err("80EF025C","UCC_E_SIP_STATUS_GLOBAL_DOES_NOT_EXIST_ANYWHERE", "SIP status code: 604 Does Not Exist Anywhere.");
			case "80EF025D":
				return new err("80EF025D","UCC_E_SIP_STATUS_GLOBAL_DECLINE_EVERYWHERE", "SIP status code: 605 Decline Everywhere.");
			case "80EF025E":
				return new err("80EF025E","UCC_E_SIP_STATUS_GLOBAL_NOT_ACCEPTABLE", "SIP status code: 606 Not Acceptable.");
			// Labels 025F to 0264 are 607 through 612, continuing the 6xx run from 606 with no
			// value skipped.
			case "80EF025F":
				return new err("80EF025F","UCC_E_SIP_STATUS_NOT_IN_BATCH", "SIP status code: 607 Not In Batch.");
			case "80EF0260":
				return new err("80EF0260","UCC_E_SIP_STATUS_NOT_SUPPORTED", "SIP status code: 608 Not Supported.");
			case "80EF0261":
				return new err("80EF0261","UCC_E_SIP_STATUS_NO_DATA", "SIP status code: 609 No Data.");
			case "80EF0262":
				return new err("80EF0262","UCC_E_SIP_STATUS_NOT_MEMBER", "SIP status code: 610 Not Member.");
			case "80EF0263":
				return new err("80EF0263","UCC_E_SIP_STATUS_RESTART_SESSION", "SIP status code: 611 Restart Session.");
			// 0x0264 = 2×256+6×16+4 = 612 is the highest status listed. Anything above it, such as
			// "80EF0265", falls to the default.
			case "80EF0264":
				return new err("80EF0264","UCC_E_SIP_STATUS_PENDING", "SIP status code: 612 Pending.");
			// Any unmatched text, including null, lands here. The code argument keeps the caller's
			// input, so the original value is still visible in the result. The name and message
			// are both the literal "Unknown". No listed entry uses that name, so comparing the
			// name with "Unknown" tells an unlisted code from a listed one.
			default:
				return new err(hexVal, "Unknown", "Unknown");
		}
	}
}
