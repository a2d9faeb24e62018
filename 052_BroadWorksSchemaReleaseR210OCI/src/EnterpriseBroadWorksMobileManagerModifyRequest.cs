namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseBroadWorksMobileManagerModifyRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private byte[] informationFileField;
        
        private byte[] certificateFileField;
        
        private bool localToCarrierField;
        
        private bool localToCarrierFieldSpecified;
        
        private bool maxTxPerSecondEnabledField;
        
        private bool maxTxPerSecondEnabledFieldSpecified;
        
        private int maxTxPerSecondField;
        
        private bool maxTxPerSecondFieldSpecified;
        
        private bool tldnEnabledField;
        
        private bool tldnEnabledFieldSpecified;
        
        private bool genericNumberEnabledField;
        
        private bool genericNumberEnabledFieldSpecified;
        
        private bool mobileStateCheckEnabledField;
        
        private bool mobileStateCheckEnabledFieldSpecified;
        
        private bool locationBasedServicesEnabledField;
        
        private bool locationBasedServicesEnabledFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] informationFile {
            get {
                return this.informationFileField;
            }
            set {
                this.informationFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] certificateFile {
            get {
                return this.certificateFileField;
            }
            set {
                this.certificateFileField = value;
            }
        }
        
        public bool localToCarrier {
            get {
                return this.localToCarrierField;
            }
            set {
                this.localToCarrierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool localToCarrierSpecified {
            get {
                return this.localToCarrierFieldSpecified;
            }
            set {
                this.localToCarrierFieldSpecified = value;
            }
        }
        
        public bool maxTxPerSecondEnabled {
            get {
                return this.maxTxPerSecondEnabledField;
            }
            set {
                this.maxTxPerSecondEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxTxPerSecondEnabledSpecified {
            get {
                return this.maxTxPerSecondEnabledFieldSpecified;
            }
            set {
                this.maxTxPerSecondEnabledFieldSpecified = value;
            }
        }
        
        public int maxTxPerSecond {
            get {
                return this.maxTxPerSecondField;
            }
            set {
                this.maxTxPerSecondField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxTxPerSecondSpecified {
            get {
                return this.maxTxPerSecondFieldSpecified;
            }
            set {
                this.maxTxPerSecondFieldSpecified = value;
            }
        }
        
        public bool tldnEnabled {
            get {
                return this.tldnEnabledField;
            }
            set {
                this.tldnEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tldnEnabledSpecified {
            get {
                return this.tldnEnabledFieldSpecified;
            }
            set {
                this.tldnEnabledFieldSpecified = value;
            }
        }
        
        public bool genericNumberEnabled {
            get {
                return this.genericNumberEnabledField;
            }
            set {
                this.genericNumberEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool genericNumberEnabledSpecified {
            get {
                return this.genericNumberEnabledFieldSpecified;
            }
            set {
                this.genericNumberEnabledFieldSpecified = value;
            }
        }
        
        public bool mobileStateCheckEnabled {
            get {
                return this.mobileStateCheckEnabledField;
            }
            set {
                this.mobileStateCheckEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mobileStateCheckEnabledSpecified {
            get {
                return this.mobileStateCheckEnabledFieldSpecified;
            }
            set {
                this.mobileStateCheckEnabledFieldSpecified = value;
            }
        }
        
        public bool locationBasedServicesEnabled {
            get {
                return this.locationBasedServicesEnabledField;
            }
            set {
                this.locationBasedServicesEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationBasedServicesEnabledSpecified {
            get {
                return this.locationBasedServicesEnabledFieldSpecified;
            }
            set {
                this.locationBasedServicesEnabledFieldSpecified = value;
            }
        }
    }
}
