namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVirtualOnNetCallTypeAddRequest : OCIRequest {
        
        private string virtualOnNetCallTypeNameField;
        
        private string virtualOnNetCallTypeCdrValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string virtualOnNetCallTypeName {
            get {
                return this.virtualOnNetCallTypeNameField;
            }
            set {
                this.virtualOnNetCallTypeNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string virtualOnNetCallTypeCdrValue {
            get {
                return this.virtualOnNetCallTypeCdrValueField;
            }
            set {
                this.virtualOnNetCallTypeCdrValueField = value;
            }
        }
    }
}
