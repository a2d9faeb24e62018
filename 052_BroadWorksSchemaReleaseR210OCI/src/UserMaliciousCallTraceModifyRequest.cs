namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserMaliciousCallTraceModifyRequest : OCIRequest {

        private string userIdField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private MaliciousCallTraceCallTypeSelection traceTypeSelectionField;
        
        private bool traceTypeSelectionFieldSpecified;
        
        private bool traceForTimePeriodField;
        
        private bool traceForTimePeriodFieldSpecified;
        
        private MaliciousCallTraceTimePeriod traceTimePeriodField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public MaliciousCallTraceCallTypeSelection traceTypeSelection {
            get {
                return this.traceTypeSelectionField;
            }
            set {
                this.traceTypeSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool traceTypeSelectionSpecified {
            get {
                return this.traceTypeSelectionFieldSpecified;
            }
            set {
                this.traceTypeSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool traceForTimePeriod {
            get {
                return this.traceForTimePeriodField;
            }
            set {
                this.traceForTimePeriodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool traceForTimePeriodSpecified {
            get {
                return this.traceForTimePeriodFieldSpecified;
            }
            set {
                this.traceForTimePeriodFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public MaliciousCallTraceTimePeriod traceTimePeriod {
            get {
                return this.traceTimePeriodField;
            }
            set {
                this.traceTimePeriodField = value;
            }
        }
    }
}
