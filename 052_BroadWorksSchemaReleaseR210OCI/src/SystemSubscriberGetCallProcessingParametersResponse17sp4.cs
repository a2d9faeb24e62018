using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	[Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	public class SystemSubscriberGetCallProcessingParametersResponse17sp4 : OCIDataResponse
	{
		private bool isExtendedCallingLineIdActiveField;

		private bool isRingTimeOutActiveField;

		private int ringTimeoutSecondsField;

		private bool allowEmergencyRemoteOfficeOriginationsField;

		private int maxNoAnswerNumberOfRingsField;

		private IncomingCallToUserAliasMode incomingCallToUserAliasModeField;

		private bool bypassTerminationLoopDetectionField;

		private bool honorCLIDBlockingForEmergencyCallsField;

		public bool isExtendedCallingLineIdActive
		{
			get
			{
				return isExtendedCallingLineIdActiveField;
			}
			set
			{
				isExtendedCallingLineIdActiveField = value;
			}
		}

		public bool isRingTimeOutActive
		{
			get
			{
				return isRingTimeOutActiveField;
			}
			set
			{
				isRingTimeOutActiveField = value;
			}
		}

		public int ringTimeoutSeconds
		{
			get
			{
				return ringTimeoutSecondsField;
			}
			set
			{
				ringTimeoutSecondsField = value;
			}
		}

		public bool allowEmergencyRemoteOfficeOriginations
		{
			get
			{
				return allowEmergencyRemoteOfficeOriginationsField;
			}
			set
			{
				allowEmergencyRemoteOfficeOriginationsField = value;
			}
		}

		public int maxNoAnswerNumberOfRings
		{
			get
			{
				return maxNoAnswerNumberOfRingsField;
			}
			set
			{
				maxNoAnswerNumberOfRingsField = value;
			}
		}

		public IncomingCallToUserAliasMode incomingCallToUserAliasMode
		{
			get
			{
				return incomingCallToUserAliasModeField;
			}
			set
			{
				incomingCallToUserAliasModeField = value;
			}
		}

		public bool bypassTerminationLoopDetection
		{
			get
			{
				return bypassTerminationLoopDetectionField;
			}
			set
			{
				bypassTerminationLoopDetectionField = value;
			}
		}

		public bool honorCLIDBlockingForEmergencyCalls
		{
			get
			{
				return honorCLIDBlockingForEmergencyCallsField;
			}
			set
			{
				honorCLIDBlockingForEmergencyCallsField = value;
			}
		}
	}
}
