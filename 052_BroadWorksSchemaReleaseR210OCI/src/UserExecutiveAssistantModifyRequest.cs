using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserExecutiveAssistantModifyRequest : OCIRequest {
        
        private string userIdField;
        
        private bool enableDivertField;
        
        private bool enableDivertFieldSpecified;
        
        private string divertToPhoneNumberField;
        
        private ExecutiveAssistantOptInStatus[] optInStatusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public bool enableDivert {
            get {
                return this.enableDivertField;
            }
            set {
                this.enableDivertField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDivertSpecified {
            get {
                return this.enableDivertFieldSpecified;
            }
            set {
                this.enableDivertFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string divertToPhoneNumber {
            get {
                return this.divertToPhoneNumberField;
            }
            set {
                this.divertToPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("optInStatus")]
        public ExecutiveAssistantOptInStatus[] optInStatus {
            get {
                return this.optInStatusField;
            }
            set {
                this.optInStatusField = value;
            }
        }
    }
}
