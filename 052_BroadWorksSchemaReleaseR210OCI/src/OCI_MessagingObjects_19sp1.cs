namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Schema;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupInstantGroupCallGetInstanceRequest19sp1 : OCIRequest
    {
        
        private string serviceUserIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId
        {
            get
            {
                return this.serviceUserIdField;
            }
            set
            {
                this.serviceUserIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemHuntGroupModifyRequest21 : OCIRequest
    {
        
        private bool removeHuntGroupNameFromCLIDField;
        
        private bool removeHuntGroupNameFromCLIDFieldSpecified;
        
        private HuntGroupUniformCallDistributionPolicyScope uniformCallDistributionPolicyScopeField;
        
        private bool uniformCallDistributionPolicyScopeFieldSpecified;
        
        private bool allowAgentDeviceInitiatedForwardField;
        
        private bool allowAgentDeviceInitiatedForwardFieldSpecified;
        
        /// <remarks/>
        public bool removeHuntGroupNameFromCLID
        {
            get
            {
                return this.removeHuntGroupNameFromCLIDField;
            }
            set
            {
                this.removeHuntGroupNameFromCLIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool removeHuntGroupNameFromCLIDSpecified
        {
            get
            {
                return this.removeHuntGroupNameFromCLIDFieldSpecified;
            }
            set
            {
                this.removeHuntGroupNameFromCLIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public HuntGroupUniformCallDistributionPolicyScope uniformCallDistributionPolicyScope
        {
            get
            {
                return this.uniformCallDistributionPolicyScopeField;
            }
            set
            {
                this.uniformCallDistributionPolicyScopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool uniformCallDistributionPolicyScopeSpecified
        {
            get
            {
                return this.uniformCallDistributionPolicyScopeFieldSpecified;
            }
            set
            {
                this.uniformCallDistributionPolicyScopeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool allowAgentDeviceInitiatedForward
        {
            get
            {
                return this.allowAgentDeviceInitiatedForwardField;
            }
            set
            {
                this.allowAgentDeviceInitiatedForwardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowAgentDeviceInitiatedForwardSpecified
        {
            get
            {
                return this.allowAgentDeviceInitiatedForwardFieldSpecified;
            }
            set
            {
                this.allowAgentDeviceInitiatedForwardFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemHuntGroupGetRequest21 : OCIRequest
    {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupHuntGroupGetInstanceRequest20 : OCIRequest
    {
        
        private string serviceUserIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId
        {
            get
            {
                return this.serviceUserIdField;
            }
            set
            {
                this.serviceUserIdField = value;
            }
        }
    }
}
