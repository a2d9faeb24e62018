namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemAdviceOfChargeModifyRequest19sp1 : OCIRequest {
        
        private int delayBetweenNotificationSecondsField;
        
        private bool delayBetweenNotificationSecondsFieldSpecified;
        
        private AdviceOfChargeIncomingAocHandling incomingAocHandlingField;
        
        private bool incomingAocHandlingFieldSpecified;
        
        private bool useOCSEnquiryField;
        
        private bool useOCSEnquiryFieldSpecified;
        
        private AdviceOfChargeOCSEnquiryType oCSEnquiryTypeField;
        
        private bool oCSEnquiryTypeFieldSpecified;
        
        /// <remarks/>
        public int delayBetweenNotificationSeconds {
            get {
                return this.delayBetweenNotificationSecondsField;
            }
            set {
                this.delayBetweenNotificationSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delayBetweenNotificationSecondsSpecified {
            get {
                return this.delayBetweenNotificationSecondsFieldSpecified;
            }
            set {
                this.delayBetweenNotificationSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public AdviceOfChargeIncomingAocHandling incomingAocHandling {
            get {
                return this.incomingAocHandlingField;
            }
            set {
                this.incomingAocHandlingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomingAocHandlingSpecified {
            get {
                return this.incomingAocHandlingFieldSpecified;
            }
            set {
                this.incomingAocHandlingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool useOCSEnquiry {
            get {
                return this.useOCSEnquiryField;
            }
            set {
                this.useOCSEnquiryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useOCSEnquirySpecified {
            get {
                return this.useOCSEnquiryFieldSpecified;
            }
            set {
                this.useOCSEnquiryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public AdviceOfChargeOCSEnquiryType OCSEnquiryType {
            get {
                return this.oCSEnquiryTypeField;
            }
            set {
                this.oCSEnquiryTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OCSEnquiryTypeSpecified {
            get {
                return this.oCSEnquiryTypeFieldSpecified;
            }
            set {
                this.oCSEnquiryTypeFieldSpecified = value;
            }
        }
    }
}
