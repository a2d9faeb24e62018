namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterGetRoutingPolicyResponse : OCIDataResponse {
        
        private CallCenterRoutingPolicy routingPolicyField;
        
        private OCITable callCenterTableField;
        
        /// <remarks/>
        public CallCenterRoutingPolicy routingPolicy {
            get {
                return this.routingPolicyField;
            }
            set {
                this.routingPolicyField = value;
            }
        }
        
        /// <remarks/>
        public OCITable callCenterTable {
            get {
                return this.callCenterTableField;
            }
            set {
                this.callCenterTableField = value;
            }
        }
    }
}
