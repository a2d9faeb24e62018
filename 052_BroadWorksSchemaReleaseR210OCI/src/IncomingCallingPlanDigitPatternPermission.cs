#pragma warning disable 1587
#region Generated Code 

namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public partial class IncomingCallingPlanDigitPatternPermission {
        
        private string digitPatternNameField;
        
        private bool allowField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string digitPatternName {
            get {
                return this.digitPatternNameField;
            }
            set {
                this.digitPatternNameField = value;
            }
        }
        
        /// <remarks/>
        public bool allow {
            get {
                return this.allowField;
            }
            set {
                this.allowField = value;
            }
        }
    }
}

#endregion
#pragma warning restore 1591
