namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemAccessDeviceGetUserListResponse21sp1 : OCIDataResponse {
        private OCITable deviceUserTableField;

        /// <remarks/>
        public OCITable deviceUserTable {
            get {
                return this.deviceUserTableField;
            }
            set {
                this.deviceUserTableField = value;
            }
        }
    }
}
