namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallProcessingPolicyProfileGetResponse : OCIDataResponse {
        
        private string descriptionField;
        
        private CallProcessingPolicyProfileSubscriberType[] assignedSubscriberTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("assignedSubscriberType")]
        public CallProcessingPolicyProfileSubscriberType[] assignedSubscriberType {
            get {
                return this.assignedSubscriberTypeField;
            }
            set {
                this.assignedSubscriberTypeField = value;
            }
        }
    }
}
