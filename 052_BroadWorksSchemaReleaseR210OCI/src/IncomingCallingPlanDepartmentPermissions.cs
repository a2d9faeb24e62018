#pragma warning disable 1587
#region Generated Code 

namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public partial class IncomingCallingPlanDepartmentPermissions {
        
        private DepartmentKey departmentKeyField;
        
        private string departmentFullPathNameField;
        
        private bool allowFromWithinGroupField;
        
        private IncomingCallingPlanOutsideCallPermission allowFromOutsideGroupField;
        
        private bool allowCollectCallsField;
        
        private IncomingCallingPlanDigitPatternPermission[] digitPatternPermissionField;
        
        /// <remarks/>
        public DepartmentKey departmentKey {
            get {
                return this.departmentKeyField;
            }
            set {
                this.departmentKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string departmentFullPathName {
            get {
                return this.departmentFullPathNameField;
            }
            set {
                this.departmentFullPathNameField = value;
            }
        }
        
        /// <remarks/>
        public bool allowFromWithinGroup {
            get {
                return this.allowFromWithinGroupField;
            }
            set {
                this.allowFromWithinGroupField = value;
            }
        }
        
        /// <remarks/>
        public IncomingCallingPlanOutsideCallPermission allowFromOutsideGroup {
            get {
                return this.allowFromOutsideGroupField;
            }
            set {
                this.allowFromOutsideGroupField = value;
            }
        }
        
        /// <remarks/>
        public bool allowCollectCalls {
            get {
                return this.allowCollectCallsField;
            }
            set {
                this.allowCollectCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("digitPatternPermission")]
        public IncomingCallingPlanDigitPatternPermission[] digitPatternPermission {
            get {
                return this.digitPatternPermissionField;
            }
            set {
                this.digitPatternPermissionField = value;
            }
        }
    }
}

#endregion
#pragma warning restore 1591
