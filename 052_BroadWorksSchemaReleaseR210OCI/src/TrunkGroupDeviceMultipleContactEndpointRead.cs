namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TrunkGroupDeviceMultipleContactEndpointRead {
        
        private string nameField;
        
        private string linePortField;
        
        private string[] contactField;
        
        private bool staticRegistrationCapableField;
        
        private bool useDomainField;
        
        private bool isPilotUserField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string linePort {
            get {
                return this.linePortField;
            }
            set {
                this.linePortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("contact", DataType="token")]
        public string[] contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
        
        /// <remarks/>
        public bool staticRegistrationCapable {
            get {
                return this.staticRegistrationCapableField;
            }
            set {
                this.staticRegistrationCapableField = value;
            }
        }
        
        /// <remarks/>
        public bool useDomain {
            get {
                return this.useDomainField;
            }
            set {
                this.useDomainField = value;
            }
        }
        
        /// <remarks/>
        public bool isPilotUser {
            get {
                return this.isPilotUserField;
            }
            set {
                this.isPilotUserField = value;
            }
        }
    }
}
