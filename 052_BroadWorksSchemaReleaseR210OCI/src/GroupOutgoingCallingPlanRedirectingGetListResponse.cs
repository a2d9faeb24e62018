namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupOutgoingCallingPlanRedirectingGetListResponse : OCIDataResponse {
        
        private OutgoingCallingPlanRedirectingPermissions groupPermissionsField;
        
        private OutgoingCallingPlanRedirectingDepartmentPermissions[] departmentPermissionsField;
        
        /// <remarks/>
        public OutgoingCallingPlanRedirectingPermissions groupPermissions {
            get {
                return this.groupPermissionsField;
            }
            set {
                this.groupPermissionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("departmentPermissions")]
        public OutgoingCallingPlanRedirectingDepartmentPermissions[] departmentPermissions {
            get {
                return this.departmentPermissionsField;
            }
            set {
                this.departmentPermissionsField = value;
            }
        }
    }
}
