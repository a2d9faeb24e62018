namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserVoiceMessagingUserModifyRequest : OCIRequest {
        
        private string userIdField;
        
        private VoiceMessagingUserMailServerSelection mailServerSelectionField;

        private bool mailServerSelectionFieldSpecified;
        
        private string groupMailServerEmailAddressField;
        
        private string groupMailServerUserIdField;
        
        private string groupMailServerPasswordField;
        
        private object itemField;
        
        private string personalMailServerNetAddressField;

        private VoiceMessagingMailServerProtocol personalMailServerProtocolField;

        private bool personalMailServerProtocolFieldSpecified;

        private bool personalMailServerRealDeleteForImapField;

        private bool personalMailServerRealDeleteForImapFieldSpecified;

        private string personalMailServerEmailAddressField;
        
        private string personalMailServerUserIdField;
        
        private string personalMailServerPasswordField;
        
        private VoiceMessagingDistributionListModify[] voiceMessagingDistributionListField;

        private AnnouncementSelection busyAnnouncementSelectionField;

        private bool busyAnnouncementSelectionFieldSpecified;

        private AnnouncementFileLevelKey busyPersonalAudioFileField;
        
        private AnnouncementFileLevelKey busyPersonalVideoFileField;

        private VoiceMessagingNoAnswerGreetingSelection noAnswerAnnouncementSelectionField;

        private bool noAnswerAnnouncementSelectionFieldSpecified;

        private AnnouncementFileLevelKey noAnswerPersonalAudioFileField;
        
        private AnnouncementFileLevelKey noAnswerPersonalVideoFileField;
        
        private VoiceMessagingAlternateNoAnswerGreetingModify20 noAnswerAlternateGreeting01Field;
        
        private VoiceMessagingAlternateNoAnswerGreetingModify20 noAnswerAlternateGreeting02Field;
        
        private VoiceMessagingAlternateNoAnswerGreetingModify20 noAnswerAlternateGreeting03Field;

        private bool extendedAwayEnabledField;

        private bool extendedAwayEnabledFieldSpecified;

        private bool extendedAwayDisableMessageDepositField;

        private bool extendedAwayDisableMessageDepositFieldSpecified;

        private AnnouncementFileLevelKey extendedAwayAudioFileField;
        
        private AnnouncementFileLevelKey extendedAwayVideoFileField;

        private int noAnswerNumberOfRingsField;

        private bool noAnswerNumberOfRingsFieldSpecified;

        private bool disableMessageDepositField;

        private bool disableMessageDepositFieldSpecified;

        private VoiceMessagingDisableMessageDepositSelection disableMessageDepositActionField;

        private bool disableMessageDepositActionFieldSpecified;
        
        private string greetingOnlyForwardDestinationField;

        private bool outgoingSMDIMWIisActiveField;

        private bool outgoingSMDIMWIisActiveFieldSpecified;
        
        private string[] outgoingSMDIMWIPhoneNumberListField;

        private bool voiceManagementisActiveField;

        private bool voiceManagementisActiveFieldSpecified;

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

        private bool usePersonalizedNameField;

        private bool usePersonalizedNameFieldSpecified;

        private bool voicePortalAutoLoginField;

        private bool voicePortalAutoLoginFieldSpecified;
        
        private AnnouncementFileLevelKey personalizedNameAudioFileField;
        
        private string[] userMessagingAliasListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public VoiceMessagingUserMailServerSelection mailServerSelection {
            get {
                return this.mailServerSelectionField;
            }
            set {
                this.mailServerSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mailServerSelectionSpecified {
            get {
                return this.mailServerSelectionFieldSpecified;
            }
            set {
                this.mailServerSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupMailServerEmailAddress {
            get {
                return this.groupMailServerEmailAddressField;
            }
            set {
                this.groupMailServerEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupMailServerUserId {
            get {
                return this.groupMailServerUserIdField;
            }
            set {
                this.groupMailServerUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupMailServerPassword {
            get {
                return this.groupMailServerPasswordField;
            }
            set {
                this.groupMailServerPasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("groupMailServerFullMailboxLimit", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("useGroupDefaultMailServerFullMailboxLimit", typeof(bool))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string personalMailServerNetAddress {
            get {
                return this.personalMailServerNetAddressField;
            }
            set {
                this.personalMailServerNetAddressField = value;
            }
        }
        
        /// <remarks/>
        public VoiceMessagingMailServerProtocol personalMailServerProtocol {
            get {
                return this.personalMailServerProtocolField;
            }
            set {
                this.personalMailServerProtocolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool personalMailServerProtocolSpecified {
            get {
                return this.personalMailServerProtocolFieldSpecified;
            }
            set {
                this.personalMailServerProtocolFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool personalMailServerRealDeleteForImap {
            get {
                return this.personalMailServerRealDeleteForImapField;
            }
            set {
                this.personalMailServerRealDeleteForImapField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool personalMailServerRealDeleteForImapSpecified {
            get {
                return this.personalMailServerRealDeleteForImapFieldSpecified;
            }
            set {
                this.personalMailServerRealDeleteForImapFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string personalMailServerEmailAddress {
            get {
                return this.personalMailServerEmailAddressField;
            }
            set {
                this.personalMailServerEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string personalMailServerUserId {
            get {
                return this.personalMailServerUserIdField;
            }
            set {
                this.personalMailServerUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string personalMailServerPassword {
            get {
                return this.personalMailServerPasswordField;
            }
            set {
                this.personalMailServerPasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("voiceMessagingDistributionList")]
        public VoiceMessagingDistributionListModify[] voiceMessagingDistributionList {
            get {
                return this.voiceMessagingDistributionListField;
            }
            set {
                this.voiceMessagingDistributionListField = value;
            }
        }
        
        /// <remarks/>
        public AnnouncementSelection busyAnnouncementSelection {
            get {
                return this.busyAnnouncementSelectionField;
            }
            set {
                this.busyAnnouncementSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool busyAnnouncementSelectionSpecified {
            get {
                return this.busyAnnouncementSelectionFieldSpecified;
            }
            set {
                this.busyAnnouncementSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileLevelKey busyPersonalAudioFile {
            get {
                return this.busyPersonalAudioFileField;
            }
            set {
                this.busyPersonalAudioFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileLevelKey busyPersonalVideoFile {
            get {
                return this.busyPersonalVideoFileField;
            }
            set {
                this.busyPersonalVideoFileField = value;
            }
        }
        
        /// <remarks/>
        public VoiceMessagingNoAnswerGreetingSelection noAnswerAnnouncementSelection {
            get {
                return this.noAnswerAnnouncementSelectionField;
            }
            set {
                this.noAnswerAnnouncementSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noAnswerAnnouncementSelectionSpecified {
            get {
                return this.noAnswerAnnouncementSelectionFieldSpecified;
            }
            set {
                this.noAnswerAnnouncementSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileLevelKey noAnswerPersonalAudioFile {
            get {
                return this.noAnswerPersonalAudioFileField;
            }
            set {
                this.noAnswerPersonalAudioFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileLevelKey noAnswerPersonalVideoFile {
            get {
                return this.noAnswerPersonalVideoFileField;
            }
            set {
                this.noAnswerPersonalVideoFileField = value;
            }
        }
        
        /// <remarks/>
        public VoiceMessagingAlternateNoAnswerGreetingModify20 noAnswerAlternateGreeting01 {
            get {
                return this.noAnswerAlternateGreeting01Field;
            }
            set {
                this.noAnswerAlternateGreeting01Field = value;
            }
        }
        
        /// <remarks/>
        public VoiceMessagingAlternateNoAnswerGreetingModify20 noAnswerAlternateGreeting02 {
            get {
                return this.noAnswerAlternateGreeting02Field;
            }
            set {
                this.noAnswerAlternateGreeting02Field = value;
            }
        }
        
        /// <remarks/>
        public VoiceMessagingAlternateNoAnswerGreetingModify20 noAnswerAlternateGreeting03 {
            get {
                return this.noAnswerAlternateGreeting03Field;
            }
            set {
                this.noAnswerAlternateGreeting03Field = value;
            }
        }
        
        /// <remarks/>
        public bool extendedAwayEnabled {
            get {
                return this.extendedAwayEnabledField;
            }
            set {
                this.extendedAwayEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool extendedAwayEnabledSpecified {
            get {
                return this.extendedAwayEnabledFieldSpecified;
            }
            set {
                this.extendedAwayEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool extendedAwayDisableMessageDeposit {
            get {
                return this.extendedAwayDisableMessageDepositField;
            }
            set {
                this.extendedAwayDisableMessageDepositField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool extendedAwayDisableMessageDepositSpecified {
            get {
                return this.extendedAwayDisableMessageDepositFieldSpecified;
            }
            set {
                this.extendedAwayDisableMessageDepositFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileLevelKey extendedAwayAudioFile {
            get {
                return this.extendedAwayAudioFileField;
            }
            set {
                this.extendedAwayAudioFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileLevelKey extendedAwayVideoFile {
            get {
                return this.extendedAwayVideoFileField;
            }
            set {
                this.extendedAwayVideoFileField = value;
            }
        }
        
        /// <remarks/>
        public int noAnswerNumberOfRings {
            get {
                return this.noAnswerNumberOfRingsField;
            }
            set {
                this.noAnswerNumberOfRingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noAnswerNumberOfRingsSpecified {
            get {
                return this.noAnswerNumberOfRingsFieldSpecified;
            }
            set {
                this.noAnswerNumberOfRingsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool disableMessageDeposit {
            get {
                return this.disableMessageDepositField;
            }
            set {
                this.disableMessageDepositField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableMessageDepositSpecified {
            get {
                return this.disableMessageDepositFieldSpecified;
            }
            set {
                this.disableMessageDepositFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public VoiceMessagingDisableMessageDepositSelection disableMessageDepositAction {
            get {
                return this.disableMessageDepositActionField;
            }
            set {
                this.disableMessageDepositActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableMessageDepositActionSpecified {
            get {
                return this.disableMessageDepositActionFieldSpecified;
            }
            set {
                this.disableMessageDepositActionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string greetingOnlyForwardDestination {
            get {
                return this.greetingOnlyForwardDestinationField;
            }
            set {
                this.greetingOnlyForwardDestinationField = value;
            }
        }
        
        /// <remarks/>
        public bool outgoingSMDIMWIisActive {
            get {
                return this.outgoingSMDIMWIisActiveField;
            }
            set {
                this.outgoingSMDIMWIisActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outgoingSMDIMWIisActiveSpecified {
            get {
                return this.outgoingSMDIMWIisActiveFieldSpecified;
            }
            set {
                this.outgoingSMDIMWIisActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("phoneNumber", DataType="token", IsNullable=false)]
        public string[] outgoingSMDIMWIPhoneNumberList {
            get {
                return this.outgoingSMDIMWIPhoneNumberListField;
            }
            set {
                this.outgoingSMDIMWIPhoneNumberListField = value;
            }
        }
        
        /// <remarks/>
        public bool voiceManagementisActive {
            get {
                return this.voiceManagementisActiveField;
            }
            set {
                this.voiceManagementisActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voiceManagementisActiveSpecified {
            get {
                return this.voiceManagementisActiveFieldSpecified;
            }
            set {
                this.voiceManagementisActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public VoiceMessagingMessageProcessing processing {
            get {
                return this.processingField;
            }
            set {
                this.processingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool processingSpecified {
            get {
                return this.processingFieldSpecified;
            }
            set {
                this.processingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string voiceMessageDeliveryEmailAddress {
            get {
                return this.voiceMessageDeliveryEmailAddressField;
            }
            set {
                this.voiceMessageDeliveryEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        public bool usePhoneMessageWaitingIndicator {
            get {
                return this.usePhoneMessageWaitingIndicatorField;
            }
            set {
                this.usePhoneMessageWaitingIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usePhoneMessageWaitingIndicatorSpecified {
            get {
                return this.usePhoneMessageWaitingIndicatorFieldSpecified;
            }
            set {
                this.usePhoneMessageWaitingIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool sendVoiceMessageNotifyEmail {
            get {
                return this.sendVoiceMessageNotifyEmailField;
            }
            set {
                this.sendVoiceMessageNotifyEmailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendVoiceMessageNotifyEmailSpecified {
            get {
                return this.sendVoiceMessageNotifyEmailFieldSpecified;
            }
            set {
                this.sendVoiceMessageNotifyEmailFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string voiceMessageNotifyEmailAddress {
            get {
                return this.voiceMessageNotifyEmailAddressField;
            }
            set {
                this.voiceMessageNotifyEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        public bool sendCarbonCopyVoiceMessage {
            get {
                return this.sendCarbonCopyVoiceMessageField;
            }
            set {
                this.sendCarbonCopyVoiceMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendCarbonCopyVoiceMessageSpecified {
            get {
                return this.sendCarbonCopyVoiceMessageFieldSpecified;
            }
            set {
                this.sendCarbonCopyVoiceMessageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string voiceMessageCarbonCopyEmailAddress {
            get {
                return this.voiceMessageCarbonCopyEmailAddressField;
            }
            set {
                this.voiceMessageCarbonCopyEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        public bool transferOnZeroToPhoneNumber {
            get {
                return this.transferOnZeroToPhoneNumberField;
            }
            set {
                this.transferOnZeroToPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferOnZeroToPhoneNumberSpecified {
            get {
                return this.transferOnZeroToPhoneNumberFieldSpecified;
            }
            set {
                this.transferOnZeroToPhoneNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string transferPhoneNumber {
            get {
                return this.transferPhoneNumberField;
            }
            set {
                this.transferPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool alwaysRedirectToVoiceMail {
            get {
                return this.alwaysRedirectToVoiceMailField;
            }
            set {
                this.alwaysRedirectToVoiceMailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alwaysRedirectToVoiceMailSpecified {
            get {
                return this.alwaysRedirectToVoiceMailFieldSpecified;
            }
            set {
                this.alwaysRedirectToVoiceMailFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool busyRedirectToVoiceMail {
            get {
                return this.busyRedirectToVoiceMailField;
            }
            set {
                this.busyRedirectToVoiceMailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool busyRedirectToVoiceMailSpecified {
            get {
                return this.busyRedirectToVoiceMailFieldSpecified;
            }
            set {
                this.busyRedirectToVoiceMailFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool noAnswerRedirectToVoiceMail {
            get {
                return this.noAnswerRedirectToVoiceMailField;
            }
            set {
                this.noAnswerRedirectToVoiceMailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noAnswerRedirectToVoiceMailSpecified {
            get {
                return this.noAnswerRedirectToVoiceMailFieldSpecified;
            }
            set {
                this.noAnswerRedirectToVoiceMailFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool outOfPrimaryZoneRedirectToVoiceMail {
            get {
                return this.outOfPrimaryZoneRedirectToVoiceMailField;
            }
            set {
                this.outOfPrimaryZoneRedirectToVoiceMailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outOfPrimaryZoneRedirectToVoiceMailSpecified {
            get {
                return this.outOfPrimaryZoneRedirectToVoiceMailFieldSpecified;
            }
            set {
                this.outOfPrimaryZoneRedirectToVoiceMailFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool usePersonalizedName {
            get {
                return this.usePersonalizedNameField;
            }
            set {
                this.usePersonalizedNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usePersonalizedNameSpecified {
            get {
                return this.usePersonalizedNameFieldSpecified;
            }
            set {
                this.usePersonalizedNameFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool voicePortalAutoLogin {
            get {
                return this.voicePortalAutoLoginField;
            }
            set {
                this.voicePortalAutoLoginField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voicePortalAutoLoginSpecified {
            get {
                return this.voicePortalAutoLoginFieldSpecified;
            }
            set {
                this.voicePortalAutoLoginFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileLevelKey personalizedNameAudioFile {
            get {
                return this.personalizedNameAudioFileField;
            }
            set {
                this.personalizedNameAudioFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("phoneNumber", DataType="token", IsNullable=false)]
        public string[] userMessagingAliasList {
            get {
                return this.userMessagingAliasListField;
            }
            set {
                this.userMessagingAliasListField = value;
            }
        }
    }
}
