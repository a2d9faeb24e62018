namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserGroupNightForwardingModifyRequest : OCIRequest {
        private string userIdField;

        private GroupNightForwardingUserServiceActivationMode nightForwardingField;

        private bool nightForwardingFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }

        /// <remarks/>
        public GroupNightForwardingUserServiceActivationMode nightForwarding {
            get {
                return this.nightForwardingField;
            }
            set {
                this.nightForwardingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nightForwardingSpecified {
            get {
                return this.nightForwardingFieldSpecified;
            }
            set {
                this.nightForwardingFieldSpecified = value;
            }
        }
    }
}
