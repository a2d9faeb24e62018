namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EstimatedWaitMessageOptionsRead {
        
        private bool enabledField;
        
        private EstimatedWaitMessageOperatingMode operatingModeField;
        
        private bool playPositionHighVolumeField;
        
        private bool playTimeHighVolumeField;
        
        private int maximumPositionsField;
        
        private int maximumWaitingMinutesField;
        
        private int defaultCallHandlingMinutesField;
        
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        public EstimatedWaitMessageOperatingMode operatingMode {
            get {
                return this.operatingModeField;
            }
            set {
                this.operatingModeField = value;
            }
        }
        
        public bool playPositionHighVolume {
            get {
                return this.playPositionHighVolumeField;
            }
            set {
                this.playPositionHighVolumeField = value;
            }
        }
        
        public bool playTimeHighVolume {
            get {
                return this.playTimeHighVolumeField;
            }
            set {
                this.playTimeHighVolumeField = value;
            }
        }
        
        public int maximumPositions {
            get {
                return this.maximumPositionsField;
            }
            set {
                this.maximumPositionsField = value;
            }
        }
        
        public int maximumWaitingMinutes {
            get {
                return this.maximumWaitingMinutesField;
            }
            set {
                this.maximumWaitingMinutesField = value;
            }
        }
        
        public int defaultCallHandlingMinutes {
            get {
                return this.defaultCallHandlingMinutesField;
            }
            set {
                this.defaultCallHandlingMinutesField = value;
            }
        }
    }
}
