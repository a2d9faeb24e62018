using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///The time range to filter Enhanced Call Log entries by.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnhancedCallLogsTimeRange {
        private System.DateTime startDateTimeField;
        
        private System.DateTime endDateTimeField;
        
        /// <remarks/>
        public System.DateTime startDateTime {
            get {
                return this.startDateTimeField;
            }
            set {
                this.startDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime endDateTime {
            get {
                return this.endDateTimeField;
            }
            set {
                this.endDateTimeField = value;
            }
        }
    }
}
