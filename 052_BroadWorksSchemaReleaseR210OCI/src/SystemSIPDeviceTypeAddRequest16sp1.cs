/*
 * Models the XML body of a request that adds a system SIP device type. Each public property maps
 * to one XML element of the same name, and XmlSerializer reads and writes instances through the
 * private backing fields. Members without a companion Specified flag are written on every
 * serialization, so bools and enums that were never set still go out with their default values.
 * Only resetEvent is optional, and resetEventSpecified controls whether it is sent. The class
 * derives from OCIRequest and adds no logic beyond these accessors.
 */
using System;
using System.Xml.Serialization;
namespace BroadWorksSchema.Release.R21_0.OCI
{/// <summary>
/// This request adds a new system Session Initiation Protocol (SIP) device type to the Application Server's database.
///  A SIP device type definition defines the configuration capabilities of a SIP device supported in the network.
/// The response is either a SuccessResponse or an ErrorResponse.
/// </summary>
[Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SystemSIPDeviceTypeAddRequest16sp1 : OCIRequest
	{
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
public string deviceType
		{
			// Element names on the wire come straight from property names, because no
			// XmlElementAttribute here sets ElementName. Renaming deviceType or any sibling,
			// including the capitalised RFC3264Hold or E164Capable, changes the XML the server
			// receives. A null string is left out of the output because IsNullable is not set.
			get { return deviceTypeField;}
			set { deviceTypeField = value;}
		}
private string deviceTypeField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public UnboundedPositiveInt numberOfPorts
		{
			get { return numberOfPortsField;}
			set { numberOfPortsField = value;}
		}
private UnboundedPositiveInt numberOfPortsField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public SignalingAddressType profile
		{
			get { return profileField;}
			set { profileField = value;}
		}
private SignalingAddressType profileField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool registrationCapable
		{
			// A plain bool with no Specified companion is always written, so a request built
			// without touching registrationCapable still sends it as false. The same holds for
			// every other bool in this class.
			get { return registrationCapableField;}
			set { registrationCapableField = value;}
		}
private bool registrationCapableField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool isConferenceDevice
		{
			get { return isConferenceDeviceField;}
			set { isConferenceDeviceField = value;}
		}
private bool isConferenceDeviceField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool isMobilityManagerDevice
		{
			get { return isMobilityManagerDeviceField;}
			set { isMobilityManagerDeviceField = value;}
		}
private bool isMobilityManagerDeviceField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool isMusicOnHoldDevice
		{
			get { return isMusicOnHoldDeviceField;}
			set { isMusicOnHoldDeviceField = value;}
		}
private bool isMusicOnHoldDeviceField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool RFC3264Hold
		{
			get { return rFC3264HoldField;}
			set { rFC3264HoldField = value;}
		}
private bool rFC3264HoldField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool isTrusted
		{
			get { return isTrustedField;}
			set { isTrustedField = value;}
		}
private bool isTrustedField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool E164Capable
		{
			get { return e164CapableField;}
			set { e164CapableField = value;}
		}
private bool e164CapableField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool routeAdvance
		{
			get { return routeAdvanceField;}
			set { routeAdvanceField = value;}
		}
private bool routeAdvanceField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool forwardingOverride
		{
			get { return forwardingOverrideField;}
			set { forwardingOverrideField = value;}
		}
private bool forwardingOverrideField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool wirelessIntegration
		{
			get { return wirelessIntegrationField;}
			set { wirelessIntegrationField = value;}
		}
private bool wirelessIntegrationField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
public string webBasedConfigURL
		{
			// The token data type marks the element as an XML Schema token. A null URL is simply
			// omitted, unlike the modify request, where the same element is nullable.
			get { return webBasedConfigURLField;}
			set { webBasedConfigURLField = value;}
		}
private string webBasedConfigURLField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool isVideoCapable
		{
			get { return isVideoCapableField;}
			set { isVideoCapableField = value;}
		}
private bool isVideoCapableField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool PBXIntegration
		{
			get { return pBXIntegrationField;}
			set { pBXIntegrationField = value;}
		}
private bool pBXIntegrationField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool useBusinessTrunkingContact
		{
			get { return useBusinessTrunkingContactField;}
			set { useBusinessTrunkingContactField = value;}
		}
private bool useBusinessTrunkingContactField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool staticRegistrationCapable
		{
			get { return staticRegistrationCapableField;}
			set { staticRegistrationCapableField = value;}
		}
private bool staticRegistrationCapableField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public CPEDeviceOptions16sp1 cpeDeviceOptions
		{
			get { return cpeDeviceOptionsField;}
			set { cpeDeviceOptionsField = value;}
		}
private CPEDeviceOptions16sp1 cpeDeviceOptionsField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public EarlyMediaSupportType earlyMediaSupport
		{
			// Enum-typed members without a Specified flag are always serialized, so leaving
			// earlyMediaSupport unset sends whichever member of EarlyMediaSupportType has the
			// value zero.
			get { return earlyMediaSupportField;}
			set { earlyMediaSupportField = value;}
		}
private EarlyMediaSupportType earlyMediaSupportField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool authenticateRefer
		{
			get { return authenticateReferField;}
			set { authenticateReferField = value;}
		}
private bool authenticateReferField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool autoConfigSoftClient
		{
			get { return autoConfigSoftClientField;}
			set { autoConfigSoftClientField = value;}
		}
private bool autoConfigSoftClientField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public AuthenticationMode authenticationMode
		{
			// authenticationMode follows the same rule as earlyMediaSupport: it is sent on every
			// request and defaults to the enum's zero value.
			get { return authenticationModeField;}
			set { authenticationModeField = value;}
		}
private AuthenticationMode authenticationModeField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool requiresBroadWorksDigitCollection
		{
			get { return requiresBroadWorksDigitCollectionField;}
			set { requiresBroadWorksDigitCollectionField = value;}
		}
private bool requiresBroadWorksDigitCollectionField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool requiresBroadWorksCallWaitingTone
		{
			get { return requiresBroadWorksCallWaitingToneField;}
			set { requiresBroadWorksCallWaitingToneField = value;}
		}
private bool requiresBroadWorksCallWaitingToneField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool requiresMWISubscription
		{
			get { return requiresMWISubscriptionField;}
			set { requiresMWISubscriptionField = value;}
		}
private bool requiresMWISubscriptionField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool useHistoryInfoHeaderOnAccessSide
		{
			get { return useHistoryInfoHeaderOnAccessSideField;}
			set { useHistoryInfoHeaderOnAccessSideField = value;}
		}
private bool useHistoryInfoHeaderOnAccessSideField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool adviceOfChargeCapable
		{
			get { return adviceOfChargeCapableField;}
			set { adviceOfChargeCapableField = value;}
		}
private bool adviceOfChargeCapableField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public AccessDeviceResetEvent resetEvent
		{
			// Assigning resetEvent alone changes nothing on the wire. resetEventSpecified must
			// also be set to true, or the element is dropped even though the field holds a value.
			get { return resetEventField;}
			set { resetEventField = value;}
		}
/// <summary>
/// XmlIgnore keeps the flag itself out of the XML. XmlSerializer pairs it with resetEvent by the
/// Specified suffix: it checks the flag before writing the element and sets it to true when the
/// element is read.
/// </summary>
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool resetEventSpecified
		{
			get { return resetEventFieldSpecified;}
			set { resetEventFieldSpecified = value;}
		}
/// <summary>
/// Field and flag are separate, so clearing resetEventFieldSpecified suppresses output without
/// resetting the stored enum value.
/// </summary>
private AccessDeviceResetEvent resetEventField;
private bool resetEventFieldSpecified;
}
}
