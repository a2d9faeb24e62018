namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19CallForwardingOptionsMenuKeys {
        private string activateCallForwardingField;
        private string deactivateCallForwardingField;
        private string changeCallForwardingDestinationField;
        private string listenToCallForwardingStatusField;
        private string returnToPreviousMenuField;
        private string repeatMenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string activateCallForwarding {
            get {
                return this.activateCallForwardingField;
            }
            set {
                this.activateCallForwardingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string deactivateCallForwarding {
            get {
                return this.deactivateCallForwardingField;
            }
            set {
                this.deactivateCallForwardingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string changeCallForwardingDestination {
            get {
                return this.changeCallForwardingDestinationField;
            }
            set {
                this.changeCallForwardingDestinationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string listenToCallForwardingStatus {
            get {
                return this.listenToCallForwardingStatusField;
            }
            set {
                this.listenToCallForwardingStatusField = value;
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
