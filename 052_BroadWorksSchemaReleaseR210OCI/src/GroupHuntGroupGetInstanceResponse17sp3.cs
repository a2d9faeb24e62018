using System;
using System.Xml.Serialization;
using BroadWorksSchema.Release.R21_0.OCI;
namespace BroadWorksSchema.Release.R21_0.OCI
{
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupHuntGroupGetInstanceResponse17sp3 : OCIDataResponse
    {
        
        private ServiceInstanceReadProfile17 serviceInstanceProfileField;
        
        private HuntPolicy policyField;
        
        private bool huntAfterNoAnswerField;
        
        private int noAnswerNumberOfRingsField;
        
        private bool forwardAfterTimeoutField;
        
        private int forwardTimeoutSecondsField;
        
        private string forwardToPhoneNumberField;
        
        private OCITable agentUserTableField;
        
        private bool allowCallWaitingForAgentsField;
        
        private bool useSystemHuntGroupCLIDSettingField;
        
        private bool includeHuntGroupNameInCLIDField;
        
        /// <remarks/>
        public ServiceInstanceReadProfile17 serviceInstanceProfile
        {
            get
            {
                return this.serviceInstanceProfileField;
            }
            set
            {
                this.serviceInstanceProfileField = value;
            }
        }
        
        /// <remarks/>
        public HuntPolicy policy
        {
            get
            {
                return this.policyField;
            }
            set
            {
                this.policyField = value;
            }
        }
        
        /// <remarks/>
        public bool huntAfterNoAnswer
        {
            get
            {
                return this.huntAfterNoAnswerField;
            }
            set
            {
                this.huntAfterNoAnswerField = value;
            }
        }
        
        /// <remarks/>
        public int noAnswerNumberOfRings
        {
            get
            {
                return this.noAnswerNumberOfRingsField;
            }
            set
            {
                this.noAnswerNumberOfRingsField = value;
            }
        }
        
        /// <remarks/>
        public bool forwardAfterTimeout
        {
            get
            {
                return this.forwardAfterTimeoutField;
            }
            set
            {
                this.forwardAfterTimeoutField = value;
            }
        }
        
        /// <remarks/>
        public int forwardTimeoutSeconds
        {
            get
            {
                return this.forwardTimeoutSecondsField;
            }
            set
            {
                this.forwardTimeoutSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string forwardToPhoneNumber
        {
            get
            {
                return this.forwardToPhoneNumberField;
            }
            set
            {
                this.forwardToPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public OCITable agentUserTable
        {
            get
            {
                return this.agentUserTableField;
            }
            set
            {
                this.agentUserTableField = value;
            }
        }
        
        /// <remarks/>
        public bool allowCallWaitingForAgents
        {
            get
            {
                return this.allowCallWaitingForAgentsField;
            }
            set
            {
                this.allowCallWaitingForAgentsField = value;
            }
        }
        
        /// <remarks/>
        public bool useSystemHuntGroupCLIDSetting
        {
            get
            {
                return this.useSystemHuntGroupCLIDSettingField;
            }
            set
            {
                this.useSystemHuntGroupCLIDSettingField = value;
            }
        }
        
        /// <remarks/>
        public bool includeHuntGroupNameInCLID
        {
            get
            {
                return this.includeHuntGroupNameInCLIDField;
            }
            set
            {
                this.includeHuntGroupNameInCLIDField = value;
            }
        }
    }
}
