/*
 * Enums naming configuration keys for forwarding, notification and switch behaviour.
 */
namespace Brivevan.Cs.Plugins.Zydesk.Switch
{
	public enum ConfForwarding
	{
		enable
	}
	public enum ConfNotification
	{
		queueName1,
		queueName2,
		newsText
	}
	/// <summary>
	/// Keys for switch behaviour, among them call recording, reason code lists, DTMF handling,
	/// inactive queue calls, automatic lookup of calls and headset handling.
	/// </summary>
	public enum ConfSwitch
	{
		breakthroughMethod,
		callerDisplayNameIncomingOnDial,
		callerNumberIncomingOnDial,
		onlyAutoAnswerOwnCalls,
		useStringFormattingforSipTrunkRouting,
		visualizeNotifyingChannels,
		autolookupForwardedCalls,
		autolookupDirectCalls,
		callRecordingSoundEmail,
		callRecordingNotifyEmail,
		logoutReasonCodeList,
		standbyReasonCodeList,
		standbyHeadsetReasonCode,
		useInactiveQueueCallsSC,
		useInactiveQueueCallsSwitch,
		useInactiveQueueCallsCC,
		standbyHeadsetAlwaysUseHeadsetReasonCode,
		callRecordingAlways,
		callRecordingType,
		RecordDTMF,
		KeepDTMF,
		campRetryColumn,
		headsetMuteHoldsCall,
		Mitel3300AX
	}
}
