namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSharedCallAppearanceGetEndpointResponse21 : OCIDataResponse {
        
        private bool isActiveField;
        
        private bool allowOriginationField;
        
        private bool allowTerminationField;
        
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        public bool allowOrigination {
            get {
                return this.allowOriginationField;
            }
            set {
                this.allowOriginationField = value;
            }
        }
        
        public bool allowTermination {
            get {
                return this.allowTerminationField;
            }
            set {
                this.allowTerminationField = value;
            }
        }
    }
}
