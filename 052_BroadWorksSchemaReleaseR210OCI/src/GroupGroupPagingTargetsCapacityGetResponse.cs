namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    /// <summary>
    /// Response to GroupGroupPagingTargetsCapacityGetRequest.
    /// The response contains maximum user numbers for the both the service provider and enterprise administrators.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupGroupPagingTargetsCapacityGetResponse : OCIDataResponse {
        
        private int maximumTargetUsersFromServiceProviderField;
        
        private int maximumTargetUsersField;

        /// <remarks/>
        public int maximumTargetUsersFromServiceProvider {
            get {
                return this.maximumTargetUsersFromServiceProviderField;
            }
            set {
                this.maximumTargetUsersFromServiceProviderField = value;
            }
        }
        
        /// <remarks/>
        public int maximumTargetUsers {
            get {
                return this.maximumTargetUsersField;
            }
            set {
                this.maximumTargetUsersField = value;
            }
        }
    }
}
