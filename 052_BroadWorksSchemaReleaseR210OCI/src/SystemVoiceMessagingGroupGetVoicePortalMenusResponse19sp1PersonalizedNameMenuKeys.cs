namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Schema;
    
    
    /// <summary>
    ///This class stores the key map for the Personalized Name menu.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1PersonalizedNameMenuKeys {
        
        private string recordNewPersonalizedNameField;
        
        private string listenToCurrentPersonalizedNameField;
        
        private string deletePersonalizedNameField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <summary>
        ///The key for the Record a New Personalized Name function.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string recordNewPersonalizedName {
            get {
                return this.recordNewPersonalizedNameField;
            }
            set {
                this.recordNewPersonalizedNameField = value;
            }
        }
        
        /// <summary>
        ///The key for the Listen to Current Personalized Name function.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCurrentPersonalizedName {
            get {
                return this.listenToCurrentPersonalizedNameField;
            }
            set {
                this.listenToCurrentPersonalizedNameField = value;
            }
        }
        
        /// <summary>
        ///The key to delete the Personalized Name function.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deletePersonalizedName {
            get {
                return this.deletePersonalizedNameField;
            }
            set {
                this.deletePersonalizedNameField = value;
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
