namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupSessionAdmissionControlGetResponse : OCIDataResponse {
        
        private bool restrictAggregateSessionsField;
        
        private int maxSessionsField;
        
        private bool maxSessionsFieldSpecified;
        
        private int maxUserOriginatingSessionsField;
        
        private bool maxUserOriginatingSessionsFieldSpecified;
        
        private int maxUserTerminatingSessionsField;
        
        private bool maxUserTerminatingSessionsFieldSpecified;
        
        private bool countIntraGroupSessionsField;
        
        public bool restrictAggregateSessions {
            get {
                return this.restrictAggregateSessionsField;
            }
            set {
                this.restrictAggregateSessionsField = value;
            }
        }
        
        public int maxSessions {
            get {
                return this.maxSessionsField;
            }
            set {
                this.maxSessionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSessionsSpecified {
            get {
                return this.maxSessionsFieldSpecified;
            }
            set {
                this.maxSessionsFieldSpecified = value;
            }
        }
        
        public int maxUserOriginatingSessions {
            get {
                return this.maxUserOriginatingSessionsField;
            }
            set {
                this.maxUserOriginatingSessionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxUserOriginatingSessionsSpecified {
            get {
                return this.maxUserOriginatingSessionsFieldSpecified;
            }
            set {
                this.maxUserOriginatingSessionsFieldSpecified = value;
            }
        }
        
        public int maxUserTerminatingSessions {
            get {
                return this.maxUserTerminatingSessionsField;
            }
            set {
                this.maxUserTerminatingSessionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxUserTerminatingSessionsSpecified {
            get {
                return this.maxUserTerminatingSessionsFieldSpecified;
            }
            set {
                this.maxUserTerminatingSessionsFieldSpecified = value;
            }
        }
        
        public bool countIntraGroupSessions {
            get {
                return this.countIntraGroupSessionsField;
            }
            set {
                this.countIntraGroupSessionsField = value;
            }
        }
    }
}
