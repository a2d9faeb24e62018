namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupEnterpriseTrunkGetResponse21 : OCIDataResponse {
        private int maximumRerouteAttemptsField;
        
        private EnterpriseTrunkRouteExhaustionAction routeExhaustionActionField;
        
        private string routeExhaustionForwardAddressField;
        
        private object itemField;
        
        private bool enableCapacityManagementField;
        
        private int maxActiveCallsField;
        
        private bool maxActiveCallsFieldSpecified;
        
        private int capacityExceededTrapInitialCallsField;
        
        private bool capacityExceededTrapInitialCallsFieldSpecified;
        
        private int capacityExceededTrapOffsetCallsField;
        
        private bool capacityExceededTrapOffsetCallsFieldSpecified;
        
        public int maximumRerouteAttempts {
            get {
                return this.maximumRerouteAttemptsField;
            }
            set {
                this.maximumRerouteAttemptsField = value;
            }
        }
        
        public EnterpriseTrunkRouteExhaustionAction routeExhaustionAction {
            get {
                return this.routeExhaustionActionField;
            }
            set {
                this.routeExhaustionActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string routeExhaustionForwardAddress {
            get {
                return this.routeExhaustionForwardAddressField;
            }
            set {
                this.routeExhaustionForwardAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("orderedRouting", typeof(GroupEnterpriseTrunkGetResponse21OrderedRouting))]
        [System.Xml.Serialization.XmlElementAttribute("priorityWeightedRouting", typeof(GroupEnterpriseTrunkGetResponse21PriorityWeightedRouting))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public bool enableCapacityManagement {
            get {
                return this.enableCapacityManagementField;
            }
            set {
                this.enableCapacityManagementField = value;
            }
        }
        
        public int maxActiveCalls {
            get {
                return this.maxActiveCallsField;
            }
            set {
                this.maxActiveCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxActiveCallsSpecified {
            get {
                return this.maxActiveCallsFieldSpecified;
            }
            set {
                this.maxActiveCallsFieldSpecified = value;
            }
        }
        
        public int capacityExceededTrapInitialCalls {
            get {
                return this.capacityExceededTrapInitialCallsField;
            }
            set {
                this.capacityExceededTrapInitialCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacityExceededTrapInitialCallsSpecified {
            get {
                return this.capacityExceededTrapInitialCallsFieldSpecified;
            }
            set {
                this.capacityExceededTrapInitialCallsFieldSpecified = value;
            }
        }
        
        public int capacityExceededTrapOffsetCalls {
            get {
                return this.capacityExceededTrapOffsetCallsField;
            }
            set {
                this.capacityExceededTrapOffsetCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacityExceededTrapOffsetCallsSpecified {
            get {
                return this.capacityExceededTrapOffsetCallsFieldSpecified;
            }
            set {
                this.capacityExceededTrapOffsetCallsFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class GroupEnterpriseTrunkGetResponse21OrderedRouting {
        
        private EnterpriseTrunkTrunkGroupKey[] trunkGroupField;
        
        private EnterpriseTrunkOrderingAlgorithm orderingAlgorithmField;
        
        [System.Xml.Serialization.XmlElementAttribute("trunkGroup")]
        public EnterpriseTrunkTrunkGroupKey[] trunkGroup {
            get {
                return this.trunkGroupField;
            }
            set {
                this.trunkGroupField = value;
            }
        }
        
        public EnterpriseTrunkOrderingAlgorithm orderingAlgorithm {
            get {
                return this.orderingAlgorithmField;
            }
            set {
                this.orderingAlgorithmField = value;
            }
        }
    }
}
