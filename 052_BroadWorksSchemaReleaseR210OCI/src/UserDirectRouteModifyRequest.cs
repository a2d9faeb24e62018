namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserDirectRouteModifyRequest : OCIRequest {
        
        private string userIdField;
        
        private DirectRouteOutgoingDTGPolicy outgoingDTGPolicyField;
        
        private bool outgoingDTGPolicyFieldSpecified;
        
        private DirectRouteOutgoingTrunkIdentityPolicy outgoingTrunkIdentityPolicyField;
        
        private bool outgoingTrunkIdentityPolicyFieldSpecified;
        
        private DirectRouteReplacementIdentityList directRouteIdentityListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outgoingDTGPolicySpecified {
            get {
                return this.outgoingDTGPolicyFieldSpecified;
            }
            set {
                this.outgoingDTGPolicyFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outgoingTrunkIdentityPolicySpecified {
            get {
                return this.outgoingTrunkIdentityPolicyFieldSpecified;
            }
            set {
                this.outgoingTrunkIdentityPolicyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DirectRouteReplacementIdentityList directRouteIdentityList {
            get {
                return this.directRouteIdentityListField;
            }
            set {
                this.directRouteIdentityListField = value;
            }
        }
    }
}
