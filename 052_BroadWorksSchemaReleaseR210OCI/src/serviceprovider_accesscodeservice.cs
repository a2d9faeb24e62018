#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderDigitCollectionGetResponse13mp4 : OCIDataResponse {
        
        private string accessCodeField;
        
        private string publicDigitMapField;
        
        private string privateDigitMapField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string accessCode {
            get {
                return this.accessCodeField;
            }
            set {
                this.accessCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string publicDigitMap {
            get {
                return this.publicDigitMapField;
            }
            set {
                this.publicDigitMapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string privateDigitMap {
            get {
                return this.privateDigitMapField;
            }
            set {
                this.privateDigitMapField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderDialPlanPolicyGetResponse17 : OCIDataResponse {
        
        private bool requiresAccessCodeForPublicCallsField;
        
        private bool allowE164PublicCallsField;
        
        private bool preferE164NumberFormatForCallbackServicesField;
        
        private string publicDigitMapField;
        
        private string privateDigitMapField;
        
        public bool requiresAccessCodeForPublicCalls {
            get {
                return this.requiresAccessCodeForPublicCallsField;
            }
            set {
                this.requiresAccessCodeForPublicCallsField = value;
            }
        }
        
        public bool allowE164PublicCalls {
            get {
                return this.allowE164PublicCallsField;
            }
            set {
                this.allowE164PublicCallsField = value;
            }
        }
        
        public bool preferE164NumberFormatForCallbackServices {
            get {
                return this.preferE164NumberFormatForCallbackServicesField;
            }
            set {
                this.preferE164NumberFormatForCallbackServicesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string publicDigitMap {
            get {
                return this.publicDigitMapField;
            }
            set {
                this.publicDigitMapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string privateDigitMap {
            get {
                return this.privateDigitMapField;
            }
            set {
                this.privateDigitMapField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderDialPlanPolicyGetAccessCodeResponse : OCIDataResponse {
        
        private bool includeCodeForNetworkTranslationsAndRoutingField;
        
        private bool includeCodeForScreeningServicesField;
        
        private bool enableSecondaryDialToneField;
        
        private string descriptionField;
        
        public bool includeCodeForNetworkTranslationsAndRouting {
            get {
                return this.includeCodeForNetworkTranslationsAndRoutingField;
            }
            set {
                this.includeCodeForNetworkTranslationsAndRoutingField = value;
            }
        }
        
        public bool includeCodeForScreeningServices {
            get {
                return this.includeCodeForScreeningServicesField;
            }
            set {
                this.includeCodeForScreeningServicesField = value;
            }
        }
        
        public bool enableSecondaryDialTone {
            get {
                return this.enableSecondaryDialToneField;
            }
            set {
                this.enableSecondaryDialToneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
}

#pragma warning restore 1591
