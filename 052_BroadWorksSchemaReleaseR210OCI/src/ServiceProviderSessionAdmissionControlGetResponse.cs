namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderSessionAdmissionControlGetResponse : OCIDataResponse {
        private bool restrictAggregateSessionsField;
        private int maxSessionsField;
        private bool maxSessionsFieldSpecified;
        private int maxUserOriginatingSessionsField;
        private bool maxUserOriginatingSessionsFieldSpecified;
        private int maxUserTerminatingSessionsField;
        private bool maxUserTerminatingSessionsFieldSpecified;
        private bool countIntraServiceProviderSessionsField;
        /// <remarks/>
        public bool restrictAggregateSessions {
            get {
                return this.restrictAggregateSessionsField;
            }
            set {
                this.restrictAggregateSessionsField = value;
            }
        }
        
        /// <remarks/>
        public int maxSessions {
            get {
                return this.maxSessionsField;
            }
            set {
                this.maxSessionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSessionsSpecified {
            get {
                return this.maxSessionsFieldSpecified;
            }
            set {
                this.maxSessionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int maxUserOriginatingSessions {
            get {
                return this.maxUserOriginatingSessionsField;
            }
            set {
                this.maxUserOriginatingSessionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxUserOriginatingSessionsSpecified {
            get {
                return this.maxUserOriginatingSessionsFieldSpecified;
            }
            set {
                this.maxUserOriginatingSessionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int maxUserTerminatingSessions {
            get {
                return this.maxUserTerminatingSessionsField;
            }
            set {
                this.maxUserTerminatingSessionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxUserTerminatingSessionsSpecified {
            get {
                return this.maxUserTerminatingSessionsFieldSpecified;
            }
            set {
                this.maxUserTerminatingSessionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool countIntraServiceProviderSessions {
            get {
                return this.countIntraServiceProviderSessionsField;
            }
            set {
                this.countIntraServiceProviderSessionsField = value;
            }
        }
    }
}
