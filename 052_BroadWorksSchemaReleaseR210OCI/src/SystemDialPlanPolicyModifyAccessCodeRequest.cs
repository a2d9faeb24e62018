namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDialPlanPolicyModifyAccessCodeRequest : OCIRequest {
        
        private string accessCodeField;
        
        private bool includeCodeForNetworkTranslationsAndRoutingField;
        
        private bool includeCodeForNetworkTranslationsAndRoutingFieldSpecified;
        
        private bool includeCodeForScreeningServicesField;
        
        private bool includeCodeForScreeningServicesFieldSpecified;
        
        private bool enableSecondaryDialToneField;
        
        private bool enableSecondaryDialToneFieldSpecified;
        
        private string descriptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string accessCode {
            get {
                return this.accessCodeField;
            }
            set {
                this.accessCodeField = value;
            }
        }
        
        /// <remarks/>
        public bool includeCodeForNetworkTranslationsAndRouting {
            get {
                return this.includeCodeForNetworkTranslationsAndRoutingField;
            }
            set {
                this.includeCodeForNetworkTranslationsAndRoutingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeCodeForNetworkTranslationsAndRoutingSpecified {
            get {
                return this.includeCodeForNetworkTranslationsAndRoutingFieldSpecified;
            }
            set {
                this.includeCodeForNetworkTranslationsAndRoutingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool includeCodeForScreeningServices {
            get {
                return this.includeCodeForScreeningServicesField;
            }
            set {
                this.includeCodeForScreeningServicesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeCodeForScreeningServicesSpecified {
            get {
                return this.includeCodeForScreeningServicesFieldSpecified;
            }
            set {
                this.includeCodeForScreeningServicesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableSecondaryDialTone {
            get {
                return this.enableSecondaryDialToneField;
            }
            set {
                this.enableSecondaryDialToneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSecondaryDialToneSpecified {
            get {
                return this.enableSecondaryDialToneFieldSpecified;
            }
            set {
                this.enableSecondaryDialToneFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
