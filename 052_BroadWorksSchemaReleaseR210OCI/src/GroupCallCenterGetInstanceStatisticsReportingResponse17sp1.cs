namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterGetInstanceStatisticsReportingResponse17sp1 : OCIDataResponse {
        
        private bool generateDailyReportField;
        
        private int collectionPeriodMinutesField;
        
        private string reportingEmailAddress1Field;
        
        private string reportingEmailAddress2Field;
        
        private CallCenterStatisticsSource17sp1 statisticsSourceField;
        
        /// <remarks/>
        public bool generateDailyReport {
            get {
                return this.generateDailyReportField;
            }
            set {
                this.generateDailyReportField = value;
            }
        }
        
        /// <remarks/>
        public int collectionPeriodMinutes {
            get {
                return this.collectionPeriodMinutesField;
            }
            set {
                this.collectionPeriodMinutesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string reportingEmailAddress1 {
            get {
                return this.reportingEmailAddress1Field;
            }
            set {
                this.reportingEmailAddress1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string reportingEmailAddress2 {
            get {
                return this.reportingEmailAddress2Field;
            }
            set {
                this.reportingEmailAddress2Field = value;
            }
        }
        
        /// <remarks/>
        public CallCenterStatisticsSource17sp1 statisticsSource {
            get {
                return this.statisticsSourceField;
            }
            set {
                this.statisticsSourceField = value;
            }
        }
    }
}
