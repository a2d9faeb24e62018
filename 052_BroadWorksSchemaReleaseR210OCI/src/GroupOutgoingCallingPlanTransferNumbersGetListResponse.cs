namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupOutgoingCallingPlanTransferNumbersGetListResponse : OCIDataResponse {
        
        private OutgoingCallingPlanTransferNumbers groupNumbersField;
        
        private OutgoingCallingPlanDepartmentTransferNumbers[] departmentNumbersField;
        
        /// <remarks/>
        public OutgoingCallingPlanTransferNumbers groupNumbers {
            get {
                return this.groupNumbersField;
            }
            set {
                this.groupNumbersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("departmentNumbers")]
        public OutgoingCallingPlanDepartmentTransferNumbers[] departmentNumbers {
            get {
                return this.departmentNumbersField;
            }
            set {
                this.departmentNumbersField = value;
            }
        }
    }
}
