namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserThirdPartyVoiceMailSupportGetResponse13mp16 : OCIDataResponse {
        
        private bool isActiveField;
        
        private bool busyRedirectToVoiceMailField;
        
        private bool noAnswerRedirectToVoiceMailField;
        
        private ThirdPartyVoiceMailSupportServerSelection serverSelectionField;
        
        private string userServerField;
        
        private ThirdPartyVoiceMailSupportMailboxIdType mailboxIdTypeField;
        
        private string mailboxURLField;
        
        private int noAnswerNumberOfRingsField;
        
        private bool alwaysRedirectToVoiceMailField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        public bool alwaysRedirectToVoiceMail {
            get {
                return this.alwaysRedirectToVoiceMailField;
            }
            set {
                this.alwaysRedirectToVoiceMailField = value;
            }
        }
    }
}
