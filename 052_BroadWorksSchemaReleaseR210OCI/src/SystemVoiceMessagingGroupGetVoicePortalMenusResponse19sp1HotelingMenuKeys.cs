namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Schema;
    
    
    /// <summary>
    ///This class stores the key map for the Hoteling menu.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1HotelingMenuKeys {
        
        private string checkHostStatusField;
        
        private string associateWithHostField;
        
        private string disassociateFromHostField;
        
        private string disassociateFromRemoteHostField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <summary>
        ///The key for the Check Host Status function.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string checkHostStatus {
            get {
                return this.checkHostStatusField;
            }
            set {
                this.checkHostStatusField = value;
            }
        }
        
        /// <summary>
        ///The key for the Associate with Host function.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string associateWithHost {
            get {
                return this.associateWithHostField;
            }
            set {
                this.associateWithHostField = value;
            }
        }
        
        /// <summary>
        ///The key for the Disassociate from Host function.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string disassociateFromHost {
            get {
                return this.disassociateFromHostField;
            }
            set {
                this.disassociateFromHostField = value;
            }
        }
        
        /// <summary>
        ///The key for the Disassociate from Remote Host function.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string disassociateFromRemoteHost {
            get {
                return this.disassociateFromRemoteHostField;
            }
            set {
                this.disassociateFromRemoteHostField = value;
            }
        }
        
        /// <summary>
        ///The key for Return to the Previous menu.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string returnToPreviousMenu {
            get {
                return this.returnToPreviousMenuField;
            }
            set {
                this.returnToPreviousMenuField = value;
            }
        }
        
        /// <summary>
        ///The key for the Repeat Menu.
        /// </summary>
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
