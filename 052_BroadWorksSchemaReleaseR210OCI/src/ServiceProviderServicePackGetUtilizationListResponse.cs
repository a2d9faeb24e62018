namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to a ServiceProviderServicePackGetUtilizationListRequest.
    ///Contains the list of service pack utilization information.
    ///The response is either a ServiceProviderServicePackGetUtilizationListResponse or an ErrorResponse.
    ///The following elements are only used in AS data mode:
    ///   serviceUtilizationTable
    ///   totalRecord row
    ///   assigned column
    ///   used column
    ///   unused column
    ///   unassigned column
    ///   available column.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderServicePackGetUtilizationListResponse : OCIDataResponse {
        
        private string[] servicePackNameField;
        
        private OCITable[] serviceUtilizationTableField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("servicePackName", DataType="token")]
        public string[] servicePackName {
            get {
                return this.servicePackNameField;
            }
            set {
                this.servicePackNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("serviceUtilizationTable")]
        public OCITable[] serviceUtilizationTable {
            get {
                return this.serviceUtilizationTableField;
            }
            set {
                this.serviceUtilizationTableField = value;
            }
        }
    }
}
