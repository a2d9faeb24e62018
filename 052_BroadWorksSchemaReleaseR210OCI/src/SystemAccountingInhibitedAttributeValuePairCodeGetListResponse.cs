namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemAccountingInhibitedAttributeValuePairCodeGetListResponse : OCIDataResponse {
        private OCITable inhibitedAttributeValuePairCodeTableField;

        /// <remarks/>
        public OCITable inhibitedAttributeValuePairCodeTable {
            get {
                return this.inhibitedAttributeValuePairCodeTableField;
            }
            set {
                this.inhibitedAttributeValuePairCodeTableField = value;
            }
        }
    }
}
