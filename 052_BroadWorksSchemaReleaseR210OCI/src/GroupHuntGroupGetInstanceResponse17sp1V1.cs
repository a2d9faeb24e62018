namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class GroupHuntGroupGetInstanceResponse17sp1V1 : OCIDataResponse {
        
        private ServiceInstanceReadProfile17 serviceInstanceProfileField;
        
        private HuntPolicy policyField;
        
        private bool huntAfterNoAnswerField;
        
        private int noAnswerNumberOfRingsField;
        
        private bool forwardAfterTimeoutField;
        
        private int forwardTimeoutSecondsField;
        
        private string forwardToPhoneNumberField;

        private OCITable agentUserTableField;

        private bool allowCallWaitingForAgentsField;

        private bool allowMembersToControlGroupBusyField;

        private bool enableGroupBusyField;

        public ServiceInstanceReadProfile17 serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        
        public HuntPolicy policy {
            get {
                return this.policyField;
            }
            set {
                this.policyField = value;
            }
        }
        
        public bool huntAfterNoAnswer {
            get {
                return this.huntAfterNoAnswerField;
            }
            set {
                this.huntAfterNoAnswerField = value;
            }
        }
        
        public int noAnswerNumberOfRings {
            get {
                return this.noAnswerNumberOfRingsField;
            }
            set {
                this.noAnswerNumberOfRingsField = value;
            }
        }
        
        public bool forwardAfterTimeout {
            get {
                return this.forwardAfterTimeoutField;
            }
            set {
                this.forwardAfterTimeoutField = value;
            }
        }
        
        public int forwardTimeoutSeconds {
            get {
                return this.forwardTimeoutSecondsField;
            }
            set {
                this.forwardTimeoutSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string forwardToPhoneNumber {
            get {
                return this.forwardToPhoneNumberField;
            }
            set {
                this.forwardToPhoneNumberField = value;
            }
        }

        public OCITable agentUserTable {
            get {
                return this.agentUserTableField;
            }
            set {
                this.agentUserTableField = value;
            }
        }

        public bool allowCallWaitingForAgents {
            get {
                return this.allowCallWaitingForAgentsField;
            }
            set {
                this.allowCallWaitingForAgentsField = value;
            }
        }

        public bool allowMembersToControlGroupBusy {
            get {
                return this.allowMembersToControlGroupBusyField;
            }
            set {
                this.allowMembersToControlGroupBusyField = value;
            }
        }

        public bool enableGroupBusy {
            get {
                return this.enableGroupBusyField;
            }
            set {
                this.enableGroupBusyField = value;
            }
        }
    }
}
