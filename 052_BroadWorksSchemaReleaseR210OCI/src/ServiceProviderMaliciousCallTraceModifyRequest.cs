namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderMaliciousCallTraceModifyRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private bool useSystemPlayMCTWarningAnnouncementField;
        
        private bool useSystemPlayMCTWarningAnnouncementFieldSpecified;
        
        private bool playMCTWarningAnnouncementField;
        
        private bool playMCTWarningAnnouncementFieldSpecified;

        [ System.Xml.Serialization.XmlElementAttribute(DataType="token") ]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        public bool useSystemPlayMCTWarningAnnouncement {
            get {
                return this.useSystemPlayMCTWarningAnnouncementField;
            }
            set {
                this.useSystemPlayMCTWarningAnnouncementField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemPlayMCTWarningAnnouncementSpecified {
            get {
                return this.useSystemPlayMCTWarningAnnouncementFieldSpecified;
            }
            set {
                this.useSystemPlayMCTWarningAnnouncementFieldSpecified = value;
            }
        }
        
        public bool playMCTWarningAnnouncement {
            get {
                return this.playMCTWarningAnnouncementField;
            }
            set {
                this.playMCTWarningAnnouncementField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlIgnoreAttribute()]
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
