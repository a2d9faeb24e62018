namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserCommPilotExpressGetResponse : OCIDataResponse {
        
        private CommPilotExpressProfile profileField;
        
        private bool profileFieldSpecified;
        
        private CommPilotExpressAvailableInOffice availableInOfficeField;
        
        private CommPilotExpressAvailableOutOfOffice availableOutOfOfficeField;
        
        private CommPilotExpressBusy busyField;
        
        private CommPilotExpressUnavailable unavailableField;
        
        /// <remarks/>
        public CommPilotExpressProfile profile {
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
        public CommPilotExpressAvailableInOffice availableInOffice {
            get {
                return this.availableInOfficeField;
            }
            set {
                this.availableInOfficeField = value;
            }
        }
        
        /// <remarks/>
        public CommPilotExpressAvailableOutOfOffice availableOutOfOffice {
            get {
                return this.availableOutOfOfficeField;
            }
            set {
                this.availableOutOfOfficeField = value;
            }
        }
        
        /// <remarks/>
        public CommPilotExpressBusy busy {
            get {
                return this.busyField;
            }
            set {
                this.busyField = value;
            }
        }
        
        /// <remarks/>
        public CommPilotExpressUnavailable unavailable {
            get {
                return this.unavailableField;
            }
            set {
                this.unavailableField = value;
            }
        }
    }
}
