namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupOutgoingCallingPlanRedirectedGetListResponse : OCIDataResponse {
        
        private OutgoingCallingPlanRedirectedPermissions groupPermissionsField;
        
        private OutgoingCallingPlanRedirectedDepartmentPermissions[] departmentPermissionsField;
        
        /// <remarks/>
        public OutgoingCallingPlanRedirectedPermissions groupPermissions {
            get {
                return this.groupPermissionsField;
            }
            set {
                this.groupPermissionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("departmentPermissions")]
        public OutgoingCallingPlanRedirectedDepartmentPermissions[] departmentPermissions {
            get {
                return this.departmentPermissionsField;
            }
            set {
                this.departmentPermissionsField = value;
            }
        }
    }
}
