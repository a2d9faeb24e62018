namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Replaced by: SystemClientSessionParametersModifyRequest20.
    ///
    ///Modify system-level client session settings.
    ///
    ///The response is either SuccessResponse or ErrorResponse.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemClientSessionParametersModifyRequest : OCIRequest {
        
        private bool enableInactivityTimeoutField;
        
        private bool enableInactivityTimeoutFieldSpecified;
        
        private int inactivityTimeoutMinutesField;
        
        private bool inactivityTimeoutMinutesFieldSpecified;
        
        /// <remarks/>
        public bool enableInactivityTimeout {
            get {
                return this.enableInactivityTimeoutField;
            }
            set {
                this.enableInactivityTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableInactivityTimeoutSpecified {
            get {
                return this.enableInactivityTimeoutFieldSpecified;
            }
            set {
                this.enableInactivityTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int inactivityTimeoutMinutes {
            get {
                return this.inactivityTimeoutMinutesField;
            }
            set {
                this.inactivityTimeoutMinutesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inactivityTimeoutMinutesSpecified {
            get {
                return this.inactivityTimeoutMinutesFieldSpecified;
            }
            set {
                this.inactivityTimeoutMinutesFieldSpecified = value;
            }
        }
    }
}
