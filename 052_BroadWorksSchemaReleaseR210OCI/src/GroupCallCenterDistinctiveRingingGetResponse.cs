namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <summary>
    /// Response to GroupCallCenterDistinctiveRingingGetRequest.
    /// Contains the Call Center's ringing configuration.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterDistinctiveRingingGetResponse : OCIDataResponse {

        private bool distinctiveRingingCallCenterCallsField;

        private RingPattern distinctiveRingingRingPatternForCallCenterField;

        private RingPattern distinctiveRingingForceDeliveryRingPatternField;

        private bool distinctiveRingingForceDeliveryRingPatternFieldSpecified;

        /// <remarks/>
        public bool distinctiveRingingCallCenterCalls {
            get {
                return this.distinctiveRingingCallCenterCallsField;
            }
            set {
                this.distinctiveRingingCallCenterCallsField = value;
            }
        }

        /// <remarks/>
        public RingPattern distinctiveRingingRingPatternForCallCenter {
            get {
                return this.distinctiveRingingRingPatternForCallCenterField;
            }
            set {
                this.distinctiveRingingRingPatternForCallCenterField = value;
            }
        }

        /// <remarks/>
        public RingPattern distinctiveRingingForceDeliveryRingPattern {
            get {
                return this.distinctiveRingingForceDeliveryRingPatternField;
            }
            set {
                this.distinctiveRingingForceDeliveryRingPatternField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool distinctiveRingingForceDeliveryRingPatternSpecified {
            get {
                return this.distinctiveRingingForceDeliveryRingPatternFieldSpecified;
            }
            set {
                this.distinctiveRingingForceDeliveryRingPatternFieldSpecified = value;
            }
        }
    }
}
