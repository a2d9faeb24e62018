namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDialPlanPolicyModifyRequest : OCIRequest {
        
        private bool requiresAccessCodeForPublicCallsField;
        
        private bool requiresAccessCodeForPublicCallsFieldSpecified;
        
        private bool allowE164PublicCallsField;
        
        private bool allowE164PublicCallsFieldSpecified;
        
        private bool preferE164NumberFormatForCallbackServicesField;
        
        private bool preferE164NumberFormatForCallbackServicesFieldSpecified;
        
        private string publicDigitMapField;
        
        private string privateDigitMapField;
        
        /// <remarks/>
        public bool requiresAccessCodeForPublicCalls {
            get {
                return this.requiresAccessCodeForPublicCallsField;
            }
            set {
                this.requiresAccessCodeForPublicCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requiresAccessCodeForPublicCallsSpecified {
            get {
                return this.requiresAccessCodeForPublicCallsFieldSpecified;
            }
            set {
                this.requiresAccessCodeForPublicCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool allowE164PublicCalls {
            get {
                return this.allowE164PublicCallsField;
            }
            set {
                this.allowE164PublicCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowE164PublicCallsSpecified {
            get {
                return this.allowE164PublicCallsFieldSpecified;
            }
            set {
                this.allowE164PublicCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool preferE164NumberFormatForCallbackServices {
            get {
                return this.preferE164NumberFormatForCallbackServicesField;
            }
            set {
                this.preferE164NumberFormatForCallbackServicesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool preferE164NumberFormatForCallbackServicesSpecified {
            get {
                return this.preferE164NumberFormatForCallbackServicesFieldSpecified;
            }
            set {
                this.preferE164NumberFormatForCallbackServicesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string publicDigitMap {
            get {
                return this.publicDigitMapField;
            }
            set {
                this.publicDigitMapField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string privateDigitMap {
            get {
                return this.privateDigitMapField;
            }
            set {
                this.privateDigitMapField = value;
            }
        }
    }
}
