namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    # pragma warning disable 1591

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointGetFailoverPolicyResponse : OCIDataResponse
    {

        private bool enableFailoverSupportField;

        private string externalSystemField;

        private string failoverPhoneNumberField;

        private RoutePointFailoverStatus failoverStatusField;

        private bool perCallEnableFailoverSupportField;

        private int perCallCallFailureTimeoutSecondsField;

        private int perCallOutboundCallFailureTimeoutSecondsField;

        private string perCallFailoverPhoneNumberField;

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

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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

        public RoutePointFailoverStatus failoverStatus
        {
            get
            {
                return this.failoverStatusField;
            }
            set
            {
                this.failoverStatusField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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

    # pragma warning restore 1591
}
