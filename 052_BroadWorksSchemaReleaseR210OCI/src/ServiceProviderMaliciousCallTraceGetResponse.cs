namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderMaliciousCallTraceGetResponse : OCIDataResponse
    {
        private bool useSystemPlayMCTWarningAnnouncementField;

        private bool playMCTWarningAnnouncementField;

        /// <remarks/>
        public bool useSystemPlayMCTWarningAnnouncement
        {
            get
            {
                return this.useSystemPlayMCTWarningAnnouncementField;
            }
            set
            {
                this.useSystemPlayMCTWarningAnnouncementField = value;
            }
        }

        /// <remarks/>
        public bool playMCTWarningAnnouncement
        {
            get
            {
                return this.playMCTWarningAnnouncementField;
            }
            set
            {
                this.playMCTWarningAnnouncementField = value;
            }
        }
    }
}
