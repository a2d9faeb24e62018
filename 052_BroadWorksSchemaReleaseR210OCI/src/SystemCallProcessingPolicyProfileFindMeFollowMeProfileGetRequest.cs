using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class SystemCallProcessingPolicyProfileFindMeFollowMeProfileGetRequest : OCIRequest
    {
        private string callProcessingPolicyProfileNameField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callProcessingPolicyProfileName
        {
            get
            {
                return this.callProcessingPolicyProfileNameField;
            }
            set
            {
                this.callProcessingPolicyProfileNameField = value;
            }
        }
    }
}
