namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCodecGetListResponse : OCIDataResponse {
        
        private Codec[] codecField;
        
        [System.Xml.Serialization.XmlElementAttribute("codec")]
        public Codec[] codec {
            get {
                return this.codecField;
            }
            set {
                this.codecField = value;
            }
        }
    }
}
