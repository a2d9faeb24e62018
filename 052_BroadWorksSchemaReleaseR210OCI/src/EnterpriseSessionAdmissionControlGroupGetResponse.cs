namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to EnterpriseSessionAdmissionControlGroupGetRequest
    ///Contains a list of devices in a SAC Group and the configuration properties of the group.
    ///The element reservedUserOriginatingSessions specifies the number of call sessions reserved for a user to originate calls.
    ///It cannot exceed maxUserOriginatingSessions.
    ///The element reservedUserTerminatingSessions specifies the number of call sessions reserved for a user to terminate calls.
    ///It cannot exceed maxUserTerminatingSessions.
    ///</summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseSessionAdmissionControlGroupGetResponse : OCIDataResponse {
        
        private int maxSessionField;
        
        private int maxUserOriginatingSessionsField;
        
        private bool maxUserOriginatingSessionsFieldSpecified;
        
        private int maxUserTerminatingSessionsField;
        
        private bool maxUserTerminatingSessionsFieldSpecified;
        
        private int reservedSessionField;
        
        private int reservedUserOriginatingSessionsField;
        
        private bool reservedUserOriginatingSessionsFieldSpecified;
        
        private int reservedUserTerminatingSessionsField;
        
        private bool reservedUserTerminatingSessionsFieldSpecified;
        
        private bool defaultGroupField;
        
        private bool countIntraSACGroupSessionsField;
        
        private EnterpriseAccessDevice[] devicesField;

        public int maxSession {
            get {
                return this.maxSessionField;
            }
            set {
                this.maxSessionField = value;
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
        
        public int reservedSession {
            get {
                return this.reservedSessionField;
            }
            set {
                this.reservedSessionField = value;
            }
        }
        
        public int reservedUserOriginatingSessions {
            get {
                return this.reservedUserOriginatingSessionsField;
            }
            set {
                this.reservedUserOriginatingSessionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reservedUserOriginatingSessionsSpecified {
            get {
                return this.reservedUserOriginatingSessionsFieldSpecified;
            }
            set {
                this.reservedUserOriginatingSessionsFieldSpecified = value;
            }
        }
        
        public int reservedUserTerminatingSessions {
            get {
                return this.reservedUserTerminatingSessionsField;
            }
            set {
                this.reservedUserTerminatingSessionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reservedUserTerminatingSessionsSpecified {
            get {
                return this.reservedUserTerminatingSessionsFieldSpecified;
            }
            set {
                this.reservedUserTerminatingSessionsFieldSpecified = value;
            }
        }
        
        public bool defaultGroup {
            get {
                return this.defaultGroupField;
            }
            set {
                this.defaultGroupField = value;
            }
        }
        
        public bool countIntraSACGroupSessions {
            get {
                return this.countIntraSACGroupSessionsField;
            }
            set {
                this.countIntraSACGroupSessionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("devices")]
        public EnterpriseAccessDevice[] devices {
            get {
                return this.devicesField;
            }
            set {
                this.devicesField = value;
            }
        }
    }
}
