namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemPerformanceMeasurementReportingAddFileServerRequest : OCIRequest {
        
        private string ftpHostNetAddressField;
        
        private string ftpUserIdField;
        
        private string ftpUserPasswordField;
        
        private bool passiveFTPField;
        
        private bool passiveFTPFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string ftpHostNetAddress {
            get {
                return this.ftpHostNetAddressField;
            }
            set {
                this.ftpHostNetAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string ftpUserId {
            get {
                return this.ftpUserIdField;
            }
            set {
                this.ftpUserIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string ftpUserPassword {
            get {
                return this.ftpUserPasswordField;
            }
            set {
                this.ftpUserPasswordField = value;
            }
        }
        
        public bool passiveFTP {
            get {
                return this.passiveFTPField;
            }
            set {
                this.passiveFTPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool passiveFTPSpecified {
            get {
                return this.passiveFTPFieldSpecified;
            }
            set {
                this.passiveFTPFieldSpecified = value;
            }
        }
    }
}
