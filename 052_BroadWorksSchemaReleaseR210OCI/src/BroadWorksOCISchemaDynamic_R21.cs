namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterGetAnnouncementResponse17 : OCIDataResponse {
        
        private bool playEntranceMessageField;
        
        private bool mandatoryEntranceMessageField;
        
        private ExtendedFileResourceSelection entranceAudioMessageSelectionField;
        
        private CallCenterAnnouncementURLList entranceMessageAudioUrlListField;
        
        private CallCenterAnnouncementDescriptionList entranceMessageAudioFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList entranceMessageAudioMediaTypeListField;
        
        private ExtendedFileResourceSelection entranceVideoMessageSelectionField;
        
        private bool entranceVideoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLList entranceMessageVideoUrlListField;
        
        private CallCenterAnnouncementDescriptionList entranceMessageVideoFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList entranceMessageVideoMediaTypeListField;
        
        private bool playPeriodicComfortMessageField;
        
        private int timeBetweenComfortMessagesSecondsField;
        
        private ExtendedFileResourceSelection periodicComfortAudioMessageSelectionField;
        
        private CallCenterAnnouncementURLList periodicComfortMessageAudioUrlListField;
        
        private CallCenterAnnouncementDescriptionList periodicComfortMessageAudioFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList periodicComfortMessageAudioMediaTypeListField;

        private ExtendedFileResourceSelection periodicComfortVideoMessageSelectionField;

        private bool periodicComfortVideoMessageSelectionFieldSpecified;

        private CallCenterAnnouncementURLList periodicComfortMessageVideoUrlListField;

        private CallCenterAnnouncementDescriptionList periodicComfortMessageVideoFileListField;

        private CallCenterAnnouncementMediaFileTypeList periodicComfortMessageVideoMediaTypeListField;

        private bool enableMediaOnHoldForQueuedCallsField;

        private CallCenterMediaOnHoldSourceRead17 mediaOnHoldSourceField;

        private bool mediaOnHoldUseAlternateSourceForInternalCallsField;

        private bool mediaOnHoldUseAlternateSourceForInternalCallsFieldSpecified;

        private CallCenterMediaOnHoldSourceRead17 mediaOnHoldInternalSourceField;

        private bool playWhisperMessageField;

        private bool playWhisperMessageFieldSpecified;

        private ExtendedFileResourceSelection whisperAudioMessageSelectionField;

        private bool whisperAudioMessageSelectionFieldSpecified;

        private CallCenterAnnouncementURLList whisperMessageAudioUrlListField;

        private CallCenterAnnouncementDescriptionList whisperMessageAudioFileListField;

        private CallCenterAnnouncementMediaFileTypeList whisperMessageAudioMediaTypeListField;

        private ExtendedFileResourceSelection whisperVideoMessageSelectionField;

        private bool whisperVideoMessageSelectionFieldSpecified;

        private CallCenterAnnouncementURLList whisperMessageVideoUrlListField;

        private CallCenterAnnouncementDescriptionList whisperMessageVideoFileListField;

        private CallCenterAnnouncementMediaFileTypeList whisperMessageVideoMediaTypeListField;

        private EstimatedWaitMessageOptionsRead estimatedWaitMessageOptionsReadField;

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
        public bool mandatoryEntranceMessage {
            get {
                return this.mandatoryEntranceMessageField;
            }
            set {
                this.mandatoryEntranceMessageField = value;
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
        public CallCenterAnnouncementURLList entranceMessageAudioUrlList {
            get {
                return this.entranceMessageAudioUrlListField;
            }
            set {
                this.entranceMessageAudioUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementDescriptionList entranceMessageAudioFileList {
            get {
                return this.entranceMessageAudioFileListField;
            }
            set {
                this.entranceMessageAudioFileListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementMediaFileTypeList entranceMessageAudioMediaTypeList {
            get {
                return this.entranceMessageAudioMediaTypeListField;
            }
            set {
                this.entranceMessageAudioMediaTypeListField = value;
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
        public CallCenterAnnouncementURLList entranceMessageVideoUrlList {
            get {
                return this.entranceMessageVideoUrlListField;
            }
            set {
                this.entranceMessageVideoUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementDescriptionList entranceMessageVideoFileList {
            get {
                return this.entranceMessageVideoFileListField;
            }
            set {
                this.entranceMessageVideoFileListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementMediaFileTypeList entranceMessageVideoMediaTypeList {
            get {
                return this.entranceMessageVideoMediaTypeListField;
            }
            set {
                this.entranceMessageVideoMediaTypeListField = value;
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
        public int timeBetweenComfortMessagesSeconds {
            get {
                return this.timeBetweenComfortMessagesSecondsField;
            }
            set {
                this.timeBetweenComfortMessagesSecondsField = value;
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
        public CallCenterAnnouncementURLList periodicComfortMessageAudioUrlList {
            get {
                return this.periodicComfortMessageAudioUrlListField;
            }
            set {
                this.periodicComfortMessageAudioUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementDescriptionList periodicComfortMessageAudioFileList {
            get {
                return this.periodicComfortMessageAudioFileListField;
            }
            set {
                this.periodicComfortMessageAudioFileListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementMediaFileTypeList periodicComfortMessageAudioMediaTypeList {
            get {
                return this.periodicComfortMessageAudioMediaTypeListField;
            }
            set {
                this.periodicComfortMessageAudioMediaTypeListField = value;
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
        public CallCenterAnnouncementURLList periodicComfortMessageVideoUrlList {
            get {
                return this.periodicComfortMessageVideoUrlListField;
            }
            set {
                this.periodicComfortMessageVideoUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementDescriptionList periodicComfortMessageVideoFileList {
            get {
                return this.periodicComfortMessageVideoFileListField;
            }
            set {
                this.periodicComfortMessageVideoFileListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementMediaFileTypeList periodicComfortMessageVideoMediaTypeList {
            get {
                return this.periodicComfortMessageVideoMediaTypeListField;
            }
            set {
                this.periodicComfortMessageVideoMediaTypeListField = value;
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
        public CallCenterMediaOnHoldSourceRead17 mediaOnHoldSource {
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
        public CallCenterMediaOnHoldSourceRead17 mediaOnHoldInternalSource {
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
        public CallCenterAnnouncementURLList whisperMessageAudioUrlList {
            get {
                return this.whisperMessageAudioUrlListField;
            }
            set {
                this.whisperMessageAudioUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementDescriptionList whisperMessageAudioFileList {
            get {
                return this.whisperMessageAudioFileListField;
            }
            set {
                this.whisperMessageAudioFileListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementMediaFileTypeList whisperMessageAudioMediaTypeList {
            get {
                return this.whisperMessageAudioMediaTypeListField;
            }
            set {
                this.whisperMessageAudioMediaTypeListField = value;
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
        public CallCenterAnnouncementURLList whisperMessageVideoUrlList {
            get {
                return this.whisperMessageVideoUrlListField;
            }
            set {
                this.whisperMessageVideoUrlListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementDescriptionList whisperMessageVideoFileList {
            get {
                return this.whisperMessageVideoFileListField;
            }
            set {
                this.whisperMessageVideoFileListField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementMediaFileTypeList whisperMessageVideoMediaTypeList {
            get {
                return this.whisperMessageVideoMediaTypeListField;
            }
            set {
                this.whisperMessageVideoMediaTypeListField = value;
            }
        }
        
        /// <remarks/>
        public EstimatedWaitMessageOptionsRead estimatedWaitMessageOptionsRead {
            get {
                return this.estimatedWaitMessageOptionsReadField;
            }
            set {
                this.estimatedWaitMessageOptionsReadField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterEnhancedReportingGetResponse : OCIDataResponse {
        
        private CallCenterReportServerChoice reportingServerField;
        
        private CallCenterReportWebStatisticsSource webStatisticSourceField;
        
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
        public CallCenterReportWebStatisticsSource webStatisticSource {
            get {
                return this.webStatisticSourceField;
            }
            set {
                this.webStatisticSourceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterAgentUnavailableCodeSettingsGetResponse : OCIDataResponse {
        
        private bool enableAgentUnavailableCodesField;
        
        private string defaultAgentUnavailableCodeOnDNDField;
        
        private string defaultAgentUnavailableCodeOnPersonalCallsField;
        
        private string defaultAgentUnavailableCodeOnConsecutiveBouncesField;
        
        private bool forceUseOfAgentUnavailableCodesField;
        
        private string defaultAgentUnavailableCodeField;
        
        /// <remarks/>
        public bool enableAgentUnavailableCodes {
            get {
                return this.enableAgentUnavailableCodesField;
            }
            set {
                this.enableAgentUnavailableCodesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultAgentUnavailableCodeOnDND {
            get {
                return this.defaultAgentUnavailableCodeOnDNDField;
            }
            set {
                this.defaultAgentUnavailableCodeOnDNDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultAgentUnavailableCodeOnPersonalCalls {
            get {
                return this.defaultAgentUnavailableCodeOnPersonalCallsField;
            }
            set {
                this.defaultAgentUnavailableCodeOnPersonalCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultAgentUnavailableCodeOnConsecutiveBounces {
            get {
                return this.defaultAgentUnavailableCodeOnConsecutiveBouncesField;
            }
            set {
                this.defaultAgentUnavailableCodeOnConsecutiveBouncesField = value;
            }
        }
        
        /// <remarks/>
        public bool forceUseOfAgentUnavailableCodes {
            get {
                return this.forceUseOfAgentUnavailableCodesField;
            }
            set {
                this.forceUseOfAgentUnavailableCodesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultAgentUnavailableCode {
            get {
                return this.defaultAgentUnavailableCodeField;
            }
            set {
                this.defaultAgentUnavailableCodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAutoAttendantGetInstanceResponse17sp1 : OCIDataResponse {
        
        private ServiceInstanceReadProfile17 serviceInstanceProfileField;
        
        private bool enableVideoField;
        
        private TimeSchedule businessHoursField;
        
        private HolidaySchedule holidayScheduleField;
        
        private AutoAttendantDialingScope extensionDialingScopeField;
        
        private AutoAttendantDialingScope nameDialingScopeField;
        
        private AutoAttendantNameDialingEntry nameDialingEntriesField;
        
        private AutoAttendantReadMenu16 businessHoursMenuField;
        
        private AutoAttendantReadMenu16 afterHoursMenuField;
        
        /// <remarks/>
        public ServiceInstanceReadProfile17 serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        
        /// <remarks/>
        public bool enableVideo {
            get {
                return this.enableVideoField;
            }
            set {
                this.enableVideoField = value;
            }
        }
        
        /// <remarks/>
        public TimeSchedule businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
            }
        }
        
        /// <remarks/>
        public HolidaySchedule holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
        
        /// <remarks/>
        public AutoAttendantDialingScope extensionDialingScope {
            get {
                return this.extensionDialingScopeField;
            }
            set {
                this.extensionDialingScopeField = value;
            }
        }
        
        /// <remarks/>
        public AutoAttendantDialingScope nameDialingScope {
            get {
                return this.nameDialingScopeField;
            }
            set {
                this.nameDialingScopeField = value;
            }
        }
        
        /// <remarks/>
        public AutoAttendantNameDialingEntry nameDialingEntries {
            get {
                return this.nameDialingEntriesField;
            }
            set {
                this.nameDialingEntriesField = value;
            }
        }
        
        /// <remarks/>
        public AutoAttendantReadMenu16 businessHoursMenu {
            get {
                return this.businessHoursMenuField;
            }
            set {
                this.businessHoursMenuField = value;
            }
        }
        
        /// <remarks/>
        public AutoAttendantReadMenu16 afterHoursMenu {
            get {
                return this.afterHoursMenuField;
            }
            set {
                this.afterHoursMenuField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAccessDeviceGetResponse16 : OCIDataResponse {
        
        private string deviceTypeField;
        
        private string protocolField;
        
        private string netAddressField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private string outboundProxyServerNetAddressField;
        
        private string stunServerNetAddressField;
        
        private string macAddressField;
        
        private string serialNumberField;
        
        private string descriptionField;
        
        private UnboundedPositiveInt numberOfPortsField;
        
        private int numberOfAssignedPortsField;
        
        private AccessDeviceStatus statusField;
        
        private AccessDeviceEnhancedConfigurationMode configurationModeField;
        
        private bool configurationModeFieldSpecified;
        
        private string configurationFileNameField;
        
        private string physicalLocationField;
        
        private TransportProtocol transportProtocolField;
        
        private bool transportProtocolFieldSpecified;
        
        private string mobilityManagerProvisioningURLField;
        
        private string mobilityManagerProvisioningUserNameField;
        
        private int mobilityManagerDefaultOriginatingServiceKeyField;
        
        private bool mobilityManagerDefaultOriginatingServiceKeyFieldSpecified;
        
        private int mobilityManagerDefaultTerminatingServiceKeyField;
        
        private bool mobilityManagerDefaultTerminatingServiceKeyFieldSpecified;
        
        private bool useCustomUserNamePasswordField;
        
        private bool useCustomUserNamePasswordFieldSpecified;
        
        private string userNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
            }
        }

        /// <remarks/>
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string outboundProxyServerNetAddress {
            get {
                return this.outboundProxyServerNetAddressField;
            }
            set {
                this.outboundProxyServerNetAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string stunServerNetAddress {
            get {
                return this.stunServerNetAddressField;
            }
            set {
                this.stunServerNetAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string macAddress {
            get {
                return this.macAddressField;
            }
            set {
                this.macAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public UnboundedPositiveInt numberOfPorts {
            get {
                return this.numberOfPortsField;
            }
            set {
                this.numberOfPortsField = value;
            }
        }

        /// <remarks/>
        public int numberOfAssignedPorts {
            get {
                return this.numberOfAssignedPortsField;
            }
            set {
                this.numberOfAssignedPortsField = value;
            }
        }

        /// <remarks/>
        public AccessDeviceStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public AccessDeviceEnhancedConfigurationMode configurationMode {
            get {
                return this.configurationModeField;
            }
            set {
                this.configurationModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool configurationModeSpecified {
            get {
                return this.configurationModeFieldSpecified;
            }
            set {
                this.configurationModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string configurationFileName {
            get {
                return this.configurationFileNameField;
            }
            set {
                this.configurationFileNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string physicalLocation {
            get {
                return this.physicalLocationField;
            }
            set {
                this.physicalLocationField = value;
            }
        }
        
        /// <remarks/>
        public TransportProtocol transportProtocol {
            get {
                return this.transportProtocolField;
            }
            set {
                this.transportProtocolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transportProtocolSpecified {
            get {
                return this.transportProtocolFieldSpecified;
            }
            set {
                this.transportProtocolFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobilityManagerProvisioningURL {
            get {
                return this.mobilityManagerProvisioningURLField;
            }
            set {
                this.mobilityManagerProvisioningURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobilityManagerProvisioningUserName {
            get {
                return this.mobilityManagerProvisioningUserNameField;
            }
            set {
                this.mobilityManagerProvisioningUserNameField = value;
            }
        }
        
        /// <remarks/>
        public int mobilityManagerDefaultOriginatingServiceKey {
            get {
                return this.mobilityManagerDefaultOriginatingServiceKeyField;
            }
            set {
                this.mobilityManagerDefaultOriginatingServiceKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mobilityManagerDefaultOriginatingServiceKeySpecified {
            get {
                return this.mobilityManagerDefaultOriginatingServiceKeyFieldSpecified;
            }
            set {
                this.mobilityManagerDefaultOriginatingServiceKeyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int mobilityManagerDefaultTerminatingServiceKey {
            get {
                return this.mobilityManagerDefaultTerminatingServiceKeyField;
            }
            set {
                this.mobilityManagerDefaultTerminatingServiceKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mobilityManagerDefaultTerminatingServiceKeySpecified {
            get {
                return this.mobilityManagerDefaultTerminatingServiceKeyFieldSpecified;
            }
            set {
                this.mobilityManagerDefaultTerminatingServiceKeyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool useCustomUserNamePassword {
            get {
                return this.useCustomUserNamePasswordField;
            }
            set {
                this.useCustomUserNamePasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useCustomUserNamePasswordSpecified {
            get {
                return this.useCustomUserNamePasswordFieldSpecified;
            }
            set {
                this.useCustomUserNamePasswordFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAccessDeviceGetAvailableDetailListResponse14 : OCIDataResponse {
        
        private GroupAccessDeviceGetAvailableDetailListResponse14AvailableAccessDevice[] availableAccessDeviceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("availableAccessDevice")]
        public GroupAccessDeviceGetAvailableDetailListResponse14AvailableAccessDevice[] availableAccessDevice {
            get {
                return this.availableAccessDeviceField;
            }
            set {
                this.availableAccessDeviceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GroupAccessDeviceGetAvailableDetailListResponse14AvailableAccessDevice {
        
        private AccessDevice accessDeviceField;
        
        private bool staticRegistrationCapableField;
        
        private bool useDomainField;
        
        /// <remarks/>
        public AccessDevice accessDevice {
            get {
                return this.accessDeviceField;
            }
            set {
                this.accessDeviceField = value;
            }
        }
        
        /// <remarks/>
        public bool staticRegistrationCapable {
            get {
                return this.staticRegistrationCapableField;
            }
            set {
                this.staticRegistrationCapableField = value;
            }
        }
        
        /// <remarks/>
        public bool useDomain {
            get {
                return this.useDomainField;
            }
            set {
                this.useDomainField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseCallCenterGetResponse : OCIDataResponse {
        
        private bool useSystemDefaultGuardTimerField;
        
        private bool enableGuardTimerField;
        
        private int guardTimerSecondsField;
        
        private bool useSystemDefaultUnavailableSettingsField;
        
        private bool useSystemDefaultUnavailableSettingsFieldSpecified;
        
        private bool forceAgentUnavailableOnDNDActivationField;
        
        private bool forceAgentUnavailableOnDNDActivationFieldSpecified;
        
        private bool forceAgentUnavailableOnPersonalCallsField;
        
        private bool forceAgentUnavailableOnPersonalCallsFieldSpecified;
        
        private bool forceAgentUnavailableOnBouncedCallLimitField;
        
        private bool forceAgentUnavailableOnBouncedCallLimitFieldSpecified;
        
        private int numberConsecutiveBouncedCallsToForceAgentUnavailableField;
        
        private bool numberConsecutiveBouncedCallsToForceAgentUnavailableFieldSpecified;
        
        /// <remarks/>
        public bool useSystemDefaultGuardTimer {
            get {
                return this.useSystemDefaultGuardTimerField;
            }
            set {
                this.useSystemDefaultGuardTimerField = value;
            }
        }
        
        /// <remarks/>
        public bool enableGuardTimer {
            get {
                return this.enableGuardTimerField;
            }
            set {
                this.enableGuardTimerField = value;
            }
        }
        
        /// <remarks/>
        public int guardTimerSeconds {
            get {
                return this.guardTimerSecondsField;
            }
            set {
                this.guardTimerSecondsField = value;
            }
        }
        
        /// <remarks/>
        public bool useSystemDefaultUnavailableSettings {
            get {
                return this.useSystemDefaultUnavailableSettingsField;
            }
            set {
                this.useSystemDefaultUnavailableSettingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemDefaultUnavailableSettingsSpecified {
            get {
                return this.useSystemDefaultUnavailableSettingsFieldSpecified;
            }
            set {
                this.useSystemDefaultUnavailableSettingsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forceAgentUnavailableOnDNDActivation {
            get {
                return this.forceAgentUnavailableOnDNDActivationField;
            }
            set {
                this.forceAgentUnavailableOnDNDActivationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnDNDActivationSpecified {
            get {
                return this.forceAgentUnavailableOnDNDActivationFieldSpecified;
            }
            set {
                this.forceAgentUnavailableOnDNDActivationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forceAgentUnavailableOnPersonalCalls {
            get {
                return this.forceAgentUnavailableOnPersonalCallsField;
            }
            set {
                this.forceAgentUnavailableOnPersonalCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnPersonalCallsSpecified {
            get {
                return this.forceAgentUnavailableOnPersonalCallsFieldSpecified;
            }
            set {
                this.forceAgentUnavailableOnPersonalCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forceAgentUnavailableOnBouncedCallLimit {
            get {
                return this.forceAgentUnavailableOnBouncedCallLimitField;
            }
            set {
                this.forceAgentUnavailableOnBouncedCallLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnBouncedCallLimitSpecified {
            get {
                return this.forceAgentUnavailableOnBouncedCallLimitFieldSpecified;
            }
            set {
                this.forceAgentUnavailableOnBouncedCallLimitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int numberConsecutiveBouncedCallsToForceAgentUnavailable {
            get {
                return this.numberConsecutiveBouncedCallsToForceAgentUnavailableField;
            }
            set {
                this.numberConsecutiveBouncedCallsToForceAgentUnavailableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberConsecutiveBouncedCallsToForceAgentUnavailableSpecified {
            get {
                return this.numberConsecutiveBouncedCallsToForceAgentUnavailableFieldSpecified;
            }
            set {
                this.numberConsecutiveBouncedCallsToForceAgentUnavailableFieldSpecified = value;
            }
        }
    }
}
