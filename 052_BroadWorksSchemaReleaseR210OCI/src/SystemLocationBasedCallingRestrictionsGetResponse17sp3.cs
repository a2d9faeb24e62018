namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemLocationBasedCallingRestrictionsGetResponse17sp3 : OCIDataResponse
    {
        private PhysicalLocationIndicator physicalLocationIndicatorField;

        private bool enforceMscValidationField;

        private bool enableOfficeZoneAnnouncementField;

        private bool enhanceOfficeZoneField;

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public bool enhanceOfficeZone
        {
            get
            {
                return this.enhanceOfficeZoneField;
            }
            set
            {
                this.enhanceOfficeZoneField = value;
            }
        }
    }
}
