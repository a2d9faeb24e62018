namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemBwDiameterBaseDataGetResponse : OCIDataResponse {
        
        private string xsRealmField;
        
        private int xsListeningPortField;
        
        private string psRealmField;
        
        private int psListeningPortField;
        
        private bool psRelayThroughXsField;
        
        private int xsRelayListeningPortField;
        
        private int tcTimerSecondsField;
        
        private int twTimerSecondsField;
        
        private int requestTimerSecondsField;
        
        private int busyPeerDetectionOutstandingTxnCountField;
        
        private int busyPeerRestoreOutstandingTxnCountField;
        
        private int dynamicEntryInactivityTimerHoursField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string xsRealm {
            get {
                return this.xsRealmField;
            }
            set {
                this.xsRealmField = value;
            }
        }
        
        /// <remarks/>
        public int xsListeningPort {
            get {
                return this.xsListeningPortField;
            }
            set {
                this.xsListeningPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string psRealm {
            get {
                return this.psRealmField;
            }
            set {
                this.psRealmField = value;
            }
        }
        
        /// <remarks/>
        public int psListeningPort {
            get {
                return this.psListeningPortField;
            }
            set {
                this.psListeningPortField = value;
            }
        }
        
        /// <remarks/>
        public bool psRelayThroughXs {
            get {
                return this.psRelayThroughXsField;
            }
            set {
                this.psRelayThroughXsField = value;
            }
        }
        
        /// <remarks/>
        public int xsRelayListeningPort {
            get {
                return this.xsRelayListeningPortField;
            }
            set {
                this.xsRelayListeningPortField = value;
            }
        }
        
        /// <remarks/>
        public int tcTimerSeconds {
            get {
                return this.tcTimerSecondsField;
            }
            set {
                this.tcTimerSecondsField = value;
            }
        }
        
        /// <remarks/>
        public int twTimerSeconds {
            get {
                return this.twTimerSecondsField;
            }
            set {
                this.twTimerSecondsField = value;
            }
        }
        
        /// <remarks/>
        public int requestTimerSeconds {
            get {
                return this.requestTimerSecondsField;
            }
            set {
                this.requestTimerSecondsField = value;
            }
        }
        
        /// <remarks/>
        public int busyPeerDetectionOutstandingTxnCount {
            get {
                return this.busyPeerDetectionOutstandingTxnCountField;
            }
            set {
                this.busyPeerDetectionOutstandingTxnCountField = value;
            }
        }
        
        /// <remarks/>
        public int busyPeerRestoreOutstandingTxnCount {
            get {
                return this.busyPeerRestoreOutstandingTxnCountField;
            }
            set {
                this.busyPeerRestoreOutstandingTxnCountField = value;
            }
        }
        
        /// <remarks/>
        public int dynamicEntryInactivityTimerHours {
            get {
                return this.dynamicEntryInactivityTimerHoursField;
            }
            set {
                this.dynamicEntryInactivityTimerHoursField = value;
            }
        }
    }
}
