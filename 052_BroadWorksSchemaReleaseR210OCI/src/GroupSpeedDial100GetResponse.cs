namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <comment>
    /// Response to GroupSpeedDial100GetRequest.
    /// </comment>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupSpeedDial100GetResponse : OCIDataResponse {
        
        private string prefixField;
        
        /// <comment>
        /// Prefix for the speed dial numbers entered by the user.
        /// </comment>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string prefix {
            get {
                return this.prefixField;
            }
            set {
                this.prefixField = value;
            }
        }
    }
}
