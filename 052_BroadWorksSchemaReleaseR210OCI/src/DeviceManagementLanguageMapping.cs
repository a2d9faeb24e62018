namespace BroadWorksSchema.Release.R21_0.OCI {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeviceManagementLanguageMapping {
        
        private string broadWorksLanguageField;
        
        private string deviceLanguageField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string broadWorksLanguage {
            get {
                return this.broadWorksLanguageField;
            }
            set {
                this.broadWorksLanguageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string deviceLanguage {
            get {
                return this.deviceLanguageField;
            }
            set {
                this.deviceLanguageField = value;
            }
        }
    }
}
