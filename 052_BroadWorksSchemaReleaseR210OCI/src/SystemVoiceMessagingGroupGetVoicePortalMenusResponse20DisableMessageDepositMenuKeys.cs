namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/> 
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20DisableMessageDepositMenuKeys {
        private string disconnectAfterGreetingField;
        private string forwardAfterGreetingField;
        private string changeForwardingDestinationField;
        private string returnToPreviousMenuField;
        private string repeatMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("disconnectAfterGreeting", DataType="token")]
        public string disconnectAfterGreeting {
            get {
                return this.disconnectAfterGreetingField;
            }
            set {
                this.disconnectAfterGreetingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("forwardAfterGreeting", DataType="token")]
        public string forwardAfterGreeting {
            get {
                return this.forwardAfterGreetingField;
            }
            set {
                this.forwardAfterGreetingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("changeForwardingDestination", DataType="token")]
        public string changeForwardingDestination {
            get {
                return this.changeForwardingDestinationField;
            }
            set {
                this.changeForwardingDestinationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("returnToPreviousMenu", DataType="token")]
        public string returnToPreviousMenu {
            get {
                return this.returnToPreviousMenuField;
            }
            set {
                this.returnToPreviousMenuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("repeatMenu", DataType="token")]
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
