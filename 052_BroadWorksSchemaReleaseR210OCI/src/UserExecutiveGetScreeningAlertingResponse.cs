namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserExecutiveGetScreeningAlertingResponse : OCIDataResponse {
        private bool enableScreeningField;
        
        private ExecutiveScreeningAlertType screeningAlertTypeField;
        
        private bool alertBroadWorksMobilityLocationField;

        private bool alertBroadWorksAnywhereLocationsField;

        private bool alertSharedCallAppearanceLocationsField;

        private ExecutiveAlertingMode alertingModeField;
        
        private ExecutiveAlertingCallingLineIdNameMode alertingCallingLineIdNameModeField;
        
        private string alertingCustomCallingLineIdNameField;
        
        private string unicodeAlertingCustomCallingLineIdNameField;
        
        private ExecutiveAlertingCallingLineIdPhoneNumberMode alertingCallingLineIdPhoneNumberModeField;
        
        private string alertingCustomCallingLineIdPhoneNumberField;
        
        private int callPushRecallNumberOfRingsField;
        
        private int nextAssistantNumberOfRingsField;
        
        private bool enableRolloverField;

        private int rolloverWaitTimeSecondsField;
        
        private bool rolloverWaitTimeSecondsFieldSpecified;
        
        private ExecutiveRolloverActionType rolloverActionField;
        
        private string rolloverForwardToPhoneNumberField;

        /// <remarks/>
        public bool enableScreening {
            get {
                return this.enableScreeningField;
            }
            set {
                this.enableScreeningField = value;
            }
        }
        
        /// <remarks/>
        public ExecutiveScreeningAlertType screeningAlertType {
            get {
                return this.screeningAlertTypeField;
            }
            set {
                this.screeningAlertTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool alertBroadWorksMobilityLocation {
            get {
                return this.alertBroadWorksMobilityLocationField;
            }
            set {
                this.alertBroadWorksMobilityLocationField = value;
            }
        }
        
        /// <remarks/>
        public bool alertBroadWorksAnywhereLocations {
            get {
                return this.alertBroadWorksAnywhereLocationsField;
            }
            set {
                this.alertBroadWorksAnywhereLocationsField = value;
            }
        }
        
        /// <remarks/>
        public bool alertSharedCallAppearanceLocations {
            get {
                return this.alertSharedCallAppearanceLocationsField;
            }
            set {
                this.alertSharedCallAppearanceLocationsField = value;
            }
        }
        
        /// <remarks/>
        public ExecutiveAlertingMode alertingMode {
            get {
                return this.alertingModeField;
            }
            set {
                this.alertingModeField = value;
            }
        }
        
        /// <remarks/>
        public ExecutiveAlertingCallingLineIdNameMode alertingCallingLineIdNameMode {
            get {
                return this.alertingCallingLineIdNameModeField;
            }
            set {
                this.alertingCallingLineIdNameModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string alertingCustomCallingLineIdName {
            get {
                return this.alertingCustomCallingLineIdNameField;
            }
            set {
                this.alertingCustomCallingLineIdNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string unicodeAlertingCustomCallingLineIdName {
            get {
                return this.unicodeAlertingCustomCallingLineIdNameField;
            }
            set {
                this.unicodeAlertingCustomCallingLineIdNameField = value;
            }
        }
        
        /// <remarks/>
        public ExecutiveAlertingCallingLineIdPhoneNumberMode alertingCallingLineIdPhoneNumberMode {
            get {
                return this.alertingCallingLineIdPhoneNumberModeField;
            }
            set {
                this.alertingCallingLineIdPhoneNumberModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string alertingCustomCallingLineIdPhoneNumber {
            get {
                return this.alertingCustomCallingLineIdPhoneNumberField;
            }
            set {
                this.alertingCustomCallingLineIdPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public int callPushRecallNumberOfRings {
            get {
                return this.callPushRecallNumberOfRingsField;
            }
            set {
                this.callPushRecallNumberOfRingsField = value;
            }
        }
        
        /// <remarks/>
        public int nextAssistantNumberOfRings {
            get {
                return this.nextAssistantNumberOfRingsField;
            }
            set {
                this.nextAssistantNumberOfRingsField = value;
            }
        }
        
        /// <remarks/>
        public bool enableRollover {
            get {
                return this.enableRolloverField;
            }
            set {
                this.enableRolloverField = value;
            }
        }
        
        /// <remarks/>
        public int rolloverWaitTimeSeconds {
            get {
                return this.rolloverWaitTimeSecondsField;
            }
            set {
                this.rolloverWaitTimeSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rolloverWaitTimeSecondsSpecified {
            get {
                return this.rolloverWaitTimeSecondsFieldSpecified;
            }
            set {
                this.rolloverWaitTimeSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExecutiveRolloverActionType rolloverAction {
            get {
                return this.rolloverActionField;
            }
            set {
                this.rolloverActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string rolloverForwardToPhoneNumber {
            get {
                return this.rolloverForwardToPhoneNumberField;
            }
            set {
                this.rolloverForwardToPhoneNumberField = value;
            }
        }
    }
}
