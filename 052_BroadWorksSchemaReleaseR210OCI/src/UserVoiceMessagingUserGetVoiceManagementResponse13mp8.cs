namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserVoiceMessagingUserGetVoiceManagementResponse13mp8 : OCIDataResponse {
        
        private bool isActiveField;
        
        private VoiceMessagingMessageProcessing processingField;
        
        private string voiceMessageDeliveryEmailAddressField;
        
        private bool usePhoneMessageWaitingIndicatorField;
        
        private bool sendVoiceMessageNotifyEmailField;
        
        private string voiceMessageNotifyEmailAddressField;
        
        private bool sendCarbonCopyVoiceMessageField;
        
        private string voiceMessageCarbonCopyEmailAddressField;
        
        private bool transferOnZeroToPhoneNumberField;
        
        private string transferPhoneNumberField;
        
        private bool alwaysRedirectToVoiceMailField;
        
        private bool busyRedirectToVoiceMailField;
        
        private bool noAnswerRedirectToVoiceMailField;
        
        /// <remarks/>
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        public bool sendVoiceMessageNotifyEmail {
            get {
                return this.sendVoiceMessageNotifyEmailField;
            }
            set {
                this.sendVoiceMessageNotifyEmailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        public bool busyRedirectToVoiceMail {
            get {
                return this.busyRedirectToVoiceMailField;
            }
            set {
                this.busyRedirectToVoiceMailField = value;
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
    }
}
