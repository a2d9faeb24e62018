namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemBroadWorksMobilityModifyRequest21 : OCIRequest {
        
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
        
        /// <remarks/>
        public bool enableLocationServices {
            get {
                return this.enableLocationServicesField;
            }
            set {
                this.enableLocationServicesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLocationServicesSpecified {
            get {
                return this.enableLocationServicesFieldSpecified;
            }
            set {
                this.enableLocationServicesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableMSRNLookup {
            get {
                return this.enableMSRNLookupField;
            }
            set {
                this.enableMSRNLookupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMSRNLookupSpecified {
            get {
                return this.enableMSRNLookupFieldSpecified;
            }
            set {
                this.enableMSRNLookupFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableMobileStateChecking {
            get {
                return this.enableMobileStateCheckingField;
            }
            set {
                this.enableMobileStateCheckingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMobileStateCheckingSpecified {
            get {
                return this.enableMobileStateCheckingFieldSpecified;
            }
            set {
                this.enableMobileStateCheckingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool denyCallOriginations {
            get {
                return this.denyCallOriginationsField;
            }
            set {
                this.denyCallOriginationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool denyCallOriginationsSpecified {
            get {
                return this.denyCallOriginationsFieldSpecified;
            }
            set {
                this.denyCallOriginationsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool denyCallTerminations {
            get {
                return this.denyCallTerminationsField;
            }
            set {
                this.denyCallTerminationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool denyCallTerminationsSpecified {
            get {
                return this.denyCallTerminationsFieldSpecified;
            }
            set {
                this.denyCallTerminationsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int imrnTimeoutMilliseconds {
            get {
                return this.imrnTimeoutMillisecondsField;
            }
            set {
                this.imrnTimeoutMillisecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imrnTimeoutMillisecondsSpecified {
            get {
                return this.imrnTimeoutMillisecondsFieldSpecified;
            }
            set {
                this.imrnTimeoutMillisecondsFieldSpecified = value;
            }
        }
    }
}
