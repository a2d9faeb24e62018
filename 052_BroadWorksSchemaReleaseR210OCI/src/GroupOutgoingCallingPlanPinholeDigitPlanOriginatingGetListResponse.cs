namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupOutgoingCallingPlanPinholeDigitPlanOriginatingGetListResponse : OCIDataResponse {
        
        private OutgoingPinholeDigitPlanDigitPatternOriginatingPermission[] groupPermissionsField;
        
        private OutgoingPinholeDigitPlanDigitPatternOriginatingDepartmentPermissions[] departmentPermissionsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("digitPatternPermissions", IsNullable=false)]
        public OutgoingPinholeDigitPlanDigitPatternOriginatingPermission[] groupPermissions {
            get {
                return this.groupPermissionsField;
            }
            set {
                this.groupPermissionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("departmentPermissions")]
        public OutgoingPinholeDigitPlanDigitPatternOriginatingDepartmentPermissions[] departmentPermissions {
            get {
                return this.departmentPermissionsField;
            }
            set {
                this.departmentPermissionsField = value;
            }
        }
    }
}
