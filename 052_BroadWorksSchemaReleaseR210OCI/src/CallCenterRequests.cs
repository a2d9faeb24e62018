namespace BroadWorksSchema.Release.R21_0.OCI {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifySupervisorListRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private string reportingServerURLField;
        
        private string[] supervisorUserIdListField;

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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string reportingServerURL {
            get {
                return this.reportingServerURLField;
            }
            set {
                this.reportingServerURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("userId", DataType="token", IsNullable=false)]
        public string[] supervisorUserIdList {
            get {
                return this.supervisorUserIdListField;
            }
            set {
                this.supervisorUserIdListField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifyInstanceStatisticsReportingRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private bool clearTodayStatisticsField;
        
        private bool clearTodayStatisticsFieldSpecified;
        
        private bool generateDailyReportField;
        
        private bool generateDailyReportFieldSpecified;
        
        private int collectionPeriodMinutesField;
        
        private bool collectionPeriodMinutesFieldSpecified;
        
        private string reportingEmailAddress1Field;
        
        private string reportingEmailAddress2Field;
        
        public GroupCallCenterModifyInstanceStatisticsReportingRequest() {
            this.clearTodayStatisticsField = true;
        }
        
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
        public bool clearTodayStatistics {
            get {
                return this.clearTodayStatisticsField;
            }
            set {
                this.clearTodayStatisticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clearTodayStatisticsSpecified {
            get {
                return this.clearTodayStatisticsFieldSpecified;
            }
            set {
                this.clearTodayStatisticsFieldSpecified = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifyAnnouncementRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private CallCenterAnnouncementSelection entranceMessageSelectionField;
        
        private bool entranceMessageSelectionFieldSpecified;
        
        private LabeledFileResource entranceMessageAudioFileField;
        
        private LabeledFileResource entranceMessageVideoFileField;
        
        private CallCenterAnnouncementSelection periodicComfortMessageSelectionField;
        
        private bool periodicComfortMessageSelectionFieldSpecified;
        
        private LabeledFileResource periodicComfortMessageAudioFileField;
        
        private LabeledFileResource periodicComfortMessageVideoFileField;
        
        private CallCenterAnnouncementSelection onHoldMessageSelectionField;
        
        private bool onHoldMessageSelectionFieldSpecified;
        
        private LabeledFileResource onHoldMessageAudioFileField;
        
        private LabeledFileResource onHoldMessageVideoFileField;
        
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
        public CallCenterAnnouncementSelection entranceMessageSelection {
            get {
                return this.entranceMessageSelectionField;
            }
            set {
                this.entranceMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entranceMessageSelectionSpecified {
            get {
                return this.entranceMessageSelectionFieldSpecified;
            }
            set {
                this.entranceMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LabeledFileResource entranceMessageAudioFile {
            get {
                return this.entranceMessageAudioFileField;
            }
            set {
                this.entranceMessageAudioFileField = value;
            }
        }
        
        /// <remarks/>
        public LabeledFileResource entranceMessageVideoFile {
            get {
                return this.entranceMessageVideoFileField;
            }
            set {
                this.entranceMessageVideoFileField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementSelection periodicComfortMessageSelection {
            get {
                return this.periodicComfortMessageSelectionField;
            }
            set {
                this.periodicComfortMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodicComfortMessageSelectionSpecified {
            get {
                return this.periodicComfortMessageSelectionFieldSpecified;
            }
            set {
                this.periodicComfortMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LabeledFileResource periodicComfortMessageAudioFile {
            get {
                return this.periodicComfortMessageAudioFileField;
            }
            set {
                this.periodicComfortMessageAudioFileField = value;
            }
        }
        
        /// <remarks/>
        public LabeledFileResource periodicComfortMessageVideoFile {
            get {
                return this.periodicComfortMessageVideoFileField;
            }
            set {
                this.periodicComfortMessageVideoFileField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementSelection onHoldMessageSelection {
            get {
                return this.onHoldMessageSelectionField;
            }
            set {
                this.onHoldMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool onHoldMessageSelectionSpecified {
            get {
                return this.onHoldMessageSelectionFieldSpecified;
            }
            set {
                this.onHoldMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LabeledFileResource onHoldMessageAudioFile {
            get {
                return this.onHoldMessageAudioFileField;
            }
            set {
                this.onHoldMessageAudioFileField = value;
            }
        }
        
        /// <remarks/>
        public LabeledFileResource onHoldMessageVideoFile {
            get {
                return this.onHoldMessageVideoFileField;
            }
            set {
                this.onHoldMessageVideoFileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterGetSupervisorListRequest : OCIRequest {
        
        private string serviceUserIdField;
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterGetInstanceStatisticsRequest13mp8 : OCIRequest {
        
        private string serviceUserIdField;
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterGetInstanceRequest14sp3 : OCIRequest {
        
        private string serviceUserIdField;
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterGetInstanceRequest14 : OCIRequest {
        
        private string serviceUserIdField;
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterGetAnnouncementRequest : OCIRequest {
        
        private string serviceUserIdField;
        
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
    }
}
