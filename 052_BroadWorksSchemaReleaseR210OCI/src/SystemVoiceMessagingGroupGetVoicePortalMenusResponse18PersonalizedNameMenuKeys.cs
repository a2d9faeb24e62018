namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18PersonalizedNameMenuKeys {
        
        private string recordNewPersonalizedNameField;
        
        private string listenToCurrentPersonalizedNameField;
        
        private string deletePersonalizedNameField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string recordNewPersonalizedName {
            get {
                return this.recordNewPersonalizedNameField;
            }
            set {
                this.recordNewPersonalizedNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCurrentPersonalizedName {
            get {
                return this.listenToCurrentPersonalizedNameField;
            }
            set {
                this.listenToCurrentPersonalizedNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deletePersonalizedName {
            get {
                return this.deletePersonalizedNameField;
            }
            set {
                this.deletePersonalizedNameField = value;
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
