#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderDialableCallerIDGetResponse : OCIDataResponse {
        
        private bool useServiceProviderCriteriaField;
        
        private NsScreeningFailurePolicy nsScreeningFailurePolicyField;
        
        private OCITable criteriaTableField;
        
        public bool useServiceProviderCriteria {
            get {
                return this.useServiceProviderCriteriaField;
            }
            set {
                this.useServiceProviderCriteriaField = value;
            }
        }
        
        public NsScreeningFailurePolicy nsScreeningFailurePolicy {
            get {
                return this.nsScreeningFailurePolicyField;
            }
            set {
                this.nsScreeningFailurePolicyField = value;
            }
        }
        
        public OCITable criteriaTable {
            get {
                return this.criteriaTableField;
            }
            set {
                this.criteriaTableField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderDialableCallerIDCriteriaGetResponse : OCIDataResponse {
        
        private string descriptionField;
        
        private string prefixDigitsField;
        
        private string[] matchCallTypeField;
        
        private string[] matchAlternateCallIndicatorField;
        
        private bool matchLocalCategoryField;
        
        private bool matchNationalCategoryField;
        
        private bool matchInterlataCategoryField;
        
        private bool matchIntralataCategoryField;
        
        private bool matchInternationalCategoryField;
        
        private bool matchPrivateCategoryField;
        
        private bool matchEmergencyCategoryField;
        
        private bool matchOtherCategoryField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string prefixDigits {
            get {
                return this.prefixDigitsField;
            }
            set {
                this.prefixDigitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("matchCallType", DataType="token")]
        public string[] matchCallType {
            get {
                return this.matchCallTypeField;
            }
            set {
                this.matchCallTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("matchAlternateCallIndicator", DataType="token")]
        public string[] matchAlternateCallIndicator {
            get {
                return this.matchAlternateCallIndicatorField;
            }
            set {
                this.matchAlternateCallIndicatorField = value;
            }
        }
        
        public bool matchLocalCategory {
            get {
                return this.matchLocalCategoryField;
            }
            set {
                this.matchLocalCategoryField = value;
            }
        }
        
        public bool matchNationalCategory {
            get {
                return this.matchNationalCategoryField;
            }
            set {
                this.matchNationalCategoryField = value;
            }
        }
        
        public bool matchInterlataCategory {
            get {
                return this.matchInterlataCategoryField;
            }
            set {
                this.matchInterlataCategoryField = value;
            }
        }
        
        public bool matchIntralataCategory {
            get {
                return this.matchIntralataCategoryField;
            }
            set {
                this.matchIntralataCategoryField = value;
            }
        }
        
        public bool matchInternationalCategory {
            get {
                return this.matchInternationalCategoryField;
            }
            set {
                this.matchInternationalCategoryField = value;
            }
        }
        
        public bool matchPrivateCategory {
            get {
                return this.matchPrivateCategoryField;
            }
            set {
                this.matchPrivateCategoryField = value;
            }
        }
        
        public bool matchEmergencyCategory {
            get {
                return this.matchEmergencyCategoryField;
            }
            set {
                this.matchEmergencyCategoryField = value;
            }
        }
        
        public bool matchOtherCategory {
            get {
                return this.matchOtherCategoryField;
            }
            set {
                this.matchOtherCategoryField = value;
            }
        }
    }
}

#pragma warning restore 1591
