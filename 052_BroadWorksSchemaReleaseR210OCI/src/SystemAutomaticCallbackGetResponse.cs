namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemAutomaticCallbackGetResponse : OCIDataResponse {
        
        private int monitorMinutesField;
        
        private int waitBetweenRetryOriginatorMinutesField;
        
        private int maxMonitorsPerOriginatorField;
        
        private int maxCallbackRingsField;
        
        private int maxRetryOriginatorMinutesField;
        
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
        public int waitBetweenRetryOriginatorMinutes {
            get {
                return this.waitBetweenRetryOriginatorMinutesField;
            }
            set {
                this.waitBetweenRetryOriginatorMinutesField = value;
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
        public int maxCallbackRings {
            get {
                return this.maxCallbackRingsField;
            }
            set {
                this.maxCallbackRingsField = value;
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
    }
}
