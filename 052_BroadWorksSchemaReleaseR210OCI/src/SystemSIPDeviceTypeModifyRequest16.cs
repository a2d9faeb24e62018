/*
 * Models the XML body of a request that changes an existing system SIP device type. Apart from
 * deviceType, webBasedConfigURL and cpeDeviceOptions, each property pairs with an XmlIgnore'd
 * Specified flag, and XmlSerializer writes a property only when its flag is true, so a request
 * sends just the settings a caller marked. Setting a property does not touch its flag; both must
 * be set. When a request is deserialized, each flag is set to true exactly when its element was
 * present, so reading and rewriting one keeps the same set of elements.
 */
using System;
using System.Xml.Serialization;
namespace BroadWorksSchema.Release.R21_0.OCI
{/// <summary>
/// This request modifies an existing system Session Initiation Protocol (SIP) device type. This command will fail if the device type is not found.
/// The response is either a SuccessResponse or an ErrorResponse.
/// </summary>
[Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SystemSIPDeviceTypeModifyRequest16 : OCIRequest
	{
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
public string deviceType
		{
			// deviceType has no flag; a null string is omitted from the output because IsNullable
			// is not set.
			get { return deviceTypeField;}
			set { deviceTypeField = value;}
		}
private string deviceTypeField;
[System.Xml.Serialization.XmlElementAttribute()]
public bool isObsolete
		{
			// For example, isObsolete = true with isObsoleteSpecified left false produces no
			// isObsolete element at all, while setting the flag to true writes
			// <isObsolete>true</isObsolete>.
			get { return isObsoleteField;}
			set { isObsoleteField = value;}
		}
/// <summary>
/// XmlIgnore keeps this flag out of the XML, and the serializer links it to isObsolete through the
/// Specified name suffix. Renaming either member without the other breaks the pairing, and the
/// value is then always written.
/// </summary>
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool isObsoleteSpecified
		{
			get { return isObsoleteFieldSpecified;}
			set { isObsoleteFieldSpecified = value;}
		}
/// <summary>
/// Value and flag live in separate fields, so clearing the flag hides the value without resetting
/// it.
/// </summary>
private bool isObsoleteField;
private bool isObsoleteFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool registrationCapable
		{
			// registrationCapable and every bool after it repeat the isObsolete pattern. A false
			// value is sent only when its flag is true, which is what distinguishes sending false
			// from sending nothing.
			get { return registrationCapableField;}
			set { registrationCapableField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool registrationCapableSpecified
		{
			get { return registrationCapableFieldSpecified;}
			set { registrationCapableFieldSpecified = value;}
		}
private bool registrationCapableField;
private bool registrationCapableFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool RFC3264Hold
		{
			// The element name is RFC3264Hold as spelled on the property, since no ElementName is
			// given; the backing field's different casing does not reach the XML.
			get { return rFC3264HoldField;}
			set { rFC3264HoldField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool RFC3264HoldSpecified
		{
			get { return rFC3264HoldFieldSpecified;}
			set { rFC3264HoldFieldSpecified = value;}
		}
private bool rFC3264HoldField;
private bool rFC3264HoldFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool isTrusted
		{
			get { return isTrustedField;}
			set { isTrustedField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool isTrustedSpecified
		{
			get { return isTrustedFieldSpecified;}
			set { isTrustedFieldSpecified = value;}
		}
private bool isTrustedField;
private bool isTrustedFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool E164Capable
		{
			// E164Capable likewise keeps its capitalised name on the wire. Its flag must be named
			// E164CapableSpecified with the same casing for the pairing to hold.
			get { return e164CapableField;}
			set { e164CapableField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool E164CapableSpecified
		{
			get { return e164CapableFieldSpecified;}
			set { e164CapableFieldSpecified = value;}
		}
private bool e164CapableField;
private bool e164CapableFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool routeAdvance
		{
			get { return routeAdvanceField;}
			set { routeAdvanceField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool routeAdvanceSpecified
		{
			get { return routeAdvanceFieldSpecified;}
			set { routeAdvanceFieldSpecified = value;}
		}
private bool routeAdvanceField;
private bool routeAdvanceFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool forwardingOverride
		{
			get { return forwardingOverrideField;}
			set { forwardingOverrideField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool forwardingOverrideSpecified
		{
			get { return forwardingOverrideFieldSpecified;}
			set { forwardingOverrideFieldSpecified = value;}
		}
private bool forwardingOverrideField;
private bool forwardingOverrideFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool wirelessIntegration
		{
			get { return wirelessIntegrationField;}
			set { wirelessIntegrationField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool wirelessIntegrationSpecified
		{
			get { return wirelessIntegrationFieldSpecified;}
			set { wirelessIntegrationFieldSpecified = value;}
		}
private bool wirelessIntegrationField;
private bool wirelessIntegrationFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
public string webBasedConfigURL
		{
			// With IsNullable, a null URL is written as an element with xsi:nil="true" instead of
			// being dropped, so this element appears in every serialized request. There is no
			// Specified flag to leave it out.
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
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool isVideoCapableSpecified
		{
			get { return isVideoCapableFieldSpecified;}
			set { isVideoCapableFieldSpecified = value;}
		}
private bool isVideoCapableField;
private bool isVideoCapableFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool PBXIntegration
		{
			get { return pBXIntegrationField;}
			set { pBXIntegrationField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool PBXIntegrationSpecified
		{
			get { return pBXIntegrationFieldSpecified;}
			set { pBXIntegrationFieldSpecified = value;}
		}
private bool pBXIntegrationField;
private bool pBXIntegrationFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool useBusinessTrunkingContact
		{
			get { return useBusinessTrunkingContactField;}
			set { useBusinessTrunkingContactField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool useBusinessTrunkingContactSpecified
		{
			get { return useBusinessTrunkingContactFieldSpecified;}
			set { useBusinessTrunkingContactFieldSpecified = value;}
		}
private bool useBusinessTrunkingContactField;
private bool useBusinessTrunkingContactFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool staticRegistrationCapable
		{
			get { return staticRegistrationCapableField;}
			set { staticRegistrationCapableField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool staticRegistrationCapableSpecified
		{
			get { return staticRegistrationCapableFieldSpecified;}
			set { staticRegistrationCapableFieldSpecified = value;}
		}
private bool staticRegistrationCapableField;
private bool staticRegistrationCapableFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public CPEDeviceModifyOptions16 cpeDeviceOptions
		{
			// cpeDeviceOptions has no Specified flag; whether it appears depends only on the value
			// held.
			get { return cpeDeviceOptionsField;}
			set { cpeDeviceOptionsField = value;}
		}
private CPEDeviceModifyOptions16 cpeDeviceOptionsField;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public EarlyMediaSupportType earlyMediaSupport
		{
			// Enums follow the same rule as the bools: earlyMediaSupport is written only when
			// earlyMediaSupportSpecified is true, so its default zero-value member is never sent
			// by accident.
			get { return earlyMediaSupportField;}
			set { earlyMediaSupportField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool earlyMediaSupportSpecified
		{
			get { return earlyMediaSupportFieldSpecified;}
			set { earlyMediaSupportFieldSpecified = value;}
		}
private EarlyMediaSupportType earlyMediaSupportField;
private bool earlyMediaSupportFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool authenticateRefer
		{
			get { return authenticateReferField;}
			set { authenticateReferField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool authenticateReferSpecified
		{
			get { return authenticateReferFieldSpecified;}
			set { authenticateReferFieldSpecified = value;}
		}
private bool authenticateReferField;
private bool authenticateReferFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool autoConfigSoftClient
		{
			// To send several settings at once, set each value and its flag. For example,
			// autoConfigSoftClient = true plus autoConfigSoftClientSpecified = true, with all
			// other flags false, yields deviceType, the always-present webBasedConfigURL,
			// autoConfigSoftClient and whatever cpeDeviceOptions contributes.
			get { return autoConfigSoftClientField;}
			set { autoConfigSoftClientField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool autoConfigSoftClientSpecified
		{
			get { return autoConfigSoftClientFieldSpecified;}
			set { autoConfigSoftClientFieldSpecified = value;}
		}
private bool autoConfigSoftClientField;
private bool autoConfigSoftClientFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public AuthenticationMode authenticationMode
		{
			// authenticationMode is sent only when authenticationModeSpecified is set; otherwise
			// the stored enum value is ignored during serialization.
			get { return authenticationModeField;}
			set { authenticationModeField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool authenticationModeSpecified
		{
			get { return authenticationModeFieldSpecified;}
			set { authenticationModeFieldSpecified = value;}
		}
private AuthenticationMode authenticationModeField;
private bool authenticationModeFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool requiresBroadWorksDigitCollection
		{
			// requiresBroadWorksDigitCollection, like its neighbours, survives a read-and-rewrite
			// unchanged: a missing element leaves both the flag and the bool false, and nothing is
			// written back.
			get { return requiresBroadWorksDigitCollectionField;}
			set { requiresBroadWorksDigitCollectionField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool requiresBroadWorksDigitCollectionSpecified
		{
			get { return requiresBroadWorksDigitCollectionFieldSpecified;}
			set { requiresBroadWorksDigitCollectionFieldSpecified = value;}
		}
private bool requiresBroadWorksDigitCollectionField;
private bool requiresBroadWorksDigitCollectionFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool requiresBroadWorksCallWaitingTone
		{
			get { return requiresBroadWorksCallWaitingToneField;}
			set { requiresBroadWorksCallWaitingToneField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool requiresBroadWorksCallWaitingToneSpecified
		{
			get { return requiresBroadWorksCallWaitingToneFieldSpecified;}
			set { requiresBroadWorksCallWaitingToneFieldSpecified = value;}
		}
private bool requiresBroadWorksCallWaitingToneField;
private bool requiresBroadWorksCallWaitingToneFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool requiresMWISubscription
		{
			get { return requiresMWISubscriptionField;}
			set { requiresMWISubscriptionField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool requiresMWISubscriptionSpecified
		{
			get { return requiresMWISubscriptionFieldSpecified;}
			set { requiresMWISubscriptionFieldSpecified = value;}
		}
private bool requiresMWISubscriptionField;
private bool requiresMWISubscriptionFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool useHistoryInfoHeaderOnAccessSide
		{
			get { return useHistoryInfoHeaderOnAccessSideField;}
			set { useHistoryInfoHeaderOnAccessSideField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool useHistoryInfoHeaderOnAccessSideSpecified
		{
			get { return useHistoryInfoHeaderOnAccessSideFieldSpecified;}
			set { useHistoryInfoHeaderOnAccessSideFieldSpecified = value;}
		}
private bool useHistoryInfoHeaderOnAccessSideField;
private bool useHistoryInfoHeaderOnAccessSideFieldSpecified;
///<remarks/>
[System.Xml.Serialization.XmlElementAttribute()]
public bool adviceOfChargeCapable
		{
			// adviceOfChargeCapable is the last element. The serializer writes elements in the
			// order it reflects the properties, so inserting or reordering members here can change
			// the element sequence the server sees.
			get { return adviceOfChargeCapableField;}
			set { adviceOfChargeCapableField = value;}
		}
[System.Xml.Serialization.XmlIgnoreAttribute()]
public bool adviceOfChargeCapableSpecified
		{
			get { return adviceOfChargeCapableFieldSpecified;}
			set { adviceOfChargeCapableFieldSpecified = value;}
		}
private bool adviceOfChargeCapableField;
private bool adviceOfChargeCapableFieldSpecified;
}
}
