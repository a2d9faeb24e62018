namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <summary>
    /// Response to the GroupCallCenterBouncedCallGetRequest17.
    /// Contains the Call Center's bounced call options.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterBouncedCallGetResponse17 : OCIDataResponse {

        private bool isActiveField;

        private int numberOfRingsBeforeBouncingCallField;

        private bool enableTransferField;

        private bool enableTransferFieldSpecified;

        private string transferPhoneNumberField;

        private bool bounceCallWhenAgentUnavailableField;

        private bool alertCallCenterCallOnHoldField;

        private int alertCallCenterCallOnHoldSecondsField;

        private bool bounceCallCenterCallOnHoldField;

        private int bounceCallCenterCallOnHoldSecondsField;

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
        public int numberOfRingsBeforeBouncingCall {
            get {
                return this.numberOfRingsBeforeBouncingCallField;
            }
            set {
                this.numberOfRingsBeforeBouncingCallField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        public bool alertCallCenterCallOnHold {
            get {
                return this.alertCallCenterCallOnHoldField;
            }
            set {
                this.alertCallCenterCallOnHoldField = value;
            }
        }

        /// <remarks/>
        public int alertCallCenterCallOnHoldSeconds {
            get {
                return this.alertCallCenterCallOnHoldSecondsField;
            }
            set {
                this.alertCallCenterCallOnHoldSecondsField = value;
            }
        }

        /// <remarks/>
        public bool bounceCallCenterCallOnHold {
            get {
                return this.bounceCallCenterCallOnHoldField;
            }
            set {
                this.bounceCallCenterCallOnHoldField = value;
            }
        }

        /// <remarks/>
        public int bounceCallCenterCallOnHoldSeconds {
            get {
                return this.bounceCallCenterCallOnHoldSecondsField;
            }
            set {
                this.bounceCallCenterCallOnHoldSecondsField = value;
            }
        }
    }
}
