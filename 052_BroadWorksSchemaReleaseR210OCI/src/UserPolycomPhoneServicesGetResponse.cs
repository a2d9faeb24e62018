namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserPolycomPhoneServicesGetResponse : OCIDataResponse {
        
        private bool integratePhoneDirectoryWithBroadWorksField;
        
        private bool includeUserPersonalPhoneListInDirectoryField;
        
        private bool includeGroupCustomContactDirectoryInDirectoryField;
        
        private string groupCustomContactDirectoryField;
        
        /// <remarks/>
        public bool integratePhoneDirectoryWithBroadWorks {
            get {
                return this.integratePhoneDirectoryWithBroadWorksField;
            }
            set {
                this.integratePhoneDirectoryWithBroadWorksField = value;
            }
        }
        
        /// <remarks/>
        public bool includeUserPersonalPhoneListInDirectory {
            get {
                return this.includeUserPersonalPhoneListInDirectoryField;
            }
            set {
                this.includeUserPersonalPhoneListInDirectoryField = value;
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
