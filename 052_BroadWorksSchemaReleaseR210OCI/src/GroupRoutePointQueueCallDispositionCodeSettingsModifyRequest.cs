namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupRoutePointQueueCallDispositionCodeSettingsModifyRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private bool enableCallDispositionCodesField;
        
        private bool enableCallDispositionCodesFieldSpecified;
        
        private bool includeOrganizationCodesField;
        
        private bool includeOrganizationCodesFieldSpecified;
        
        private bool forceUseOfCallDispositionCodesField;
        
        private bool forceUseOfCallDispositionCodesFieldSpecified;
        
        private CallDispositionCodeWithLevel defaultCallDispositionCodeField;
        
        private CallDispositionCodeActivation[] callDispositionCodeActivationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        /// <remarks/>
        public bool enableCallDispositionCodes {
            get {
                return this.enableCallDispositionCodesField;
            }
            set {
                this.enableCallDispositionCodesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCallDispositionCodesSpecified {
            get {
                return this.enableCallDispositionCodesFieldSpecified;
            }
            set {
                this.enableCallDispositionCodesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool includeOrganizationCodes {
            get {
                return this.includeOrganizationCodesField;
            }
            set {
                this.includeOrganizationCodesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeOrganizationCodesSpecified {
            get {
                return this.includeOrganizationCodesFieldSpecified;
            }
            set {
                this.includeOrganizationCodesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forceUseOfCallDispositionCodes {
            get {
                return this.forceUseOfCallDispositionCodesField;
            }
            set {
                this.forceUseOfCallDispositionCodesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceUseOfCallDispositionCodesSpecified {
            get {
                return this.forceUseOfCallDispositionCodesFieldSpecified;
            }
            set {
                this.forceUseOfCallDispositionCodesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CallDispositionCodeWithLevel defaultCallDispositionCode {
            get {
                return this.defaultCallDispositionCodeField;
            }
            set {
                this.defaultCallDispositionCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("callDispositionCodeActivation")]
        public CallDispositionCodeActivation[] callDispositionCodeActivation {
            get {
                return this.callDispositionCodeActivationField;
            }
            set {
                this.callDispositionCodeActivationField = value;
            }
        }
    }
}
