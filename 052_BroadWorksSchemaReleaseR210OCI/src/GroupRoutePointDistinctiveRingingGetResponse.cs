namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointDistinctiveRingingGetResponse : OCIDataResponse {
        
        private bool enableDistinctiveRingingField;
        
        private RingPattern distinctiveRingingRingPatternField;
        
        private RingPattern distinctiveRingingForceDeliveryRingPatternField;
        
        /// <remarks/>
        public bool enableDistinctiveRinging {
            get {
                return this.enableDistinctiveRingingField;
            }
            set {
                this.enableDistinctiveRingingField = value;
            }
        }
        
        /// <remarks/>
        public RingPattern distinctiveRingingRingPattern {
            get {
                return this.distinctiveRingingRingPatternField;
            }
            set {
                this.distinctiveRingingRingPatternField = value;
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
    }
}
