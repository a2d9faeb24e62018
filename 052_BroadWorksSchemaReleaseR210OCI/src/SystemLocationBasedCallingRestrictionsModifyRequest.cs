namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemLocationBasedCallingRestrictionsModifyRequest : OCIRequest {
        
        private PhysicalLocationIndicator physicalLocationIndicatorField;
        
        private bool physicalLocationIndicatorFieldSpecified;
        
        private bool enforceMscValidationField;
        
        private bool enforceMscValidationFieldSpecified;
        
        private bool enableOfficeZoneAnnouncementField;
        
        private bool enableOfficeZoneAnnouncementFieldSpecified;
        
        private bool enhanceOfficeZoneField;
        
        private bool enhanceOfficeZoneFieldSpecified;

        public PhysicalLocationIndicator physicalLocationIndicator {
            get {
                return this.physicalLocationIndicatorField;
            }
            set {
                this.physicalLocationIndicatorField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool physicalLocationIndicatorSpecified {
            get {
                return this.physicalLocationIndicatorFieldSpecified;
            }
            set {
                this.physicalLocationIndicatorFieldSpecified = value;
            }
        }
        
        public bool enforceMscValidation {
            get {
                return this.enforceMscValidationField;
            }
            set {
                this.enforceMscValidationField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enforceMscValidationSpecified {
            get {
                return this.enforceMscValidationFieldSpecified;
            }
            set {
                this.enforceMscValidationFieldSpecified = value;
            }
        }
        
        public bool enableOfficeZoneAnnouncement {
            get {
                return this.enableOfficeZoneAnnouncementField;
            }
            set {
                this.enableOfficeZoneAnnouncementField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOfficeZoneAnnouncementSpecified {
            get {
                return this.enableOfficeZoneAnnouncementFieldSpecified;
            }
            set {
                this.enableOfficeZoneAnnouncementFieldSpecified = value;
            }
        }
        
        public bool enhanceOfficeZone {
            get {
                return this.enhanceOfficeZoneField;
            }
            set {
                this.enhanceOfficeZoneField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enhanceOfficeZoneSpecified {
            get {
                return this.enhanceOfficeZoneFieldSpecified;
            }
            set {
                this.enhanceOfficeZoneFieldSpecified = value;
            }
        }
    }
}
