namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupPolycomPhoneServicesGetResponse : OCIDataResponse {
        
        private bool includeGroupCommonPhoneListInDirectoryField;
        
        private bool includeGroupCustomContactDirectoryInDirectoryField;
        
        private string groupCustomContactDirectoryField;
        
        /// <remarks/>
        public bool includeGroupCommonPhoneListInDirectory {
            get {
                return this.includeGroupCommonPhoneListInDirectoryField;
            }
            set {
                this.includeGroupCommonPhoneListInDirectoryField = value;
            }
        }
        
        /// <remarks/>
        public bool includeGroupCustomContactDirectoryInDirectory {
            get {
                return this.includeGroupCustomContactDirectoryInDirectoryField;
            }
            set {
                this.includeGroupCustomContactDirectoryInDirectoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupCustomContactDirectory {
            get {
                return this.groupCustomContactDirectoryField;
            }
            set {
                this.groupCustomContactDirectoryField = value;
            }
        }
    }
}
