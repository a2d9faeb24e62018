namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19SendToDistributionListMenuKeys {
        
        private string sendMessageToSelectedDistributionListField;
        
        private string selectDistributionListField;
        
        private string reviewSelectedDistributionListField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sendMessageToSelectedDistributionList {
            get {
                return this.sendMessageToSelectedDistributionListField;
            }
            set {
                this.sendMessageToSelectedDistributionListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string selectDistributionList {
            get {
                return this.selectDistributionListField;
            }
            set {
                this.selectDistributionListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string reviewSelectedDistributionList {
            get {
                return this.reviewSelectedDistributionListField;
            }
            set {
                this.reviewSelectedDistributionListField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
