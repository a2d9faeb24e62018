namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemOfficeZoneAddRequest : OCIRequest {
        
        private string officeZoneNameField;
        
        private string descriptionField;
        
        private string[] zoneNameField;
        
        private string primaryZoneNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string officeZoneName {
            get {
                return this.officeZoneNameField;
            }
            set {
                this.officeZoneNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("zoneName", DataType="token")]
        public string[] zoneName {
            get {
                return this.zoneNameField;
            }
            set {
                this.zoneNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string primaryZoneName {
            get {
                return this.primaryZoneNameField;
            }
            set {
                this.primaryZoneNameField = value;
            }
        }
    }
}
