using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request to modify the failover policy in the Group Call Center &gt; Call Center call center service.
    /// </summary>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointModifyFailoverPolicyRequest : BroadWorksSchema.Release.R21_0.OCI.OCIRequest
    {
        private string serviceUserIdField;

        private bool enableFailoverSupportField;
        
        private bool enableFailoverSupportFieldSpecified;

        private string externalSystemField;

        private string failoverPhoneNumberField;

        private bool perCallEnableFailoverSupportField;

        private bool perCallEnableFailoverSupportFieldSpecified;

        private int perCallCallFailureTimeoutSecondsField;

        private bool perCallCallFailureTimeoutSecondsFieldSpecified;
        
        private int perCallOutboundCallFailureTimeoutSecondsField;

        private bool perCallOutboundCallFailureTimeoutSecondsFieldSpecified;

        private string perCallFailoverPhoneNumberField;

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
        
        public bool enableFailoverSupport
        {
            get
            {
                return this.enableFailoverSupportField;
            }
            set
            {
                this.enableFailoverSupportField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFailoverSupportSpecified
        {
            get
            {
                return this.enableFailoverSupportFieldSpecified;
            }
            set
            {
                this.enableFailoverSupportFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string externalSystem
        {
            get
            {
                return this.externalSystemField;
            }
            set
            {
                this.externalSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string failoverPhoneNumber
        {
            get
            {
                return this.failoverPhoneNumberField;
            }
            set
            {
                this.failoverPhoneNumberField = value;
            }
        }
        
        public bool perCallEnableFailoverSupport
        {
            get
            {
                return this.perCallEnableFailoverSupportField;
            }
            set
            {
                this.perCallEnableFailoverSupportField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool perCallEnableFailoverSupportSpecified
        {
            get
            {
                return this.perCallEnableFailoverSupportFieldSpecified;
            }
            set
            {
                this.perCallEnableFailoverSupportFieldSpecified = value;
            }
        }
        
        public int perCallCallFailureTimeoutSeconds
        {
            get
            {
                return this.perCallCallFailureTimeoutSecondsField;
            }
            set
            {
                this.perCallCallFailureTimeoutSecondsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool perCallCallFailureTimeoutSecondsSpecified
        {
            get
            {
                return this.perCallCallFailureTimeoutSecondsFieldSpecified;
            }
            set
            {
                this.perCallCallFailureTimeoutSecondsFieldSpecified = value;
            }
        }
        
        public int perCallOutboundCallFailureTimeoutSeconds
        {
            get
            {
                return this.perCallOutboundCallFailureTimeoutSecondsField;
            }
            set
            {
                this.perCallOutboundCallFailureTimeoutSecondsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool perCallOutboundCallFailureTimeoutSecondsSpecified
        {
            get
            {
                return this.perCallOutboundCallFailureTimeoutSecondsFieldSpecified;
            }
            set
            {
                this.perCallOutboundCallFailureTimeoutSecondsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string perCallFailoverPhoneNumber
        {
            get
            {
                return this.perCallFailoverPhoneNumberField;
            }
            set
            {
                this.perCallFailoverPhoneNumberField = value;
            }
        }
    }
}
