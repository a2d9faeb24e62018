namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to EnterpriseVoiceVPNGetPolicyRequest.
    ///Contains the computed dialing plan policy applied on the enterprise trunk group.
    ///Only one of the following elements is returned based on the policySelection element value in the request:
    ///- computedPolicy
    ///- customPolicy
    ///- selectiveRouting.
    ///The computedPolicy element indicates that the policy is computed by the AS based on the node list for this enterprise trunk group. The returned data includes the node level selections as well as the digitManipulation and treatmentId configurations from the dialing plan policy. If no dialing plan policy is defined at a node in the hierarchy, the digit manipulation and treatment Id are not returned for that node.
    ///The customPolicy element indicates a user-defined custom policy downloaded by the AS to the VPN.
    ///The selectiveRouting element indicates that routing to the VPN is based on selection criteria defined at logical trunk group level. This policy also includes a routeGroupId element associated with this enterprise trunk group.
    ///</summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseVoiceVPNGetPolicyResponse : OCIDataResponse {
        
        private int minExtensionLengthField;
        
        private int maxExtensionLengthField;
        
        private string descriptionField;
        
        private string routeGroupIdField;
        
        private EnterpriseVoiceVPNPolicySelection policySelectionField;
        
        private object[] itemsField;

        public int minExtensionLength {
            get {
                return this.minExtensionLengthField;
            }
            set {
                this.minExtensionLengthField = value;
            }
        }
        
        public int maxExtensionLength {
            get {
                return this.maxExtensionLengthField;
            }
            set {
                this.maxExtensionLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string routeGroupId {
            get {
                return this.routeGroupIdField;
            }
            set {
                this.routeGroupIdField = value;
            }
        }
        
        public EnterpriseVoiceVPNPolicySelection policySelection {
            get {
                return this.policySelectionField;
            }
            set {
                this.policySelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("digitManipulation", typeof(EnterpriseVoiceVPNDigitManipulation))]
        [System.Xml.Serialization.XmlElementAttribute("treatmentId", typeof(string), DataType="token")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
