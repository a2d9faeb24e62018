using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
        
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19HotelingMenuKeys {
        private string checkHostStatusField;
        private string associateWithHostField;
        private string disassociateFromHostField;
        private string disassociateFromRemoteHostField;
        private string returnToPreviousMenuField;
        private string repeatMenuField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string checkHostStatus
        {
            get
            {
                return this.checkHostStatusField;
            }
            set
            {
                this.checkHostStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string associateWithHost
        {
            get
            {
                return this.associateWithHostField;
            }
            set
            {
                this.associateWithHostField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string disassociateFromHost
        {
            get
            {
                return this.disassociateFromHostField;
            }
            set
            {
                this.disassociateFromHostField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string disassociateFromRemoteHost
        {
            get
            {
                return this.disassociateFromRemoteHostField;
            }
            set
            {
                this.disassociateFromRemoteHostField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string returnToPreviousMenu
        {
            get
            {
                return this.returnToPreviousMenuField;
            }
            set
            {
                this.returnToPreviousMenuField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string repeatMenu
        {
            get
            {
                return this.repeatMenuField;
            }
            set
            {
                this.repeatMenuField = value;
            }
        }
    }
}
