namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterGetDistinctiveRingingResponse : OCIDataResponse {
        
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
