namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1VoicePortalMainMenuKeys
    {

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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string voiceMessaging
        {
            get
            {
                return this.voiceMessagingField;
            }
            set
            {
                this.voiceMessagingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string commPilotExpressProfile
        {
            get
            {
                return this.commPilotExpressProfileField;
            }
            set
            {
                this.commPilotExpressProfileField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string greetings
        {
            get
            {
                return this.greetingsField;
            }
            set
            {
                this.greetingsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string callForwardingOptions
        {
            get
            {
                return this.callForwardingOptionsField;
            }
            set
            {
                this.callForwardingOptionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string voicePortalCalling
        {
            get
            {
                return this.voicePortalCallingField;
            }
            set
            {
                this.voicePortalCallingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string hoteling
        {
            get
            {
                return this.hotelingField;
            }
            set
            {
                this.hotelingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string passcode
        {
            get
            {
                return this.passcodeField;
            }
            set
            {
                this.passcodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string exitVoicePortal
        {
            get
            {
                return this.exitVoicePortalField;
            }
            set
            {
                this.exitVoicePortalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string repeatMenu
        {
            get
            {
                return this.repeatMenuField;
            }
            set
            {
                this.repeatMenuField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string externalRouting
        {
            get
            {
                return this.externalRoutingField;
            }
            set
            {
                this.externalRoutingField = value;
            }
        }
    }
}
