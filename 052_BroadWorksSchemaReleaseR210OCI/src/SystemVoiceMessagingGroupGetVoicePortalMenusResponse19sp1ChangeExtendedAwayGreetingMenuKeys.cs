namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Schema;
    
    
    /// <summary>
    ///This class stores the key map for the Change Extended Away Greeting menu.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ChangeExtendedAwayGreetingMenuKeys {

        private string activateExtendedAwayGreetingField;

        private string deactivateExtendedAwayGreetingField;

        private string recordNewGreetingField;

        private string listenToCurrentGreetingField;

        private string returnToPreviousMenuField;

        private string repeatMenuField;
        
        /// <summary>
        ///The key for Activating the Extended Away Greeting.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateExtendedAwayGreeting {
            get {
                return this.activateExtendedAwayGreetingField;
            }
            set {
                this.activateExtendedAwayGreetingField = value;
            }
        }
        
        /// <summary>
        ///The key for Deactivating the Extended Away Greeting.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deactivateExtendedAwayGreeting {
            get {
                return this.deactivateExtendedAwayGreetingField;
            }
            set {
                this.deactivateExtendedAwayGreetingField = value;
            }
        }
        
        /// <summary>
        ///The key for Recording a New Greeting.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string recordNewGreeting {
            get {
                return this.recordNewGreetingField;
            }
            set {
                this.recordNewGreetingField = value;
            }
        }
        
        /// <summary>
        ///The key for Listening to the Current Greeting.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCurrentGreeting {
            get {
                return this.listenToCurrentGreetingField;
            }
            set {
                this.listenToCurrentGreetingField = value;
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
