namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseEnterpriseTrunkGetResponse21 : OCIDataResponse
    {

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

        /// <remarks/>
        public int maximumRerouteAttempts
        {
            get
            {
                return this.maximumRerouteAttemptsField;
            }
            set
            {
                this.maximumRerouteAttemptsField = value;
            }
        }

        /// <remarks/>
        public EnterpriseTrunkRouteExhaustionAction routeExhaustionAction
        {
            get
            {
                return this.routeExhaustionActionField;
            }
            set
            {
                this.routeExhaustionActionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string routeExhaustionForwardAddress
        {
            get
            {
                return this.routeExhaustionForwardAddressField;
            }
            set
            {
                this.routeExhaustionForwardAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("orderedRouting", typeof(EnterpriseEnterpriseTrunkGetResponse21OrderedRouting))]
        [System.Xml.Serialization.XmlElementAttribute("priorityWeightedRouting", typeof(EnterpriseEnterpriseTrunkGetResponse21PriorityWeightedRouting))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        /// <remarks/>
        public bool enableCapacityManagement
        {
            get
            {
                return this.enableCapacityManagementField;
            }
            set
            {
                this.enableCapacityManagementField = value;
            }
        }

        /// <remarks/>
        public int maxActiveCalls
        {
            get
            {
                return this.maxActiveCallsField;
            }
            set
            {
                this.maxActiveCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxActiveCallsSpecified
        {
            get
            {
                return this.maxActiveCallsFieldSpecified;
            }
            set
            {
                this.maxActiveCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int capacityExceededTrapInitialCalls
        {
            get
            {
                return this.capacityExceededTrapInitialCallsField;
            }
            set
            {
                this.capacityExceededTrapInitialCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacityExceededTrapInitialCallsSpecified
        {
            get
            {
                return this.capacityExceededTrapInitialCallsFieldSpecified;
            }
            set
            {
                this.capacityExceededTrapInitialCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int capacityExceededTrapOffsetCalls
        {
            get
            {
                return this.capacityExceededTrapOffsetCallsField;
            }
            set
            {
                this.capacityExceededTrapOffsetCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacityExceededTrapOffsetCallsSpecified
        {
            get
            {
                return this.capacityExceededTrapOffsetCallsFieldSpecified;
            }
            set
            {
                this.capacityExceededTrapOffsetCallsFieldSpecified = value;
            }
        }
    }
}
