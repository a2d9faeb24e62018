namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemShInterfaceParametersModifyRequest : OCIRequest
    {
        
        private string hssRealmField;
        
        private int requestTimeoutSecondsField;
        
        private bool requestTimeoutSecondsFieldSpecified;
        
        private int publicIdentityRefreshDelaySecondsField;
        
        private bool publicIdentityRefreshDelaySecondsFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string hssRealm
        {
            get
            {
                return this.hssRealmField;
            }
            set
            {
                this.hssRealmField = value;
            }
        }
        
        /// <remarks/>
        public int requestTimeoutSeconds
        {
            get
            {
                return this.requestTimeoutSecondsField;
            }
            set
            {
                this.requestTimeoutSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestTimeoutSecondsSpecified
        {
            get
            {
                return this.requestTimeoutSecondsFieldSpecified;
            }
            set
            {
                this.requestTimeoutSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int publicIdentityRefreshDelaySeconds
        {
            get
            {
                return this.publicIdentityRefreshDelaySecondsField;
            }
            set
            {
                this.publicIdentityRefreshDelaySecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicIdentityRefreshDelaySecondsSpecified
        {
            get
            {
                return this.publicIdentityRefreshDelaySecondsFieldSpecified;
            }
            set
            {
                this.publicIdentityRefreshDelaySecondsFieldSpecified = value;
            }
        }
    }
}
