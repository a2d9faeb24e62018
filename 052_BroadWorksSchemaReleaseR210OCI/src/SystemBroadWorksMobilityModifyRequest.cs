using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemBroadWorksMobilityModifyRequest : OCIRequest {
        
        private bool enableLocationServicesField;

        private bool enableLocationServicesFieldSpecified;

        private bool enableMSRNLookupField;

        private bool enableMSRNLookupFieldSpecified;

        private bool enableMobileStateCheckingField;

        private bool enableMobileStateCheckingFieldSpecified;

        private bool denyCallOriginationsField;

        private bool denyCallOriginationsFieldSpecified;

        private bool denyCallTerminationsField;

        private bool denyCallTerminationsFieldSpecified;

        private int imrnTimeoutMillisecondsField;

        private bool imrnTimeoutMillisecondsFieldSpecified;

        private string scfSignalingIPAddressField;
        
        private System.Nullable<int> scfSignalingPortField;

        private bool scfSignalingPortFieldSpecified;

        public bool enableLocationServices {
            get {
                return this.enableLocationServicesField;
            }
            set {
                this.enableLocationServicesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLocationServicesSpecified {
            get {
                return this.enableLocationServicesFieldSpecified;
            }
            set {
                this.enableLocationServicesFieldSpecified = value;
            }
        }

        public bool enableMSRNLookup {
            get {
                return this.enableMSRNLookupField;
            }
            set {
                this.enableMSRNLookupField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMSRNLookupSpecified {
            get {
                return this.enableMSRNLookupFieldSpecified;
            }
            set {
                this.enableMSRNLookupFieldSpecified = value;
            }
        }

        public bool enableMobileStateChecking {
            get {
                return this.enableMobileStateCheckingField;
            }
            set {
                this.enableMobileStateCheckingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMobileStateCheckingSpecified {
            get {
                return this.enableMobileStateCheckingFieldSpecified;
            }
            set {
                this.enableMobileStateCheckingFieldSpecified = value;
            }
        }

        public bool denyCallOriginations {
            get {
                return this.denyCallOriginationsField;
            }
            set {
                this.denyCallOriginationsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool denyCallOriginationsSpecified {
            get {
                return this.denyCallOriginationsFieldSpecified;
            }
            set {
                this.denyCallOriginationsFieldSpecified = value;
            }
        }

        public bool denyCallTerminations {
            get {
                return this.denyCallTerminationsField;
            }
            set {
                this.denyCallTerminationsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool denyCallTerminationsSpecified {
            get {
                return this.denyCallTerminationsFieldSpecified;
            }
            set {
                this.denyCallTerminationsFieldSpecified = value;
            }
        }

        public int imrnTimeoutMilliseconds {
            get {
                return this.imrnTimeoutMillisecondsField;
            }
            set {
                this.imrnTimeoutMillisecondsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imrnTimeoutMillisecondsSpecified {
            get {
                return this.imrnTimeoutMillisecondsFieldSpecified;
            }
            set {
                this.imrnTimeoutMillisecondsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string scfSignalingIPAddress {
            get {
                return this.scfSignalingIPAddressField;
            }
            set {
                this.scfSignalingIPAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> scfSignalingPort {
            get {
                return this.scfSignalingPortField;
            }
            set {
                this.scfSignalingPortField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scfSignalingPortSpecified {
            get {
                return this.scfSignalingPortFieldSpecified;
            }
            set {
                this.scfSignalingPortFieldSpecified = value;
            }
        }
    }
}
