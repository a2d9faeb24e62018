namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemBroadWorksReceptionistEnterpriseModifyRequest : OCIRequest {
        private int maxMonitoredUsersField;

        private bool maxMonitoredUsersFieldSpecified;

        /// <remarks/>
        public int maxMonitoredUsers {
            get {
                return this.maxMonitoredUsersField;
            }
            set {
                this.maxMonitoredUsersField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxMonitoredUsersSpecified {
            get {
                return this.maxMonitoredUsersFieldSpecified;
            }
            set {
                this.maxMonitoredUsersFieldSpecified = value;
            }
        }
    }
}
