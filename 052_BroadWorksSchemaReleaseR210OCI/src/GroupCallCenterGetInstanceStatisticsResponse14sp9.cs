namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterGetInstanceStatisticsResponse14sp9 : OCIDataResponse {
        
        private CallCenterStatisticsRange statisticsRangeField;
        
        private CallCenterQueueStatistics14sp9 queueStatisticsField;
        
        private CallCenterAgentStatistics14sp9[] agentStatisticsField;
        
        /// <remarks/>
        public CallCenterStatisticsRange statisticsRange {
            get {
                return this.statisticsRangeField;
            }
            set {
                this.statisticsRangeField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterQueueStatistics14sp9 queueStatistics {
            get {
                return this.queueStatisticsField;
            }
            set {
                this.queueStatisticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("agentStatistics")]
        public CallCenterAgentStatistics14sp9[] agentStatistics {
            get {
                return this.agentStatisticsField;
            }
            set {
                this.agentStatisticsField = value;
            }
        }
    }
}
