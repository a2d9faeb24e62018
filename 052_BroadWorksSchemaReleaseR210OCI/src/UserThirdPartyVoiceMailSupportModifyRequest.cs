namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserThirdPartyVoiceMailSupportModifyRequest : OCIRequest {
        
        private string userIdField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private bool busyRedirectToVoiceMailField;
        
        private bool busyRedirectToVoiceMailFieldSpecified;
        
        private bool noAnswerRedirectToVoiceMailField;
        
        private bool noAnswerRedirectToVoiceMailFieldSpecified;
        
        private ThirdPartyVoiceMailSupportServerSelection serverSelectionField;
        
        private bool serverSelectionFieldSpecified;
        
        private string userServerField;
        
        private ThirdPartyVoiceMailSupportMailboxIdType mailboxIdTypeField;
        
        private bool mailboxIdTypeFieldSpecified;
        
        private string mailboxURLField;
        
        private int noAnswerNumberOfRingsField;
        
        private bool noAnswerNumberOfRingsFieldSpecified;
        
        private bool alwaysRedirectToVoiceMailField;
        
        private bool alwaysRedirectToVoiceMailFieldSpecified;
        
        private bool outOfPrimaryZoneRedirectToVoiceMailField;
        
        private bool outOfPrimaryZoneRedirectToVoiceMailFieldSpecified;
        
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
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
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
        public ThirdPartyVoiceMailSupportServerSelection serverSelection {
            get {
                return this.serverSelectionField;
            }
            set {
                this.serverSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serverSelectionSpecified {
            get {
                return this.serverSelectionFieldSpecified;
            }
            set {
                this.serverSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string userServer {
            get {
                return this.userServerField;
            }
            set {
                this.userServerField = value;
            }
        }
        
        /// <remarks/>
        public ThirdPartyVoiceMailSupportMailboxIdType mailboxIdType {
            get {
                return this.mailboxIdTypeField;
            }
            set {
                this.mailboxIdTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mailboxIdTypeSpecified {
            get {
                return this.mailboxIdTypeFieldSpecified;
            }
            set {
                this.mailboxIdTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string mailboxURL {
            get {
                return this.mailboxURLField;
            }
            set {
                this.mailboxURLField = value;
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
    }
}
