namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Schema;
    
    
    /// <summary>
    ///This class stores the key map for the Call Forwarding Options menu.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1CallForwardingOptionsMenuKeys {
        
        private string activateCallForwardingField;
        
        private string deactivateCallForwardingField;
        
        private string changeCallForwardingDestinationField;
        
        private string listenToCallForwardingStatusField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <summary>
        ///The key for Activating Call Forwarding.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateCallForwarding {
            get {
                return this.activateCallForwardingField;
            }
            set {
                this.activateCallForwardingField = value;
            }
        }
        
        /// <summary>
        ///The key for Deactivating Call Forwarding.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deactivateCallForwarding {
            get {
                return this.deactivateCallForwardingField;
            }
            set {
                this.deactivateCallForwardingField = value;
            }
        }
        
        /// <summary>
        ///The key for Changing the Call Forwarding Destination.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string changeCallForwardingDestination {
            get {
                return this.changeCallForwardingDestinationField;
            }
            set {
                this.changeCallForwardingDestinationField = value;
            }
        }
        
        /// <summary>
        ///The key for Listening to the Call Forwarding Status.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCallForwardingStatus {
            get {
                return this.listenToCallForwardingStatusField;
            }
            set {
                this.listenToCallForwardingStatusField = value;
            }
        }
        
        /// <summary>
        ///The key for Returning to the Previous menu.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string returnToPreviousMenu {
            get {
                return this.returnToPreviousMenuField;
            }
            set {
                this.returnToPreviousMenuField = value;
            }
        }
        
        /// <summary>
        ///The key for the Repeat Menu.
        /// </summary>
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
