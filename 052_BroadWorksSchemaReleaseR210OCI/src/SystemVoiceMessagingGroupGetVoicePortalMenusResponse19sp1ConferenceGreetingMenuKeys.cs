namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Schema;
    
    
    /// <summary>
    ///This class stores the key map for the Meet-Me Conferencing Greeting menu.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ConferenceGreetingMenuKeys {
        
        private string activateConfGreetingField;
        
        private string deactivateConfGreetingField;
        
        private string recordNewConfGreetingField;
        
        private string listenToCurrentConfGreetingField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <summary>
        ///The key for Activating the Greeting.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateConfGreeting {
            get {
                return this.activateConfGreetingField;
            }
            set {
                this.activateConfGreetingField = value;
            }
        }
        
        /// <summary>
        ///The key for Deactivating the Greeting.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deactivateConfGreeting {
            get {
                return this.deactivateConfGreetingField;
            }
            set {
                this.deactivateConfGreetingField = value;
            }
        }
        
        /// <summary>
        ///The key for Recording a New Greeting.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string recordNewConfGreeting {
            get {
                return this.recordNewConfGreetingField;
            }
            set {
                this.recordNewConfGreetingField = value;
            }
        }
        
        /// <summary>
        ///The key for Listening to the Current Greeting.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCurrentConfGreeting {
            get {
                return this.listenToCurrentConfGreetingField;
            }
            set {
                this.listenToCurrentConfGreetingField = value;
            }
        }
        
        /// <summary>
        ///The key for Return to the Previous menu.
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
