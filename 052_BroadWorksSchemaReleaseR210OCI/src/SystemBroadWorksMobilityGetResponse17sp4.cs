namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to SystemBroadWorksMobilityGetRequest.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBroadWorksMobilityGetResponse17sp4 : OCIDataResponse
    {
        private bool enableLocationServicesField;
        private bool enableMSRNLookupField;
        private bool enableMobileStateCheckingField;
        private bool denyCallOriginationsField;
        private bool denyCallTerminationsField;
        private int imrnTimeoutMillisecndsField;
        private string scfSignalingNetAddressField;
        private int scfSignalingPortField;
        private bool scfSignalingPortFieldSpecified;
        private int refreshPeriodSecondsField;
        private int maxConsecutiveFailuresField;
        private int maxResponseWaitTimeMillisecondsField;
        public bool enableLocationServices
        {
            get
            {
                return enableLocationServicesField;
            }
            set
            {
                enableLocationServicesField = value;
            }
        }
        public bool enableMSRNLookup
        {
            get
            {
                return enableMSRNLookupField;
            }
            set
            {
                enableMSRNLookupField = value;
            }
        }
        public bool enableMobileStateChecking
        {
            get
            {
                return enableMobileStateCheckingField;
            }
            set
            {
                enableMobileStateCheckingField = value;
            }
        }
        public bool denyCallOriginations
        {
            get
            {
                return denyCallOriginationsField;
            }
            set
            {
                denyCallOriginationsField = value;
            }
        }
        public bool denyCallTerminations
        {
            get
            {
                return denyCallTerminationsField;
            }
            set
            {
                denyCallTerminationsField = value;
            }
        }
        public int imrnTimeoutMillisecnds
        {
            get
            {
                return imrnTimeoutMillisecndsField;
            }
            set
            {
                imrnTimeoutMillisecndsField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string scfSignalingNetAddress
        {
            get
            {
                return scfSignalingNetAddressField;
            }
            set
            {
                scfSignalingNetAddressField = value;
            }
        }
        public int scfSignalingPort
        {
            get
            {
                return scfSignalingPortField;
            }
            set
            {
                scfSignalingPortField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scfSignalingPortSpecified
        {
            get
            {
                return scfSignalingPortFieldSpecified;
            }
            set
            {
                scfSignalingPortFieldSpecified = value;
            }
        }
        public int refreshPeriodSeconds
        {
            get
            {
                return refreshPeriodSecondsField;
            }
            set
            {
                refreshPeriodSecondsField = value;
            }
        }
        public int maxConsecutiveFailures
        {
            get
            {
                return maxConsecutiveFailuresField;
            }
            set
            {
                maxConsecutiveFailuresField = value;
            }
        }
        public int maxResponseWaitTimeMilliseconds
        {
            get
            {
                return maxResponseWaitTimeMillisecondsField;
            }
            set
            {
                maxResponseWaitTimeMillisecondsField = value;
            }
        }
    }
}
