namespace BroadWorksSchema.Release.R21_0.OCI
{
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class UserCallCenterAgentDetailsGetResponse : OCIDataResponse
	{
		private bool isCallCenterBasicAssignedField;

		private bool isCallCenterStandardAssignedField;

		private bool isCallCenterPremiumAssignedField;

		public bool isCallCenterBasicAssigned
		{
			get
			{
				return this.isCallCenterBasicAssignedField;
			}
			set
			{
				this.isCallCenterBasicAssignedField = value;
			}
		}
		
		public bool isCallCenterStandardAssigned
		{
			get
			{
				return this.isCallCenterStandardAssignedField;
			}
			set
			{
				this.isCallCenterStandardAssignedField = value;
			}
		}
		
		public bool isCallCenterPremiumAssigned
		{
			get
			{
				return this.isCallCenterPremiumAssignedField;
			}
			set
			{
				this.isCallCenterPremiumAssignedField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class SystemCallCenterGetResponse19 : OCIDataResponse
	{	
		private string defaultFromAddressField;
		
		private int statisticsSamplingPeriodMinutesField;
		
		private bool defaultEnableGuardTimerField;
		
		private int defaultGuardTimerSecondsField;
		
		private bool forceAgentUnavailableOnDNDActivationField;
		
		private bool forceAgentUnavailableOnPersonalCallsField;
		
		private bool forceAgentUnavailableOnBouncedCallLimitField;
		
		private int numberConsecutiveBouncedCallsToForceAgentUnavailableField;
		
		private bool forceAgentUnavailableOnNotReachableField;
		
		private bool defaultPlayRingWhenOfferCallField;
		
		private CallCenterUniformCallDistributionPolicyScope uniformCallDistributionPolicyScopeField;
		
		private int callHandlingSamplingPeriodMinutesField;
		
		private int callHandlingMinimumSamplingSizeField;
		
		private bool playToneToAgentForEmergencyCallField;
		
		private string emergencyCallCLIDPrefixField;
		
		private int thresholdCrossingNotificationEmailGuardTimerSecondsField;

		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string defaultFromAddress
		{
			get
			{
				return this.defaultFromAddressField;
			}
			set
			{
				this.defaultFromAddressField = value;
			}
		}

		public int statisticsSamplingPeriodMinutes
		{
			get
			{
				return this.statisticsSamplingPeriodMinutesField;
			}
			set
			{
				this.statisticsSamplingPeriodMinutesField = value;
			}
		}

		public bool defaultEnableGuardTimer
		{
			get
			{
				return this.defaultEnableGuardTimerField;
			}
			set
			{
				this.defaultEnableGuardTimerField = value;
			}
		}

		public int defaultGuardTimerSeconds
		{
			get
			{
				return this.defaultGuardTimerSecondsField;
			}
			set
			{
				this.defaultGuardTimerSecondsField = value;
			}
		}

		public bool forceAgentUnavailableOnDNDActivation
		{
			get
			{
				return this.forceAgentUnavailableOnDNDActivationField;
			}
			set
			{
				this.forceAgentUnavailableOnDNDActivationField = value;
			}
		}

		public bool forceAgentUnavailableOnPersonalCalls
		{
			get
			{
				return this.forceAgentUnavailableOnPersonalCallsField;
			}
			set
			{
				this.forceAgentUnavailableOnPersonalCallsField = value;
			}
		}

		public bool forceAgentUnavailableOnBouncedCallLimit
		{
			get
			{
				return this.forceAgentUnavailableOnBouncedCallLimitField;
			}
			set
			{
				this.forceAgentUnavailableOnBouncedCallLimitField = value;
			}
		}

		public int numberConsecutiveBouncedCallsToForceAgentUnavailable
		{
			get
			{
				return this.numberConsecutiveBouncedCallsToForceAgentUnavailableField;
			}
			set
			{
				this.numberConsecutiveBouncedCallsToForceAgentUnavailableField = value;
			}
		}

		public bool forceAgentUnavailableOnNotReachable
		{
			get
			{
				return this.forceAgentUnavailableOnNotReachableField;
			}
			set
			{
				this.forceAgentUnavailableOnNotReachableField = value;
			}
		}

		public bool defaultPlayRingWhenOfferCall
		{
			get
			{
				return this.defaultPlayRingWhenOfferCallField;
			}
			set
			{
				this.defaultPlayRingWhenOfferCallField = value;
			}
		}

		public CallCenterUniformCallDistributionPolicyScope uniformCallDistributionPolicyScope
		{
			get
			{
				return this.uniformCallDistributionPolicyScopeField;
			}
			set
			{
				this.uniformCallDistributionPolicyScopeField = value;
			}
		}

		public int callHandlingSamplingPeriodMinutes
		{
			get
			{
				return this.callHandlingSamplingPeriodMinutesField;
			}
			set
			{
				this.callHandlingSamplingPeriodMinutesField = value;
			}
		}

		public int callHandlingMinimumSamplingSize
		{
			get
			{
				return this.callHandlingMinimumSamplingSizeField;
			}
			set
			{
				this.callHandlingMinimumSamplingSizeField = value;
			}
		}

		public bool playToneToAgentForEmergencyCall
		{
			get
			{
				return this.playToneToAgentForEmergencyCallField;
			}
			set
			{
				this.playToneToAgentForEmergencyCallField = value;
			}
		}

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public string emergencyCallCLIDPrefix
		{
			get
			{
				return this.emergencyCallCLIDPrefixField;
			}
			set
			{
				this.emergencyCallCLIDPrefixField = value;
			}
		}

		public int thresholdCrossingNotificationEmailGuardTimerSeconds
		{
			get
			{
				return this.thresholdCrossingNotificationEmailGuardTimerSecondsField;
			}
			set
			{
				this.thresholdCrossingNotificationEmailGuardTimerSecondsField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class SystemCallCenterEnhancedReportingScheduledTaskParametersGetResponse : OCIDataResponse
	{	
		private int scheduledReportSearchIntervalMinutesField;
		
		private int maximumScheduledReportsPerIntervalField;
		
		private int deleteScheduledReportDaysAfterCompletionField;

		public int scheduledReportSearchIntervalMinutes
		{
			get
			{
				return this.scheduledReportSearchIntervalMinutesField;
			}
			set
			{
				this.scheduledReportSearchIntervalMinutesField = value;
			}
		}

		public int maximumScheduledReportsPerInterval
		{
			get
			{
				return this.maximumScheduledReportsPerIntervalField;
			}
			set
			{
				this.maximumScheduledReportsPerIntervalField = value;
			}
		}

		public int deleteScheduledReportDaysAfterCompletion
		{
			get
			{
				return this.deleteScheduledReportDaysAfterCompletionField;
			}
			set
			{
				this.deleteScheduledReportDaysAfterCompletionField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class SystemCallCenterEnhancedReportingReportTemplateGetResponse : OCIDataResponse
	{	
		private string descriptionField;
		
		private string dataTemplateField;
		
		private int filterNumberField;
		
		private bool filterNumberFieldSpecified;
		
		private string xsltTemplateDescriptionField;
		
		private CallCenterReportTemplateAccessOption scopeField;
		
		private bool isEnabledField;
		
		private bool isRealtimeReportField;
		
		private bool isRealtimeReportFieldSpecified;
		
		private CallCenterReportInputParameterOption callCompletionThresholdParamField;
		
		private bool callCompletionThresholdParamFieldSpecified;
		
		private CallCenterReportInputParameterOption shortDurationThresholdParamField;
		
		private bool shortDurationThresholdParamFieldSpecified;
		
		private CallCenterReportInputParameterOption serviceLevelThresholdParamField;
		
		private bool serviceLevelThresholdParamFieldSpecified;
		
		private CallCenterReportInputParameterOption serviceLevelInclusionsParamField;
		
		private bool serviceLevelInclusionsParamFieldSpecified;
		
		private CallCenterReportInputParameterOption serviceLevelObjectiveThresholdParamField;
		
		private bool serviceLevelObjectiveThresholdParamFieldSpecified;
		
		private CallCenterReportInputParameterOption abandonedCallThresholdParamField;
		
		private bool abandonedCallThresholdParamFieldSpecified;
		
		private int serviceLevelThresholdParamNumberField;
		
		private bool serviceLevelThresholdParamNumberFieldSpecified;
		
		private int abandonedCallThresholdParamNumberField;
		
		private bool abandonedCallThresholdParamNumberFieldSpecified;
		
		private string[] filterValueField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public string description
		{
			get
			{
				return this.descriptionField;
			}
			set
			{
				this.descriptionField = value;
			}
		}

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public string dataTemplate
		{
			get
			{
				return this.dataTemplateField;
			}
			set
			{
				this.dataTemplateField = value;
			}
		}

		public int filterNumber
		{
			get
			{
				return this.filterNumberField;
			}
			set
			{
				this.filterNumberField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool filterNumberSpecified
		{
			get
			{
				return this.filterNumberFieldSpecified;
			}
			set
			{
				this.filterNumberFieldSpecified = value;
			}
		}

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public string xsltTemplateDescription
		{
			get
			{
				return this.xsltTemplateDescriptionField;
			}
			set
			{
				this.xsltTemplateDescriptionField = value;
			}
		}

		public CallCenterReportTemplateAccessOption scope
		{
			get
			{
				return this.scopeField;
			}
			set
			{
				this.scopeField = value;
			}
		}

		public bool isEnabled
		{
			get
			{
				return this.isEnabledField;
			}
			set
			{
				this.isEnabledField = value;
			}
		}

		public bool isRealtimeReport
		{
			get
			{
				return this.isRealtimeReportField;
			}
			set
			{
				this.isRealtimeReportField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool isRealtimeReportSpecified
		{
			get
			{
				return this.isRealtimeReportFieldSpecified;
			}
			set
			{
				this.isRealtimeReportFieldSpecified = value;
			}
		}

		public CallCenterReportInputParameterOption callCompletionThresholdParam
		{
			get
			{
				return this.callCompletionThresholdParamField;
			}
			set
			{
				this.callCompletionThresholdParamField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool callCompletionThresholdParamSpecified
		{
			get
			{
				return this.callCompletionThresholdParamFieldSpecified;
			}
			set
			{
				this.callCompletionThresholdParamFieldSpecified = value;
			}
		}

		public CallCenterReportInputParameterOption shortDurationThresholdParam
		{
			get
			{
				return this.shortDurationThresholdParamField;
			}
			set
			{
				this.shortDurationThresholdParamField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool shortDurationThresholdParamSpecified
		{
			get
			{
				return this.shortDurationThresholdParamFieldSpecified;
			}
			set
			{
				this.shortDurationThresholdParamFieldSpecified = value;
			}
		}

		public CallCenterReportInputParameterOption serviceLevelThresholdParam
		{
			get
			{
				return this.serviceLevelThresholdParamField;
			}
			set
			{
				this.serviceLevelThresholdParamField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool serviceLevelThresholdParamSpecified
		{
			get
			{
				return this.serviceLevelThresholdParamFieldSpecified;
			}
			set
			{
				this.serviceLevelThresholdParamFieldSpecified = value;
			}
		}

		public CallCenterReportInputParameterOption serviceLevelInclusionsParam
		{
			get
			{
				return this.serviceLevelInclusionsParamField;
			}
			set
			{
				this.serviceLevelInclusionsParamField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool serviceLevelInclusionsParamSpecified
		{
			get
			{
				return this.serviceLevelInclusionsParamFieldSpecified;
			}
			set
			{
				this.serviceLevelInclusionsParamFieldSpecified = value;
			}
		}

		public CallCenterReportInputParameterOption serviceLevelObjectiveThresholdParam
		{
			get
			{
				return this.serviceLevelObjectiveThresholdParamField;
			}
			set
			{
				this.serviceLevelObjectiveThresholdParamField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool serviceLevelObjectiveThresholdParamSpecified
		{
			get
			{
				return this.serviceLevelObjectiveThresholdParamFieldSpecified;
			}
			set
			{
				this.serviceLevelObjectiveThresholdParamFieldSpecified = value;
			}
		}

		public CallCenterReportInputParameterOption abandonedCallThresholdParam
		{
			get
			{
				return this.abandonedCallThresholdParamField;
			}
			set
			{
				this.abandonedCallThresholdParamField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool abandonedCallThresholdParamSpecified
		{
			get
			{
				return this.abandonedCallThresholdParamFieldSpecified;
			}
			set
			{
				this.abandonedCallThresholdParamFieldSpecified = value;
			}
		}

		public int serviceLevelThresholdParamNumber
		{
			get
			{
				return this.serviceLevelThresholdParamNumberField;
			}
			set
			{
				this.serviceLevelThresholdParamNumberField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool serviceLevelThresholdParamNumberSpecified
		{
			get
			{
				return this.serviceLevelThresholdParamNumberFieldSpecified;
			}
			set
			{
				this.serviceLevelThresholdParamNumberFieldSpecified = value;
			}
		}

		public int abandonedCallThresholdParamNumber
		{
			get
			{
				return this.abandonedCallThresholdParamNumberField;
			}
			set
			{
				this.abandonedCallThresholdParamNumberField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool abandonedCallThresholdParamNumberSpecified
		{
			get
			{
				return this.abandonedCallThresholdParamNumberFieldSpecified;
			}
			set
			{
				this.abandonedCallThresholdParamNumberFieldSpecified = value;
			}
		}

        [System.Xml.Serialization.XmlElementAttribute("filterValue", DataType = "token")]
		public string[] filterValue
		{
			get
			{
				return this.filterValueField;
			}
			set
			{
				this.filterValueField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class SystemCallCenterEnhancedReportingGetResponse : OCIDataResponse
	{
		private bool archiveReportsField;

        private string reportApplicationURLField;

		private string repositoryApplicationURLField;

		public bool archiveReports
		{
			get
			{
				return this.archiveReportsField;
			}
			set
			{
				this.archiveReportsField = value;
			}
		}

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string reportApplicationURL
		{
			get
			{
				return this.reportApplicationURLField;
			}
			set
			{
				this.reportApplicationURLField = value;
			}
		}

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string repositoryApplicationURL
		{
			get
			{
				return this.repositoryApplicationURLField;
			}
			set
			{
				this.repositoryApplicationURLField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class SystemCallCenterEnhancedReportingDataTemplateGetListResponse : OCIDataResponse
	{	
		private CallCenterReportDataTemplateInfo[] infoField;

		[System.Xml.Serialization.XmlElementAttribute("info")]
		public CallCenterReportDataTemplateInfo[] info
		{
			get
			{
				return this.infoField;
			}
			set
			{
				this.infoField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class SystemCallCenterEnhancedReportingBrandingGetResponse : OCIDataResponse
	{
		private CallCenterEnhancedReportingSystemBrandingChoice brandingChoiceField;

        private string customBrandingFileDescriptionField;

		public CallCenterEnhancedReportingSystemBrandingChoice brandingChoice
		{
			get
			{
				return this.brandingChoiceField;
			}
			set
			{
				this.brandingChoiceField = value;
			}
		}

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public string customBrandingFileDescription
		{
			get
			{
				return this.customBrandingFileDescriptionField;
			}
			set
			{
				this.customBrandingFileDescriptionField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GroupCallCenterStrandedCallUnavailableGetResponse : OCIDataResponse
	{	
		private bool conditionPolicyOnNumberOfAgentsWithSpecifiedUnavailableCodeField;
		
		private int numberOfAgentsWithSpecifiedUnavailableCodeField;
		
		private bool numberOfAgentsWithSpecifiedUnavailableCodeFieldSpecified;

        private string agentsUnavailableCodeField;
		
		private CallCenterStrandedCallUnavailableProcessingAction actionField;

        private string transferPhoneNumberField;
		
		private ExtendedFileResourceSelection audioMessageSelectionField;
		
		private bool audioMessageSelectionFieldSpecified;
		
		private CallCenterAnnouncementURLList audioUrlListField;
		
		private CallCenterAnnouncementDescriptionList audioFileListField;
		
		private CallCenterAnnouncementMediaFileTypeList audioMediaTypeListField;
		
		private ExtendedFileResourceSelection videoMessageSelectionField;
		
		private bool videoMessageSelectionFieldSpecified;
		
		private CallCenterAnnouncementURLList videoUrlListField;
		
		private CallCenterAnnouncementDescriptionList videoFileListField;
		
		private CallCenterAnnouncementMediaFileTypeList videoMediaTypeListField;

		public bool conditionPolicyOnNumberOfAgentsWithSpecifiedUnavailableCode
		{
			get
			{
				return this.conditionPolicyOnNumberOfAgentsWithSpecifiedUnavailableCodeField;
			}
			set
			{
				this.conditionPolicyOnNumberOfAgentsWithSpecifiedUnavailableCodeField = value;
			}
		}

		public int numberOfAgentsWithSpecifiedUnavailableCode
		{
			get
			{
				return this.numberOfAgentsWithSpecifiedUnavailableCodeField;
			}
			set
			{
				this.numberOfAgentsWithSpecifiedUnavailableCodeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool numberOfAgentsWithSpecifiedUnavailableCodeSpecified
		{
			get
			{
				return this.numberOfAgentsWithSpecifiedUnavailableCodeFieldSpecified;
			}
			set
			{
				this.numberOfAgentsWithSpecifiedUnavailableCodeFieldSpecified = value;
			}
		}

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public string agentsUnavailableCode
		{
			get
			{
				return this.agentsUnavailableCodeField;
			}
			set
			{
				this.agentsUnavailableCodeField = value;
			}
		}

		public CallCenterStrandedCallUnavailableProcessingAction action
		{
			get
			{
				return this.actionField;
			}
			set
			{
				this.actionField = value;
			}
		}

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public string transferPhoneNumber
		{
			get
			{
				return this.transferPhoneNumberField;
			}
			set
			{
				this.transferPhoneNumberField = value;
			}
		}

		public ExtendedFileResourceSelection audioMessageSelection
		{
			get
			{
				return this.audioMessageSelectionField;
			}
			set
			{
				this.audioMessageSelectionField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool audioMessageSelectionSpecified
		{
			get
			{
				return this.audioMessageSelectionFieldSpecified;
			}
			set
			{
				this.audioMessageSelectionFieldSpecified = value;
			}
		}

		public CallCenterAnnouncementURLList audioUrlList
		{
			get
			{
				return this.audioUrlListField;
			}
			set
			{
				this.audioUrlListField = value;
			}
		}

		public CallCenterAnnouncementDescriptionList audioFileList
		{
			get
			{
				return this.audioFileListField;
			}
			set
			{
				this.audioFileListField = value;
			}
		}

		public CallCenterAnnouncementMediaFileTypeList audioMediaTypeList
		{
			get
			{
				return this.audioMediaTypeListField;
			}
			set
			{
				this.audioMediaTypeListField = value;
			}
		}

		public ExtendedFileResourceSelection videoMessageSelection
		{
			get
			{
				return this.videoMessageSelectionField;
			}
			set
			{
				this.videoMessageSelectionField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool videoMessageSelectionSpecified
		{
			get
			{
				return this.videoMessageSelectionFieldSpecified;
			}
			set
			{
				this.videoMessageSelectionFieldSpecified = value;
			}
		}

		public CallCenterAnnouncementURLList videoUrlList
		{
			get
			{
				return this.videoUrlListField;
			}
			set
			{
				this.videoUrlListField = value;
			}
		}

		public CallCenterAnnouncementDescriptionList videoFileList
		{
			get
			{
				return this.videoFileListField;
			}
			set
			{
				this.videoFileListField = value;
			}
		}

		public CallCenterAnnouncementMediaFileTypeList videoMediaTypeList
		{
			get
			{
				return this.videoMediaTypeListField;
			}
			set
			{
				this.videoMediaTypeListField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GroupCallCenterStrandedCallGetResponse17 : OCIDataResponse
	{	
		private CallCenterStrandedCallProcessingAction actionField;

        private string transferPhoneNumberField;
		
		private ExtendedFileResourceSelection audioMessageSelectionField;
		
		private bool audioMessageSelectionFieldSpecified;
		
		private CallCenterAnnouncementURLList audioUrlListField;
		
		private CallCenterAnnouncementDescriptionList audioFileListField;
		
		private CallCenterAnnouncementMediaFileTypeList audioMediaTypeListField;
		
		private ExtendedFileResourceSelection videoMessageSelectionField;
		
		private bool videoMessageSelectionFieldSpecified;
		
		private CallCenterAnnouncementURLList videoUrlListField;
		
		private CallCenterAnnouncementDescriptionList videoFileListField;
		
		private CallCenterAnnouncementMediaFileTypeList videoMediaTypeListField;

		public CallCenterStrandedCallProcessingAction action
		{
			get
			{
				return this.actionField;
			}
			set
			{
				this.actionField = value;
			}
		}

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public string transferPhoneNumber
		{
			get
			{
				return this.transferPhoneNumberField;
			}
			set
			{
				this.transferPhoneNumberField = value;
			}
		}

		public ExtendedFileResourceSelection audioMessageSelection
		{
			get
			{
				return this.audioMessageSelectionField;
			}
			set
			{
				this.audioMessageSelectionField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool audioMessageSelectionSpecified
		{
			get
			{
				return this.audioMessageSelectionFieldSpecified;
			}
			set
			{
				this.audioMessageSelectionFieldSpecified = value;
			}
		}

		public CallCenterAnnouncementURLList audioUrlList
		{
			get
			{
				return this.audioUrlListField;
			}
			set
			{
				this.audioUrlListField = value;
			}
		}

		public CallCenterAnnouncementDescriptionList audioFileList
		{
			get
			{
				return this.audioFileListField;
			}
			set
			{
				this.audioFileListField = value;
			}
		}

		public CallCenterAnnouncementMediaFileTypeList audioMediaTypeList
		{
			get
			{
				return this.audioMediaTypeListField;
			}
			set
			{
				this.audioMediaTypeListField = value;
			}
		}

		public ExtendedFileResourceSelection videoMessageSelection
		{
			get
			{
				return this.videoMessageSelectionField;
			}
			set
			{
				this.videoMessageSelectionField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool videoMessageSelectionSpecified
		{
			get
			{
				return this.videoMessageSelectionFieldSpecified;
			}
			set
			{
				this.videoMessageSelectionFieldSpecified = value;
			}
		}

		public CallCenterAnnouncementURLList videoUrlList
		{
			get
			{
				return this.videoUrlListField;
			}
			set
			{
				this.videoUrlListField = value;
			}
		}

		public CallCenterAnnouncementDescriptionList videoFileList
		{
			get
			{
				return this.videoFileListField;
			}
			set
			{
				this.videoFileListField = value;
			}
		}

		public CallCenterAnnouncementMediaFileTypeList videoMediaTypeList
		{
			get
			{
				return this.videoMediaTypeListField;
			}
			set
			{
				this.videoMediaTypeListField = value;
			}
		}
	}
}
