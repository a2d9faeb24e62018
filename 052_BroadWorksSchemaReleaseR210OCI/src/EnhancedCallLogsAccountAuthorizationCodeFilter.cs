using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///Enhanced Call Logs Service User Filter Profile
    ///accountAuthorizationCode filter element.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnhancedCallLogsAccountAuthorizationCodeFilter {
		private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("accountAuthorizationCode", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("callsWithCodes", typeof(bool))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
