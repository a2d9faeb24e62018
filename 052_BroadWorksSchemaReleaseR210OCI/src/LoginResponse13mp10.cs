using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LoginResponse13mp10 : OCIDataResponse {
        
        private LoginType loginTypeField;
        
        private string localeField;
        
        private string encodingField;

        public LoginType loginType {
            get {
                return this.loginTypeField;
            }
            set {
                this.loginTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKEN")]
        public string locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string encoding {
            get {
                return this.encodingField;
            }
            set {
                this.encodingField = value;
            }
        }
    }
}
