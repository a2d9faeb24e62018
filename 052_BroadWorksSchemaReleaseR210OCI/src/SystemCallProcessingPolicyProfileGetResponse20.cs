using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallProcessingPolicyProfileGetResponse20 : OCIDataResponse {
        
        private string descriptionField;

        private CallProcessingPolicyProfileSubscriberType20[] assignedSubscriberTypeField;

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
        public CallProcessingPolicyProfileSubscriberType20[] assignedSubscriberType {
            get {
                return this.assignedSubscriberTypeField;
            }
            set {
                this.assignedSubscriberTypeField = value;
            }
        }
    }
}
