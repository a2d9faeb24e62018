namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemGroupNightForwardingModifyRequest : OCIRequest {
        private bool nightForwardGroupCallsWithinEnterpriseField;

        private bool nightForwardGroupCallsWithinEnterpriseFieldSpecified;

        /// <remarks/>
        public bool nightForwardGroupCallsWithinEnterprise {
            get {
                return this.nightForwardGroupCallsWithinEnterpriseField;
            }
            set {
                this.nightForwardGroupCallsWithinEnterpriseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nightForwardGroupCallsWithinEnterpriseSpecified {
            get {
                return this.nightForwardGroupCallsWithinEnterpriseFieldSpecified;
            }
            set {
                this.nightForwardGroupCallsWithinEnterpriseFieldSpecified = value;
            }
        }
    }
}
