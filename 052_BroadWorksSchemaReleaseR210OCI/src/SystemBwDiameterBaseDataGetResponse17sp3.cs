namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemBwDiameterBaseDataGetResponse17sp3 : OCIDataResponse {
        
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
        
        private BwDiameterAdvertisedApplication advertisedOfflineBillingApplicationField;
        
        private BwDiameterAdvertisedApplication advertisedOnlineBillingApplicationField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string xsRealm {
            get {
                return this.xsRealmField;
            }
            set {
                this.xsRealmField = value;
            }
        }
        
        public int xsListeningPort {
            get {
                return this.xsListeningPortField;
            }
            set {
                this.xsListeningPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string psRealm {
            get {
                return this.psRealmField;
            }
            set {
                this.psRealmField = value;
            }
        }
        
        public int psListeningPort {
            get {
                return this.psListeningPortField;
            }
            set {
                this.psListeningPortField = value;
            }
        }
        
        public bool psRelayThroughXs {
            get {
                return this.psRelayThroughXsField;
            }
            set {
                this.psRelayThroughXsField = value;
            }
        }
        
        public int xsRelayListeningPort {
            get {
                return this.xsRelayListeningPortField;
            }
            set {
                this.xsRelayListeningPortField = value;
            }
        }
        
        public int tcTimerSeconds {
            get {
                return this.tcTimerSecondsField;
            }
            set {
                this.tcTimerSecondsField = value;
            }
        }
        
        public int twTimerSeconds {
            get {
                return this.twTimerSecondsField;
            }
            set {
                this.twTimerSecondsField = value;
            }
        }
        
        public int requestTimerSeconds {
            get {
                return this.requestTimerSecondsField;
            }
            set {
                this.requestTimerSecondsField = value;
            }
        }
        
        public int busyPeerDetectionOutstandingTxnCount {
            get {
                return this.busyPeerDetectionOutstandingTxnCountField;
            }
            set {
                this.busyPeerDetectionOutstandingTxnCountField = value;
            }
        }
        
        public int busyPeerRestoreOutstandingTxnCount {
            get {
                return this.busyPeerRestoreOutstandingTxnCountField;
            }
            set {
                this.busyPeerRestoreOutstandingTxnCountField = value;
            }
        }
        
        public int dynamicEntryInactivityTimerHours {
            get {
                return this.dynamicEntryInactivityTimerHoursField;
            }
            set {
                this.dynamicEntryInactivityTimerHoursField = value;
            }
        }
        
        public BwDiameterAdvertisedApplication advertisedOfflineBillingApplication {
            get {
                return this.advertisedOfflineBillingApplicationField;
            }
            set {
                this.advertisedOfflineBillingApplicationField = value;
            }
        }
        
        public BwDiameterAdvertisedApplication advertisedOnlineBillingApplication {
            get {
                return this.advertisedOnlineBillingApplicationField;
            }
            set {
                this.advertisedOnlineBillingApplicationField = value;
            }
        }
    }
}
