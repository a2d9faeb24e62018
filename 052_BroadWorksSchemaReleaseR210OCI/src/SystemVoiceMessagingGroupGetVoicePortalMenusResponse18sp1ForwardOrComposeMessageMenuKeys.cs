namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1ForwardOrComposeMessageMenuKeys {
        
        private string sendToPersonField;
        
        private string sendToAllGroupMembersField;
        
        private string sendToDistributionListField;
        
        private string changeCurrentIntroductionOrMessageField;
        
        private string listenToCurrentIntroductionOrMessageField;
        
        private string setOrClearUrgentIndicatorField;
        
        private string setOrClearConfidentialIndicatorField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sendToPerson {
            get {
                return this.sendToPersonField;
            }
            set {
                this.sendToPersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sendToAllGroupMembers {
            get {
                return this.sendToAllGroupMembersField;
            }
            set {
                this.sendToAllGroupMembersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sendToDistributionList {
            get {
                return this.sendToDistributionListField;
            }
            set {
                this.sendToDistributionListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string changeCurrentIntroductionOrMessage {
            get {
                return this.changeCurrentIntroductionOrMessageField;
            }
            set {
                this.changeCurrentIntroductionOrMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCurrentIntroductionOrMessage {
            get {
                return this.listenToCurrentIntroductionOrMessageField;
            }
            set {
                this.listenToCurrentIntroductionOrMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string setOrClearUrgentIndicator {
            get {
                return this.setOrClearUrgentIndicatorField;
            }
            set {
                this.setOrClearUrgentIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string setOrClearConfidentialIndicator {
            get {
                return this.setOrClearConfidentialIndicatorField;
            }
            set {
                this.setOrClearConfidentialIndicatorField = value;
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
