namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCrInterfaceModifyRequest : OCIRequest {
        
        private bool crAuditEnabledField;
        
        private bool crAuditEnabledFieldSpecified;
        
        private int crAuditIntervalMillisecondsField;
        
        private bool crAuditIntervalMillisecondsFieldSpecified;
        
        private int crAuditTimeoutMillisecondsField;
        
        private bool crAuditTimeoutMillisecondsFieldSpecified;
        
        private bool crConnectionEnabledField;
        
        private bool crConnectionEnabledFieldSpecified;
        
        private int crConnectionTimeoutMillisecondsField;
        
        private bool crConnectionTimeoutMillisecondsFieldSpecified;
        
        /// <remarks/>
        public bool crAuditEnabled {
            get {
                return this.crAuditEnabledField;
            }
            set {
                this.crAuditEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool crAuditEnabledSpecified {
            get {
                return this.crAuditEnabledFieldSpecified;
            }
            set {
                this.crAuditEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int crAuditIntervalMilliseconds {
            get {
                return this.crAuditIntervalMillisecondsField;
            }
            set {
                this.crAuditIntervalMillisecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool crAuditIntervalMillisecondsSpecified {
            get {
                return this.crAuditIntervalMillisecondsFieldSpecified;
            }
            set {
                this.crAuditIntervalMillisecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int crAuditTimeoutMilliseconds {
            get {
                return this.crAuditTimeoutMillisecondsField;
            }
            set {
                this.crAuditTimeoutMillisecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool crAuditTimeoutMillisecondsSpecified {
            get {
                return this.crAuditTimeoutMillisecondsFieldSpecified;
            }
            set {
                this.crAuditTimeoutMillisecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool crConnectionEnabled {
            get {
                return this.crConnectionEnabledField;
            }
            set {
                this.crConnectionEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool crConnectionEnabledSpecified {
            get {
                return this.crConnectionEnabledFieldSpecified;
            }
            set {
                this.crConnectionEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int crConnectionTimeoutMilliseconds {
            get {
                return this.crConnectionTimeoutMillisecondsField;
            }
            set {
                this.crConnectionTimeoutMillisecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool crConnectionTimeoutMillisecondsSpecified {
            get {
                return this.crConnectionTimeoutMillisecondsFieldSpecified;
            }
            set {
                this.crConnectionTimeoutMillisecondsFieldSpecified = value;
            }
        }
    }
}
