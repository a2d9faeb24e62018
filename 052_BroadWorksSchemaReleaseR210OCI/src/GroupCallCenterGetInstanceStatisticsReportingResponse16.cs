using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    /// <summary>
    /// Response to GroupCallCenterGetInstanceStatisticsReportingRequest16.
    /// </summary>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterGetInstanceStatisticsReportingResponse16 : OCIDataResponse
    {
        
        private bool generateDailyReportField;
        
        private int collectionPeriodMinutesField;
        
        private string reportingEmailAddress1Field;
        
        private string reportingEmailAddress2Field;
        
        private CallCenterStatisticsSource statisticsSourceField;
        
        public bool generateDailyReport {
            get {
                return this.generateDailyReportField;
            }
            set {
                this.generateDailyReportField = value;
            }
        }
        
        public int collectionPeriodMinutes {
            get {
                return this.collectionPeriodMinutesField;
            }
            set {
                this.collectionPeriodMinutesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string reportingEmailAddress1 {
            get {
                return this.reportingEmailAddress1Field;
            }
            set {
                this.reportingEmailAddress1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string reportingEmailAddress2 {
            get {
                return this.reportingEmailAddress2Field;
            }
            set {
                this.reportingEmailAddress2Field = value;
            }
        }
        
        public CallCenterStatisticsSource statisticsSource {
            get {
                return this.statisticsSourceField;
            }
            set {
                this.statisticsSourceField = value;
            }
        }
    }
}
