namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifyInstanceStatisticsReportingRequest17sp1 : OCIRequest {
        
        private string serviceUserIdField;
        
        private bool generateDailyReportField;
        
        private bool generateDailyReportFieldSpecified;
        
        private int collectionPeriodMinutesField;
        
        private bool collectionPeriodMinutesFieldSpecified;
        
        private string reportingEmailAddress1Field;
        
        private string reportingEmailAddress2Field;
        
        private CallCenterStatisticsSource17sp1 statisticsSourceField;
        
        private bool statisticsSourceFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool generateDailyReportSpecified {
            get {
                return this.generateDailyReportFieldSpecified;
            }
            set {
                this.generateDailyReportFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool collectionPeriodMinutesSpecified {
            get {
                return this.collectionPeriodMinutesFieldSpecified;
            }
            set {
                this.collectionPeriodMinutesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string reportingEmailAddress1 {
            get {
                return this.reportingEmailAddress1Field;
            }
            set {
                this.reportingEmailAddress1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statisticsSourceSpecified {
            get {
                return this.statisticsSourceFieldSpecified;
            }
            set {
                this.statisticsSourceFieldSpecified = value;
            }
        }
    }
}
