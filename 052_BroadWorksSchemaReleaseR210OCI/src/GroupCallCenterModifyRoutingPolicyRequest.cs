namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifyRoutingPolicyRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private CallCenterRoutingPolicy routingPolicyField;
        
        private bool routingPolicyFieldSpecified;
        
        private CallCenterRoutingPriorityOrder[] routingPriorityOrderField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routingPolicySpecified {
            get {
                return this.routingPolicyFieldSpecified;
            }
            set {
                this.routingPolicyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("routingPriorityOrder")]
        public CallCenterRoutingPriorityOrder[] routingPriorityOrder {
            get {
                return this.routingPriorityOrderField;
            }
            set {
                this.routingPriorityOrderField = value;
            }
        }
    }
}
