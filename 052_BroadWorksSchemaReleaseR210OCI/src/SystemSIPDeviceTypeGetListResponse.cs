namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSIPDeviceTypeGetListResponse : OCIDataResponse {
        
        private OCITable deviceTypeTableField;
        
        /// <remarks/>
        public OCITable deviceTypeTable {
            get {
                return this.deviceTypeTableField;
            }
            set {
                this.deviceTypeTableField = value;
            }
        }
    }
}
