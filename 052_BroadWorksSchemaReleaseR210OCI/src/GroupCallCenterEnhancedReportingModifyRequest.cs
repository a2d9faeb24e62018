namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterEnhancedReportingModifyRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private CallCenterReportServerChoice reportingServerField;
        
        private bool reportingServerFieldSpecified;
        
        private CallCenterReportWebStatisticsSource webStatisticSourceField;
        
        private bool webStatisticSourceFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterReportServerChoice reportingServer {
            get {
                return this.reportingServerField;
            }
            set {
                this.reportingServerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportingServerSpecified {
            get {
                return this.reportingServerFieldSpecified;
            }
            set {
                this.reportingServerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterReportWebStatisticsSource webStatisticSource {
            get {
                return this.webStatisticSourceField;
            }
            set {
                this.webStatisticSourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool webStatisticSourceSpecified {
            get {
                return this.webStatisticSourceFieldSpecified;
            }
            set {
                this.webStatisticSourceFieldSpecified = value;
            }
        }
    }
}
