namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18CallForwardingOptionsMenuKeys {
        
        private string activateCallForwardingField;
        
        private string deactivateCallForwardingField;
        
        private string changeCallForwardingDestinationField;
        
        private string listenToCallForwardingStatusField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateCallForwarding {
            get {
                return this.activateCallForwardingField;
            }
            set {
                this.activateCallForwardingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deactivateCallForwarding {
            get {
                return this.deactivateCallForwardingField;
            }
            set {
                this.deactivateCallForwardingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string changeCallForwardingDestination {
            get {
                return this.changeCallForwardingDestinationField;
            }
            set {
                this.changeCallForwardingDestinationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCallForwardingStatus {
            get {
                return this.listenToCallForwardingStatusField;
            }
            set {
                this.listenToCallForwardingStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string returnToPreviousMenu {
            get {
                return this.returnToPreviousMenuField;
            }
            set {
                this.returnToPreviousMenuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
