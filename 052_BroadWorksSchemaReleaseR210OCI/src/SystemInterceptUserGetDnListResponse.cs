namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemInterceptUserGetDnListResponse : OCIDataResponse {
        
        private InterceptDNListEntry[] interceptUserListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("interceptUserList")]
        public InterceptDNListEntry[] interceptUserList {
            get {
                return this.interceptUserListField;
            }
            set {
                this.interceptUserListField = value;
            }
        }
    }
}
