namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemConfigurableTreatmentModifyRequest : OCIRequest {
        
        private string treatmentIdField;
        
        private ChargeIndicator chargeIndicatorField;
        
        private bool chargeIndicatorFieldSpecified;
        
        private string descriptionField;
        
        private System.Nullable<int> accessSIPStatusCodeField;
        
        private bool accessSIPStatusCodeFieldSpecified;
        
        private string accessSIPStatusMessageField;
        
        private System.Nullable<int> networkSIPStatusCodeField;
        
        private bool networkSIPStatusCodeFieldSpecified;
        
        private string networkSIPStatusMessageField;
        
        private System.Nullable<int> q850CauseValueField;
        
        private bool q850CauseValueFieldSpecified;
        
        private string q850TextField;
        
        private string accessTreatmentAudioFileField;
        
        private string accessTreatmentVideoFileField;
        
        private string networkTreatmentAudioFileField;
        
        private string networkTreatmentVideoFileField;
        
        private string cdrTerminationCauseField;
        
        private bool routeAdvanceField;
        
        private bool routeAdvanceFieldSpecified;
        
        private System.Nullable<InternalReleaseCause16> internalReleaseCauseField;
        
        private bool internalReleaseCauseFieldSpecified;
        
        private bool accessSendReasonHeaderField;
        
        private bool accessSendReasonHeaderFieldSpecified;
        
        private bool networkSendReasonHeaderField;
        
        private bool networkSendReasonHeaderFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string treatmentId {
            get {
                return this.treatmentIdField;
            }
            set {
                this.treatmentIdField = value;
            }
        }
        
        public ChargeIndicator chargeIndicator {
            get {
                return this.chargeIndicatorField;
            }
            set {
                this.chargeIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargeIndicatorSpecified {
            get {
                return this.chargeIndicatorFieldSpecified;
            }
            set {
                this.chargeIndicatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> accessSIPStatusCode {
            get {
                return this.accessSIPStatusCodeField;
            }
            set {
                this.accessSIPStatusCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accessSIPStatusCodeSpecified {
            get {
                return this.accessSIPStatusCodeFieldSpecified;
            }
            set {
                this.accessSIPStatusCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string accessSIPStatusMessage {
            get {
                return this.accessSIPStatusMessageField;
            }
            set {
                this.accessSIPStatusMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> networkSIPStatusCode {
            get {
                return this.networkSIPStatusCodeField;
            }
            set {
                this.networkSIPStatusCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkSIPStatusCodeSpecified {
            get {
                return this.networkSIPStatusCodeFieldSpecified;
            }
            set {
                this.networkSIPStatusCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string networkSIPStatusMessage {
            get {
                return this.networkSIPStatusMessageField;
            }
            set {
                this.networkSIPStatusMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> q850CauseValue {
            get {
                return this.q850CauseValueField;
            }
            set {
                this.q850CauseValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool q850CauseValueSpecified {
            get {
                return this.q850CauseValueFieldSpecified;
            }
            set {
                this.q850CauseValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string q850Text {
            get {
                return this.q850TextField;
            }
            set {
                this.q850TextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string accessTreatmentAudioFile {
            get {
                return this.accessTreatmentAudioFileField;
            }
            set {
                this.accessTreatmentAudioFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string accessTreatmentVideoFile {
            get {
                return this.accessTreatmentVideoFileField;
            }
            set {
                this.accessTreatmentVideoFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string networkTreatmentAudioFile {
            get {
                return this.networkTreatmentAudioFileField;
            }
            set {
                this.networkTreatmentAudioFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string networkTreatmentVideoFile {
            get {
                return this.networkTreatmentVideoFileField;
            }
            set {
                this.networkTreatmentVideoFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string cdrTerminationCause {
            get {
                return this.cdrTerminationCauseField;
            }
            set {
                this.cdrTerminationCauseField = value;
            }
        }
        
        public bool routeAdvance {
            get {
                return this.routeAdvanceField;
            }
            set {
                this.routeAdvanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routeAdvanceSpecified {
            get {
                return this.routeAdvanceFieldSpecified;
            }
            set {
                this.routeAdvanceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<InternalReleaseCause16> internalReleaseCause {
            get {
                return this.internalReleaseCauseField;
            }
            set {
                this.internalReleaseCauseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool internalReleaseCauseSpecified {
            get {
                return this.internalReleaseCauseFieldSpecified;
            }
            set {
                this.internalReleaseCauseFieldSpecified = value;
            }
        }
        
        public bool accessSendReasonHeader {
            get {
                return this.accessSendReasonHeaderField;
            }
            set {
                this.accessSendReasonHeaderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accessSendReasonHeaderSpecified {
            get {
                return this.accessSendReasonHeaderFieldSpecified;
            }
            set {
                this.accessSendReasonHeaderFieldSpecified = value;
            }
        }
        
        public bool networkSendReasonHeader {
            get {
                return this.networkSendReasonHeaderField;
            }
            set {
                this.networkSendReasonHeaderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkSendReasonHeaderSpecified {
            get {
                return this.networkSendReasonHeaderFieldSpecified;
            }
            set {
                this.networkSendReasonHeaderFieldSpecified = value;
            }
        }
    }
}
