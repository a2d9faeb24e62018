namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSMPPGetResponse : OCIDataResponse
    {
        private string primarySMPPServerNetAddressField;

        private int primarySMPPPortField;

        private string secondarySMPPServerNetAddressField;

        private int secondarySMPPPortField;

        private string systemIdField;

        private string passwordField;

        private SMPPVersion versionField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string primarySMPPServerNetAddress
        {
            get
            {
                return this.primarySMPPServerNetAddressField;
            }
            set
            {
                this.primarySMPPServerNetAddressField = value;
            }
        }

        public int primarySMPPPort
        {
            get
            {
                return this.primarySMPPPortField;
            }
            set
            {
                this.primarySMPPPortField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string secondarySMPPServerNetAddress
        {
            get
            {
                return this.secondarySMPPServerNetAddressField;
            }
            set
            {
                this.secondarySMPPServerNetAddressField = value;
            }
        }

        public int secondarySMPPPort
        {
            get
            {
                return this.secondarySMPPPortField;
            }
            set
            {
                this.secondarySMPPPortField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string systemId
        {
            get
            {
                return this.systemIdField;
            }
            set
            {
                this.systemIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string password
        {
            get
            {
                return this.passwordField;
            }
            set
            {
                this.passwordField = value;
            }
        }

        public SMPPVersion version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }
    }
}
