namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupServiceGetAuthorizationListResponse : OCIDataResponse {
        
        private OCITable servicePacksAuthorizationTableField;
        
        private OCITable groupServicesAuthorizationTableField;
        
        private OCITable userServicesAuthorizationTableField;
        
        public OCITable servicePacksAuthorizationTable {
            get {
                return this.servicePacksAuthorizationTableField;
            }
            set {
                this.servicePacksAuthorizationTableField = value;
            }
        }
        
        public OCITable groupServicesAuthorizationTable {
            get {
                return this.groupServicesAuthorizationTableField;
            }
            set {
                this.groupServicesAuthorizationTableField = value;
            }
        }
        
        public OCITable userServicesAuthorizationTable {
            get {
                return this.userServicesAuthorizationTableField;
            }
            set {
                this.userServicesAuthorizationTableField = value;
            }
        }
    }
}
