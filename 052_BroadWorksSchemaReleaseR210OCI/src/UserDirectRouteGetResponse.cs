namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserDirectRouteGetResponse : OCIDataResponse {
        private DirectRouteOutgoingDTGPolicy outgoingDTGPolicyField;
        private DirectRouteOutgoingTrunkIdentityPolicy outgoingTrunkIdentityPolicyField;
        private DirectRouteIdentifiers directRouteIdentityListField;
        /// <remarks/>
        public DirectRouteOutgoingDTGPolicy outgoingDTGPolicy {
            get {
                return this.outgoingDTGPolicyField;
            }
            set {
                this.outgoingDTGPolicyField = value;
            }
        }
        /// <remarks/>
        public DirectRouteOutgoingTrunkIdentityPolicy outgoingTrunkIdentityPolicy {
            get {
                return this.outgoingTrunkIdentityPolicyField;
            }
            set {
                this.outgoingTrunkIdentityPolicyField = value;
            }
        }
        /// <remarks/>
        public DirectRouteIdentifiers directRouteIdentityList {
            get {
                return this.directRouteIdentityListField;
            }
            set {
                this.directRouteIdentityListField = value;
            }
        }
    }
}
