using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	[Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class SystemSIPDeviceTypeGetResponse18sp1V2 : OCIDataResponse
	{
		private bool isObsoleteField;

		private UnboundedPositiveInt numberOfPortsField;

		private SignalingAddressType profileField;

		private bool registrationCapableField;

		private bool isConferenceDeviceField;

		private bool isMobilityManagerDeviceField;

		private bool isMusicOnHoldDeviceField;

		private HoldNormalizationMode holdNormalizationField;

		private HoldAnnouncementMethodMode holdAnnouncementMethodField;

		private bool isTrustedField;

		private bool e164CapableField;

		private bool routeAdvanceField;

		private bool forwardingOverrideField;

		private bool wirelessIntegrationField;

		private string webBasedConfigURLField;

		private bool isVideoCapableField;

		private bool pBXIntegrationField;

		private bool staticRegistrationCapableField;

		private CPEDeviceOptionsRead16sp1 cpeDeviceOptionsField;

		private string[] protocolChoiceField;

		private EarlyMediaSupportType earlyMediaSupportField;

		private bool authenticateReferField;

		private bool autoConfigSoftClientField;

		private AuthenticationMode authenticationModeField;

		private bool requiresBroadWorksDigitCollectionField;

		private bool requiresBroadWorksCallWaitingToneField;

		private bool requiresMWISubscriptionField;

		private bool useHistoryInfoHeaderOnAccessSideField;

		private bool adviceOfChargeCapableField;

		private AccessDeviceResetEvent resetEventField;

		private bool resetEventFieldSpecified;

		private bool supportCallCenterMIMETypeField;

		private TrunkMode trunkModeField;

		private bool addPCalledPartyIdField;

		private bool supportIdentityInUpdateAndReInviteField;

		private UnscreenedPresentationIdentityPolicy unscreenedPresentationIdentityPolicyField;

		private bool enable3G4GContinuityField;

		private bool supportEmergencyDisconnectControlField;

		private DeviceTypeConfigurationOptionType deviceTypeConfigurationOptionField;

		private bool supportRFC3398Field;

		public bool isObsolete
		{
			get
			{
				return isObsoleteField;
			}
			set
			{
				isObsoleteField = value;
			}
		}

		public UnboundedPositiveInt numberOfPorts
		{
			get
			{
				return numberOfPortsField;
			}
			set
			{
				numberOfPortsField = value;
			}
		}

		public SignalingAddressType profile
		{
			get
			{
				return profileField;
			}
			set
			{
				profileField = value;
			}
		}

		public bool registrationCapable
		{
			get
			{
				return registrationCapableField;
			}
			set
			{
				registrationCapableField = value;
			}
		}

		public bool isConferenceDevice
		{
			get
			{
				return isConferenceDeviceField;
			}
			set
			{
				isConferenceDeviceField = value;
			}
		}

		public bool isMobilityManagerDevice
		{
			get
			{
				return isMobilityManagerDeviceField;
			}
			set
			{
				isMobilityManagerDeviceField = value;
			}
		}

		public bool isMusicOnHoldDevice
		{
			get
			{
				return isMusicOnHoldDeviceField;
			}
			set
			{
				isMusicOnHoldDeviceField = value;
			}
		}

		public HoldNormalizationMode holdNormalization
		{
			get
			{
				return holdNormalizationField;
			}
			set
			{
				holdNormalizationField = value;
			}
		}

		public HoldAnnouncementMethodMode holdAnnouncementMethod
		{
			get
			{
				return holdAnnouncementMethodField;
			}
			set
			{
				holdAnnouncementMethodField = value;
			}
		}

		public bool isTrusted
		{
			get
			{
				return isTrustedField;
			}
			set
			{
				isTrustedField = value;
			}
		}

		public bool E164Capable
		{
			get
			{
				return e164CapableField;
			}
			set
			{
				e164CapableField = value;
			}
		}

		public bool routeAdvance
		{
			get
			{
				return routeAdvanceField;
			}
			set
			{
				routeAdvanceField = value;
			}
		}

		public bool forwardingOverride
		{
			get
			{
				return forwardingOverrideField;
			}
			set
			{
				forwardingOverrideField = value;
			}
		}

		public bool wirelessIntegration
		{
			get
			{
				return wirelessIntegrationField;
			}
			set
			{
				wirelessIntegrationField = value;
			}
		}

		[XmlElement(DataType = "token")]
		public string webBasedConfigURL
		{
			get
			{
				return webBasedConfigURLField;
			}
			set
			{
				webBasedConfigURLField = value;
			}
		}

		public bool isVideoCapable
		{
			get
			{
				return isVideoCapableField;
			}
			set
			{
				isVideoCapableField = value;
			}
		}

		public bool PBXIntegration
		{
			get
			{
				return pBXIntegrationField;
			}
			set
			{
				pBXIntegrationField = value;
			}
		}

		public bool staticRegistrationCapable
		{
			get
			{
				return staticRegistrationCapableField;
			}
			set
			{
				staticRegistrationCapableField = value;
			}
		}

		public CPEDeviceOptionsRead16sp1 cpeDeviceOptions
		{
			get
			{
				return cpeDeviceOptionsField;
			}
			set
			{
				cpeDeviceOptionsField = value;
			}
		}

		[XmlElement("protocolChoice", DataType = "token")]
		public string[] protocolChoice
		{
			get
			{
				return protocolChoiceField;
			}
			set
			{
				protocolChoiceField = value;
			}
		}

		public EarlyMediaSupportType earlyMediaSupport
		{
			get
			{
				return earlyMediaSupportField;
			}
			set
			{
				earlyMediaSupportField = value;
			}
		}

		public bool authenticateRefer
		{
			get
			{
				return authenticateReferField;
			}
			set
			{
				authenticateReferField = value;
			}
		}

		public bool autoConfigSoftClient
		{
			get
			{
				return autoConfigSoftClientField;
			}
			set
			{
				autoConfigSoftClientField = value;
			}
		}

		public AuthenticationMode authenticationMode
		{
			get
			{
				return authenticationModeField;
			}
			set
			{
				authenticationModeField = value;
			}
		}

		public bool requiresBroadWorksDigitCollection
		{
			get
			{
				return requiresBroadWorksDigitCollectionField;
			}
			set
			{
				requiresBroadWorksDigitCollectionField = value;
			}
		}

		public bool requiresBroadWorksCallWaitingTone
		{
			get
			{
				return requiresBroadWorksCallWaitingToneField;
			}
			set
			{
				requiresBroadWorksCallWaitingToneField = value;
			}
		}

		public bool requiresMWISubscription
		{
			get
			{
				return requiresMWISubscriptionField;
			}
			set
			{
				requiresMWISubscriptionField = value;
			}
		}

		public bool useHistoryInfoHeaderOnAccessSide
		{
			get
			{
				return useHistoryInfoHeaderOnAccessSideField;
			}
			set
			{
				useHistoryInfoHeaderOnAccessSideField = value;
			}
		}

		public bool adviceOfChargeCapable
		{
			get
			{
				return adviceOfChargeCapableField;
			}
			set
			{
				adviceOfChargeCapableField = value;
			}
		}

		public AccessDeviceResetEvent resetEvent
		{
			get
			{
				return resetEventField;
			}
			set
			{
				resetEventField = value;
			}
		}

		[XmlIgnore]
		public bool resetEventSpecified
		{
			get
			{
				return resetEventFieldSpecified;
			}
			set
			{
				resetEventFieldSpecified = value;
			}
		}

		public bool supportCallCenterMIMEType
		{
			get
			{
				return supportCallCenterMIMETypeField;
			}
			set
			{
				supportCallCenterMIMETypeField = value;
			}
		}

		public TrunkMode trunkMode
		{
			get
			{
				return trunkModeField;
			}
			set
			{
				trunkModeField = value;
			}
		}

		public bool addPCalledPartyId
		{
			get
			{
				return addPCalledPartyIdField;
			}
			set
			{
				addPCalledPartyIdField = value;
			}
		}

		public bool supportIdentityInUpdateAndReInvite
		{
			get
			{
				return supportIdentityInUpdateAndReInviteField;
			}
			set
			{
				supportIdentityInUpdateAndReInviteField = value;
			}
		}

		public UnscreenedPresentationIdentityPolicy unscreenedPresentationIdentityPolicy
		{
			get
			{
				return unscreenedPresentationIdentityPolicyField;
			}
			set
			{
				unscreenedPresentationIdentityPolicyField = value;
			}
		}

		public bool enable3G4GContinuity
		{
			get
			{
				return enable3G4GContinuityField;
			}
			set
			{
				enable3G4GContinuityField = value;
			}
		}

		public bool supportEmergencyDisconnectControl
		{
			get
			{
				return supportEmergencyDisconnectControlField;
			}
			set
			{
				supportEmergencyDisconnectControlField = value;
			}
		}

		public DeviceTypeConfigurationOptionType deviceTypeConfigurationOption
		{
			get
			{
				return deviceTypeConfigurationOptionField;
			}
			set
			{
				deviceTypeConfigurationOptionField = value;
			}
		}

		public bool supportRFC3398
		{
			get
			{
				return supportRFC3398Field;
			}
			set
			{
				supportRFC3398Field = value;
			}
		}
	}
}
