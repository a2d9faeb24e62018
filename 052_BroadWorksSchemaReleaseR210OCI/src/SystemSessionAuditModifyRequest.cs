namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSessionAuditModifyRequest : OCIRequest {
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private int intervalSecondsField;
        
        private bool intervalSecondsFieldSpecified;
        
        private int timeoutPeriodSecondsField;
        
        private bool timeoutPeriodSecondsFieldSpecified;
        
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
        public int intervalSeconds {
            get {
                return this.intervalSecondsField;
            }
            set {
                this.intervalSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool intervalSecondsSpecified {
            get {
                return this.intervalSecondsFieldSpecified;
            }
            set {
                this.intervalSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int timeoutPeriodSeconds {
            get {
                return this.timeoutPeriodSecondsField;
            }
            set {
                this.timeoutPeriodSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeoutPeriodSecondsSpecified {
            get {
                return this.timeoutPeriodSecondsFieldSpecified;
            }
            set {
                this.timeoutPeriodSecondsFieldSpecified = value;
            }
        }
    }
}
