namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterQueueCallDispositionCodeSettingsGetResponse : OCIDataResponse {
        
        private bool enableCallDispositionCodesField;
        
        private bool includeOrganizationCodesField;
        
        private bool forceUseOfCallDispositionCodesField;
        
        private CallDispositionCodeWithLevel defaultCallDispositionCodeField;
        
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
        public bool includeOrganizationCodes {
            get {
                return this.includeOrganizationCodesField;
            }
            set {
                this.includeOrganizationCodesField = value;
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
        public CallDispositionCodeWithLevel defaultCallDispositionCode {
            get {
                return this.defaultCallDispositionCodeField;
            }
            set {
                this.defaultCallDispositionCodeField = value;
            }
        }
    }
}
