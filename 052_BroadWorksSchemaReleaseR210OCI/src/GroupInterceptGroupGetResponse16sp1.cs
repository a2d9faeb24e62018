namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupInterceptGroupGetResponse16sp1 : OCIDataResponse {
        
        private bool isActiveField;
        
        private AnnouncementSelection announcementSelectionField;
        
        private string audioFileDescriptionField;
        
        private MediaFileType audioMediaTypeField;
        
        private bool audioMediaTypeFieldSpecified;
        
        private string videoFileDescriptionField;
        
        private MediaFileType videoMediaTypeField;
        
        private bool videoMediaTypeFieldSpecified;
        
        private bool playNewPhoneNumberField;
        
        private string newPhoneNumberField;
        
        private bool transferOnZeroToPhoneNumberField;
        
        private string transferPhoneNumberField;
        
        private bool rerouteOutboundCallsField;
        
        private string outboundReroutePhoneNumberField;
        
        private bool allowOutboundLocalCallsField;
        
        private InterceptInboundCall inboundCallModeField;
        
        private bool alternateBlockingAnnouncementField;
        
        private bool routeToVoiceMailField;
        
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
        public AnnouncementSelection announcementSelection {
            get {
                return this.announcementSelectionField;
            }
            set {
                this.announcementSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string audioFileDescription {
            get {
                return this.audioFileDescriptionField;
            }
            set {
                this.audioFileDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public MediaFileType audioMediaType {
            get {
                return this.audioMediaTypeField;
            }
            set {
                this.audioMediaTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioMediaTypeSpecified {
            get {
                return this.audioMediaTypeFieldSpecified;
            }
            set {
                this.audioMediaTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string videoFileDescription {
            get {
                return this.videoFileDescriptionField;
            }
            set {
                this.videoFileDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public MediaFileType videoMediaType {
            get {
                return this.videoMediaTypeField;
            }
            set {
                this.videoMediaTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMediaTypeSpecified {
            get {
                return this.videoMediaTypeFieldSpecified;
            }
            set {
                this.videoMediaTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool playNewPhoneNumber {
            get {
                return this.playNewPhoneNumberField;
            }
            set {
                this.playNewPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newPhoneNumber {
            get {
                return this.newPhoneNumberField;
            }
            set {
                this.newPhoneNumberField = value;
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
        public bool rerouteOutboundCalls {
            get {
                return this.rerouteOutboundCallsField;
            }
            set {
                this.rerouteOutboundCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string outboundReroutePhoneNumber {
            get {
                return this.outboundReroutePhoneNumberField;
            }
            set {
                this.outboundReroutePhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool allowOutboundLocalCalls {
            get {
                return this.allowOutboundLocalCallsField;
            }
            set {
                this.allowOutboundLocalCallsField = value;
            }
        }
        
        /// <remarks/>
        public InterceptInboundCall inboundCallMode {
            get {
                return this.inboundCallModeField;
            }
            set {
                this.inboundCallModeField = value;
            }
        }
        
        /// <remarks/>
        public bool alternateBlockingAnnouncement {
            get {
                return this.alternateBlockingAnnouncementField;
            }
            set {
                this.alternateBlockingAnnouncementField = value;
            }
        }
        
        /// <remarks/>
        public bool routeToVoiceMail {
            get {
                return this.routeToVoiceMailField;
            }
            set {
                this.routeToVoiceMailField = value;
            }
        }
    }
}
