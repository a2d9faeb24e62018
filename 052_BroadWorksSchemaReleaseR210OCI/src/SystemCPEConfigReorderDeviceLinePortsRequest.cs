namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCPEConfigReorderDeviceLinePortsRequest : OCIRequest {
        
        private string deviceNameField;
        
        private string[] orderedLinePortListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("orderedLinePortList", DataType="token")]
        public string[] orderedLinePortList {
            get {
                return this.orderedLinePortListField;
            }
            set {
                this.orderedLinePortListField = value;
            }
        }
    }
}
