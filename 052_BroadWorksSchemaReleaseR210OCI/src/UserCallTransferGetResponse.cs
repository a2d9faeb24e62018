namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserCallTransferGetResponse : OCIDataResponse {
        
        private bool isRecallActiveField;
        
        private int recallNumberOfRingsField;
        
        private bool useDiversionInhibitorForBlindTransferField;
        
        private bool useDiversionInhibitorForConsultativeCallsField;
        
        /// <remarks/>
        public bool isRecallActive {
            get {
                return this.isRecallActiveField;
            }
            set {
                this.isRecallActiveField = value;
            }
        }
        
        /// <remarks/>
        public int recallNumberOfRings {
            get {
                return this.recallNumberOfRingsField;
            }
            set {
                this.recallNumberOfRingsField = value;
            }
        }
        
        /// <remarks/>
        public bool useDiversionInhibitorForBlindTransfer {
            get {
                return this.useDiversionInhibitorForBlindTransferField;
            }
            set {
                this.useDiversionInhibitorForBlindTransferField = value;
            }
        }
        
        /// <remarks/>
        public bool useDiversionInhibitorForConsultativeCalls {
            get {
                return this.useDiversionInhibitorForConsultativeCallsField;
            }
            set {
                this.useDiversionInhibitorForConsultativeCallsField = value;
            }
        }
    }
}
