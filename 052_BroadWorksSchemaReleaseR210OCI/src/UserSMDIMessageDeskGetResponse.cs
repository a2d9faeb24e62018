namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSMDIMessageDeskGetResponse : OCIDataResponse {
        
        private bool isActiveField;
        
        private string messageDeskNumberField;
        
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string messageDeskNumber {
            get {
                return this.messageDeskNumberField;
            }
            set {
                this.messageDeskNumberField = value;
            }
        }
    }
}
