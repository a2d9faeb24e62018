#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifyDNISAnnouncementRequest : OCIRequest {
        
        private DNISKey dnisKeyField;
        
        private bool playEntranceMessageField;

        private bool playEntranceMessageFieldSpecified;

        private bool mandatoryEntranceMessageField;

        private bool mandatoryEntranceMessageFieldSpecified;

        private ExtendedFileResourceSelection entranceAudioMessageSelectionField;

        private bool entranceAudioMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify entranceMessageAudioUrlListField;
        
        private CallCenterAnnouncementFileListModify entranceMessageAudioFileListField;
        
        private ExtendedFileResourceSelection entranceVideoMessageSelectionField;

        private bool entranceVideoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify entranceMessageVideoUrlListField;
        
        private CallCenterAnnouncementFileListModify entranceMessageVideoFileListField;
        
        private bool playPeriodicComfortMessageField;

        private bool playPeriodicComfortMessageFieldSpecified;

        private int timeBetweenComfortMessagesSecondsField;

        private bool timeBetweenComfortMessagesSecondsFieldSpecified;

        private ExtendedFileResourceSelection periodicComfortAudioMessageSelectionField;

        private bool periodicComfortAudioMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify periodicComfortMessageAudioUrlListField;
        
        private CallCenterAnnouncementFileListModify periodicComfortMessageAudioFileListField;
        
        private ExtendedFileResourceSelection periodicComfortVideoMessageSelectionField;

        private bool periodicComfortVideoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify periodicComfortMessageVideoUrlListField;
        
        private CallCenterAnnouncementFileListModify periodicComfortMessageVideoFileListField;
        
        private bool enableMediaOnHoldForQueuedCallsField;

        private bool enableMediaOnHoldForQueuedCallsFieldSpecified;
        
        private CallCenterMediaOnHoldSourceModify17 mediaOnHoldSourceField;
        
        private bool playWhisperMessageField;

        private bool playWhisperMessageFieldSpecified;

        private ExtendedFileResourceSelection whisperAudioMessageSelectionField;

        private bool whisperAudioMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify whisperMessageAudioUrlListField;
        
        private CallCenterAnnouncementFileListModify whisperMessageAudioFileListField;
        
        private ExtendedFileResourceSelection whisperVideoMessageSelectionField;

        private bool whisperVideoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify whisperMessageVideoUrlListField;
        
        private CallCenterAnnouncementFileListModify whisperMessageVideoFileListField;
        
        private EstimatedWaitMessageOptionsModify estimatedWaitMessageOptionsModifyField;
        
        /// <remarks/>
        public DNISKey dnisKey {
            get {
                return this.dnisKeyField;
            }
            set {
                this.dnisKeyField = value;
            }
        }
        
        /// <remarks/>
        public bool playEntranceMessage {
            get {
                return this.playEntranceMessageField;
            }
            set {
                this.playEntranceMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playEntranceMessageSpecified {
            get {
                return this.playEntranceMessageFieldSpecified;
            }
            set {
                this.playEntranceMessageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool mandatoryEntranceMessage {
            get {
                return this.mandatoryEntranceMessageField;
            }
            set {
                this.mandatoryEntranceMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mandatoryEntranceMessageSpecified {
            get {
                return this.mandatoryEntranceMessageFieldSpecified;
            }
            set {
                this.mandatoryEntranceMessageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection entranceAudioMessageSelection {
            get {
                return this.entranceAudioMessageSelectionField;
            }
            set {
                this.entranceAudioMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entranceAudioMessageSelectionSpecified {
            get {
                return this.entranceAudioMessageSelectionFieldSpecified;
            }
            set {
                this.entranceAudioMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementURLListModify entranceMessageAudioUrlList {
            get {
                return this.entranceMessageAudioUrlListField;
            }
            set {
                this.entranceMessageAudioUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify entranceMessageAudioFileList {
            get {
                return this.entranceMessageAudioFileListField;
            }
            set {
                this.entranceMessageAudioFileListField = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection entranceVideoMessageSelection {
            get {
                return this.entranceVideoMessageSelectionField;
            }
            set {
                this.entranceVideoMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entranceVideoMessageSelectionSpecified {
            get {
                return this.entranceVideoMessageSelectionFieldSpecified;
            }
            set {
                this.entranceVideoMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementURLListModify entranceMessageVideoUrlList {
            get {
                return this.entranceMessageVideoUrlListField;
            }
            set {
                this.entranceMessageVideoUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify entranceMessageVideoFileList {
            get {
                return this.entranceMessageVideoFileListField;
            }
            set {
                this.entranceMessageVideoFileListField = value;
            }
        }
        
        /// <remarks/>
        public bool playPeriodicComfortMessage {
            get {
                return this.playPeriodicComfortMessageField;
            }
            set {
                this.playPeriodicComfortMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playPeriodicComfortMessageSpecified {
            get {
                return this.playPeriodicComfortMessageFieldSpecified;
            }
            set {
                this.playPeriodicComfortMessageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int timeBetweenComfortMessagesSeconds {
            get {
                return this.timeBetweenComfortMessagesSecondsField;
            }
            set {
                this.timeBetweenComfortMessagesSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeBetweenComfortMessagesSecondsSpecified {
            get {
                return this.timeBetweenComfortMessagesSecondsFieldSpecified;
            }
            set {
                this.timeBetweenComfortMessagesSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection periodicComfortAudioMessageSelection {
            get {
                return this.periodicComfortAudioMessageSelectionField;
            }
            set {
                this.periodicComfortAudioMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodicComfortAudioMessageSelectionSpecified {
            get {
                return this.periodicComfortAudioMessageSelectionFieldSpecified;
            }
            set {
                this.periodicComfortAudioMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementURLListModify periodicComfortMessageAudioUrlList {
            get {
                return this.periodicComfortMessageAudioUrlListField;
            }
            set {
                this.periodicComfortMessageAudioUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify periodicComfortMessageAudioFileList {
            get {
                return this.periodicComfortMessageAudioFileListField;
            }
            set {
                this.periodicComfortMessageAudioFileListField = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection periodicComfortVideoMessageSelection {
            get {
                return this.periodicComfortVideoMessageSelectionField;
            }
            set {
                this.periodicComfortVideoMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodicComfortVideoMessageSelectionSpecified {
            get {
                return this.periodicComfortVideoMessageSelectionFieldSpecified;
            }
            set {
                this.periodicComfortVideoMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementURLListModify periodicComfortMessageVideoUrlList {
            get {
                return this.periodicComfortMessageVideoUrlListField;
            }
            set {
                this.periodicComfortMessageVideoUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify periodicComfortMessageVideoFileList {
            get {
                return this.periodicComfortMessageVideoFileListField;
            }
            set {
                this.periodicComfortMessageVideoFileListField = value;
            }
        }
        
        /// <remarks/>
        public bool enableMediaOnHoldForQueuedCalls {
            get {
                return this.enableMediaOnHoldForQueuedCallsField;
            }
            set {
                this.enableMediaOnHoldForQueuedCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMediaOnHoldForQueuedCallsSpecified {
            get {
                return this.enableMediaOnHoldForQueuedCallsFieldSpecified;
            }
            set {
                this.enableMediaOnHoldForQueuedCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterMediaOnHoldSourceModify17 mediaOnHoldSource {
            get {
                return this.mediaOnHoldSourceField;
            }
            set {
                this.mediaOnHoldSourceField = value;
            }
        }
        
        /// <remarks/>
        public bool playWhisperMessage {
            get {
                return this.playWhisperMessageField;
            }
            set {
                this.playWhisperMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playWhisperMessageSpecified {
            get {
                return this.playWhisperMessageFieldSpecified;
            }
            set {
                this.playWhisperMessageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection whisperAudioMessageSelection {
            get {
                return this.whisperAudioMessageSelectionField;
            }
            set {
                this.whisperAudioMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool whisperAudioMessageSelectionSpecified {
            get {
                return this.whisperAudioMessageSelectionFieldSpecified;
            }
            set {
                this.whisperAudioMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementURLListModify whisperMessageAudioUrlList {
            get {
                return this.whisperMessageAudioUrlListField;
            }
            set {
                this.whisperMessageAudioUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify whisperMessageAudioFileList {
            get {
                return this.whisperMessageAudioFileListField;
            }
            set {
                this.whisperMessageAudioFileListField = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection whisperVideoMessageSelection {
            get {
                return this.whisperVideoMessageSelectionField;
            }
            set {
                this.whisperVideoMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool whisperVideoMessageSelectionSpecified {
            get {
                return this.whisperVideoMessageSelectionFieldSpecified;
            }
            set {
                this.whisperVideoMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementURLListModify whisperMessageVideoUrlList {
            get {
                return this.whisperMessageVideoUrlListField;
            }
            set {
                this.whisperMessageVideoUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify whisperMessageVideoFileList {
            get {
                return this.whisperMessageVideoFileListField;
            }
            set {
                this.whisperMessageVideoFileListField = value;
            }
        }
        
        /// <remarks/>
        public EstimatedWaitMessageOptionsModify estimatedWaitMessageOptionsModify {
            get {
                return this.estimatedWaitMessageOptionsModifyField;
            }
            set {
                this.estimatedWaitMessageOptionsModifyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifyDistinctiveRingingRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private bool distinctiveRingingCallCenterCallsField;

        private bool distinctiveRingingCallCenterCallsFieldSpecified;

        private RingPattern distinctiveRingingRingPatternForCallCenterField;

        private bool distinctiveRingingRingPatternForCallCenterFieldSpecified;

        private RingPattern distinctiveRingingForceDeliveryRingPatternField;

        private bool distinctiveRingingForceDeliveryRingPatternFieldSpecified;
        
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
        public bool distinctiveRingingCallCenterCalls {
            get {
                return this.distinctiveRingingCallCenterCallsField;
            }
            set {
                this.distinctiveRingingCallCenterCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool distinctiveRingingCallCenterCallsSpecified {
            get {
                return this.distinctiveRingingCallCenterCallsFieldSpecified;
            }
            set {
                this.distinctiveRingingCallCenterCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public RingPattern distinctiveRingingRingPatternForCallCenter {
            get {
                return this.distinctiveRingingRingPatternForCallCenterField;
            }
            set {
                this.distinctiveRingingRingPatternForCallCenterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool distinctiveRingingRingPatternForCallCenterSpecified {
            get {
                return this.distinctiveRingingRingPatternForCallCenterFieldSpecified;
            }
            set {
                this.distinctiveRingingRingPatternForCallCenterFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public RingPattern distinctiveRingingForceDeliveryRingPattern {
            get {
                return this.distinctiveRingingForceDeliveryRingPatternField;
            }
            set {
                this.distinctiveRingingForceDeliveryRingPatternField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool distinctiveRingingForceDeliveryRingPatternSpecified {
            get {
                return this.distinctiveRingingForceDeliveryRingPatternFieldSpecified;
            }
            set {
                this.distinctiveRingingForceDeliveryRingPatternFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifyAnnouncementRequest17 : OCIRequest {
        
        private string serviceUserIdField;
        
        private bool playEntranceMessageField;

        private bool playEntranceMessageFieldSpecified;

        private bool mandatoryEntranceMessageField;

        private bool mandatoryEntranceMessageFieldSpecified;

        private ExtendedFileResourceSelection entranceAudioMessageSelectionField;

        private bool entranceAudioMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify entranceMessageAudioUrlListField;
        
        private CallCenterAnnouncementFileListModify entranceMessageAudioFileListField;
        
        private ExtendedFileResourceSelection entranceVideoMessageSelectionField;

        private bool entranceVideoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify entranceMessageVideoUrlListField;
        
        private CallCenterAnnouncementFileListModify entranceMessageVideoFileListField;
        
        private bool playPeriodicComfortMessageField;

        private bool playPeriodicComfortMessageFieldSpecified;

        private int timeBetweenComfortMessagesSecondsField;

        private bool timeBetweenComfortMessagesSecondsFieldSpecified;

        private ExtendedFileResourceSelection periodicComfortAudioMessageSelectionField;

        private bool periodicComfortAudioMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify periodicComfortMessageAudioUrlListField;
        
        private CallCenterAnnouncementFileListModify periodicComfortMessageAudioFileListField;
        
        private ExtendedFileResourceSelection periodicComfortVideoMessageSelectionField;

        private bool periodicComfortVideoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify periodicComfortMessageVideoUrlListField;
        
        private CallCenterAnnouncementFileListModify periodicComfortMessageVideoFileListField;
        
        private bool enableMediaOnHoldForQueuedCallsField;

        private bool enableMediaOnHoldForQueuedCallsFieldSpecified;
        
        private CallCenterMediaOnHoldSourceModify17 mediaOnHoldSourceField;

        private bool mediaOnHoldUseAlternateSourceForInternalCallsField;

        private bool mediaOnHoldUseAlternateSourceForInternalCallsFieldSpecified;
        
        private CallCenterMediaOnHoldSourceModify17 mediaOnHoldInternalSourceField;
        
        private bool playWhisperMessageField;

        private bool playWhisperMessageFieldSpecified;

        private ExtendedFileResourceSelection whisperAudioMessageSelectionField;

        private bool whisperAudioMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify whisperMessageAudioUrlListField;
        
        private CallCenterAnnouncementFileListModify whisperMessageAudioFileListField;
        
        private ExtendedFileResourceSelection whisperVideoMessageSelectionField;

        private bool whisperVideoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify whisperMessageVideoUrlListField;
        
        private CallCenterAnnouncementFileListModify whisperMessageVideoFileListField;
        
        private EstimatedWaitMessageOptionsModify estimatedWaitMessageOptionsModifyField;
        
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
        public bool playEntranceMessage {
            get {
                return this.playEntranceMessageField;
            }
            set {
                this.playEntranceMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playEntranceMessageSpecified {
            get {
                return this.playEntranceMessageFieldSpecified;
            }
            set {
                this.playEntranceMessageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool mandatoryEntranceMessage {
            get {
                return this.mandatoryEntranceMessageField;
            }
            set {
                this.mandatoryEntranceMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mandatoryEntranceMessageSpecified {
            get {
                return this.mandatoryEntranceMessageFieldSpecified;
            }
            set {
                this.mandatoryEntranceMessageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection entranceAudioMessageSelection {
            get {
                return this.entranceAudioMessageSelectionField;
            }
            set {
                this.entranceAudioMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entranceAudioMessageSelectionSpecified {
            get {
                return this.entranceAudioMessageSelectionFieldSpecified;
            }
            set {
                this.entranceAudioMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementURLListModify entranceMessageAudioUrlList {
            get {
                return this.entranceMessageAudioUrlListField;
            }
            set {
                this.entranceMessageAudioUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify entranceMessageAudioFileList {
            get {
                return this.entranceMessageAudioFileListField;
            }
            set {
                this.entranceMessageAudioFileListField = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection entranceVideoMessageSelection {
            get {
                return this.entranceVideoMessageSelectionField;
            }
            set {
                this.entranceVideoMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entranceVideoMessageSelectionSpecified {
            get {
                return this.entranceVideoMessageSelectionFieldSpecified;
            }
            set {
                this.entranceVideoMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementURLListModify entranceMessageVideoUrlList {
            get {
                return this.entranceMessageVideoUrlListField;
            }
            set {
                this.entranceMessageVideoUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify entranceMessageVideoFileList {
            get {
                return this.entranceMessageVideoFileListField;
            }
            set {
                this.entranceMessageVideoFileListField = value;
            }
        }
        
        /// <remarks/>
        public bool playPeriodicComfortMessage {
            get {
                return this.playPeriodicComfortMessageField;
            }
            set {
                this.playPeriodicComfortMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playPeriodicComfortMessageSpecified {
            get {
                return this.playPeriodicComfortMessageFieldSpecified;
            }
            set {
                this.playPeriodicComfortMessageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int timeBetweenComfortMessagesSeconds {
            get {
                return this.timeBetweenComfortMessagesSecondsField;
            }
            set {
                this.timeBetweenComfortMessagesSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeBetweenComfortMessagesSecondsSpecified {
            get {
                return this.timeBetweenComfortMessagesSecondsFieldSpecified;
            }
            set {
                this.timeBetweenComfortMessagesSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection periodicComfortAudioMessageSelection {
            get {
                return this.periodicComfortAudioMessageSelectionField;
            }
            set {
                this.periodicComfortAudioMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodicComfortAudioMessageSelectionSpecified {
            get {
                return this.periodicComfortAudioMessageSelectionFieldSpecified;
            }
            set {
                this.periodicComfortAudioMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementURLListModify periodicComfortMessageAudioUrlList {
            get {
                return this.periodicComfortMessageAudioUrlListField;
            }
            set {
                this.periodicComfortMessageAudioUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify periodicComfortMessageAudioFileList {
            get {
                return this.periodicComfortMessageAudioFileListField;
            }
            set {
                this.periodicComfortMessageAudioFileListField = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection periodicComfortVideoMessageSelection {
            get {
                return this.periodicComfortVideoMessageSelectionField;
            }
            set {
                this.periodicComfortVideoMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodicComfortVideoMessageSelectionSpecified {
            get {
                return this.periodicComfortVideoMessageSelectionFieldSpecified;
            }
            set {
                this.periodicComfortVideoMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementURLListModify periodicComfortMessageVideoUrlList {
            get {
                return this.periodicComfortMessageVideoUrlListField;
            }
            set {
                this.periodicComfortMessageVideoUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify periodicComfortMessageVideoFileList {
            get {
                return this.periodicComfortMessageVideoFileListField;
            }
            set {
                this.periodicComfortMessageVideoFileListField = value;
            }
        }
        
        /// <remarks/>
        public bool enableMediaOnHoldForQueuedCalls {
            get {
                return this.enableMediaOnHoldForQueuedCallsField;
            }
            set {
                this.enableMediaOnHoldForQueuedCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMediaOnHoldForQueuedCallsSpecified {
            get {
                return this.enableMediaOnHoldForQueuedCallsFieldSpecified;
            }
            set {
                this.enableMediaOnHoldForQueuedCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterMediaOnHoldSourceModify17 mediaOnHoldSource {
            get {
                return this.mediaOnHoldSourceField;
            }
            set {
                this.mediaOnHoldSourceField = value;
            }
        }
        
        /// <remarks/>
        public bool mediaOnHoldUseAlternateSourceForInternalCalls {
            get {
                return this.mediaOnHoldUseAlternateSourceForInternalCallsField;
            }
            set {
                this.mediaOnHoldUseAlternateSourceForInternalCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaOnHoldUseAlternateSourceForInternalCallsSpecified {
            get {
                return this.mediaOnHoldUseAlternateSourceForInternalCallsFieldSpecified;
            }
            set {
                this.mediaOnHoldUseAlternateSourceForInternalCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterMediaOnHoldSourceModify17 mediaOnHoldInternalSource {
            get {
                return this.mediaOnHoldInternalSourceField;
            }
            set {
                this.mediaOnHoldInternalSourceField = value;
            }
        }
        
        /// <remarks/>
        public bool playWhisperMessage {
            get {
                return this.playWhisperMessageField;
            }
            set {
                this.playWhisperMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playWhisperMessageSpecified {
            get {
                return this.playWhisperMessageFieldSpecified;
            }
            set {
                this.playWhisperMessageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection whisperAudioMessageSelection {
            get {
                return this.whisperAudioMessageSelectionField;
            }
            set {
                this.whisperAudioMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool whisperAudioMessageSelectionSpecified {
            get {
                return this.whisperAudioMessageSelectionFieldSpecified;
            }
            set {
                this.whisperAudioMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementURLListModify whisperMessageAudioUrlList {
            get {
                return this.whisperMessageAudioUrlListField;
            }
            set {
                this.whisperMessageAudioUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify whisperMessageAudioFileList {
            get {
                return this.whisperMessageAudioFileListField;
            }
            set {
                this.whisperMessageAudioFileListField = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection whisperVideoMessageSelection {
            get {
                return this.whisperVideoMessageSelectionField;
            }
            set {
                this.whisperVideoMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool whisperVideoMessageSelectionSpecified {
            get {
                return this.whisperVideoMessageSelectionFieldSpecified;
            }
            set {
                this.whisperVideoMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementURLListModify whisperMessageVideoUrlList {
            get {
                return this.whisperMessageVideoUrlListField;
            }
            set {
                this.whisperMessageVideoUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementFileListModify whisperMessageVideoFileList {
            get {
                return this.whisperMessageVideoFileListField;
            }
            set {
                this.whisperMessageVideoFileListField = value;
            }
        }
        
        /// <remarks/>
        public EstimatedWaitMessageOptionsModify estimatedWaitMessageOptionsModify {
            get {
                return this.estimatedWaitMessageOptionsModifyField;
            }
            set {
                this.estimatedWaitMessageOptionsModifyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifyAgentListRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private object[] itemsField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("agentUserIdList", typeof(ReplacementUserIdList), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("skilledAgentUserIdList", typeof(CallCenterReplacementSkilledAgents))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifyActiveInstanceListRequest : OCIRequest {
        
        private ServiceActivation[] serviceActivationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("serviceActivation")]
        public ServiceActivation[] serviceActivation {
            get {
                return this.serviceActivationField;
            }
            set {
                this.serviceActivationField = value;
            }
        }
    }
}

#pragma warning restore 1591
