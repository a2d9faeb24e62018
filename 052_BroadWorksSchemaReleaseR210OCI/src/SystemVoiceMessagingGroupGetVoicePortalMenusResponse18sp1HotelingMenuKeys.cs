namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1HotelingMenuKeys {
        
        private string checkHostStatusField;
        
        private string associateWithHostField;
        
        private string disassociateFromHostField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string checkHostStatus {
            get {
                return this.checkHostStatusField;
            }
            set {
                this.checkHostStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string associateWithHost {
            get {
                return this.associateWithHostField;
            }
            set {
                this.associateWithHostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string disassociateFromHost {
            get {
                return this.disassociateFromHostField;
            }
            set {
                this.disassociateFromHostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string returnToPreviousMenu {
            get {
                return this.returnToPreviousMenuField;
            }
            set {
                this.returnToPreviousMenuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string repeatMenu {
            get {
                return this.repeatMenuField;
            }
            set {
                this.repeatMenuField = value;
            }
        }
    }
}
