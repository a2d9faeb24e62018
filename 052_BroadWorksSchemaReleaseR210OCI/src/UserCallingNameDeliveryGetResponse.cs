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
    public class UserCallingNameDeliveryGetResponse : OCIDataResponse {
        
        private bool isActiveForExternalCallsField;
        
        private bool isActiveForInternalCallsField;
        
        public bool isActiveForExternalCalls {
            get {
                return this.isActiveForExternalCallsField;
            }
            set {
                this.isActiveForExternalCallsField = value;
            }
        }
        
        public bool isActiveForInternalCalls {
            get {
                return this.isActiveForInternalCallsField;
            }
            set {
                this.isActiveForInternalCallsField = value;
            }
        }
    }
}
