namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointBouncedCallModifyRequest : OCIRequest {
        private string serviceUserIdField;

        private bool isActiveField;

        private bool isActiveFieldSpecified;

        private int numberOfRingsBeforeBouncingCallField;

        private bool numberOfRingsBeforeBouncingCallFieldSpecified;

        private bool enableTransferField;

        private bool enableTransferFieldSpecified;

        private string transferPhoneNumberField;

        private bool bounceCallWhenAgentUnavailableField;

        private bool bounceCallWhenAgentUnavailableFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }

        /// <remarks/>
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int numberOfRingsBeforeBouncingCall {
            get {
                return this.numberOfRingsBeforeBouncingCallField;
            }
            set {
                this.numberOfRingsBeforeBouncingCallField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfRingsBeforeBouncingCallSpecified {
            get {
                return this.numberOfRingsBeforeBouncingCallFieldSpecified;
            }
            set {
                this.numberOfRingsBeforeBouncingCallFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool enableTransfer {
            get {
                return this.enableTransferField;
            }
            set {
                this.enableTransferField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableTransferSpecified {
            get {
                return this.enableTransferFieldSpecified;
            }
            set {
                this.enableTransferFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string transferPhoneNumber {
            get {
                return this.transferPhoneNumberField;
            }
            set {
                this.transferPhoneNumberField = value;
            }
        }

        /// <remarks/>
        public bool bounceCallWhenAgentUnavailable {
            get {
                return this.bounceCallWhenAgentUnavailableField;
            }
            set {
                this.bounceCallWhenAgentUnavailableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bounceCallWhenAgentUnavailableSpecified {
            get {
                return this.bounceCallWhenAgentUnavailableFieldSpecified;
            }
            set {
                this.bounceCallWhenAgentUnavailableFieldSpecified = value;
            }
        }
    }
}
