namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19MessageDepositMenuKeys {
        
        private string enableMessageDepositField;
        
        private string disableMessageDepositField;
        
        private string listenToMessageDepositStatusField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string enableMessageDeposit {
            get {
                return this.enableMessageDepositField;
            }
            set {
                this.enableMessageDepositField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string disableMessageDeposit {
            get {
                return this.disableMessageDepositField;
            }
            set {
                this.disableMessageDepositField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string listenToMessageDepositStatus {
            get {
                return this.listenToMessageDepositStatusField;
            }
            set {
                this.listenToMessageDepositStatusField = value;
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
