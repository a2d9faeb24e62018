namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/> 
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20SendToDistributionListMenuKeys {
        private string sendMessageToSelectedDistributionListField;
        private string selectDistributionListField;
        private string reviewSelectedDistributionListField;
        private string returnToPreviousMenuField;
        private string repeatMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sendMessageToSelectedDistributionList", DataType="token")]
        public string sendMessageToSelectedDistributionList {
            get {
                return this.sendMessageToSelectedDistributionListField;
            }
            set {
                this.sendMessageToSelectedDistributionListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("selectDistributionList", DataType="token")]
        public string selectDistributionList {
            get {
                return this.selectDistributionListField;
            }
            set {
                this.selectDistributionListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("reviewSelectedDistributionList", DataType="token")]
        public string reviewSelectedDistributionList {
            get {
                return this.reviewSelectedDistributionListField;
            }
            set {
                this.reviewSelectedDistributionListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("returnToPreviousMenu", DataType="token")]
        public string returnToPreviousMenu {
            get {
                return this.returnToPreviousMenuField;
            }
            set {
                this.returnToPreviousMenuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("repeatMenu", DataType="token")]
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
