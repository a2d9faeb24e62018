namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserCommPilotExpressSRGetResponse13mp16 : OCIDataResponse {
        
        private CommPilotExpressSRProfile profileField;
        
        private bool profileFieldSpecified;
        
        private CommPilotExpressSRAvailableInOffice availableInOfficeField;
        
        private CommPilotExpressSRAvailableOutOfOffice availableOutOfOfficeField;
        
        private CommPilotExpressSRBusy busyField;
        
        private CommPilotExpressSRUnavailable unavailableField;
        
        /// <remarks/>
        public CommPilotExpressSRProfile profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool profileSpecified {
            get {
                return this.profileFieldSpecified;
            }
            set {
                this.profileFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CommPilotExpressSRAvailableInOffice availableInOffice {
            get {
                return this.availableInOfficeField;
            }
            set {
                this.availableInOfficeField = value;
            }
        }
        
        /// <remarks/>
        public CommPilotExpressSRAvailableOutOfOffice availableOutOfOffice {
            get {
                return this.availableOutOfOfficeField;
            }
            set {
                this.availableOutOfOfficeField = value;
            }
        }
        
        /// <remarks/>
        public CommPilotExpressSRBusy busy {
            get {
                return this.busyField;
            }
            set {
                this.busyField = value;
            }
        }
        
        /// <remarks/>
        public CommPilotExpressSRUnavailable unavailable {
            get {
                return this.unavailableField;
            }
            set {
                this.unavailableField = value;
            }
        }
    }
}
