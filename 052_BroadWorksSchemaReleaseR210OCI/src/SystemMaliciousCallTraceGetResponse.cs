namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemMaliciousCallTraceGetResponse : OCIDataResponse
    {
        private bool playMCTWarningAnnouncementField;

        private OCITable userTableField;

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

        /// <remarks/>
        public OCITable userTable
        {
            get
            {
                return this.userTableField;
            }
            set
            {
                this.userTableField = value;
            }
        }
    }
}
