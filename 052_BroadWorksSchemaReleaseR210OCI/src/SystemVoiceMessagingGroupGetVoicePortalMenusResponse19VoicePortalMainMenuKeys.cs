using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19VoicePortalMainMenuKeys {

        private string voiceMessagingField;

        private string commPilotExpressProfileField;

        private string greetingsField;

        private string callForwardingOptionsField;

        private string voicePortalCallingField;

        private string hotelingField;

        private string passcodeField;

        private string exitVoicePortalField;

        private string repeatMenuField;

        private string externalRoutingField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string voiceMessaging {
            get {
                return this.voiceMessagingField;
            }
            set {
                this.voiceMessagingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string commPilotExpressProfile {
            get {
                return this.commPilotExpressProfileField;
            }
            set {
                this.commPilotExpressProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string greetings {
            get {
                return this.greetingsField;
            }
            set {
                this.greetingsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callForwardingOptions {
            get {
                return this.callForwardingOptionsField;
            }
            set {
                this.callForwardingOptionsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string voicePortalCalling {
            get {
                return this.voicePortalCallingField;
            }
            set {
                this.voicePortalCallingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hoteling {
            get {
                return this.hotelingField;
            }
            set {
                this.hotelingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string passcode {
            get {
                return this.passcodeField;
            }
            set {
                this.passcodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string exitVoicePortal {
            get {
                return this.exitVoicePortalField;
            }
            set {
                this.exitVoicePortalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string repeatMenu {
            get {
                return this.repeatMenuField;
            }
            set {
                this.repeatMenuField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string externalRouting {
            get {
                return this.externalRoutingField;
            }
            set {
                this.externalRoutingField = value;
            }
        }
    }
}
