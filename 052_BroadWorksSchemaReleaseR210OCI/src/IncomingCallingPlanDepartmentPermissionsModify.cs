#pragma warning disable 1587
#region Generated Code 

namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public partial class IncomingCallingPlanDepartmentPermissionsModify {
        
        private DepartmentKey departmentKeyField;
        
        private bool allowFromWithinGroupField;
        
        private bool allowFromWithinGroupFieldSpecified;
        
        private IncomingCallingPlanOutsideCallPermission allowFromOutsideGroupField;
        
        private bool allowFromOutsideGroupFieldSpecified;
        
        private bool allowCollectCallsField;
        
        private bool allowCollectCallsFieldSpecified;
        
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
        public bool allowFromWithinGroup {
            get {
                return this.allowFromWithinGroupField;
            }
            set {
                this.allowFromWithinGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowFromWithinGroupSpecified {
            get {
                return this.allowFromWithinGroupFieldSpecified;
            }
            set {
                this.allowFromWithinGroupFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowFromOutsideGroupSpecified {
            get {
                return this.allowFromOutsideGroupFieldSpecified;
            }
            set {
                this.allowFromOutsideGroupFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowCollectCallsSpecified {
            get {
                return this.allowCollectCallsFieldSpecified;
            }
            set {
                this.allowCollectCallsFieldSpecified = value;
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
