namespace BroadWorksSchema.Release.R21_0.OCI {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallParkGetResponse : OCIDataResponse {
        
        private int recallTimerSecondsField;
        
        private int displayTimerSecondsField;
        
        private bool enableDestinationAnnouncementField;
        
        public int recallTimerSeconds {
            get {
                return this.recallTimerSecondsField;
            }
            set {
                this.recallTimerSecondsField = value;
            }
        }
        
        public int displayTimerSeconds {
            get {
                return this.displayTimerSecondsField;
            }
            set {
                this.displayTimerSecondsField = value;
            }
        }
        
        public bool enableDestinationAnnouncement {
            get {
                return this.enableDestinationAnnouncementField;
            }
            set {
                this.enableDestinationAnnouncementField = value;
            }
        }
    }
}
