namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <summary>
    /// Response to GroupCallCenterCurrentAndPastCallCenterGetListRequest. Returns the current and past call center ids as service user ids.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterCurrentAndPastCallCenterGetListResponse : OCIDataResponse {

        private string[] serviceUserIdField;

        private string[] deletedServiceUserIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("serviceUserId", DataType="token")]
        public string[] serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("deletedServiceUserId", DataType="token")]
        public string[] deletedServiceUserId {
            get {
                return this.deletedServiceUserIdField;
            }
            set {
                this.deletedServiceUserIdField = value;
            }
        }
    }
}
