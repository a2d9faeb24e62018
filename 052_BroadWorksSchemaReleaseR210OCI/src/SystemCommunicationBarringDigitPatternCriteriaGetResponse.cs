namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCommunicationBarringDigitPatternCriteriaGetResponse : OCIDataResponse {
        
        private string descriptionField;
        
        private string[] digitPatternField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("digitPattern", DataType="token")]
        public string[] digitPattern {
            get {
                return this.digitPatternField;
            }
            set {
                this.digitPatternField = value;
            }
        }
    }
}
