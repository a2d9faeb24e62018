namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserMeetMeConferencingGetConferenceGreetingResponse20 : OCIDataResponse {
        
        private bool playEntranceGreetingField;
        
        private AnnouncementFileKey entranceGreetingFileField;
        
        /// <remarks/>
        public bool playEntranceGreeting {
            get {
                return this.playEntranceGreetingField;
            }
            set {
                this.playEntranceGreetingField = value;
            }
        }
        
        /// <remarks/>
        public AnnouncementFileKey entranceGreetingFile {
            get {
                return this.entranceGreetingFileField;
            }
            set {
                this.entranceGreetingFileField = value;
            }
        }
    }
}
