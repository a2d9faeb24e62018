using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///Response controls for pagination of enhanced call logs entries.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnhancedCallLogsResponsePagingControl {
        private int responseStartIndexField;
        
        private int responsePageSizeField;
        
        /// <remarks/>
        public int responseStartIndex {
            get {
                return this.responseStartIndexField;
            }
            set {
                this.responseStartIndexField = value;
            }
        }
        
        /// <remarks/>
        public int responsePageSize {
            get {
                return this.responsePageSizeField;
            }
            set {
                this.responsePageSizeField = value;
            }
        }
    }
}
