namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCallTypeGetListResponse : OCIDataResponse {
        
        private SystemCallType[] callTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute("callType")]
        public SystemCallType[] callType {
            get {
                return this.callTypeField;
            }
            set {
                this.callTypeField = value;
            }
        }
    }
}
