namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemExpensiveCallNotificationModifyRequest : OCIRequest {
        
        private bool enablePostAnnouncementDelayTimerField;
        
        private bool enablePostAnnouncementDelayTimerFieldSpecified;
        
        private int postAnnouncementDelaySecondsField;
        
        private bool postAnnouncementDelaySecondsFieldSpecified;
        
        /// <remarks/>
        public bool enablePostAnnouncementDelayTimer {
            get {
                return this.enablePostAnnouncementDelayTimerField;
            }
            set {
                this.enablePostAnnouncementDelayTimerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enablePostAnnouncementDelayTimerSpecified {
            get {
                return this.enablePostAnnouncementDelayTimerFieldSpecified;
            }
            set {
                this.enablePostAnnouncementDelayTimerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int postAnnouncementDelaySeconds {
            get {
                return this.postAnnouncementDelaySecondsField;
            }
            set {
                this.postAnnouncementDelaySecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool postAnnouncementDelaySecondsSpecified {
            get {
                return this.postAnnouncementDelaySecondsFieldSpecified;
            }
            set {
                this.postAnnouncementDelaySecondsFieldSpecified = value;
            }
        }
    }
}
