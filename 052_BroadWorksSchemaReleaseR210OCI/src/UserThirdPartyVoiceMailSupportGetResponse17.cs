namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserThirdPartyVoiceMailSupportGetResponse17 : OCIDataResponse {
        
        private bool isActiveField;
        
        private bool busyRedirectToVoiceMailField;
        
        private bool noAnswerRedirectToVoiceMailField;
        
        private ThirdPartyVoiceMailSupportServerSelection serverSelectionField;
        
        private string userServerField;
        
        private ThirdPartyVoiceMailSupportMailboxIdType mailboxIdTypeField;
        
        private string mailboxURLField;
        
        private int noAnswerNumberOfRingsField;
        
        private bool alwaysRedirectToVoiceMailField;
        
        private bool outOfPrimaryZoneRedirectToVoiceMailField;
        
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        public bool busyRedirectToVoiceMail {
            get {
                return this.busyRedirectToVoiceMailField;
            }
            set {
                this.busyRedirectToVoiceMailField = value;
            }
        }
        
        public bool noAnswerRedirectToVoiceMail {
            get {
                return this.noAnswerRedirectToVoiceMailField;
            }
            set {
                this.noAnswerRedirectToVoiceMailField = value;
            }
        }
        
        public ThirdPartyVoiceMailSupportServerSelection serverSelection {
            get {
                return this.serverSelectionField;
            }
            set {
                this.serverSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userServer {
            get {
                return this.userServerField;
            }
            set {
                this.userServerField = value;
            }
        }
        
        public ThirdPartyVoiceMailSupportMailboxIdType mailboxIdType {
            get {
                return this.mailboxIdTypeField;
            }
            set {
                this.mailboxIdTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mailboxURL {
            get {
                return this.mailboxURLField;
            }
            set {
                this.mailboxURLField = value;
            }
        }
        
        public int noAnswerNumberOfRings {
            get {
                return this.noAnswerNumberOfRingsField;
            }
            set {
                this.noAnswerNumberOfRingsField = value;
            }
        }
        
        public bool alwaysRedirectToVoiceMail {
            get {
                return this.alwaysRedirectToVoiceMailField;
            }
            set {
                this.alwaysRedirectToVoiceMailField = value;
            }
        }
        
        public bool outOfPrimaryZoneRedirectToVoiceMail {
            get {
                return this.outOfPrimaryZoneRedirectToVoiceMailField;
            }
            set {
                this.outOfPrimaryZoneRedirectToVoiceMailField = value;
            }
        }
    }
}
