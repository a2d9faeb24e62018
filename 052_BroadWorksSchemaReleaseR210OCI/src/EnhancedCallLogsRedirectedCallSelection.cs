using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]

    public partial class EnhancedCallLogsRedirectedCallSelection {
        
        private bool redirectedCallField;
        
        private ServiceInvocationDisposition[] redirectTypeField;

        /// <remarks/>
        public bool redirectedCall {
            get {
                return this.redirectedCallField;
            }
            set {
                this.redirectedCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("redirectType")]
        public ServiceInvocationDisposition[] redirectType {
            get {
                return this.redirectTypeField;
            }
            set {
                this.redirectTypeField = value;
            }
        }
    }
}
