namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <summary>
    /// Response to GroupCallCenterEnhancedReportingBrandingGetRequest.
    /// Contains the Call Center Enhanced Reporting Branding options. The customized branding file is indicated by its description.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterEnhancedReportingBrandingGetResponse : OCIDataResponse {

        private CallCenterEnhancedReportingBrandingChoice brandingChoiceField;

        private string brandingFileDescriptionField;

        /// <remarks/>
        public CallCenterEnhancedReportingBrandingChoice brandingChoice {
            get {
                return this.brandingChoiceField;
            }
            set {
                this.brandingChoiceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string brandingFileDescription {
            get {
                return this.brandingFileDescriptionField;
            }
            set {
                this.brandingFileDescriptionField = value;
            }
        }
    }
}
