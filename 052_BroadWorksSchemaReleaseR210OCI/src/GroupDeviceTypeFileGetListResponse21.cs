namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupDeviceTypeFileGetListResponse21 : OCIDataResponse {
        
        private OCITable groupDeviceTypeFilesTableField;
        
        private bool groupHasCustomizableDynamicFilesField;
        
        public OCITable groupDeviceTypeFilesTable {
            get {
                return this.groupDeviceTypeFilesTableField;
            }
            set {
                this.groupDeviceTypeFilesTableField = value;
            }
        }
        
        public bool groupHasCustomizableDynamicFiles {
            get {
                return this.groupHasCustomizableDynamicFilesField;
            }
            set {
                this.groupHasCustomizableDynamicFilesField = value;
            }
        }
    }
}
