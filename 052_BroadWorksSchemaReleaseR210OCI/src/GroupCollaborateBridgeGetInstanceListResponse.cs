namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCollaborateBridgeGetInstanceListResponse : OCIDataResponse {
        private OCITable collaborateBridgeTableField;
        /// <remarks/>
        public OCITable collaborateBridgeTable {
            get {
                return this.collaborateBridgeTableField;
            }
            set {
                this.collaborateBridgeTableField = value;
            }
        }
    }
}
