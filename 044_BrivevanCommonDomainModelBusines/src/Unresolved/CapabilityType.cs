/*
 * Lists named capabilities numbered 0 to 39. Each is serialized as the string in its EnumMember
 * Value rather than its member name.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract]
	public enum CapabilityType
	{
		/// <summary>
		/// The Value string is what appears on the wire. Renaming a member leaves that text
		/// unchanged, while editing a Value changes what readers receive.
		/// </summary>
		[EnumMember(Value = "none")]
		None = 0,

		[EnumMember(Value = "absence")]
		Absence = 1,

		[EnumMember(Value = "activity")]
		Activity = 2,

		[EnumMember(Value = "broadworksControl")]
		BroadworksControl = 3,

		[EnumMember(Value = "huntGroups")]
		HuntGroups = 4,

		[EnumMember(Value = "phoneControl")]
		PhoneControl = 5,

		[EnumMember(Value = "subscription")]
		Subscription = 6,

		[EnumMember(Value = "contactCenter")]
		ContactCenter = 7,

		/// <summary>
		/// ContactCenterNumberRequired is a value separate from ContactCenter. The type has no
		/// Flags attribute, so one value holds one capability.
		/// </summary>
		[EnumMember(Value = "contactCenterNumberRequired")]
		ContactCenterNumberRequired = 8,


		/// <summary>
		/// publishLinestate keeps the s in lowercase, so text matching must use that exact case.
		/// </summary>
		[EnumMember(Value = "publishLinestate")]
		PublishLinestate = 9,

		[EnumMember(Value = "queueStatistics")]
		QueueStatistics = 10,

		[EnumMember(Value = "findAvailableTime")]
		FindAvailableTime = 11,

		[EnumMember(Value = "createMeeting")]
		CreateMeeting = 12,

		[EnumMember(Value = "callAgentQueue")]
		CallAgentQueue = 13,

		[EnumMember(Value = "storeFavorites")]
		StoreFavorites = 14,

		[EnumMember(Value = "customGroups")]
		CustomGroups = 15,

		/// <summary>
		/// huntgroupCanLogout writes huntgroup in lowercase, unlike huntGroups above. Each string
		/// must be matched exactly as written.
		/// </summary>
		[EnumMember(Value = "huntgroupCanLogout")]
		HuntgroupCanLogout = 16,

		[EnumMember(Value = "chat")]
		Chat = 17,

		[EnumMember(Value = "logoutSafety")]
		LogoutSafety = 18,

		[EnumMember(Value = "specificReasonCodes")]
		SpecificReasonCodes = 19,

		/// <summary>
		/// idAlertingCCCalls keeps CC in capitals inside the camel case string.
		/// </summary>
		[EnumMember(Value = "idAlertingCCCalls")]
		IdAlertingCCCalls = 20,

		[EnumMember(Value = "subscribeQueuesInFollowMe")]
		SubscribeQueuesInFollowMe = 21,

		[EnumMember(Value = "serversideToggle")]
		ServersideToggle = 22,

		[EnumMember(Value = "voiceMail")]
		VoiceMail = 23,

		[EnumMember(Value = "visualVoiceMail")]
		VisualVoiceMail = 24,

		[EnumMember(Value = "mobile")]
		Mobile = 25,

		[EnumMember(Value = "doNotDisturb")]
		DoNotDisturb = 26,

		[EnumMember(Value = "callTransfer")]
		CallTransfer = 27,

		[EnumMember(Value = "callWaiting")]
		CallWaiting = 28,

		[EnumMember(Value = "callForwardingAlways")]
		CallForwardingAlways = 29,

		[EnumMember(Value = "callForwardingBusy")]
		CallForwardingBusy = 30,

		[EnumMember(Value = "callForwardingNoAnswer")]
		CallForwardingNoAnswer = 31,

		[EnumMember(Value = "simultaneousRingPersonal")]
		SimultaneousRingPersonal = 32,

		[EnumMember(Value = "remoteOffice")]
		RemoteOffice = 33,

		[EnumMember(Value = "callRecording")]
		CallRecording = 34,


		/// <summary>
		/// USSDTransfer is written as uSSDTransfer, with only the first letter lowered.
		/// </summary>
		[EnumMember(Value = "uSSDTransfer")]
		USSDTransfer = 35,

		[EnumMember(Value = "defaultPhoneType")]
		DefaultPhoneType = 36,

		[EnumMember(Value = "officeNumber")]
		OfficeNumber = 37,

		[EnumMember(Value = "shortNumber")]
		ShortNumber = 38,

		[EnumMember(Value = "lyncNumber")]
		LyncNumber = 39
	}
}
