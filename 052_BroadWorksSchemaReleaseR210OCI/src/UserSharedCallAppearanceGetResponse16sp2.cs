namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSharedCallAppearanceGetResponse16sp2 : OCIDataResponse {
        
        private bool alertAllAppearancesForClickToDialCallsField;
        
        private bool alertAllAppearancesForGroupPagingCallsField;
        
        private int maxAppearancesField;
        
        private bool allowSCACallRetrieveField;
        
        private bool enableMultipleCallArrangementField;
        
        private bool multipleCallArrangementIsActiveField;
        
        private OCITable endpointTableField;
        
        private bool allowBridgingBetweenLocationsField;
        
        private SharedCallAppearanceBridgeWarningTone bridgeWarningToneField;
        
        private bool enableCallParkNotificationField;
        
        public bool alertAllAppearancesForClickToDialCalls {
            get {
                return this.alertAllAppearancesForClickToDialCallsField;
            }
            set {
                this.alertAllAppearancesForClickToDialCallsField = value;
            }
        }
        
        public bool alertAllAppearancesForGroupPagingCalls {
            get {
                return this.alertAllAppearancesForGroupPagingCallsField;
            }
            set {
                this.alertAllAppearancesForGroupPagingCallsField = value;
            }
        }
        
        public int maxAppearances {
            get {
                return this.maxAppearancesField;
            }
            set {
                this.maxAppearancesField = value;
            }
        }
        
        public bool allowSCACallRetrieve {
            get {
                return this.allowSCACallRetrieveField;
            }
            set {
                this.allowSCACallRetrieveField = value;
            }
        }
        
        public bool enableMultipleCallArrangement {
            get {
                return this.enableMultipleCallArrangementField;
            }
            set {
                this.enableMultipleCallArrangementField = value;
            }
        }
        
        public bool multipleCallArrangementIsActive {
            get {
                return this.multipleCallArrangementIsActiveField;
            }
            set {
                this.multipleCallArrangementIsActiveField = value;
            }
        }
        
        public OCITable endpointTable {
            get {
                return this.endpointTableField;
            }
            set {
                this.endpointTableField = value;
            }
        }
        
        public bool allowBridgingBetweenLocations {
            get {
                return this.allowBridgingBetweenLocationsField;
            }
            set {
                this.allowBridgingBetweenLocationsField = value;
            }
        }
        
        public SharedCallAppearanceBridgeWarningTone bridgeWarningTone {
            get {
                return this.bridgeWarningToneField;
            }
            set {
                this.bridgeWarningToneField = value;
            }
        }
        
        public bool enableCallParkNotification {
            get {
                return this.enableCallParkNotificationField;
            }
            set {
                this.enableCallParkNotificationField = value;
            }
        }
    }
}
