namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemOutgoingCallingPlanCallTypeGetListResponse : OCIDataResponse {
        
        private OutgoingCallingPlanCallType[] callTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("callType")]
        public OutgoingCallingPlanCallType[] callType {
            get {
                return this.callTypeField;
            }
            set {
                this.callTypeField = value;
            }
        }
    }
}
