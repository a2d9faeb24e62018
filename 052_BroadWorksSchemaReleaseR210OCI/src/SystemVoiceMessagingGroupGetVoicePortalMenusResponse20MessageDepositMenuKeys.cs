namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/> 
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20MessageDepositMenuKeys {
        private string enableMessageDepositField;
        private string disableMessageDepositField;
        private string listenToMessageDepositStatusField;
        private string returnToPreviousMenuField;
        private string repeatMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("enableMessageDeposit", DataType="token")]
        public string enableMessageDeposit {
            get {
                return this.enableMessageDepositField;
            }
            set {
                this.enableMessageDepositField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("disableMessageDeposit", DataType="token")]
        public string disableMessageDeposit {
            get {
                return this.disableMessageDepositField;
            }
            set {
                this.disableMessageDepositField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("listenToMessageDepositStatus", DataType="token")]
        public string listenToMessageDepositStatus {
            get {
                return this.listenToMessageDepositStatusField;
            }
            set {
                this.listenToMessageDepositStatusField = value;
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
