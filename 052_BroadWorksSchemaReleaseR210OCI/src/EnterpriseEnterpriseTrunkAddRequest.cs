namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseEnterpriseTrunkAddRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string enterpriseTrunkNameField;
        
        private int maximumRerouteAttemptsField;
        
        private EnterpriseTrunkRouteExhaustionAction routeExhaustionActionField;
        
        private string routeExhaustionForwardAddressField;
        
        private object itemField;
        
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
        public string enterpriseTrunkName {
            get {
                return this.enterpriseTrunkNameField;
            }
            set {
                this.enterpriseTrunkNameField = value;
            }
        }
        
        /// <remarks/>
        public int maximumRerouteAttempts {
            get {
                return this.maximumRerouteAttemptsField;
            }
            set {
                this.maximumRerouteAttemptsField = value;
            }
        }
        
        /// <remarks/>
        public EnterpriseTrunkRouteExhaustionAction routeExhaustionAction {
            get {
                return this.routeExhaustionActionField;
            }
            set {
                this.routeExhaustionActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string routeExhaustionForwardAddress {
            get {
                return this.routeExhaustionForwardAddressField;
            }
            set {
                this.routeExhaustionForwardAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("orderedRouting", typeof(EnterpriseEnterpriseTrunkAddRequestOrderedRouting))]
        [System.Xml.Serialization.XmlElementAttribute("priorityWeightedRouting", typeof(EnterpriseEnterpriseTrunkAddRequestPriorityWeightedRouting))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class EnterpriseEnterpriseTrunkAddRequestOrderedRouting {
        
        private EnterpriseTrunkTrunkGroupKey[] trunkGroupField;
        
        private EnterpriseTrunkOrderingAlgorithm orderingAlgorithmField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("trunkGroup")]
        public EnterpriseTrunkTrunkGroupKey[] trunkGroup {
            get {
                return this.trunkGroupField;
            }
            set {
                this.trunkGroupField = value;
            }
        }
        
        /// <remarks/>
        public EnterpriseTrunkOrderingAlgorithm orderingAlgorithm {
            get {
                return this.orderingAlgorithmField;
            }
            set {
                this.orderingAlgorithmField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class EnterpriseEnterpriseTrunkAddRequestPriorityWeightedRouting {
        
        private int maximumRerouteAttemptsWithinPriorityField;
        
        private EnterpriseEnterpriseTrunkPriorityWeightedTrunkGroup[] priorityWeightedTrunkGroupField;
        
        /// <remarks/>
        public int maximumRerouteAttemptsWithinPriority {
            get {
                return this.maximumRerouteAttemptsWithinPriorityField;
            }
            set {
                this.maximumRerouteAttemptsWithinPriorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("priorityWeightedTrunkGroup")]
        public EnterpriseEnterpriseTrunkPriorityWeightedTrunkGroup[] priorityWeightedTrunkGroup {
            get {
                return this.priorityWeightedTrunkGroupField;
            }
            set {
                this.priorityWeightedTrunkGroupField = value;
            }
        }
    }
}
