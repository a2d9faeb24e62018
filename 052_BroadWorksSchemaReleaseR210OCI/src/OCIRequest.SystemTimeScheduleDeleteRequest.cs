namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemTimeScheduleDeleteRequest : OCIRequest {
        
        private string timeScheduleNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string timeScheduleName {
            get {
                return this.timeScheduleNameField;
            }
            set {
                this.timeScheduleNameField = value;
            }
        }
    }
}
