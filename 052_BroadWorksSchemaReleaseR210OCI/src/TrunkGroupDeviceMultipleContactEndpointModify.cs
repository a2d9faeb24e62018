namespace BroadWorksSchema.Release.R21_0.OCI {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TrunkGroupDeviceMultipleContactEndpointModify {
        
        private string nameField;
        
        private string linePortField;
        
        private string[] contactListField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string linePort {
            get {
                return this.linePortField;
            }
            set {
                this.linePortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("contact", DataType="token", IsNullable=false)]
        public string[] contactList {
            get {
                return this.contactListField;
            }
            set {
                this.contactListField = value;
            }
        }
    }
}
