namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CallCenterAnnouncementDescriptionList {
        
        private string fileDescription1Field;
        
        private string fileDescription2Field;
        
        private string fileDescription3Field;
        
        private string fileDescription4Field;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string fileDescription1 {
            get {
                return this.fileDescription1Field;
            }
            set {
                this.fileDescription1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string fileDescription2 {
            get {
                return this.fileDescription2Field;
            }
            set {
                this.fileDescription2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string fileDescription3 {
            get {
                return this.fileDescription3Field;
            }
            set {
                this.fileDescription3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string fileDescription4 {
            get {
                return this.fileDescription4Field;
            }
            set {
                this.fileDescription4Field = value;
            }
        }
    }
}
