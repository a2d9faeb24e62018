using System.Xml.Serialization;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.CodeDom.Compiler;

namespace BroadWorksSchema.Release.R21_0.OCI {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCallCenterGetAvailableDNISListResponse : OCIDataResponse {
        
        private DNISKey[] availableDNISField;
        
        [System.Xml.Serialization.XmlElementAttribute("availableDNIS")]
        public DNISKey[] availableDNIS {
            get {
                return this.availableDNISField;
            }
            set {
                this.availableDNISField = value;
            }
        }
    }
}
