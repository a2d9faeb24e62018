namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserVoiceMessagingUserModifyAdvancedVoiceManagementRequest : OCIRequest {
        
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
    }
}
