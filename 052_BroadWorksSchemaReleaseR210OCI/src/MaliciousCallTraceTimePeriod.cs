#pragma warning disable 1587
#region Generated Code 

namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public partial class MaliciousCallTraceTimePeriod {
        
        private System.DateTime startDateTimeField;
        
        private System.DateTime stopDateTimeField;
        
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
        public System.DateTime stopDateTime {
            get {
                return this.stopDateTimeField;
            }
            set {
                this.stopDateTimeField = value;
            }
        }
    }
}

#endregion
#pragma warning restore 1591
