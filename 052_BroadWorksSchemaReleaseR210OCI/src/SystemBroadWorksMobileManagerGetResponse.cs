namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemBroadWorksMobileManagerGetResponse : OCIDataResponse {
        
        private string scfApiNetAddress1Field;
        
        private string scfApiNetAddress2Field;
        
        private string userNameField;
        
        private string emailFromAddressField;
        
        private bool scfIMSOnlyField;
        
        private string signalingIPAddressField;

        private int signalingPortField;

        private bool signalingPortFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string scfApiNetAddress1 {
            get {
                return this.scfApiNetAddress1Field;
            }
            set {
                this.scfApiNetAddress1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string scfApiNetAddress2 {
            get {
                return this.scfApiNetAddress2Field;
            }
            set {
                this.scfApiNetAddress2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string emailFromAddress {
            get {
                return this.emailFromAddressField;
            }
            set {
                this.emailFromAddressField = value;
            }
        }
        
        public bool scfIMSOnly {
            get {
                return this.scfIMSOnlyField;
            }
            set {
                this.scfIMSOnlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string signalingIPAddress {
            get {
                return this.signalingIPAddressField;
            }
            set {
                this.signalingIPAddressField = value;
            }
        }
        
        public int signalingPort {
            get {
                return this.signalingPortField;
            }
            set {
                this.signalingPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signalingPortSpecified {
            get {
                return this.signalingPortFieldSpecified;
            }
            set {
                this.signalingPortFieldSpecified = value;
            }
        }
    }
}
