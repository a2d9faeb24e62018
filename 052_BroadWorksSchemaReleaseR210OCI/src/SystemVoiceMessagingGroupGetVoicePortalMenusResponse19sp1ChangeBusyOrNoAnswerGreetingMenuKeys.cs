namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Schema;
    
    
    /// <summary>
    ///This class stores the key map for the Change Busy or No Answer Greeting menu.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ChangeBusyOrNoAnswerGreetingMenuKeys {

        private string recordNewGreetingField;

        private string listenToCurrentGreetingField;

        private string revertToSystemDefaultGreetingField;

        private string returnToPreviousMenuField;

        private string repeatMenuField;
        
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
        ///The key for Reverting to the System Default greeting.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string revertToSystemDefaultGreeting {
            get {
                return this.revertToSystemDefaultGreetingField;
            }
            set {
                this.revertToSystemDefaultGreetingField = value;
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
