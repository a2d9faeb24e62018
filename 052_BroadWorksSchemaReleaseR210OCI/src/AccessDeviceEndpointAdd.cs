namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AccessDeviceEndpointAdd {
        
        private AccessDevice accessDeviceField;
        
        private string linePortField;
        
        private string contactField;
        
        private int portNumberField;
        
        private bool portNumberFieldSpecified;
        
        /// <remarks/>
        public AccessDevice accessDevice {
            get {
                return this.accessDeviceField;
            }
            set {
                this.accessDeviceField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
        
        /// <remarks/>
        public int portNumber {
            get {
                return this.portNumberField;
            }
            set {
                this.portNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portNumberSpecified {
            get {
                return this.portNumberFieldSpecified;
            }
            set {
                this.portNumberFieldSpecified = value;
            }
        }
    }
}
