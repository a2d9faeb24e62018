using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemDeviceTypeGetRequest16sp1 : OCIRequest {
        
        private string deviceTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
    }
}
