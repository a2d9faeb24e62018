namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderNumberPortabilityQueryGetRequest : OCIRequest {

        private string serviceProviderIdField;

        private bool includeDigitPatternsField;

        private SearchCriteriaServiceProviderNumberPortabilityQueryDigitPattern[] searchCriteriaServiceProviderNumberPortabilityQueryDigitPatternField;

        private int responseSizeLimitField;

        private bool responseSizeLimitFieldSpecified;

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
        public bool includeDigitPatterns {
            get {
                return this.includeDigitPatternsField;
            }
            set {
                this.includeDigitPatternsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaServiceProviderNumberPortabilityQueryDigitPattern")]
        public SearchCriteriaServiceProviderNumberPortabilityQueryDigitPattern[] searchCriteriaServiceProviderNumberPortabilityQueryDigitPattern {
            get {
                return this.searchCriteriaServiceProviderNumberPortabilityQueryDigitPatternField;
            }
            set {
                this.searchCriteriaServiceProviderNumberPortabilityQueryDigitPatternField = value;
            }
        }

        /// <remarks/>
        public int responseSizeLimit {
            get {
                return this.responseSizeLimitField;
            }
            set {
                this.responseSizeLimitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool responseSizeLimitSpecified {
            get {
                return this.responseSizeLimitFieldSpecified;
            }
            set {
                this.responseSizeLimitFieldSpecified = value;
            }
        }
    }
}
