namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupIncomingCallingPlanGetListResponse : OCIDataResponse {
        
        private IncomingCallingPlanPermissions groupPermissionsField;
        
        private IncomingCallingPlanDepartmentPermissions[] departmentPermissionsField;
        
        /// <remarks/>
        public IncomingCallingPlanPermissions groupPermissions {
            get {
                return this.groupPermissionsField;
            }
            set {
                this.groupPermissionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("departmentPermissions")]
        public IncomingCallingPlanDepartmentPermissions[] departmentPermissions {
            get {
                return this.departmentPermissionsField;
            }
            set {
                this.departmentPermissionsField = value;
            }
        }
    }
}
