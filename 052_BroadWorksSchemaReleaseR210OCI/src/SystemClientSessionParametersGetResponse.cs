namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemClientSessionParametersGetResponse : OCIDataResponse {
        
        private bool enableInactivityTimeoutField;
        
        private int inactivityTimeoutMinutesField;
        
        public bool enableInactivityTimeout {
            get {
                return this.enableInactivityTimeoutField;
            }
            set {
                this.enableInactivityTimeoutField = value;
            }
        }
        
        public int inactivityTimeoutMinutes {
            get {
                return this.inactivityTimeoutMinutesField;
            }
            set {
                this.inactivityTimeoutMinutesField = value;
            }
        }
    }
}
