namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///<para>
    /// The body of a <code><b>SystemCallProcessingPolicyProfileTrunkGroupPilotProfileGetRequest</b></code> is used to get the profile for trunk group pilot.
    ///</para>
    ///<para>
    /// The response is either <code><b>SystemCallProcessingPolicyProfileTrunkGroupPilotProfileGetResponse</b></code> or an <code><b>ErrorResponse</b></code>.
    ///</para>
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCallProcessingPolicyProfileTrunkGroupPilotProfileGetRequest : OCIRequest {
        
        private string callProcessingPolicyProfileNameField;
        
        /// <summary>
        /// Group Call Processing Policy Profile Name.
        /// The following case-sensitive named constant is accepted for this element:
        ///  Call_Processing_Group_Assignment = Call_Processing_Group_Assignment
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callProcessingPolicyProfileName {
            get {
                return this.callProcessingPolicyProfileNameField;
            }
            set {
                this.callProcessingPolicyProfileNameField = value;
            }
        }
        
        public SystemCallProcessingPolicyProfileTrunkGroupPilotProfileGetRequest() {
        }
    }
}
