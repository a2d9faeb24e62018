using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///Enhanced Call Logs Service User Filter Profile redirectedCall selection element.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnhancedCallLogsRedirectedCallSelection21 {
		
		private bool redirectedCallField;
        
        private ServiceInvocationDisposition21[] redirectTypeField;
        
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
        public ServiceInvocationDisposition21[] redirectType {
            get {
                return this.redirectTypeField;
            }
            set {
                this.redirectTypeField = value;
            }
        }
    }
}
