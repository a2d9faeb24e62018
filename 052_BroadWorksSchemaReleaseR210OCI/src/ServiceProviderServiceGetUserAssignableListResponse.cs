namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to the ServiceProviderServiceGetUserAssignableListRequest.
    ///Contains a list of all user services that are authorized to assign to a user.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderServiceGetUserAssignableListResponse : OCIDataResponse {
        
        private UserService[] serviceNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("serviceName")]
        public UserService[] serviceName {
            get {
                return this.serviceNameField;
            }
            set {
                this.serviceNameField = value;
            }
        }
    }
}
