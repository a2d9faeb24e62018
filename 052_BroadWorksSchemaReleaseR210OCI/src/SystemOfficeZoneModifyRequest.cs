namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemOfficeZoneModifyRequest : OCIRequest {
        
        private string officeZoneNameField;
        
        private string newOfficeZoneNameField;
        
        private string descriptionField;
        
        private string[] replacementZoneListField;
        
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
        public string newOfficeZoneName {
            get {
                return this.newOfficeZoneNameField;
            }
            set {
                this.newOfficeZoneNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("zoneName", DataType="token", IsNullable=false)]
        public string[] replacementZoneList {
            get {
                return this.replacementZoneListField;
            }
            set {
                this.replacementZoneListField = value;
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
