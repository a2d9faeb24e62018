namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemLocationBasedCallingRestrictionsGetResponse : OCIDataResponse
    {
        private PhysicalLocationIndicator physicalLocationIndicatorField;

        private bool enforceMscValidationField;

        private bool enableOfficeZoneAnnouncementField;

        public PhysicalLocationIndicator physicalLocationIndicator
        {
            get
            {
                return this.physicalLocationIndicatorField;
            }
            set
            {
                this.physicalLocationIndicatorField = value;
            }
        }

        public bool enforceMscValidation
        {
            get
            {
                return this.enforceMscValidationField;
            }
            set
            {
                this.enforceMscValidationField = value;
            }
        }

        public bool enableOfficeZoneAnnouncement
        {
            get
            {
                return this.enableOfficeZoneAnnouncementField;
            }
            set
            {
                this.enableOfficeZoneAnnouncementField = value;
            }
        }
    }
}
