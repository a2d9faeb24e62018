namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <summary>
    /// Response to GroupCallCenterCurrentAndPastDNISGetListRequest. Returns the list of DNIS and past DNIS numbers for the Call Center.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterCurrentAndPastDNISGetListResponse : OCIDataResponse {

        private string[] nameField;

        private string[] deletedNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("name", DataType="token")]
        public string[] name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("deletedName", DataType="token")]
        public string[] deletedName {
            get {
                return this.deletedNameField;
            }
            set {
                this.deletedNameField = value;
            }
        }
    }
}
