namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to ServiceProviderServiceGetAuthorizationListRequest. Contains a table with column headings: "Service Name", "Authorized" and "Allocated", with a row for each User/Group-Service authorized at the service provider level.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderServiceGetAuthorizationListResponse : OCIDataResponse {
        
        private OCITable groupServicesAuthorizationTableField;
        
        private OCITable userServicesAuthorizationTableField;
        
        /// <remarks/>
        public OCITable groupServicesAuthorizationTable {
            get {
                return this.groupServicesAuthorizationTableField;
            }
            set {
                this.groupServicesAuthorizationTableField = value;
            }
        }
        
        /// <remarks/>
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
