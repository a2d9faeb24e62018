namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserZoneCallingRestrictionsGetRequest : OCIRequest
    {

        private string userIdField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderZoneCallingRestrictionsModifyRequest : OCIRequest
    {

        private string serviceProviderIdField;

        private bool enableZoneCallingRestrictionsField;

        private bool enableZoneCallingRestrictionsFieldSpecified;

        private bool enableOriginationRoamingRestrictionsField;

        private bool enableOriginationRoamingRestrictionsFieldSpecified;

        private bool enableEmergencyOriginationRoamingRestrictionsField;

        private bool enableEmergencyOriginationRoamingRestrictionsFieldSpecified;

        private bool enableTerminationRoamingRestrictionsField;

        private bool enableTerminationRoamingRestrictionsFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId
        {
            get
            {
                return this.serviceProviderIdField;
            }
            set
            {
                this.serviceProviderIdField = value;
            }
        }

        public bool enableZoneCallingRestrictions
        {
            get
            {
                return this.enableZoneCallingRestrictionsField;
            }
            set
            {
                this.enableZoneCallingRestrictionsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableZoneCallingRestrictionsSpecified
        {
            get
            {
                return this.enableZoneCallingRestrictionsFieldSpecified;
            }
            set
            {
                this.enableZoneCallingRestrictionsFieldSpecified = value;
            }
        }

        public bool enableOriginationRoamingRestrictions
        {
            get
            {
                return this.enableOriginationRoamingRestrictionsField;
            }
            set
            {
                this.enableOriginationRoamingRestrictionsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOriginationRoamingRestrictionsSpecified
        {
            get
            {
                return this.enableOriginationRoamingRestrictionsFieldSpecified;
            }
            set
            {
                this.enableOriginationRoamingRestrictionsFieldSpecified = value;
            }
        }

        public bool enableEmergencyOriginationRoamingRestrictions
        {
            get
            {
                return this.enableEmergencyOriginationRoamingRestrictionsField;
            }
            set
            {
                this.enableEmergencyOriginationRoamingRestrictionsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableEmergencyOriginationRoamingRestrictionsSpecified
        {
            get
            {
                return this.enableEmergencyOriginationRoamingRestrictionsFieldSpecified;
            }
            set
            {
                this.enableEmergencyOriginationRoamingRestrictionsFieldSpecified = value;
            }
        }

        public bool enableTerminationRoamingRestrictions
        {
            get
            {
                return this.enableTerminationRoamingRestrictionsField;
            }
            set
            {
                this.enableTerminationRoamingRestrictionsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableTerminationRoamingRestrictionsSpecified
        {
            get
            {
                return this.enableTerminationRoamingRestrictionsFieldSpecified;
            }
            set
            {
                this.enableTerminationRoamingRestrictionsFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderZoneCallingRestrictionsGetRequest : OCIRequest
    {

        private string serviceProviderIdField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId
        {
            get
            {
                return this.serviceProviderIdField;
            }
            set
            {
                this.serviceProviderIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupVoiceXmlModifyInstanceRequest : OCIRequest
    {

        private string serviceUserIdField;

        private ServiceInstanceModifyProfile serviceInstanceProfileField;

        private string networkClassOfServiceField;

        private AccessDeviceEndpointModify accessDeviceEndpointField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId
        {
            get
            {
                return this.serviceUserIdField;
            }
            set
            {
                this.serviceUserIdField = value;
            }
        }

        public ServiceInstanceModifyProfile serviceInstanceProfile
        {
            get
            {
                return this.serviceInstanceProfileField;
            }
            set
            {
                this.serviceInstanceProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string networkClassOfService
        {
            get
            {
                return this.networkClassOfServiceField;
            }
            set
            {
                this.networkClassOfServiceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AccessDeviceEndpointModify accessDeviceEndpoint
        {
            get
            {
                return this.accessDeviceEndpointField;
            }
            set
            {
                this.accessDeviceEndpointField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupVoiceXmlModifyActiveInstanceListRequest : OCIRequest
    {

        private ServiceActivation[] serviceActivationField;

        [System.Xml.Serialization.XmlElementAttribute("serviceActivation")]
        public ServiceActivation[] serviceActivation
        {
            get
            {
                return this.serviceActivationField;
            }
            set
            {
                this.serviceActivationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupVoiceXmlGetInstanceRequest : OCIRequest
    {

        private string serviceUserIdField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId
        {
            get
            {
                return this.serviceUserIdField;
            }
            set
            {
                this.serviceUserIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupVoiceXmlGetInstanceListRequest : OCIRequest
    {

        private string serviceProviderIdField;

        private string groupIdField;

        private string groupDepartmentNameField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId
        {
            get
            {
                return this.serviceProviderIdField;
            }
            set
            {
                this.serviceProviderIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId
        {
            get
            {
                return this.groupIdField;
            }
            set
            {
                this.groupIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupDepartmentName
        {
            get
            {
                return this.groupDepartmentNameField;
            }
            set
            {
                this.groupDepartmentNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupVoiceXmlDeleteInstanceRequest : OCIRequest
    {

        private string serviceUserIdField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId
        {
            get
            {
                return this.serviceUserIdField;
            }
            set
            {
                this.serviceUserIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupVoiceXmlAddInstanceRequest : OCIRequest
    {

        private string serviceProviderIdField;

        private string groupIdField;

        private string serviceUserIdField;

        private ServiceInstanceAddProfile serviceInstanceProfileField;

        private string networkClassOfServiceField;

        private AccessDeviceEndpointAdd accessDeviceEndpointField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId
        {
            get
            {
                return this.serviceProviderIdField;
            }
            set
            {
                this.serviceProviderIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId
        {
            get
            {
                return this.groupIdField;
            }
            set
            {
                this.groupIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId
        {
            get
            {
                return this.serviceUserIdField;
            }
            set
            {
                this.serviceUserIdField = value;
            }
        }

        public ServiceInstanceAddProfile serviceInstanceProfile
        {
            get
            {
                return this.serviceInstanceProfileField;
            }
            set
            {
                this.serviceInstanceProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string networkClassOfService
        {
            get
            {
                return this.networkClassOfServiceField;
            }
            set
            {
                this.networkClassOfServiceField = value;
            }
        }

        public AccessDeviceEndpointAdd accessDeviceEndpoint
        {
            get
            {
                return this.accessDeviceEndpointField;
            }
            set
            {
                this.accessDeviceEndpointField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserVoicePortalCallingModifyRequest : OCIRequest
    {

        private string userIdField;

        private bool isActiveField;

        private bool isActiveFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }

        public bool isActive
        {
            get
            {
                return this.isActiveField;
            }
            set
            {
                this.isActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified
        {
            get
            {
                return this.isActiveFieldSpecified;
            }
            set
            {
                this.isActiveFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserVoicePortalCallingGetRequest : OCIRequest
    {

        private string userIdField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserVoiceMessagingUserModifyVoicePortalRequest16 : OCIRequest
    {

        private string userIdField;

        private bool usePersonalizedNameField;

        private bool usePersonalizedNameFieldSpecified;

        private bool voicePortalAutoLoginField;

        private bool voicePortalAutoLoginFieldSpecified;

        private LabeledMediaFileResource personalizedNameAudioFileField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }

        public bool usePersonalizedName
        {
            get
            {
                return this.usePersonalizedNameField;
            }
            set
            {
                this.usePersonalizedNameField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usePersonalizedNameSpecified
        {
            get
            {
                return this.usePersonalizedNameFieldSpecified;
            }
            set
            {
                this.usePersonalizedNameFieldSpecified = value;
            }
        }

        public bool voicePortalAutoLogin
        {
            get
            {
                return this.voicePortalAutoLoginField;
            }
            set
            {
                this.voicePortalAutoLoginField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voicePortalAutoLoginSpecified
        {
            get
            {
                return this.voicePortalAutoLoginFieldSpecified;
            }
            set
            {
                this.voicePortalAutoLoginFieldSpecified = value;
            }
        }

        public LabeledMediaFileResource personalizedNameAudioFile
        {
            get
            {
                return this.personalizedNameAudioFileField;
            }
            set
            {
                this.personalizedNameAudioFileField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserVoiceMessagingUserModifyVoiceManagementRequest : OCIRequest
    {

        private string userIdField;

        private bool isActiveField;

        private bool isActiveFieldSpecified;

        private VoiceMessagingMessageProcessing processingField;

        private bool processingFieldSpecified;

        private string voiceMessageDeliveryEmailAddressField;

        private bool usePhoneMessageWaitingIndicatorField;

        private bool usePhoneMessageWaitingIndicatorFieldSpecified;

        private bool sendVoiceMessageNotifyEmailField;

        private bool sendVoiceMessageNotifyEmailFieldSpecified;

        private string voiceMessageNotifyEmailAddressField;

        private bool sendCarbonCopyVoiceMessageField;

        private bool sendCarbonCopyVoiceMessageFieldSpecified;

        private string voiceMessageCarbonCopyEmailAddressField;

        private bool transferOnZeroToPhoneNumberField;

        private bool transferOnZeroToPhoneNumberFieldSpecified;

        private string transferPhoneNumberField;

        private bool alwaysRedirectToVoiceMailField;

        private bool alwaysRedirectToVoiceMailFieldSpecified;

        private bool busyRedirectToVoiceMailField;

        private bool busyRedirectToVoiceMailFieldSpecified;

        private bool noAnswerRedirectToVoiceMailField;

        private bool noAnswerRedirectToVoiceMailFieldSpecified;

        private bool outOfPrimaryZoneRedirectToVoiceMailField;

        private bool outOfPrimaryZoneRedirectToVoiceMailFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }

        public bool isActive
        {
            get
            {
                return this.isActiveField;
            }
            set
            {
                this.isActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified
        {
            get
            {
                return this.isActiveFieldSpecified;
            }
            set
            {
                this.isActiveFieldSpecified = value;
            }
        }

        public VoiceMessagingMessageProcessing processing
        {
            get
            {
                return this.processingField;
            }
            set
            {
                this.processingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool processingSpecified
        {
            get
            {
                return this.processingFieldSpecified;
            }
            set
            {
                this.processingFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string voiceMessageDeliveryEmailAddress
        {
            get
            {
                return this.voiceMessageDeliveryEmailAddressField;
            }
            set
            {
                this.voiceMessageDeliveryEmailAddressField = value;
            }
        }

        public bool usePhoneMessageWaitingIndicator
        {
            get
            {
                return this.usePhoneMessageWaitingIndicatorField;
            }
            set
            {
                this.usePhoneMessageWaitingIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usePhoneMessageWaitingIndicatorSpecified
        {
            get
            {
                return this.usePhoneMessageWaitingIndicatorFieldSpecified;
            }
            set
            {
                this.usePhoneMessageWaitingIndicatorFieldSpecified = value;
            }
        }

        public bool sendVoiceMessageNotifyEmail
        {
            get
            {
                return this.sendVoiceMessageNotifyEmailField;
            }
            set
            {
                this.sendVoiceMessageNotifyEmailField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendVoiceMessageNotifyEmailSpecified
        {
            get
            {
                return this.sendVoiceMessageNotifyEmailFieldSpecified;
            }
            set
            {
                this.sendVoiceMessageNotifyEmailFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string voiceMessageNotifyEmailAddress
        {
            get
            {
                return this.voiceMessageNotifyEmailAddressField;
            }
            set
            {
                this.voiceMessageNotifyEmailAddressField = value;
            }
        }

        public bool sendCarbonCopyVoiceMessage
        {
            get
            {
                return this.sendCarbonCopyVoiceMessageField;
            }
            set
            {
                this.sendCarbonCopyVoiceMessageField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendCarbonCopyVoiceMessageSpecified
        {
            get
            {
                return this.sendCarbonCopyVoiceMessageFieldSpecified;
            }
            set
            {
                this.sendCarbonCopyVoiceMessageFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string voiceMessageCarbonCopyEmailAddress
        {
            get
            {
                return this.voiceMessageCarbonCopyEmailAddressField;
            }
            set
            {
                this.voiceMessageCarbonCopyEmailAddressField = value;
            }
        }

        public bool transferOnZeroToPhoneNumber
        {
            get
            {
                return this.transferOnZeroToPhoneNumberField;
            }
            set
            {
                this.transferOnZeroToPhoneNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferOnZeroToPhoneNumberSpecified
        {
            get
            {
                return this.transferOnZeroToPhoneNumberFieldSpecified;
            }
            set
            {
                this.transferOnZeroToPhoneNumberFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string transferPhoneNumber
        {
            get
            {
                return this.transferPhoneNumberField;
            }
            set
            {
                this.transferPhoneNumberField = value;
            }
        }

        public bool alwaysRedirectToVoiceMail
        {
            get
            {
                return this.alwaysRedirectToVoiceMailField;
            }
            set
            {
                this.alwaysRedirectToVoiceMailField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alwaysRedirectToVoiceMailSpecified
        {
            get
            {
                return this.alwaysRedirectToVoiceMailFieldSpecified;
            }
            set
            {
                this.alwaysRedirectToVoiceMailFieldSpecified = value;
            }
        }

        public bool busyRedirectToVoiceMail
        {
            get
            {
                return this.busyRedirectToVoiceMailField;
            }
            set
            {
                this.busyRedirectToVoiceMailField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool busyRedirectToVoiceMailSpecified
        {
            get
            {
                return this.busyRedirectToVoiceMailFieldSpecified;
            }
            set
            {
                this.busyRedirectToVoiceMailFieldSpecified = value;
            }
        }

        public bool noAnswerRedirectToVoiceMail
        {
            get
            {
                return this.noAnswerRedirectToVoiceMailField;
            }
            set
            {
                this.noAnswerRedirectToVoiceMailField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noAnswerRedirectToVoiceMailSpecified
        {
            get
            {
                return this.noAnswerRedirectToVoiceMailFieldSpecified;
            }
            set
            {
                this.noAnswerRedirectToVoiceMailFieldSpecified = value;
            }
        }

        public bool outOfPrimaryZoneRedirectToVoiceMail
        {
            get
            {
                return this.outOfPrimaryZoneRedirectToVoiceMailField;
            }
            set
            {
                this.outOfPrimaryZoneRedirectToVoiceMailField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outOfPrimaryZoneRedirectToVoiceMailSpecified
        {
            get
            {
                return this.outOfPrimaryZoneRedirectToVoiceMailFieldSpecified;
            }
            set
            {
                this.outOfPrimaryZoneRedirectToVoiceMailFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserVoiceMessagingUserModifyOutgoingSMDIMWIRequest : OCIRequest
    {

        private string userIdField;

        private bool isActiveField;

        private bool isActiveFieldSpecified;

        private string[] outgoingSMDIMWIPhoneNumberListField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }

        public bool isActive
        {
            get
            {
                return this.isActiveField;
            }
            set
            {
                this.isActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified
        {
            get
            {
                return this.isActiveFieldSpecified;
            }
            set
            {
                this.isActiveFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("phoneNumber", DataType="token", IsNullable=false)]
        public string[] outgoingSMDIMWIPhoneNumberList
        {
            get
            {
                return this.outgoingSMDIMWIPhoneNumberListField;
            }
            set
            {
                this.outgoingSMDIMWIPhoneNumberListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserVoiceMessagingUserModifyGreetingRequest16 : OCIRequest
    {

        private string userIdField;

        private AnnouncementSelection busyAnnouncementSelectionField;

        private bool busyAnnouncementSelectionFieldSpecified;

        private LabeledMediaFileResource busyPersonalAudioFileField;

        private LabeledMediaFileResource busyPersonalVideoFileField;

        private VoiceMessagingNoAnswerGreetingSelection noAnswerAnnouncementSelectionField;

        private bool noAnswerAnnouncementSelectionFieldSpecified;

        private LabeledMediaFileResource noAnswerPersonalAudioFileField;

        private LabeledMediaFileResource noAnswerPersonalVideoFileField;

        private VoiceMessagingAlternateNoAnswerGreetingModify16 noAnswerAlternateGreeting01Field;

        private VoiceMessagingAlternateNoAnswerGreetingModify16 noAnswerAlternateGreeting02Field;

        private VoiceMessagingAlternateNoAnswerGreetingModify16 noAnswerAlternateGreeting03Field;

        private int noAnswerNumberOfRingsField;

        private bool noAnswerNumberOfRingsFieldSpecified;

        private bool disableMessageDepositField;

        private bool disableMessageDepositFieldSpecified;

        private VoiceMessagingDisableMessageDepositSelection disableMessageDepositActionField;

        private bool disableMessageDepositActionFieldSpecified;

        private string greetingOnlyForwardDestinationField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }

        public AnnouncementSelection busyAnnouncementSelection
        {
            get
            {
                return this.busyAnnouncementSelectionField;
            }
            set
            {
                this.busyAnnouncementSelectionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool busyAnnouncementSelectionSpecified
        {
            get
            {
                return this.busyAnnouncementSelectionFieldSpecified;
            }
            set
            {
                this.busyAnnouncementSelectionFieldSpecified = value;
            }
        }

        public LabeledMediaFileResource busyPersonalAudioFile
        {
            get
            {
                return this.busyPersonalAudioFileField;
            }
            set
            {
                this.busyPersonalAudioFileField = value;
            }
        }

        public LabeledMediaFileResource busyPersonalVideoFile
        {
            get
            {
                return this.busyPersonalVideoFileField;
            }
            set
            {
                this.busyPersonalVideoFileField = value;
            }
        }

        public VoiceMessagingNoAnswerGreetingSelection noAnswerAnnouncementSelection
        {
            get
            {
                return this.noAnswerAnnouncementSelectionField;
            }
            set
            {
                this.noAnswerAnnouncementSelectionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noAnswerAnnouncementSelectionSpecified
        {
            get
            {
                return this.noAnswerAnnouncementSelectionFieldSpecified;
            }
            set
            {
                this.noAnswerAnnouncementSelectionFieldSpecified = value;
            }
        }

        public LabeledMediaFileResource noAnswerPersonalAudioFile
        {
            get
            {
                return this.noAnswerPersonalAudioFileField;
            }
            set
            {
                this.noAnswerPersonalAudioFileField = value;
            }
        }

        public LabeledMediaFileResource noAnswerPersonalVideoFile
        {
            get
            {
                return this.noAnswerPersonalVideoFileField;
            }
            set
            {
                this.noAnswerPersonalVideoFileField = value;
            }
        }

        public VoiceMessagingAlternateNoAnswerGreetingModify16 noAnswerAlternateGreeting01
        {
            get
            {
                return this.noAnswerAlternateGreeting01Field;
            }
            set
            {
                this.noAnswerAlternateGreeting01Field = value;
            }
        }

        public VoiceMessagingAlternateNoAnswerGreetingModify16 noAnswerAlternateGreeting02
        {
            get
            {
                return this.noAnswerAlternateGreeting02Field;
            }
            set
            {
                this.noAnswerAlternateGreeting02Field = value;
            }
        }

        public VoiceMessagingAlternateNoAnswerGreetingModify16 noAnswerAlternateGreeting03
        {
            get
            {
                return this.noAnswerAlternateGreeting03Field;
            }
            set
            {
                this.noAnswerAlternateGreeting03Field = value;
            }
        }

        public int noAnswerNumberOfRings
        {
            get
            {
                return this.noAnswerNumberOfRingsField;
            }
            set
            {
                this.noAnswerNumberOfRingsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noAnswerNumberOfRingsSpecified
        {
            get
            {
                return this.noAnswerNumberOfRingsFieldSpecified;
            }
            set
            {
                this.noAnswerNumberOfRingsFieldSpecified = value;
            }
        }

        public bool disableMessageDeposit
        {
            get
            {
                return this.disableMessageDepositField;
            }
            set
            {
                this.disableMessageDepositField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableMessageDepositSpecified
        {
            get
            {
                return this.disableMessageDepositFieldSpecified;
            }
            set
            {
                this.disableMessageDepositFieldSpecified = value;
            }
        }

        public VoiceMessagingDisableMessageDepositSelection disableMessageDepositAction
        {
            get
            {
                return this.disableMessageDepositActionField;
            }
            set
            {
                this.disableMessageDepositActionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableMessageDepositActionSpecified
        {
            get
            {
                return this.disableMessageDepositActionFieldSpecified;
            }
            set
            {
                this.disableMessageDepositActionFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string greetingOnlyForwardDestination
        {
            get
            {
                return this.greetingOnlyForwardDestinationField;
            }
            set
            {
                this.greetingOnlyForwardDestinationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserVoiceMessagingUserModifyDistributionListRequest : OCIRequest
    {

        private string userIdField;

        private int listIdField;

        private string descriptionField;

        private string[] phoneNumberListField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }

        public int listId
        {
            get
            {
                return this.listIdField;
            }
            set
            {
                this.listIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("phoneNumber", DataType="token", IsNullable=false)]
        public string[] phoneNumberList
        {
            get
            {
                return this.phoneNumberListField;
            }
            set
            {
                this.phoneNumberListField = value;
            }
        }
    }
}
