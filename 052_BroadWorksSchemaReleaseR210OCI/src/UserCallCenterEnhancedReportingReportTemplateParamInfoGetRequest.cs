using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCallCenterEnhancedReportingReportTemplateParamInfoGetRequest : OCIRequest {
        
        private CallCenterReportTemplateKey reportTemplateField;
        
        /// <remarks/>
        public CallCenterReportTemplateKey reportTemplate {
            get {
                return this.reportTemplateField;
            }
            set {
                this.reportTemplateField = value;
            }
        }
    }
}
