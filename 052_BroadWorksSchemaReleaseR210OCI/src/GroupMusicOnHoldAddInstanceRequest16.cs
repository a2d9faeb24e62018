namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupMusicOnHoldAddInstanceRequest16 : OCIRequest {
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private DepartmentKey departmentField;
        
        private bool isActiveDuringCallHoldField;
        
        private bool isActiveDuringCallParkField;
        
        private bool isActiveDuringBusyCampOnField;
        
        private MusicOnHoldSourceAdd16 sourceField;
        
        private bool useAlternateSourceForInternalCallsField;
        
        private MusicOnHoldSourceAdd16 internalSourceField;
        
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
        public bool isActiveDuringCallPark {
            get {
                return this.isActiveDuringCallParkField;
            }
            set {
                this.isActiveDuringCallParkField = value;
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
        public MusicOnHoldSourceAdd16 source {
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
        public MusicOnHoldSourceAdd16 internalSource {
            get {
                return this.internalSourceField;
            }
            set {
                this.internalSourceField = value;
            }
        }
    }
}
