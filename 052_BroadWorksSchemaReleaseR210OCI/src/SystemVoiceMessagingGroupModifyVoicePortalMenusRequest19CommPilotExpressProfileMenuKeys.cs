namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19CommPilotExpressProfileMenuKeys {
        private string activateAvailableInOfficeProfileField;
        private string activateAvailableOutOfOfficeProfileField;
        private string activateBusyProfileField;
        private string activateUnavailableProfileField;
        private string noProfileField;
        private string returnToPreviousMenuField;
        private string repeatMenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string activateAvailableInOfficeProfile {
            get {
                return this.activateAvailableInOfficeProfileField;
            }
            set {
                this.activateAvailableInOfficeProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string activateAvailableOutOfOfficeProfile {
            get {
                return this.activateAvailableOutOfOfficeProfileField;
            }
            set {
                this.activateAvailableOutOfOfficeProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string activateBusyProfile {
            get {
                return this.activateBusyProfileField;
            }
            set {
                this.activateBusyProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string activateUnavailableProfile {
            get {
                return this.activateUnavailableProfileField;
            }
            set {
                this.activateUnavailableProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string noProfile {
            get {
                return this.noProfileField;
            }
            set {
                this.noProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string returnToPreviousMenu {
            get {
                return this.returnToPreviousMenuField;
            }
            set {
                this.returnToPreviousMenuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string repeatMenu {
            get {
                return this.repeatMenuField;
            }
            set {
                this.repeatMenuField = value;
            }
        }
    }
}
