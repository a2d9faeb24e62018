namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSecurityClassificationGetResponse21 : OCIDataResponse
    {

        private int meetMeAnncThresholdField;

        private bool playTrunkUserSecurityClassificationAnnouncementField;

        private OCITable securityClassificationTableField;

        /// <remarks/>
        public int meetMeAnncThreshold
        {
            get
            {
                return this.meetMeAnncThresholdField;
            }
            set
            {
                this.meetMeAnncThresholdField = value;
            }
        }

        /// <remarks/>
        public bool playTrunkUserSecurityClassificationAnnouncement
        {
            get
            {
                return this.playTrunkUserSecurityClassificationAnnouncementField;
            }
            set
            {
                this.playTrunkUserSecurityClassificationAnnouncementField = value;
            }
        }

        /// <remarks/>
        public OCITable SecurityClassificationTable
        {
            get
            {
                return this.securityClassificationTableField;
            }
            set
            {
                this.securityClassificationTableField = value;
            }
        }
    }
}
