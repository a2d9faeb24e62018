namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupOutgoingCallingPlanPinholeDigitPlanRedirectingGetListResponse : OCIDataResponse {
        
        private OutgoingPinholeDigitPlanDigitPatternRedirectingPermission[] groupPermissionsField;
        
        private OutgoingPinholeDigitPlanDigitPatternRedirectingDepartmentPermissions[] departmentPermissionsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("digitPatternPermissions", IsNullable=false)]
        public OutgoingPinholeDigitPlanDigitPatternRedirectingPermission[] groupPermissions {
            get {
                return this.groupPermissionsField;
            }
            set {
                this.groupPermissionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("departmentPermissions")]
        public OutgoingPinholeDigitPlanDigitPatternRedirectingDepartmentPermissions[] departmentPermissions {
            get {
                return this.departmentPermissionsField;
            }
            set {
                this.departmentPermissionsField = value;
            }
        }
    }
}
