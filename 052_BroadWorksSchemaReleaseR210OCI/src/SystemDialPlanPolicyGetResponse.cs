namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemDialPlanPolicyGetResponse : OCIDataResponse {
        
        private bool requiresAccessCodeForPublicCallsField;
        
        private bool allowE164PublicCallsField;
        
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
        public bool allowE164PublicCalls {
            get {
                return this.allowE164PublicCallsField;
            }
            set {
                this.allowE164PublicCallsField = value;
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
}
