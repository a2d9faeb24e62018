namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemShInterfaceParametersModifyRequest17 : OCIRequest {
        private string hssRealmField;
        
        private int publicIdentityRefreshDelaySecondsField;
        
        private bool publicIdentityRefreshDelaySecondsFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string hssRealm {
            get {
                return this.hssRealmField;
            }
            set {
                this.hssRealmField = value;
            }
        }

        /// <remarks/>
        public int publicIdentityRefreshDelaySeconds {
            get {
                return this.publicIdentityRefreshDelaySecondsField;
            }
            set {
                this.publicIdentityRefreshDelaySecondsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publicIdentityRefreshDelaySecondsSpecified {
            get {
                return this.publicIdentityRefreshDelaySecondsFieldSpecified;
            }
            set {
                this.publicIdentityRefreshDelaySecondsFieldSpecified = value;
            }
        }
    }
}
