namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseBroadWorksMobileManagerSendCarrierFilesRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string emailToField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string emailTo {
            get {
                return this.emailToField;
            }
            set {
                this.emailToField = value;
            }
        }
    }
}
