namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupBroadWorksMobileManagerGetResponse : OCIDataResponse {
        private string mobileManagerIdField;
        
        private string nameField;
        
        private bool isActiveField;
        
        private bool localToCarrierField;
        
        private string deactivationReasonField;
        
        private bool maxTxPerSecondEnabledField;
        
        private int maxTxPerSecondField;
        
        private bool maxTxPerSecondFieldSpecified;
        
        private bool tldnEnabledField;
        
        private bool genericNumberEnabledField;
        
        private bool mobileStateCheckEnabledField;
        
        private bool locationBasedServicesEnabledField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobileManagerId {
            get {
                return this.mobileManagerIdField;
            }
            set {
                this.mobileManagerIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deactivationReason {
            get {
                return this.deactivationReasonField;
            }
            set {
                this.deactivationReasonField = value;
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
        
        public bool genericNumberEnabled {
            get {
                return this.genericNumberEnabledField;
            }
            set {
                this.genericNumberEnabledField = value;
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
        
        public bool locationBasedServicesEnabled {
            get {
                return this.locationBasedServicesEnabledField;
            }
            set {
                this.locationBasedServicesEnabledField = value;
            }
        }
    }
}
