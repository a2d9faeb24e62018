namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCommunicationBarringDigitPatternCriteriaGetPatternListResponse : OCIDataResponse {
        
        private string[] matchDigitPatternField;
        
        [System.Xml.Serialization.XmlElementAttribute("matchDigitPattern", DataType="token")]
        public string[] matchDigitPattern {
            get {
                return this.matchDigitPatternField;
            }
            set {
                this.matchDigitPatternField = value;
            }
        }
    }
}
