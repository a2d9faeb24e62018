namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBroadWorksMobilityMobileNetworkGetResponse : OCIDataResponse
    {
        
        private string scfSignalingNetAddressField;
        
        private int scfSignalingPortField;
        
        private bool scfSignalingPortFieldSpecified;
        
        private int refreshPeriodSecondsField;
        
        private int maxConsecutiveFailuresField;
        
        private int maxResponseWaitTimeMillisecondsField;
        
        private bool enableAnnouncementSuppressionField;
        
        private string serviceAccessCodeListNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string scfSignalingNetAddress
        {
            get
            {
                return this.scfSignalingNetAddressField;
            }
            set
            {
                this.scfSignalingNetAddressField = value;
            }
        }

        /// <remarks/>
        public int scfSignalingPort
        {
            get
            {
                return this.scfSignalingPortField;
            }
            set
            {
                this.scfSignalingPortField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scfSignalingPortSpecified
        {
            get
            {
                return this.scfSignalingPortFieldSpecified;
            }
            set
            {
                this.scfSignalingPortFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int refreshPeriodSeconds
        {
            get
            {
                return this.refreshPeriodSecondsField;
            }
            set
            {
                this.refreshPeriodSecondsField = value;
            }
        }

        /// <remarks/>
        public int maxConsecutiveFailures
        {
            get
            {
                return this.maxConsecutiveFailuresField;
            }
            set
            {
                this.maxConsecutiveFailuresField = value;
            }
        }

        /// <remarks/>
        public int maxResponseWaitTimeMilliseconds
        {
            get
            {
                return this.maxResponseWaitTimeMillisecondsField;
            }
            set
            {
                this.maxResponseWaitTimeMillisecondsField = value;
            }
        }

        /// <remarks/>
        public bool enableAnnouncementSuppression
        {
            get
            {
                return this.enableAnnouncementSuppressionField;
            }
            set
            {
                this.enableAnnouncementSuppressionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serviceAccessCodeListName
        {
            get
            {
                return this.serviceAccessCodeListNameField;
            }
            set
            {
                this.serviceAccessCodeListNameField = value;
            }
        }
    }
}
