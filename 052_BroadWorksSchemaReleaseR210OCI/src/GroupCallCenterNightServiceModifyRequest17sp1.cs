namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterNightServiceModifyRequest17sp1 : OCIRequest {
        
        private string serviceUserIdField;
        
        private CallCenterScheduledServiceAction actionField;
        
        private bool actionFieldSpecified;
        
        private TimeSchedule businessHoursField;
        
        private bool forceNightServiceField;
        
        private bool forceNightServiceFieldSpecified;
        
        private bool allowManualOverrideViaFACField;
        
        private bool allowManualOverrideViaFACFieldSpecified;
        
        private string transferPhoneNumberField;
        
        private bool playAnnouncementBeforeActionField;
        
        private bool playAnnouncementBeforeActionFieldSpecified;
        
        private ExtendedFileResourceSelection audioMessageSelectionField;
        
        private bool audioMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify audioUrlListField;
        
        private CallCenterAnnouncementFileListModify audioFileListField;
        
        private ExtendedFileResourceSelection videoMessageSelectionField;
        
        private bool videoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify videoUrlListField;
        
        private CallCenterAnnouncementFileListModify videoFileListField;
        
        private CallCenterManualNightServiceAnnouncementMode manualAnnouncementModeField;
        
        private bool manualAnnouncementModeFieldSpecified;
        
        private ExtendedFileResourceSelection manualAudioMessageSelectionField;
        
        private bool manualAudioMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify manualAudioUrlListField;
        
        private CallCenterAnnouncementFileListModify manualAudioFileListField;
        
        private ExtendedFileResourceSelection manualVideoMessageSelectionField;
        
        private bool manualVideoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify manualVideoUrlListField;
        
        private CallCenterAnnouncementFileListModify manualVideoFileListField;
        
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
        public CallCenterScheduledServiceAction action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool actionSpecified {
            get {
                return this.actionFieldSpecified;
            }
            set {
                this.actionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TimeSchedule businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
            }
        }
        
        /// <remarks/>
        public bool forceNightService {
            get {
                return this.forceNightServiceField;
            }
            set {
                this.forceNightServiceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceNightServiceSpecified {
            get {
                return this.forceNightServiceFieldSpecified;
            }
            set {
                this.forceNightServiceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool allowManualOverrideViaFAC {
            get {
                return this.allowManualOverrideViaFACField;
            }
            set {
                this.allowManualOverrideViaFACField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowManualOverrideViaFACSpecified {
            get {
                return this.allowManualOverrideViaFACFieldSpecified;
            }
            set {
                this.allowManualOverrideViaFACFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string transferPhoneNumber {
            get {
                return this.transferPhoneNumberField;
            }
            set {
                this.transferPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool playAnnouncementBeforeAction {
            get {
                return this.playAnnouncementBeforeActionField;
            }
            set {
                this.playAnnouncementBeforeActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playAnnouncementBeforeActionSpecified {
            get {
                return this.playAnnouncementBeforeActionFieldSpecified;
            }
            set {
                this.playAnnouncementBeforeActionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection audioMessageSelection {
            get {
                return this.audioMessageSelectionField;
            }
            set {
                this.audioMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioMessageSelectionSpecified {
            get {
                return this.audioMessageSelectionFieldSpecified;
            }
            set {
                this.audioMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementURLListModify audioUrlList {
            get {
                return this.audioUrlListField;
            }
            set {
                this.audioUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify audioFileList {
            get {
                return this.audioFileListField;
            }
            set {
                this.audioFileListField = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection videoMessageSelection {
            get {
                return this.videoMessageSelectionField;
            }
            set {
                this.videoMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMessageSelectionSpecified {
            get {
                return this.videoMessageSelectionFieldSpecified;
            }
            set {
                this.videoMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementURLListModify videoUrlList {
            get {
                return this.videoUrlListField;
            }
            set {
                this.videoUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify videoFileList {
            get {
                return this.videoFileListField;
            }
            set {
                this.videoFileListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterManualNightServiceAnnouncementMode manualAnnouncementMode {
            get {
                return this.manualAnnouncementModeField;
            }
            set {
                this.manualAnnouncementModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool manualAnnouncementModeSpecified {
            get {
                return this.manualAnnouncementModeFieldSpecified;
            }
            set {
                this.manualAnnouncementModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection manualAudioMessageSelection {
            get {
                return this.manualAudioMessageSelectionField;
            }
            set {
                this.manualAudioMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool manualAudioMessageSelectionSpecified {
            get {
                return this.manualAudioMessageSelectionFieldSpecified;
            }
            set {
                this.manualAudioMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementURLListModify manualAudioUrlList {
            get {
                return this.manualAudioUrlListField;
            }
            set {
                this.manualAudioUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify manualAudioFileList {
            get {
                return this.manualAudioFileListField;
            }
            set {
                this.manualAudioFileListField = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection manualVideoMessageSelection {
            get {
                return this.manualVideoMessageSelectionField;
            }
            set {
                this.manualVideoMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool manualVideoMessageSelectionSpecified {
            get {
                return this.manualVideoMessageSelectionFieldSpecified;
            }
            set {
                this.manualVideoMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementURLListModify manualVideoUrlList {
            get {
                return this.manualVideoUrlListField;
            }
            set {
                this.manualVideoUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify manualVideoFileList {
            get {
                return this.manualVideoFileListField;
            }
            set {
                this.manualVideoFileListField = value;
            }
        }
    }
}
