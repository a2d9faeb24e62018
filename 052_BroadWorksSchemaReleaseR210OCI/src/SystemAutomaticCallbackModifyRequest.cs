namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemAutomaticCallbackModifyRequest : OCIRequest {
        
        private int monitorMinutesField;
        
        private bool monitorMinutesFieldSpecified;
        
        private int waitBetweenRetryOriginatorMinutesField;
        
        private bool waitBetweenRetryOriginatorMinutesFieldSpecified;
        
        private int maxMonitorsPerOriginatorField;
        
        private bool maxMonitorsPerOriginatorFieldSpecified;
        
        private int maxCallbackRingsField;
        
        private bool maxCallbackRingsFieldSpecified;
        
        private int maxRetryOriginatorMinutesField;
        
        private bool maxRetryOriginatorMinutesFieldSpecified;
        
        /// <remarks/>
        public int monitorMinutes {
            get {
                return this.monitorMinutesField;
            }
            set {
                this.monitorMinutesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monitorMinutesSpecified {
            get {
                return this.monitorMinutesFieldSpecified;
            }
            set {
                this.monitorMinutesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int waitBetweenRetryOriginatorMinutes {
            get {
                return this.waitBetweenRetryOriginatorMinutesField;
            }
            set {
                this.waitBetweenRetryOriginatorMinutesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool waitBetweenRetryOriginatorMinutesSpecified {
            get {
                return this.waitBetweenRetryOriginatorMinutesFieldSpecified;
            }
            set {
                this.waitBetweenRetryOriginatorMinutesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int maxMonitorsPerOriginator {
            get {
                return this.maxMonitorsPerOriginatorField;
            }
            set {
                this.maxMonitorsPerOriginatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxMonitorsPerOriginatorSpecified {
            get {
                return this.maxMonitorsPerOriginatorFieldSpecified;
            }
            set {
                this.maxMonitorsPerOriginatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int maxCallbackRings {
            get {
                return this.maxCallbackRingsField;
            }
            set {
                this.maxCallbackRingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCallbackRingsSpecified {
            get {
                return this.maxCallbackRingsFieldSpecified;
            }
            set {
                this.maxCallbackRingsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int maxRetryOriginatorMinutes {
            get {
                return this.maxRetryOriginatorMinutesField;
            }
            set {
                this.maxRetryOriginatorMinutesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxRetryOriginatorMinutesSpecified {
            get {
                return this.maxRetryOriginatorMinutesFieldSpecified;
            }
            set {
                this.maxRetryOriginatorMinutesFieldSpecified = value;
            }
        }
    }

}
