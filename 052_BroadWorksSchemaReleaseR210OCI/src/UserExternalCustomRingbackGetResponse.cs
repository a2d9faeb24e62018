namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserExternalCustomRingbackGetResponse : OCIDataResponse {
        
        private bool isActiveField;
        
        private ExternalCustomRingbackSettingLevel useSettingLevelField;
        
        private string sipRequestURIField;
        
        /// <remarks/>
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public ExternalCustomRingbackSettingLevel useSettingLevel {
            get {
                return this.useSettingLevelField;
            }
            set {
                this.useSettingLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sipRequestURI {
            get {
                return this.sipRequestURIField;
            }
            set {
                this.sipRequestURIField = value;
            }
        }
    }
}
