namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19ConferenceGreetingMenuKeys {
        private string activateConfGreetingField;
        private string deactivateConfGreetingField;
        private string recordNewConfGreetingField;
        private string listenToCurrentConfGreetingField;
        private string returnToPreviousMenuField;
        private string repeatMenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string activateConfGreeting {
            get {
                return this.activateConfGreetingField;
            }
            set {
                this.activateConfGreetingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string deactivateConfGreeting {
            get {
                return this.deactivateConfGreetingField;
            }
            set {
                this.deactivateConfGreetingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string recordNewConfGreeting {
            get {
                return this.recordNewConfGreetingField;
            }
            set {
                this.recordNewConfGreetingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string listenToCurrentConfGreeting {
            get {
                return this.listenToCurrentConfGreetingField;
            }
            set {
                this.listenToCurrentConfGreetingField = value;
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
