namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserEnhancedCallLogsGetListResponse16 : OCIDataResponse {
        private int totalNumberOfRowsField;

        private MixedCallLogsEntry[] callLogField;

        /// <remarks/>
        public int totalNumberOfRows {
            get {
                return this.totalNumberOfRowsField;
            }
            set {
                this.totalNumberOfRowsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("callLog")]
        public MixedCallLogsEntry[] callLog {
            get {
                return this.callLogField;
            }
            set {
                this.callLogField = value;
            }
        }
    }
}
