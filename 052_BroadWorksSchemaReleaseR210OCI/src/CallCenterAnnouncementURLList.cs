namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CallCenterAnnouncementURLList {
        
        private string url1Field;
        
        private string url2Field;
        
        private string url3Field;
        
        private string url4Field;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string url1 {
            get {
                return this.url1Field;
            }
            set {
                this.url1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string url2 {
            get {
                return this.url2Field;
            }
            set {
                this.url2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string url3 {
            get {
                return this.url3Field;
            }
            set {
                this.url3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string url4 {
            get {
                return this.url4Field;
            }
            set {
                this.url4Field = value;
            }
        }
    }
}
