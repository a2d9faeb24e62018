namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderIMRNAssignListRequest : OCIRequest {

        private string serviceProviderIdField;

        private string[] imrnField;

        private DNRange[] imrnRangeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("imrn", DataType="token")]
        public string[] imrn {
            get {
                return this.imrnField;
            }
            set {
                this.imrnField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("imrnRange")]
        public DNRange[] imrnRange {
            get {
                return this.imrnRangeField;
            }
            set {
                this.imrnRangeField = value;
            }
        }
    }
}
