namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemMaliciousCallTraceModifyRequest : OCIRequest {

        private bool playMCTWarningAnnouncementField;
        
        private bool playMCTWarningAnnouncementFieldSpecified;

        /// <remarks/>
        public bool playMCTWarningAnnouncement {
            get {
                return this.playMCTWarningAnnouncementField;
            }
            set {
                this.playMCTWarningAnnouncementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playMCTWarningAnnouncementSpecified {
            get {
                return this.playMCTWarningAnnouncementFieldSpecified;
            }
            set {
                this.playMCTWarningAnnouncementFieldSpecified = value;
            }
        }
    }
}
