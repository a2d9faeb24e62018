namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnterpriseCallCenterEnhancedReportingGetResponse : OCIDataResponse {
        
        private CallCenterReportServerChoice reportingServerField;
        
        private CallCenterReportWebStatisticsSource webStatisticSourceField;
        
        public CallCenterReportServerChoice reportingServer {
            get {
                return this.reportingServerField;
            }
            set {
                this.reportingServerField = value;
            }
        }
        
        public CallCenterReportWebStatisticsSource webStatisticSource {
            get {
                return this.webStatisticSourceField;
            }
            set {
                this.webStatisticSourceField = value;
            }
        }
    }
}
