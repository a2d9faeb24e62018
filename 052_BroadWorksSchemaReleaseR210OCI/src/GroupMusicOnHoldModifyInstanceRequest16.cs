namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupMusicOnHoldModifyInstanceRequest16 : OCIRequest {
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private DepartmentKey departmentField;
        
        private bool isActiveDuringCallHoldField;
        
        private bool isActiveDuringCallHoldFieldSpecified;
        
        private bool isActiveDuringCallParkField;
        
        private bool isActiveDuringCallParkFieldSpecified;
        
        private bool isActiveDuringBusyCampOnField;
        
        private bool isActiveDuringBusyCampOnFieldSpecified;
        
        private MusicOnHoldSourceModify16 sourceField;
        
        private bool useAlternateSourceForInternalCallsField;
        
        private bool useAlternateSourceForInternalCallsFieldSpecified;
        
        private MusicOnHoldSourceModify16 internalSourceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        public DepartmentKey department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }
        
        /// <remarks/>
        public bool isActiveDuringCallHold {
            get {
                return this.isActiveDuringCallHoldField;
            }
            set {
                this.isActiveDuringCallHoldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveDuringCallHoldSpecified {
            get {
                return this.isActiveDuringCallHoldFieldSpecified;
            }
            set {
                this.isActiveDuringCallHoldFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool isActiveDuringCallPark {
            get {
                return this.isActiveDuringCallParkField;
            }
            set {
                this.isActiveDuringCallParkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveDuringCallParkSpecified {
            get {
                return this.isActiveDuringCallParkFieldSpecified;
            }
            set {
                this.isActiveDuringCallParkFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool isActiveDuringBusyCampOn {
            get {
                return this.isActiveDuringBusyCampOnField;
            }
            set {
                this.isActiveDuringBusyCampOnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveDuringBusyCampOnSpecified {
            get {
                return this.isActiveDuringBusyCampOnFieldSpecified;
            }
            set {
                this.isActiveDuringBusyCampOnFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldSourceModify16 source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        /// <remarks/>
        public bool useAlternateSourceForInternalCalls {
            get {
                return this.useAlternateSourceForInternalCallsField;
            }
            set {
                this.useAlternateSourceForInternalCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useAlternateSourceForInternalCallsSpecified {
            get {
                return this.useAlternateSourceForInternalCallsFieldSpecified;
            }
            set {
                this.useAlternateSourceForInternalCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public MusicOnHoldSourceModify16 internalSource {
            get {
                return this.internalSourceField;
            }
            set {
                this.internalSourceField = value;
            }
        }
    }
}
