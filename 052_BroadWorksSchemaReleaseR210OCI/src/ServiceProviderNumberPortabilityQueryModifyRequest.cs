namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderNumberPortabilityQueryModifyRequest : OCIRequest {

        private string serviceProviderIdField;

        private bool enableNumberPortabilityQueryForOutgoingCallsField;

        private bool enableNumberPortabilityQueryForOutgoingCallsFieldSpecified;

        private bool enableNumberPortabilityQueryForIncomingCallsField;

        private bool enableNumberPortabilityQueryForIncomingCallsFieldSpecified;

        private bool enableNumberPortabilityQueryForNetworkCallsOnlyField;

        private bool enableNumberPortabilityQueryForNetworkCallsOnlyFieldSpecified;

        private string[] deleteDigitPatternField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }

        /// <remarks/>
        public bool enableNumberPortabilityQueryForOutgoingCalls {
            get {
                return this.enableNumberPortabilityQueryForOutgoingCallsField;
            }
            set {
                this.enableNumberPortabilityQueryForOutgoingCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNumberPortabilityQueryForOutgoingCallsSpecified {
            get {
                return this.enableNumberPortabilityQueryForOutgoingCallsFieldSpecified;
            }
            set {
                this.enableNumberPortabilityQueryForOutgoingCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool enableNumberPortabilityQueryForIncomingCalls {
            get {
                return this.enableNumberPortabilityQueryForIncomingCallsField;
            }
            set {
                this.enableNumberPortabilityQueryForIncomingCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNumberPortabilityQueryForIncomingCallsSpecified {
            get {
                return this.enableNumberPortabilityQueryForIncomingCallsFieldSpecified;
            }
            set {
                this.enableNumberPortabilityQueryForIncomingCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool enableNumberPortabilityQueryForNetworkCallsOnly {
            get {
                return this.enableNumberPortabilityQueryForNetworkCallsOnlyField;
            }
            set {
                this.enableNumberPortabilityQueryForNetworkCallsOnlyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNumberPortabilityQueryForNetworkCallsOnlySpecified {
            get {
                return this.enableNumberPortabilityQueryForNetworkCallsOnlyFieldSpecified;
            }
            set {
                this.enableNumberPortabilityQueryForNetworkCallsOnlyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("deleteDigitPattern", DataType="token")]
        public string[] deleteDigitPattern {
            get {
                return this.deleteDigitPatternField;
            }
            set {
                this.deleteDigitPatternField = value;
            }
        }
    }
}
