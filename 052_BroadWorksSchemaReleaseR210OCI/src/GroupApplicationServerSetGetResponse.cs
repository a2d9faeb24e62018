namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupApplicationServerSetGetResponse : OCIDataResponse {
        private string applicationServerSetNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string applicationServerSetName {
            get {
                return this.applicationServerSetNameField;
            }
            set {
                this.applicationServerSetNameField = value;
            }
        }
    }
}
