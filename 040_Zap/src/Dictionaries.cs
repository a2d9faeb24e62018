/*
 * Converts between a set of enums and fixed text names for their members, with one region per
 * enum. Each region has two static dictionaries, one from member to text and one from text back to
 * member, and a pair of static methods that look up in them. Writing a member that has no entry
 * gives empty text. Reading text that has no entry gives a fallback member chosen per enum:
 * usually Unknown, but Other, Primary or Switch for a few. Text matching uses the default string
 * comparer, so it is exact and case-sensitive, and the tables are filled once during type
 * initialization and only read afterwards.
 */
namespace Zap
{
	/// <summary>
	/// Has only static members, so callers use it as Dictionaries.SomeMethod(...) and never create
	/// an instance. Every table is a static field initializer, so a duplicate key in any one of
	/// them makes the collection initializer's Add throw during type initialization. After that,
	/// every use of any member of the class fails with a TypeInitializationException, not only the
	/// enum whose table is broken.
	/// </summary>
	internal class Dictionaries
	{
		#region ZapMessageType
		/// <summary>
		/// Member-to-text table for ZapMessageType, where each text equals the member name; for
		/// example, ZapMessageType.Event is written as "Event". A member added to the enum without
		/// an entry here is written as empty text.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<ZapMessageType, string> dicZapMessageType_String = new System.Collections.Generic.Dictionary<ZapMessageType, string>
		{
			{ ZapMessageType.Unknown, "Unknown" },
			{ ZapMessageType.Request, "Request" },
			{ ZapMessageType.Response, "Response" },
			{ ZapMessageType.Event, "Event" },
		};

		/// <summary>
		/// Text-to-member table, holding the same four pairs as the table above with key and value
		/// swapped. If the two tables drift apart, text written by ZapMessageTypeToString would no
		/// longer read back as the same member.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, ZapMessageType> dicString_ZapMessageType = new System.Collections.Generic.Dictionary<string, ZapMessageType>
		{
			{ "Unknown", ZapMessageType.Unknown },
			{ "Request", ZapMessageType.Request },
			{ "Response", ZapMessageType.Response },
			{ "Event", ZapMessageType.Event },
		};

		/// <summary>
		/// Returns the text for a message type, or "" when the value has no entry, such as an
		/// integer cast to ZapMessageType that names no listed member.
		/// </summary>
		public static string ZapMessageTypeToString(ZapMessageType type)
		{
			// Receives the looked-up text; it is only read when TryGetValue reports a hit.
			string c;
			// TryGetValue does a single hash lookup and reports a miss through its return value,
			// whereas the indexer would throw KeyNotFoundException.
			if (!dicZapMessageType_String.TryGetValue(type, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses message-type text with an exact match: "Request" gives ZapMessageType.Request,
		/// but "request" or " Request" with a leading space fall back to Unknown. A null argument
		/// is not checked here, and TryGetValue throws ArgumentNullException for a null key.
		/// </summary>
		public static ZapMessageType ZapMessageStringToEnum(string type)
		{
			ZapMessageType c;
			// On a miss, the out value is ignored and the explicit fallback below is returned
			// instead.
			if (!dicString_ZapMessageType.TryGetValue(type, out c))
				return ZapMessageType.Unknown;
			return c;
		}

		#endregion

		#region ZapFirstline
		/// <summary>
		/// Member-to-text table for ZapFirstline, the longest table here, with text identical to
		/// each member name; for example, ZapFirstline.AdminSetComment becomes "AdminSetComment". A
		/// member added to the enum but not listed here is written as "" with no error, so
		/// additions must be made in both tables.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<ZapFirstline, string> dicZapFirstline_String = new System.Collections.Generic.Dictionary<ZapFirstline, string>
		{
			{ ZapFirstline.Unknown, "Unknown" },
			{ ZapFirstline.GetNonce, "GetNonce" },
			{ ZapFirstline.Login, "Login" },
			{ ZapFirstline.UserLoggedIn, "UserLoggedIn" },
			{ ZapFirstline.UserLoggedOut, "UserLoggedOut" },
			{ ZapFirstline.SendMessage, "SendMessage" },
			{ ZapFirstline.MessageReceived, "MessageReceived" },
			{ ZapFirstline.QueueDetail, "QueueDetail" },
			{ ZapFirstline.QueueAdded, "QueueAdded" },
			{ ZapFirstline.QueueRemoved, "QueueRemoved" },
			{ ZapFirstline.ChannelJoinedQueue, "ChannelJoinedQueue" },
			{ ZapFirstline.ChannelLeftQueue, "ChannelLeftQueue" },
			{ ZapFirstline.ChannelAdded, "ChannelAdded" },
			{ ZapFirstline.ChannelRemoved, "ChannelRemoved" },
			{ ZapFirstline.Queues, "Queues" },
			{ ZapFirstline.AsteriskDisconnected, "AsteriskDisconnected" },
			{ ZapFirstline.AsteriskReconnected, "AsteriskReconnected" },
			{ ZapFirstline.AsteriskReloaded, "AsteriskReloaded" },
			{ ZapFirstline.ChannelDetail, "ChannelDetail" },
			{ ZapFirstline.Channels, "Channels" },
			{ ZapFirstline.Links, "Links" },
			{ ZapFirstline.SetCallerNumber, "SetCallerNumber" },
			{ ZapFirstline.SetDisplayname, "SetDisplayname" },
			{ ZapFirstline.SetReceiver, "SetReceiver" },
			{ ZapFirstline.Transfer, "Transfer" },
			{ ZapFirstline.ChannelNotFound, "ChannelNotFound" },
			{ ZapFirstline.TransferSucceeded, "TransferSucceeded" },
			{ ZapFirstline.TransferFailed, "TransferFailed" },
			{ ZapFirstline.ChannelLinked, "ChannelLinked" },
			{ ZapFirstline.ChannelUnlinked, "ChannelUnlinked" },
			{ ZapFirstline.SetQueuename, "SetQueuename" },
			{ ZapFirstline.QueueNotFound, "QueueNotFound" },
			{ ZapFirstline.Hangup, "Hangup" },
			{ ZapFirstline.Enqueue, "Enqueue" },
			{ ZapFirstline.Subscribe, "Subscribe" },
			{ ZapFirstline.Unsubscribe, "Unsubscribe" },
			{ ZapFirstline.SubscriptionsAdded, "SubscriptionsAdded" },
			{ ZapFirstline.SubscriptionsRemoved, "SubscriptionsRemoved" },
			{ ZapFirstline.QueueSubscriptions, "QueueSubscriptions" },
			{ ZapFirstline.UserSubscriptions, "UserSubscriptions" },
			{ ZapFirstline.UserNotFound, "UserNotFound" },
			{ ZapFirstline.Ping, "Ping" },
			{ ZapFirstline.Pong, "Pong" },
			{ ZapFirstline.Dial, "Dial" },
			{ ZapFirstline.TransferTrying, "TransferTrying" },
			{ ZapFirstline.DialTrying, "DialTrying" },
			{ ZapFirstline.DialSucceeded, "DialSucceeded" },
			{ ZapFirstline.DialFailed, "DialFailed" },
			{ ZapFirstline.Reload, "Reload" },
			{ ZapFirstline.Restart, "Restart" },
			{ ZapFirstline.SetUserMode, "SetUserMode" },
			{ ZapFirstline.SetUserState, "SetUserState" },
			{ ZapFirstline.UserUpdated, "UserUpdated" },
			{ ZapFirstline.Transfers, "Transfers" },
			{ ZapFirstline.Users, "Users" },
			{ ZapFirstline.RefuseChannel, "RefuseChannel" },
			{ ZapFirstline.RefuseQueue, "RefuseQueue" },
			{ ZapFirstline.RefuseAll, "RefuseAll" },
			{ ZapFirstline.ChannelsUpdated, "ChannelsUpdated" },
			{ ZapFirstline.SetUserDestination, "SetUserDestination" },
			{ ZapFirstline.ZapclientOutdated, "ZapclientOutdated" },
			{ ZapFirstline.ErrorEvent, "ErrorEvent" },
			{ ZapFirstline.Bridge, "Bridge" },
			{ ZapFirstline.BridgeSucceeded, "BridgeSucceeded" },
			{ ZapFirstline.BridgeFailed, "BridgeFailed" },
			{ ZapFirstline.SipTrunks, "SipTrunks" },
			{ ZapFirstline.SipTrunkUpdated, "SipTrunkUpdated" },
			{ ZapFirstline.SetOwner, "SetOwner" },
			{ ZapFirstline.SetNote, "SetNote" },
			{ ZapFirstline.CallbackOffer, "CallbackOffer" },
			{ ZapFirstline.CallbackAccept, "CallbackAccept" },
			{ ZapFirstline.CallbackAdd, "CallbackAdd" },
			{ ZapFirstline.CallbackListen, "CallbackListen" },
			{ ZapFirstline.CallbackListenPlaying, "CallbackListenPlaying" },
			{ ZapFirstline.CallbackListenSucceeded, "CallbackListenSucceeded" },
			{ ZapFirstline.CallbackListenFailed, "CallbackListenFailed" },
			{ ZapFirstline.CallbackOfferFailed, "CallbackOfferFailed" },
			{ ZapFirstline.UserSetUnavailable, "UserSetUnavailable" },
			{ ZapFirstline.SetCallbackResolved, "SetCallbackResolved" },
			{ ZapFirstline.ZygoDisconnected, "ZygoDisconnected" },
			{ ZapFirstline.ZygoReconnected, "ZygoReconnected" },
			{ ZapFirstline.SetLanguage, "SetLanguage" },
			{ ZapFirstline.SetMusic, "SetMusic" },
			{ ZapFirstline.TransferRinging, "TransferRinging" },
			{ ZapFirstline.DialRinging, "DialRinging" },
			{ ZapFirstline.CallOffer, "CallOffer" },
			{ ZapFirstline.CallAccept, "CallAccept" },
			{ ZapFirstline.CallOfferFailed, "CallOfferFailed" },
			{ ZapFirstline.TransferAnnouncing, "TransferAnnouncing" },
			{ ZapFirstline.SetUserWorkState, "SetUserWorkState" },
			{ ZapFirstline.SendDtmf, "SendDtmf" },
			{ ZapFirstline.ChatDisconnected, "ChatDisconnected" },
			{ ZapFirstline.ChatReconnected, "ChatReconnected" },
			{ ZapFirstline.SetUserChatState, "SetUserChatState" },
			{ ZapFirstline.DialFromTrying, "DialFromTrying" },
			{ ZapFirstline.DialFromRinging, "DialFromRinging" },
			{ ZapFirstline.CallbackListenTrying, "CallbackListenTrying" },
			{ ZapFirstline.CallbackListenRinging, "CallbackListenRinging" },
			{ ZapFirstline.SetReasonCodes, "SetReasonCodes" },
			{ ZapFirstline.SetUserMailState, "SetUserMailState" },
			{ ZapFirstline.CallbackAccepted, "CallbackAccepted" },
			{ ZapFirstline.CallbackAnnouncing, "CallbackAnnouncing" },
			{ ZapFirstline.MailDisconnected, "MailDisconnected" },
			{ ZapFirstline.MailReconnected, "MailReconnected" },
			{ ZapFirstline.BroadworksDisconnected, "BroadworksDisconnected" },
			{ ZapFirstline.BroadworksReconnected, "BroadworksReconnected" },
			{ ZapFirstline.MailOffer, "MailOffer" },
			{ ZapFirstline.MailOfferFailed, "MailOfferFailed" },
			{ ZapFirstline.MailAccept, "MailAccept" },
			{ ZapFirstline.MailAccepted, "MailAccepted" },
			{ ZapFirstline.MailAdd, "MailAdd" },
			{ ZapFirstline.SetChannelResolved, "SetChannelResolved" },
			{ ZapFirstline.ChangeOwner, "ChangeOwner" },
			{ ZapFirstline.LyncDisconnected, "LyncDisconnected" },
			{ ZapFirstline.LyncReconnected, "LyncReconnected" },
			{ ZapFirstline.XmppDisconnected, "XmppDisconnected" },
			{ ZapFirstline.XmppReconnected, "XmppReconnected" },
			{ ZapFirstline.SetListenGreeting, "SetListenGreeting" },
			{ ZapFirstline.SmDisconnected, "SmDisconnected" },
			{ ZapFirstline.SmReconnected, "SmReconnected" },
			{ ZapFirstline.Connections, "Connections" },
			{ ZapFirstline.MailMove, "MailMove" },
			{ ZapFirstline.MarkAsSpam, "MarkAsSpam" },
			{ ZapFirstline.TransferPreparing, "TransferPreparing" },
			{ ZapFirstline.SocialDisconnected, "SocialDisconnected" },
			{ ZapFirstline.SocialReconnected, "SocialReconnected" },
			{ ZapFirstline.SetUserSocialState, "SetUserSocialState" },
			{ ZapFirstline.DeleteFeed, "DeleteFeed" },
			{ ZapFirstline.SocialAccepted, "SocialAccepted" },
			{ ZapFirstline.StandbyChanged, "StandbyChanged" },
			{ ZapFirstline.SetChatExtension, "SetChatExtension" },
			{ ZapFirstline.LinkSpy, "LinkSpy" },
			{ ZapFirstline.AgentSpy, "AgentSpy" },
			{ ZapFirstline.SetSpyMode, "SetSpyMode" },
			{ ZapFirstline.SpyTrying, "SpyTrying" },
			{ ZapFirstline.SpyRinging, "SpyRinging" },
			{ ZapFirstline.SpySuccess, "SpySuccess" },
			{ ZapFirstline.SpyFailed, "SpyFailed" },
			{ ZapFirstline.MonitoredChanged, "MonitoredChanged" },
			{ ZapFirstline.SpiesUpdated, "SpiesUpdated" },
			{ ZapFirstline.SetFederatedState, "SetFederatedState" },
			{ ZapFirstline.Toggle, "Toggle" },
			{ ZapFirstline.SetComment, "SetComment" },
			{ ZapFirstline.ToggleTrying, "ToggleTrying" },
			{ ZapFirstline.ToggleFailed, "ToggleFailed" },
			{ ZapFirstline.AdminDial, "AdminDial" },
			{ ZapFirstline.AdminSubscribe, "AdminSubscribe" },
			{ ZapFirstline.AdminUnsubscribe, "AdminUnsubscribe" },
			{ ZapFirstline.AdminTransfer, "AdminTransfer" },
			{ ZapFirstline.AdminBridge, "AdminBridge" },
			{ ZapFirstline.AdminEnqueue, "AdminEnqueue" },
			{ ZapFirstline.AdminSetUserWorkState, "AdminSetUserWorkState" },
			{ ZapFirstline.AdminSetUserDestination, "AdminSetUserDestination" },
			{ ZapFirstline.AdminSetUserMode, "AdminSetUserMode" },
			{ ZapFirstline.AdminSetChatExtension, "AdminSetChatExtension" },
			{ ZapFirstline.AdminToggle, "AdminToggle" },
			{ ZapFirstline.AdminSetComment, "AdminSetComment" },
		};

		/// <summary>
		/// Text-to-member table for ZapFirstline, listed in the same order as the table above, so
		/// the two can be compared entry by entry when a member is added or renamed.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, ZapFirstline> dicString_ZapFirstline = new System.Collections.Generic.Dictionary<string, ZapFirstline>
		{
			{ "Unknown", ZapFirstline.Unknown },
			{ "GetNonce", ZapFirstline.GetNonce },
			{ "Login", ZapFirstline.Login },
			{ "UserLoggedIn", ZapFirstline.UserLoggedIn },
			{ "UserLoggedOut", ZapFirstline.UserLoggedOut },
			{ "SendMessage", ZapFirstline.SendMessage },
			{ "MessageReceived", ZapFirstline.MessageReceived },
			{ "QueueDetail", ZapFirstline.QueueDetail },
			{ "QueueAdded", ZapFirstline.QueueAdded },
			{ "QueueRemoved", ZapFirstline.QueueRemoved },
			{ "ChannelJoinedQueue", ZapFirstline.ChannelJoinedQueue },
			{ "ChannelLeftQueue", ZapFirstline.ChannelLeftQueue },
			{ "ChannelAdded", ZapFirstline.ChannelAdded },
			{ "ChannelRemoved", ZapFirstline.ChannelRemoved },
			{ "Queues", ZapFirstline.Queues },
			{ "AsteriskDisconnected", ZapFirstline.AsteriskDisconnected },
			{ "AsteriskReconnected", ZapFirstline.AsteriskReconnected },
			{ "AsteriskReloaded", ZapFirstline.AsteriskReloaded },
			{ "ChannelDetail", ZapFirstline.ChannelDetail },
			{ "Channels", ZapFirstline.Channels },
			{ "Links", ZapFirstline.Links },
			{ "SetCallerNumber", ZapFirstline.SetCallerNumber },
			{ "SetDisplayname", ZapFirstline.SetDisplayname },
			{ "SetReceiver", ZapFirstline.SetReceiver },
			{ "Transfer", ZapFirstline.Transfer },
			{ "ChannelNotFound", ZapFirstline.ChannelNotFound },
			{ "TransferSucceeded", ZapFirstline.TransferSucceeded },
			{ "TransferFailed", ZapFirstline.TransferFailed },
			{ "ChannelLinked", ZapFirstline.ChannelLinked },
			{ "ChannelUnlinked", ZapFirstline.ChannelUnlinked },
			{ "SetQueuename", ZapFirstline.SetQueuename },
			{ "QueueNotFound", ZapFirstline.QueueNotFound },
			{ "Hangup", ZapFirstline.Hangup },
			{ "Enqueue", ZapFirstline.Enqueue },
			{ "Subscribe", ZapFirstline.Subscribe },
			{ "Unsubscribe", ZapFirstline.Unsubscribe },
			{ "SubscriptionsAdded", ZapFirstline.SubscriptionsAdded },
			{ "SubscriptionsRemoved", ZapFirstline.SubscriptionsRemoved },
			{ "QueueSubscriptions", ZapFirstline.QueueSubscriptions },
			{ "UserSubscriptions", ZapFirstline.UserSubscriptions },
			{ "UserNotFound", ZapFirstline.UserNotFound },
			{ "Ping", ZapFirstline.Ping },
			{ "Pong", ZapFirstline.Pong },
			{ "Dial", ZapFirstline.Dial },
			{ "TransferTrying", ZapFirstline.TransferTrying },
			{ "DialTrying", ZapFirstline.DialTrying },
			{ "DialSucceeded", ZapFirstline.DialSucceeded },
			{ "DialFailed", ZapFirstline.DialFailed },
			{ "Reload", ZapFirstline.Reload },
			{ "Restart", ZapFirstline.Restart },
			{ "SetUserMode", ZapFirstline.SetUserMode },
			{ "SetUserState", ZapFirstline.SetUserState },
			{ "UserUpdated", ZapFirstline.UserUpdated },
			{ "Transfers", ZapFirstline.Transfers },
			{ "Users", ZapFirstline.Users },
			{ "RefuseChannel", ZapFirstline.RefuseChannel },
			{ "RefuseQueue", ZapFirstline.RefuseQueue },
			{ "RefuseAll", ZapFirstline.RefuseAll },
			{ "ChannelsUpdated", ZapFirstline.ChannelsUpdated },
			{ "SetUserDestination", ZapFirstline.SetUserDestination },
			{ "ZapclientOutdated", ZapFirstline.ZapclientOutdated },
			{ "ErrorEvent", ZapFirstline.ErrorEvent },
			{ "Bridge", ZapFirstline.Bridge },
			{ "BridgeSucceeded", ZapFirstline.BridgeSucceeded },
			{ "BridgeFailed", ZapFirstline.BridgeFailed },
			{ "SipTrunks", ZapFirstline.SipTrunks },
			{ "SipTrunkUpdated", ZapFirstline.SipTrunkUpdated },
			{ "SetOwner", ZapFirstline.SetOwner },
			{ "SetNote", ZapFirstline.SetNote },
			{ "CallbackOffer", ZapFirstline.CallbackOffer },
			{ "CallbackAccept", ZapFirstline.CallbackAccept },
			{ "CallbackAdd", ZapFirstline.CallbackAdd },
			{ "CallbackListen", ZapFirstline.CallbackListen },
			{ "CallbackListenPlaying", ZapFirstline.CallbackListenPlaying },
			{ "CallbackListenSucceeded", ZapFirstline.CallbackListenSucceeded },
			{ "CallbackListenFailed", ZapFirstline.CallbackListenFailed },
			{ "CallbackOfferFailed", ZapFirstline.CallbackOfferFailed },
			{ "UserSetUnavailable", ZapFirstline.UserSetUnavailable },
			{ "SetCallbackResolved", ZapFirstline.SetCallbackResolved },
			{ "ZygoDisconnected", ZapFirstline.ZygoDisconnected },
			{ "ZygoReconnected", ZapFirstline.ZygoReconnected },
			{ "SetLanguage", ZapFirstline.SetLanguage },
			{ "SetMusic", ZapFirstline.SetMusic },
			{ "TransferRinging", ZapFirstline.TransferRinging },
			{ "DialRinging", ZapFirstline.DialRinging },
			{ "CallOffer", ZapFirstline.CallOffer },
			{ "CallAccept", ZapFirstline.CallAccept },
			{ "CallOfferFailed", ZapFirstline.CallOfferFailed },
			{ "TransferAnnouncing", ZapFirstline.TransferAnnouncing },
			{ "SetUserWorkState", ZapFirstline.SetUserWorkState },
			{ "SendDtmf", ZapFirstline.SendDtmf },
			{ "ChatDisconnected", ZapFirstline.ChatDisconnected },
			{ "ChatReconnected", ZapFirstline.ChatReconnected },
			{ "SetUserChatState", ZapFirstline.SetUserChatState },
			{ "DialFromTrying", ZapFirstline.DialFromTrying },
			{ "DialFromRinging", ZapFirstline.DialFromRinging },
			{ "CallbackListenTrying", ZapFirstline.CallbackListenTrying },
			{ "CallbackListenRinging", ZapFirstline.CallbackListenRinging },
			{ "SetReasonCodes", ZapFirstline.SetReasonCodes },
			{ "SetUserMailState", ZapFirstline.SetUserMailState },
			{ "CallbackAccepted", ZapFirstline.CallbackAccepted },
			{ "CallbackAnnouncing", ZapFirstline.CallbackAnnouncing },
			{ "MailDisconnected", ZapFirstline.MailDisconnected },
			{ "MailReconnected", ZapFirstline.MailReconnected },
			{ "BroadworksDisconnected", ZapFirstline.BroadworksDisconnected },
			{ "BroadworksReconnected", ZapFirstline.BroadworksReconnected },
			{ "MailOffer", ZapFirstline.MailOffer },
			{ "MailOfferFailed", ZapFirstline.MailOfferFailed },
			{ "MailAccept", ZapFirstline.MailAccept },
			{ "MailAccepted", ZapFirstline.MailAccepted },
			{ "MailAdd", ZapFirstline.MailAdd },
			{ "SetChannelResolved", ZapFirstline.SetChannelResolved },
			{ "ChangeOwner", ZapFirstline.ChangeOwner },
			{ "LyncDisconnected", ZapFirstline.LyncDisconnected },
			{ "LyncReconnected", ZapFirstline.LyncReconnected },
			{ "XmppDisconnected", ZapFirstline.XmppDisconnected },
			{ "XmppReconnected", ZapFirstline.XmppReconnected },
			{ "SetListenGreeting", ZapFirstline.SetListenGreeting },
			{ "SmDisconnected", ZapFirstline.SmDisconnected },
			{ "SmReconnected", ZapFirstline.SmReconnected },
			{ "Connections", ZapFirstline.Connections },
			{ "MailMove", ZapFirstline.MailMove },
			{ "MarkAsSpam", ZapFirstline.MarkAsSpam },
			{ "TransferPreparing", ZapFirstline.TransferPreparing },
			{ "SocialDisconnected", ZapFirstline.SocialDisconnected },
			{ "SocialReconnected", ZapFirstline.SocialReconnected },
			{ "SetUserSocialState", ZapFirstline.SetUserSocialState },
			{ "DeleteFeed", ZapFirstline.DeleteFeed },
			{ "SocialAccepted", ZapFirstline.SocialAccepted },
			{ "StandbyChanged", ZapFirstline.StandbyChanged },
			{ "SetChatExtension", ZapFirstline.SetChatExtension },
			{ "LinkSpy", ZapFirstline.LinkSpy },
			{ "AgentSpy", ZapFirstline.AgentSpy },
			{ "SetSpyMode", ZapFirstline.SetSpyMode },
			{ "SpyTrying", ZapFirstline.SpyTrying },
			{ "SpyRinging", ZapFirstline.SpyRinging },
			{ "SpySuccess", ZapFirstline.SpySuccess },
			{ "SpyFailed", ZapFirstline.SpyFailed },
			{ "MonitoredChanged", ZapFirstline.MonitoredChanged },
			{ "SpiesUpdated", ZapFirstline.SpiesUpdated },
			{ "SetFederatedState", ZapFirstline.SetFederatedState },
			{ "Toggle", ZapFirstline.Toggle },
			{ "SetComment", ZapFirstline.SetComment },
			{ "ToggleTrying", ZapFirstline.ToggleTrying },
			{ "ToggleFailed", ZapFirstline.ToggleFailed },
			{ "AdminDial", ZapFirstline.AdminDial },
			{ "AdminSubscribe", ZapFirstline.AdminSubscribe },
			{ "AdminUnsubscribe", ZapFirstline.AdminUnsubscribe },
			{ "AdminTransfer", ZapFirstline.AdminTransfer },
			{ "AdminBridge", ZapFirstline.AdminBridge },
			{ "AdminEnqueue", ZapFirstline.AdminEnqueue },
			{ "AdminSetUserWorkState", ZapFirstline.AdminSetUserWorkState },
			{ "AdminSetUserDestination", ZapFirstline.AdminSetUserDestination },
			{ "AdminSetUserMode", ZapFirstline.AdminSetUserMode },
			{ "AdminSetChatExtension", ZapFirstline.AdminSetChatExtension },
			{ "AdminToggle", ZapFirstline.AdminToggle },
			{ "AdminSetComment", ZapFirstline.AdminSetComment },
		};

		/// <summary>
		/// Same lookup pattern as ZapMessageTypeToString, applied to first-line values; a missing
		/// member gives "".
		/// </summary>
		public static string ZapFirstlineToString(ZapFirstline type)
		{
			string c;
			// A member present in the enum but absent from dicZapFirstline_String takes this
			// branch.
			if (!dicZapFirstline_String.TryGetValue(type, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses first-line text. An unmatched name, such as "ping" in lower case or "SendMsg",
		/// yields ZapFirstline.Unknown, exactly as the literal text "Unknown" does. A caller that
		/// needs to tell those two cases apart must check the input text itself.
		/// </summary>
		public static ZapFirstline ZapFirstlineStringToEnum(string type)
		{
			ZapFirstline c;
			// Dictionary lookup is a hash lookup, so the cost does not grow with the number of
			// entries in this large table.
			if (!dicString_ZapFirstline.TryGetValue(type, out c))
				return ZapFirstline.Unknown;
			return c;
		}

		#endregion

		#region ZapHeader
		/// <summary>
		/// Member-to-text table for ZapHeader. The text matches each member name character for
		/// character, including mixed forms such as ZapHeader.Utf8 to "Utf8" and ZapHeader.TargetDN
		/// to "TargetDN".
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<ZapHeader, string> dicZapHeader_String = new System.Collections.Generic.Dictionary<ZapHeader, string>
		{
			{ ZapHeader.Unknown, "Unknown" },
			{ ZapHeader.Nonce, "Nonce" },
			{ ZapHeader.Queue, "Queue" },
			{ ZapHeader.Queuename, "Queuename" },
			{ ZapHeader.State, "State" },
			{ ZapHeader.Reason, "Reason" },
			{ ZapHeader.Channel, "Channel" },
			{ ZapHeader.SipTrunk, "SipTrunk" },
			{ ZapHeader.Extension, "Extension" },
			{ ZapHeader.Username, "Username" },
			{ ZapHeader.Authorization, "Authorization" },
			{ ZapHeader.AuthLevel, "AuthLevel" },
			{ ZapHeader.ZapUserID, "ZapUserID" },
			{ ZapHeader.ZapUser, "ZapUser" },
			{ ZapHeader.ContentLength, "ContentLength" },
			{ ZapHeader.ContentType, "ContentType" },
			{ ZapHeader.QueueChannel, "QueueChannel" },
			{ ZapHeader.ZyTag, "ZyTag" },
			{ ZapHeader.ChannelEvent, "ChannelEvent" },
			{ ZapHeader.Link, "Link" },
			{ ZapHeader.CallerNumber, "CallerNumber" },
			{ ZapHeader.Displayname, "Displayname" },
			{ ZapHeader.TransferResult, "TransferResult" },
			{ ZapHeader.Front, "Front" },
			{ ZapHeader.QueueSubscription, "QueueSubscription" },
			{ ZapHeader.FromTrunk, "FromTrunk" },
			{ ZapHeader.FromExten, "FromExten" },
			{ ZapHeader.UserMode, "UserMode" },
			{ ZapHeader.UserState, "UserState" },
			{ ZapHeader.TransferType, "TransferType" },
			{ ZapHeader.Transfer, "Transfer" },
			{ ZapHeader.Distribution, "Distribution" },
			{ ZapHeader.Weight, "Weight" },
			{ ZapHeader.MaxCalls, "MaxCalls" },
			{ ZapHeader.UserIP, "UserIP" },
			{ ZapHeader.UserPort, "UserPort" },
			{ ZapHeader.OwnerZapID, "OwnerZapID" },
			{ ZapHeader.DetailQueuename, "DetailQueuename" },
			{ ZapHeader.DetailZyTag, "DetailZyTag" },
			{ ZapHeader.ForwardedBy, "ForwardedBy" },
			{ ZapHeader.AllowTransfer, "AllowTransfer" },
			{ ZapHeader.UserSubscription, "UserSubscription" },
			{ ZapHeader.RequiredVersion, "RequiredVersion" },
			{ ZapHeader.ServerVersion, "ServerVersion" },
			{ ZapHeader.ZyTag1, "ZyTag1" },
			{ ZapHeader.ZyTag2, "ZyTag2" },
			{ ZapHeader.Channel1, "Channel1" },
			{ ZapHeader.Channel2, "Channel2" },
			{ ZapHeader.Trunk, "Trunk" },
			{ ZapHeader.FromDisplay, "FromDisplay" },
			{ ZapHeader.FromNumber, "FromNumber" },
			{ ZapHeader.CallbackCallsLimit, "CallbackCallsLimit" },
			{ ZapHeader.CallbackSecsLimit, "CallbackSecsLimit" },
			{ ZapHeader.CallbackZyTag, "CallbackZyTag" },
			{ ZapHeader.CallTime, "CallTime" },
			{ ZapHeader.CallbackSeconds, "CallbackSeconds" },
			{ ZapHeader.ToNumber, "ToNumber" },
			{ ZapHeader.CallbackNumber, "CallbackNumber" },
			{ ZapHeader.CallbackMsgSecs, "CallbackMsgSecs" },
			{ ZapHeader.ClientType, "ClientType" },
			{ ZapHeader.SipResponse, "SipResponse" },
			{ ZapHeader.UnmonitoredAction, "UnmonitoredAction" },
			{ ZapHeader.CallbackRecord, "CallbackRecord" },
			{ ZapHeader.TargetUri, "TargetUri" },
			{ ZapHeader.Language, "Language" },
			{ ZapHeader.Music, "Music" },
			{ ZapHeader.Destination, "Destination" },
			{ ZapHeader.Parallel, "Parallel" },
			{ ZapHeader.GreetingFile, "GreetingFile" },
			{ ZapHeader.ListenGreeting, "ListenGreeting" },
			{ ZapHeader.ZapVersion, "ZapVersion" },
			{ ZapHeader.ClientVersion, "ClientVersion" },
			{ ZapHeader.FollowMeAsAutomatic, "FollowMeAsAutomatic" },
			{ ZapHeader.UpdateConnectedLine, "UpdateConnectedLine" },
			{ ZapHeader.DoCallOffer, "DoCallOffer" },
			{ ZapHeader.UserWorkState, "UserWorkState" },
			{ ZapHeader.CauseText, "CauseText" },
			{ ZapHeader.LastLink, "LastLink" },
			{ ZapHeader.CallbackQueue, "CallbackQueue" },
			{ ZapHeader.DtmfTones, "DtmfTones" },
			{ ZapHeader.ChatState, "ChatState" },
			{ ZapHeader.ChatUri, "ChatUri" },
			{ ZapHeader.QueueType, "QueueType" },
			{ ZapHeader.AllowCallback, "AllowCallback" },
			{ ZapHeader.RecvUser, "RecvUser" },
			{ ZapHeader.ReasonCode, "ReasonCode" },
			{ ZapHeader.MailState, "MailState" },
			{ ZapHeader.Utf8, "Utf8" },
			{ ZapHeader.MailRef, "MailRef" },
			{ ZapHeader.IsLyncVM, "IsLyncVM" },
			{ ZapHeader.IsOpen, "IsOpen" },
			{ ZapHeader.ClientTimerID, "ClientTimerID" },
			{ ZapHeader.VoiceType, "VoiceType" },
			{ ZapHeader.NumberInfo, "NumberInfo" },
			{ ZapHeader.ConnectionList, "ConnectionList" },
			{ ZapHeader.SourceQueue, "SourceQueue" },
			{ ZapHeader.DestinationQueue, "DestinationQueue" },
			{ ZapHeader.StandbyActive, "StandbyActive" },
			{ ZapHeader.SocialState, "SocialState" },
			{ ZapHeader.QueueHandler, "QueueHandler" },
			{ ZapHeader.BroadworksExtension, "BroadworksExtension" },
			{ ZapHeader.LyncVoiceExtension, "LyncVoiceExtension" },
			{ ZapHeader.XmppExtension, "XmppExtension" },
			{ ZapHeader.PreviouslyOwned, "PreviouslyOwned" },
			{ ZapHeader.SpyTag, "SpyTag" },
			{ ZapHeader.SpyClientID, "SpyClientID" },
			{ ZapHeader.SpyMode, "SpyMode" },
			{ ZapHeader.IsMonitored, "IsMonitored" },
			{ ZapHeader.Spy, "Spy" },
			{ ZapHeader.FederatedState, "FederatedState" },
			{ ZapHeader.ActiveOnHold, "ActiveOnHold" },
			{ ZapHeader.TargetDN, "TargetDN" },
			{ ZapHeader.Comment, "Comment" },
			{ ZapHeader.Append, "Append" },
			{ ZapHeader.ToggleType, "ToggleType" },
			{ ZapHeader.HasActiveLine, "HasActiveLine" },
		};

		/// <summary>
		/// Text-to-member table for header names. Here "CallbackSeconds" is listed before
		/// "CallTime", the reverse of the table above; this has no effect, because TryGetValue does
		/// not depend on insertion order.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, ZapHeader> dicString_ZapHeader = new System.Collections.Generic.Dictionary<string, ZapHeader>
		{
			{ "Unknown", ZapHeader.Unknown },
			{ "Nonce", ZapHeader.Nonce },
			{ "Queue", ZapHeader.Queue },
			{ "Queuename", ZapHeader.Queuename },
			{ "State", ZapHeader.State },
			{ "Reason", ZapHeader.Reason },
			{ "Channel", ZapHeader.Channel },
			{ "SipTrunk", ZapHeader.SipTrunk },
			{ "Extension", ZapHeader.Extension },
			{ "Username", ZapHeader.Username },
			{ "Authorization", ZapHeader.Authorization },
			{ "AuthLevel", ZapHeader.AuthLevel },
			{ "ZapUserID", ZapHeader.ZapUserID },
			{ "ZapUser", ZapHeader.ZapUser },
			{ "ContentLength", ZapHeader.ContentLength },
			{ "ContentType", ZapHeader.ContentType },
			{ "QueueChannel", ZapHeader.QueueChannel },
			{ "ZyTag", ZapHeader.ZyTag },
			{ "ChannelEvent", ZapHeader.ChannelEvent },
			{ "Link", ZapHeader.Link },
			{ "CallerNumber", ZapHeader.CallerNumber },
			{ "Displayname", ZapHeader.Displayname },
			{ "TransferResult", ZapHeader.TransferResult },
			{ "Front", ZapHeader.Front },
			{ "QueueSubscription", ZapHeader.QueueSubscription },
			{ "FromTrunk", ZapHeader.FromTrunk },
			{ "FromExten", ZapHeader.FromExten },
			{ "UserMode", ZapHeader.UserMode },
			{ "UserState", ZapHeader.UserState },
			{ "TransferType", ZapHeader.TransferType },
			{ "Transfer", ZapHeader.Transfer },
			{ "Distribution", ZapHeader.Distribution },
			{ "Weight", ZapHeader.Weight },
			{ "MaxCalls", ZapHeader.MaxCalls },
			{ "UserIP", ZapHeader.UserIP },
			{ "UserPort", ZapHeader.UserPort },
			{ "OwnerZapID", ZapHeader.OwnerZapID },
			{ "DetailQueuename", ZapHeader.DetailQueuename },
			{ "DetailZyTag", ZapHeader.DetailZyTag },
			{ "ForwardedBy", ZapHeader.ForwardedBy },
			{ "AllowTransfer", ZapHeader.AllowTransfer },
			{ "UserSubscription", ZapHeader.UserSubscription },
			{ "RequiredVersion", ZapHeader.RequiredVersion },
			{ "ServerVersion", ZapHeader.ServerVersion },
			{ "ZyTag1", ZapHeader.ZyTag1 },
			{ "ZyTag2", ZapHeader.ZyTag2 },
			{ "Channel1", ZapHeader.Channel1 },
			{ "Channel2", ZapHeader.Channel2 },
			{ "Trunk", ZapHeader.Trunk },
			{ "FromDisplay", ZapHeader.FromDisplay },
			{ "FromNumber", ZapHeader.FromNumber },
			{ "CallbackCallsLimit", ZapHeader.CallbackCallsLimit },
			{ "CallbackSecsLimit", ZapHeader.CallbackSecsLimit },
			{ "CallbackZyTag", ZapHeader.CallbackZyTag },
			{ "CallbackSeconds", ZapHeader.CallbackSeconds },
			{ "CallTime", ZapHeader.CallTime },
			{ "ToNumber", ZapHeader.ToNumber },
			{ "CallbackNumber", ZapHeader.CallbackNumber },
			{ "CallbackMsgSecs", ZapHeader.CallbackMsgSecs },
			{ "ClientType", ZapHeader.ClientType },
			{ "SipResponse", ZapHeader.SipResponse },
			{ "UnmonitoredAction", ZapHeader.UnmonitoredAction },
			{ "CallbackRecord", ZapHeader.CallbackRecord },
			{ "TargetUri", ZapHeader.TargetUri },
			{ "Language", ZapHeader.Language },
			{ "Music", ZapHeader.Music },
			{ "Destination", ZapHeader.Destination },
			{ "Parallel", ZapHeader.Parallel },
			{ "GreetingFile", ZapHeader.GreetingFile },
			{ "ListenGreeting", ZapHeader.ListenGreeting },
			{ "ZapVersion", ZapHeader.ZapVersion },
			{ "ClientVersion", ZapHeader.ClientVersion },
			{ "FollowMeAsAutomatic", ZapHeader.FollowMeAsAutomatic },
			{ "UpdateConnectedLine", ZapHeader.UpdateConnectedLine },
			{ "DoCallOffer", ZapHeader.DoCallOffer },
			{ "UserWorkState", ZapHeader.UserWorkState },
			{ "CauseText", ZapHeader.CauseText },
			{ "LastLink", ZapHeader.LastLink },
			{ "CallbackQueue", ZapHeader.CallbackQueue },
			{ "DtmfTones", ZapHeader.DtmfTones },
			{ "ChatState", ZapHeader.ChatState },
			{ "ChatUri", ZapHeader.ChatUri },
			{ "QueueType", ZapHeader.QueueType },
			{ "AllowCallback", ZapHeader.AllowCallback },
			{ "RecvUser", ZapHeader.RecvUser },
			{ "ReasonCode", ZapHeader.ReasonCode },
			{ "MailState", ZapHeader.MailState },
			{ "Utf8", ZapHeader.Utf8 },
			{ "MailRef", ZapHeader.MailRef },
			{ "IsLyncVM", ZapHeader.IsLyncVM },
			{ "IsOpen", ZapHeader.IsOpen },
			{ "ClientTimerID", ZapHeader.ClientTimerID },
			{ "VoiceType", ZapHeader.VoiceType },
			{ "NumberInfo", ZapHeader.NumberInfo },
			{ "ConnectionList", ZapHeader.ConnectionList },
			{ "SourceQueue", ZapHeader.SourceQueue },
			{ "DestinationQueue", ZapHeader.DestinationQueue },
			{ "StandbyActive", ZapHeader.StandbyActive },
			{ "SocialState", ZapHeader.SocialState },
			{ "QueueHandler", ZapHeader.QueueHandler },
			{ "BroadworksExtension", ZapHeader.BroadworksExtension },
			{ "LyncVoiceExtension", ZapHeader.LyncVoiceExtension },
			{ "XmppExtension", ZapHeader.XmppExtension },
			{ "PreviouslyOwned", ZapHeader.PreviouslyOwned },
			{ "SpyTag", ZapHeader.SpyTag },
			{ "SpyClientID", ZapHeader.SpyClientID },
			{ "SpyMode", ZapHeader.SpyMode },
			{ "IsMonitored", ZapHeader.IsMonitored },
			{ "Spy", ZapHeader.Spy },
			{ "FederatedState", ZapHeader.FederatedState },
			{ "ActiveOnHold", ZapHeader.ActiveOnHold },
			{ "TargetDN", ZapHeader.TargetDN },
			{ "Comment", ZapHeader.Comment },
			{ "Append", ZapHeader.Append },
			{ "ToggleType", ZapHeader.ToggleType },
			{ "HasActiveLine", ZapHeader.HasActiveLine },
		};

		/// <summary>
		/// Returns a header's text, or "" for a member with no entry in dicZapHeader_String.
		/// </summary>
		public static string ZapHeaderToString(ZapHeader type)
		{
			string c;
			if (!dicZapHeader_String.TryGetValue(type, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Maps header text to ZapHeader. "ContentLength" gives ZapHeader.ContentLength, while
		/// "Content-Length" or "contentlength" give Unknown, because only the exact spellings in
		/// the table match.
		/// </summary>
		public static ZapHeader ZapHeaderStringToEnum(string type)
		{
			ZapHeader c;
			// A miss leaves c at its default, but that value is discarded in favour of the
			// explicit Unknown.
			if (!dicString_ZapHeader.TryGetValue(type, out c))
				return ZapHeader.Unknown;
			return c;
		}

		#endregion

		#region ZapState
		/// <summary>
		/// Member-to-text table for ZapState, with three entries; for example, ZapState.Error is
		/// written as "Error".
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<ZapState, string> dicZapState_String = new System.Collections.Generic.Dictionary<ZapState, string>
		{
			{ ZapState.Unknown, "Unknown" },
			{ ZapState.Success, "Success" },
			{ ZapState.Error, "Error" },
		};

		/// <summary>
		/// Text-to-member table for ZapState, the exact inverse of the three pairs above.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, ZapState> dicString_ZapState = new System.Collections.Generic.Dictionary<string, ZapState>
		{
			{ "Unknown", ZapState.Unknown },
			{ "Success", ZapState.Success },
			{ "Error", ZapState.Error },
		};

		/// <summary>
		/// Returns "Success", "Error" or "Unknown" for the listed states, and "" for any other
		/// value of the enum type.
		/// </summary>
		public static string ZapStateToString(ZapState type)
		{
			string c;
			if (!dicZapState_String.TryGetValue(type, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses state text. "Success" gives ZapState.Success, while "success", "OK" or an empty
		/// string fall back to ZapState.Unknown.
		/// </summary>
		public static ZapState ZapStateStringToEnum(string type)
		{
			ZapState c;
			if (!dicString_ZapState.TryGetValue(type, out c))
				return ZapState.Unknown;
			return c;
		}

		#endregion

		#region UserMode
		/// <summary>
		/// Member-to-text table for UserMode; UserMode.Notify is written as "Notify".
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<UserMode, string> dicUserMode_String = new System.Collections.Generic.Dictionary<UserMode, string>
		{
			{ UserMode.Unknown, "Unknown" },
			{ UserMode.Request, "Request" },
			{ UserMode.Notify, "Notify" },
		};

		/// <summary>
		/// Text-to-member table for UserMode, mirroring the three pairs above.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, UserMode> dicString_UserMode = new System.Collections.Generic.Dictionary<string, UserMode>
		{
			{ "Unknown", UserMode.Unknown },
			{ "Request", UserMode.Request },
			{ "Notify", UserMode.Notify },
		};

		/// <summary>
		/// Returns the mode's text, or "" when the value is not one of the three listed members.
		/// </summary>
		public static string UserModeToString(UserMode mode)
		{
			string c;
			if (!dicUserMode_String.TryGetValue(mode, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses mode text, for example "Request" to UserMode.Request. Text from another enum that
		/// happens to be spelled the same, such as ZapMessageType's "Request", parses here too,
		/// because each table is matched only by its text.
		/// </summary>
		public static UserMode UserModeStringToEnum(string mode)
		{
			UserMode c;
			if (!dicString_UserMode.TryGetValue(mode, out c))
				return UserMode.Unknown;
			return c;
		}

		#endregion

		#region UserState
		/// <summary>
		/// Member-to-text table for UserState with six entries. The text keeps the member's
		/// internal capital, as in UserState.WrapUp to "WrapUp".
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<UserState, string> dicUserState_String = new System.Collections.Generic.Dictionary<UserState, string>
		{
			{ UserState.Unknown, "Unknown" },
			{ UserState.Idle, "Idle" },
			{ UserState.Busy, "Busy" },
			{ UserState.Unavailable, "Unavailable" },
			{ UserState.WrapUp, "WrapUp" },
			{ UserState.Active, "Active" },
		};

		/// <summary>
		/// Text-to-member table for UserState, the inverse of the six pairs above.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, UserState> dicString_UserState = new System.Collections.Generic.Dictionary<string, UserState>
		{
			{ "Unknown", UserState.Unknown },
			{ "Idle", UserState.Idle },
			{ "Busy", UserState.Busy },
			{ "Unavailable", UserState.Unavailable },
			{ "WrapUp", UserState.WrapUp },
			{ "Active", UserState.Active },
		};

		/// <summary>
		/// Returns the user-state text, or "" for a value outside the six listed members.
		/// </summary>
		public static string UserStateToString(UserState state)
		{
			string c;
			if (!dicUserState_String.TryGetValue(state, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses user-state text: "WrapUp" gives UserState.WrapUp, but "Wrapup" or "WRAPUP" give
		/// UserState.Unknown, because matching is case-sensitive.
		/// </summary>
		public static UserState UserStateStringToEnum(string state)
		{
			UserState c;
			if (!dicString_UserState.TryGetValue(state, out c))
				return UserState.Unknown;
			return c;
		}

		#endregion

		#region UserWorkState
		/// <summary>
		/// Member-to-text table for UserWorkState; UserWorkState.InactiveQC is written as
		/// "InactiveQC", with both capitals kept.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<UserWorkState, string> dicUserWorkState_String = new System.Collections.Generic.Dictionary<UserWorkState, string>
		{
			{ UserWorkState.Unknown, "Unknown" },
			{ UserWorkState.Active, "Active" },
			{ UserWorkState.Inactive, "Inactive" },
			{ UserWorkState.Standby, "Standby" },
			{ UserWorkState.Monitor, "Monitor" },
			{ UserWorkState.InactiveQC, "InactiveQC" },
		};

		/// <summary>
		/// Text-to-member table for UserWorkState, mirroring the six pairs above.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, UserWorkState> dicString_UserWorkState = new System.Collections.Generic.Dictionary<string, UserWorkState>
		{
			{ "Unknown", UserWorkState.Unknown },
			{ "Active", UserWorkState.Active },
			{ "Inactive", UserWorkState.Inactive },
			{ "Standby", UserWorkState.Standby },
			{ "Monitor", UserWorkState.Monitor },
			{ "InactiveQC", UserWorkState.InactiveQC },
		};

		/// <summary>
		/// Returns the work-state text, or "" when the value has no entry.
		/// </summary>
		public static string UserWorkStateToString(UserWorkState state)
		{
			string c;
			if (!dicUserWorkState_String.TryGetValue(state, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses work-state text, with Unknown for any unmatched input; for example, "Standby"
		/// gives UserWorkState.Standby, while "StandBy" gives Unknown.
		/// </summary>
		public static UserWorkState UserWorkStateStringToEnum(string state)
		{
			UserWorkState c;
			if (!dicString_UserWorkState.TryGetValue(state, out c))
				return UserWorkState.Unknown;
			return c;
		}

		#endregion

		#region UserChatState
		/// <summary>
		/// Member-to-text table for UserChatState. Unlike most tables here, Unknown is written in
		/// upper case as "UNKNOWN", while Disabled and Enabled use mixed case.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<UserChatState, string> dicUserChatState_String = new System.Collections.Generic.Dictionary<UserChatState, string>
		{
			{ UserChatState.Unknown, "UNKNOWN" },
			{ UserChatState.Disabled, "Disabled" },
			{ UserChatState.Enabled, "Enabled" },
		};

		/// <summary>
		/// Text-to-member table for UserChatState. Only the upper-case "UNKNOWN" is a key for the
		/// Unknown member.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, UserChatState> dicString_UserChatState = new System.Collections.Generic.Dictionary<string, UserChatState>
		{
			{ "UNKNOWN", UserChatState.Unknown },
			{ "Disabled", UserChatState.Disabled },
			{ "Enabled", UserChatState.Enabled },
		};

		/// <summary>
		/// Returns "UNKNOWN", "Disabled" or "Enabled", and "" for any other value.
		/// </summary>
		public static string UserChatStateToString(UserChatState state)
		{
			string c;
			if (!dicUserChatState_String.TryGetValue(state, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses chat-state text. Mixed-case "Unknown" is not a key, but it still ends up as
		/// UserChatState.Unknown through the fallback, so both spellings read as the same member
		/// even though writing always produces "UNKNOWN".
		/// </summary>
		public static UserChatState UserChatStateStringToEnum(string state)
		{
			UserChatState c;
			if (!dicString_UserChatState.TryGetValue(state, out c))
				return UserChatState.Unknown;
			return c;
		}

		#endregion

		#region UserMailState
		/// <summary>
		/// Member-to-text table for UserMailState, with the same upper-case "UNKNOWN" spelling for
		/// the Unknown member as the chat-state table.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<UserMailState, string> dicUserMailState_String = new System.Collections.Generic.Dictionary<UserMailState, string>
		{
			{ UserMailState.Unknown, "UNKNOWN" },
			{ UserMailState.Disabled, "Disabled" },
			{ UserMailState.Enabled, "Enabled" },
		};

		/// <summary>
		/// Text-to-member table for UserMailState, keyed on "UNKNOWN", "Disabled" and "Enabled".
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, UserMailState> dicString_UserMailState = new System.Collections.Generic.Dictionary<string, UserMailState>
		{
			{ "UNKNOWN", UserMailState.Unknown },
			{ "Disabled", UserMailState.Disabled },
			{ "Enabled", UserMailState.Enabled },
		};

		/// <summary>
		/// Returns the mail-state text, or "" for a value not among the three entries.
		/// </summary>
		public static string UserMailStateToString(UserMailState state)
		{
			string c;
			if (!dicUserMailState_String.TryGetValue(state, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses mail-state text. "enabled" in lower case misses the table and gives
		/// UserMailState.Unknown, not Enabled.
		/// </summary>
		public static UserMailState UserMailStateStringToEnum(string state)
		{
			UserMailState c;
			if (!dicString_UserMailState.TryGetValue(state, out c))
				return UserMailState.Unknown;
			return c;
		}

		#endregion

		#region UserSocialState
		/// <summary>
		/// Member-to-text table for UserSocialState, again writing Unknown as "UNKNOWN".
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<UserSocialState, string> dicUserSocialState_String = new System.Collections.Generic.Dictionary<UserSocialState, string>
		{
			{ UserSocialState.Unknown, "UNKNOWN" },
			{ UserSocialState.Disabled, "Disabled" },
			{ UserSocialState.Enabled, "Enabled" },
		};

		/// <summary>
		/// Text-to-member table for UserSocialState, the inverse of the three pairs above.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, UserSocialState> dicString_UserSocialState = new System.Collections.Generic.Dictionary<string, UserSocialState>
		{
			{ "UNKNOWN", UserSocialState.Unknown },
			{ "Disabled", UserSocialState.Disabled },
			{ "Enabled", UserSocialState.Enabled },
		};

		/// <summary>
		/// Returns the social-state text, or "" when the value has no entry.
		/// </summary>
		public static string UserSocialStateToString(UserSocialState state)
		{
			string c;
			if (!dicUserSocialState_String.TryGetValue(state, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses social-state text. "Disabled" gives UserSocialState.Disabled, while "Off", "" or
		/// "DISABLED" give Unknown.
		/// </summary>
		public static UserSocialState UserSocialStateStringToEnum(string state)
		{
			UserSocialState c;
			if (!dicString_UserSocialState.TryGetValue(state, out c))
				return UserSocialState.Unknown;
			return c;
		}

		#endregion

		#region TransferType
		/// <summary>
		/// Member-to-text table for TransferType with eight entries. "Transfer" and "Bridge" are
		/// also keys in other tables here, but each table is separate, so the enum returned depends
		/// on which parse method is called.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<TransferType, string> dicTransferType_String = new System.Collections.Generic.Dictionary<TransferType, string>
		{
			{ TransferType.Unknown, "Unknown" },
			{ TransferType.Acd, "Acd" },
			{ TransferType.AcdTransfer, "AcdTransfer" },
			{ TransferType.Client, "Client" },
			{ TransferType.Camp, "Camp" },
			{ TransferType.Bridge, "Bridge" },
			{ TransferType.Transfer, "Transfer" },
			{ TransferType.FunctionalTransfer, "FunctionalTransfer" },
		};

		/// <summary>
		/// Text-to-member table for TransferType, mirroring the eight pairs above.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, TransferType> dicString_TransferType = new System.Collections.Generic.Dictionary<string, TransferType>
		{
			{ "Unknown", TransferType.Unknown },
			{ "Acd", TransferType.Acd },
			{ "AcdTransfer", TransferType.AcdTransfer },
			{ "Client", TransferType.Client },
			{ "Camp", TransferType.Camp },
			{ "Bridge", TransferType.Bridge },
			{ "Transfer", TransferType.Transfer },
			{ "FunctionalTransfer", TransferType.FunctionalTransfer },
		};

		/// <summary>
		/// Returns the transfer-type text, or "" for an unlisted value.
		/// </summary>
		public static string TransferTypeToString(TransferType type)
		{
			string c;
			if (!dicTransferType_String.TryGetValue(type, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses transfer-type text: "AcdTransfer" gives TransferType.AcdTransfer, and "Acd
		/// transfer" with a space gives Unknown.
		/// </summary>
		public static TransferType TransferTypeStringToEnum(string type)
		{
			TransferType c;
			if (!dicString_TransferType.TryGetValue(type, out c))
				return TransferType.Unknown;
			return c;
		}

		#endregion

		#region DistributionType
		/// <summary>
		/// Member-to-text table for DistributionType. NoDistribution is a listed member of its own,
		/// separate from Unknown.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<DistributionType, string> dicDistributionType_String = new System.Collections.Generic.Dictionary<DistributionType, string>
		{
			{ DistributionType.Unknown, "Unknown" },
			{ DistributionType.NoDistribution, "NoDistribution" },
			{ DistributionType.LongestIdle, "LongestIdle" },
			{ DistributionType.RoundRobin, "RoundRobin" },
		};

		/// <summary>
		/// Text-to-member table for DistributionType, with four keys matching the member names.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, DistributionType> dicString_DistributionType = new System.Collections.Generic.Dictionary<string, DistributionType>
		{
			{ "Unknown", DistributionType.Unknown },
			{ "NoDistribution", DistributionType.NoDistribution },
			{ "LongestIdle", DistributionType.LongestIdle },
			{ "RoundRobin", DistributionType.RoundRobin },
		};

		/// <summary>
		/// Returns the distribution text, or "" when the value has no entry.
		/// </summary>
		public static string DistributionTypeToString(DistributionType type)
		{
			string c;
			if (!dicDistributionType_String.TryGetValue(type, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses distribution text. Unrecognised text gives Unknown, not NoDistribution, so a
		/// caller treating Unknown as "no distribution" must do that mapping itself.
		/// </summary>
		public static DistributionType DistributionTypeStringToEnum(string type)
		{
			DistributionType c;
			if (!dicString_DistributionType.TryGetValue(type, out c))
				return DistributionType.Unknown;
			return c;
		}

		#endregion

		#region ChannelEventType
		/// <summary>
		/// Member-to-text table for ChannelEventType. The text keeps the member name exactly,
		/// including the underscore in QueueRefuse_Overflow, which is written as
		/// "QueueRefuse_Overflow".
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<ChannelEventType, string> dicChannelEventType_String = new System.Collections.Generic.Dictionary<ChannelEventType, string>
		{
			{ ChannelEventType.Unknown, "Unknown" },
			{ ChannelEventType.Queued, "Queued" },
			{ ChannelEventType.Dequeued, "Dequeued" },
			{ ChannelEventType.AnswerTrying, "AnswerTrying" },
			{ ChannelEventType.AnswerFailed, "AnswerFailed" },
			{ ChannelEventType.AnswerSucceeded, "AnswerSucceeded" },
			{ ChannelEventType.TransferTrying, "TransferTrying" },
			{ ChannelEventType.TransferFailed, "TransferFailed" },
			{ ChannelEventType.TransferSucceeded, "TransferSucceeded" },
			{ ChannelEventType.DialTrying, "DialTrying" },
			{ ChannelEventType.DialFailed, "DialFailed" },
			{ ChannelEventType.DialSucceeded, "DialSucceeded" },
			{ ChannelEventType.BridgeFailed, "BridgeFailed" },
			{ ChannelEventType.BridgeSucceeded, "BridgeSucceeded" },
			{ ChannelEventType.CallbackDial, "CallbackDial" },
			{ ChannelEventType.CallbackReschedule, "CallbackReschedule" },
			{ ChannelEventType.CallbackResolved, "CallbackResolved" },
			{ ChannelEventType.ChannelCreated, "ChannelCreated" },
			{ ChannelEventType.ChannelEnded, "ChannelEnded" },
			{ ChannelEventType.CallbackOrdered, "CallbackOrdered" },
			{ ChannelEventType.QueueRefuse, "QueueRefuse" },
			{ ChannelEventType.QueueRefuse_Overflow, "QueueRefuse_Overflow" },
			{ ChannelEventType.CallbackAccepted, "CallbackAccepted" },
			{ ChannelEventType.CallbackListenFailed, "CallbackListenFailed" },
			{ ChannelEventType.CallbackListenSucceeded, "CallbackListenSucceeded" },
			{ ChannelEventType.CallbackOffer, "CallbackOffer" },
			{ ChannelEventType.CallbackOfferFailed, "CallbackOfferFailed" },
			{ ChannelEventType.CallOffer, "CallOffer" },
			{ ChannelEventType.CallAccept, "CallAccept" },
			{ ChannelEventType.CallOfferFailed, "CallOfferFailed" },
			{ ChannelEventType.CallbackAnnouncing, "CallbackAnnouncing" },
			{ ChannelEventType.ForwardSuccess, "ForwardSuccess" },
			{ ChannelEventType.ForwardFailed, "ForwardFailed" },
			{ ChannelEventType.DialFromTrying, "DialFromTrying" },
			{ ChannelEventType.SpyTrying, "SpyTrying" },
			{ ChannelEventType.SpySucceeded, "SpySucceeded" },
			{ ChannelEventType.SpyFailed, "SpyFailed" },
			{ ChannelEventType.MovedQueue, "MovedQueue" },
			{ ChannelEventType.Ivr, "Ivr" },
		};

		/// <summary>
		/// Text-to-member table for ChannelEventType, in the same order as the table above, so the
		/// two lists can be checked side by side.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, ChannelEventType> dicString_ChannelEventType = new System.Collections.Generic.Dictionary<string, ChannelEventType>
		{
			{ "Unknown", ChannelEventType.Unknown },
			{ "Queued", ChannelEventType.Queued },
			{ "Dequeued", ChannelEventType.Dequeued },
			{ "AnswerTrying", ChannelEventType.AnswerTrying },
			{ "AnswerFailed", ChannelEventType.AnswerFailed },
			{ "AnswerSucceeded", ChannelEventType.AnswerSucceeded },
			{ "TransferTrying", ChannelEventType.TransferTrying },
			{ "TransferFailed", ChannelEventType.TransferFailed },
			{ "TransferSucceeded", ChannelEventType.TransferSucceeded },
			{ "DialTrying", ChannelEventType.DialTrying },
			{ "DialFailed", ChannelEventType.DialFailed },
			{ "DialSucceeded", ChannelEventType.DialSucceeded },
			{ "BridgeFailed", ChannelEventType.BridgeFailed },
			{ "BridgeSucceeded", ChannelEventType.BridgeSucceeded },
			{ "CallbackDial", ChannelEventType.CallbackDial },
			{ "CallbackReschedule", ChannelEventType.CallbackReschedule },
			{ "CallbackResolved", ChannelEventType.CallbackResolved },
			{ "ChannelCreated", ChannelEventType.ChannelCreated },
			{ "ChannelEnded", ChannelEventType.ChannelEnded },
			{ "CallbackOrdered", ChannelEventType.CallbackOrdered },
			{ "QueueRefuse", ChannelEventType.QueueRefuse },
			{ "QueueRefuse_Overflow", ChannelEventType.QueueRefuse_Overflow },
			{ "CallbackAccepted", ChannelEventType.CallbackAccepted },
			{ "CallbackListenFailed", ChannelEventType.CallbackListenFailed },
			{ "CallbackListenSucceeded", ChannelEventType.CallbackListenSucceeded },
			{ "CallbackOffer", ChannelEventType.CallbackOffer },
			{ "CallbackOfferFailed", ChannelEventType.CallbackOfferFailed },
			{ "CallOffer", ChannelEventType.CallOffer },
			{ "CallAccept", ChannelEventType.CallAccept },
			{ "CallOfferFailed", ChannelEventType.CallOfferFailed },
			{ "CallbackAnnouncing", ChannelEventType.CallbackAnnouncing },
			{ "ForwardSuccess", ChannelEventType.ForwardSuccess },
			{ "ForwardFailed", ChannelEventType.ForwardFailed },
			{ "DialFromTrying", ChannelEventType.DialFromTrying },
			{ "SpyTrying", ChannelEventType.SpyTrying },
			{ "SpySucceeded", ChannelEventType.SpySucceeded },
			{ "SpyFailed", ChannelEventType.SpyFailed },
			{ "MovedQueue", ChannelEventType.MovedQueue },
			{ "Ivr", ChannelEventType.Ivr },
		};

		/// <summary>
		/// Returns the channel-event text, or "" for a value not in dicChannelEventType_String.
		/// </summary>
		public static string ChannelEventTypeToString(ChannelEventType type)
		{
			string c;
			if (!dicChannelEventType_String.TryGetValue(type, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses channel-event text. "QueueRefuse_Overflow" gives
		/// ChannelEventType.QueueRefuse_Overflow, but "QueueRefuseOverflow" without the underscore
		/// gives Unknown.
		/// </summary>
		public static ChannelEventType ChannelEventTypeStringToEnum(string type)
		{
			ChannelEventType c;
			if (!dicString_ChannelEventType.TryGetValue(type, out c))
				return ChannelEventType.Unknown;
			return c;
		}

		#endregion

		#region SipStatus
		/// <summary>
		/// Member-to-text table for SipStatus with mixed casing: Unreachable, Lagged and Unknown
		/// are written in upper case as "UNREACHABLE", "LAGGED" and "UNKNOWN", while Other and
		/// Unmonitored keep mixed case and OK is "OK".
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<SipStatus, string> dicSipStatus_String = new System.Collections.Generic.Dictionary<SipStatus, string>
		{
			{ SipStatus.Other, "Other" },
			{ SipStatus.Unreachable, "UNREACHABLE" },
			{ SipStatus.Lagged, "LAGGED" },
			{ SipStatus.OK, "OK" },
			{ SipStatus.Unknown, "UNKNOWN" },
			{ SipStatus.Unmonitored, "Unmonitored" },
		};

		/// <summary>
		/// Text-to-member table for SipStatus, keyed on exactly the spellings above, upper-case
		/// entries included.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, SipStatus> dicString_SipStatus = new System.Collections.Generic.Dictionary<string, SipStatus>
		{
			{ "Other", SipStatus.Other },
			{ "UNREACHABLE", SipStatus.Unreachable },
			{ "LAGGED", SipStatus.Lagged },
			{ "OK", SipStatus.OK },
			{ "UNKNOWN", SipStatus.Unknown },
			{ "Unmonitored", SipStatus.Unmonitored },
		};

		/// <summary>
		/// Returns the status text, or "" for a value that has no entry.
		/// </summary>
		public static string SipStatusToString(SipStatus sipStatus)
		{
			string c;
			if (!dicSipStatus_String.TryGetValue(sipStatus, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses status text with SipStatus.Other as the fallback, not Unknown. "UNKNOWN" gives
		/// SipStatus.Unknown, but mixed-case "Unknown" misses and gives Other, and so do "ok" and
		/// "Reachable".
		/// </summary>
		public static SipStatus SipStatusStringToEnum(string sipStatus)
		{
			SipStatus c;
			// Any text not in the table, including the empty string, takes this branch.
			if (!dicString_SipStatus.TryGetValue(sipStatus, out c))
				return SipStatus.Other;
			return c;
		}

		#endregion

		#region SubscriptionType
		/// <summary>
		/// Member-to-text table for SubscriptionType, which uses three-letter codes instead of
		/// member names: Primary is "pri", Secondary is "sec" and Backup is "bck".
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<SubscriptionType, string> dicSubscriptionType_String = new System.Collections.Generic.Dictionary<SubscriptionType, string>
		{
			{ SubscriptionType.Primary, "pri" },
			{ SubscriptionType.Secondary, "sec" },
			{ SubscriptionType.Backup, "bck" },
		};

		/// <summary>
		/// Text-to-member table for SubscriptionType, keyed only on the lower-case codes "pri",
		/// "sec" and "bck".
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, SubscriptionType> dicString_SubscriptionType = new System.Collections.Generic.Dictionary<string, SubscriptionType>
		{
			{ "pri", SubscriptionType.Primary },
			{ "sec", SubscriptionType.Secondary },
			{ "bck", SubscriptionType.Backup },
		};

		/// <summary>
		/// Returns the short code for a subscription type, or "" for a value outside the three
		/// listed.
		/// </summary>
		public static string SubscriptionTypeToString(SubscriptionType subscriptionType)
		{
			string c;
			if (!dicSubscriptionType_String.TryGetValue(subscriptionType, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses a subscription code with SubscriptionType.Primary as the fallback, because the
		/// enum has no Unknown entry here. "sec" gives Secondary, but "Secondary", "SEC", "" or any
		/// other text all give Primary, so this parse can never signal unrecognised input.
		/// </summary>
		public static SubscriptionType SupscriptionTypeStringToEnum(string subscriptionType)
		{
			SubscriptionType c;
			if (!dicString_SubscriptionType.TryGetValue(subscriptionType, out c))
				return SubscriptionType.Primary;
			return c;
		}

		#endregion

		#region ClientType
		/// <summary>
		/// Member-to-text table for ClientType. It has five entries and no Unknown member, and each
		/// text equals the member name.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<ClientType, string> dicClientType_String = new System.Collections.Generic.Dictionary<ClientType, string>
		{
			{ ClientType.Admin, "Admin" },
			{ ClientType.Switch, "Switch" },
			{ ClientType.ContactCenter, "ContactCenter" },
			{ ClientType.ServiceCenter, "ServiceCenter" },
			{ ClientType.Mobile, "Mobile" },
		};

		/// <summary>
		/// Text-to-member table for ClientType, mirroring the five pairs above.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, ClientType> dicString_ClientType = new System.Collections.Generic.Dictionary<string, ClientType>
		{
			{ "Admin", ClientType.Admin },
			{ "Switch", ClientType.Switch },
			{ "ContactCenter", ClientType.ContactCenter },
			{ "ServiceCenter", ClientType.ServiceCenter },
			{ "Mobile", ClientType.Mobile },
		};

		/// <summary>
		/// Returns the client-type text, or "" when the value is not one of the five listed.
		/// </summary>
		public static string ClientTypeToString(ClientType clientType)
		{
			string c;
			if (!dicClientType_String.TryGetValue(clientType, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses client-type text with ClientType.Switch as the fallback. "Mobile" gives Mobile,
		/// while "admin" in lower case or an empty string give Switch, not Admin.
		/// </summary>
		public static ClientType ClientTypeStringToEnum(string clientType)
		{
			ClientType c;
			if (!dicString_ClientType.TryGetValue(clientType, out c))
				return ClientType.Switch;
			return c;
		}

		#endregion

		#region QueueType
		/// <summary>
		/// Member-to-text table for QueueType. Some texts such as "Switch", "ContactCenter",
		/// "Chat", "Mail" and "Social" also appear in other tables but belong to this enum only
		/// here.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<QueueType, string> dicQueueType_String = new System.Collections.Generic.Dictionary<QueueType, string>
		{
			{ QueueType.Unknown, "Unknown" },
			{ QueueType.Switch, "Switch" },
			{ QueueType.ContactCenter, "ContactCenter" },
			{ QueueType.Chat, "Chat" },
			{ QueueType.Mail, "Mail" },
			{ QueueType.Social, "Social" },
		};

		/// <summary>
		/// Text-to-member table for QueueType, the inverse of the six pairs above.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, QueueType> dicString_QueueType = new System.Collections.Generic.Dictionary<string, QueueType>
		{
			{ "Unknown", QueueType.Unknown },
			{ "Switch", QueueType.Switch },
			{ "ContactCenter", QueueType.ContactCenter },
			{ "Chat", QueueType.Chat },
			{ "Mail", QueueType.Mail },
			{ "Social", QueueType.Social },
		};

		/// <summary>
		/// Returns the queue-type text, or "" for an unlisted value.
		/// </summary>
		public static string QueueTypeToString(QueueType queueType)
		{
			string c;
			if (!dicQueueType_String.TryGetValue(queueType, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses queue-type text. "ContactCenter" gives QueueType.ContactCenter, and "Contact
		/// Center" with a space gives Unknown.
		/// </summary>
		public static QueueType QueueTypeStringToEnum(string queueType)
		{
			QueueType c;
			if (!dicString_QueueType.TryGetValue(queueType, out c))
				return QueueType.Unknown;
			return c;
		}

		#endregion

		#region ChannelType
		/// <summary>
		/// Member-to-text table for ChannelType with nine entries, each written under its own name,
		/// such as ChannelType.Xmpp to "Xmpp".
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<ChannelType, string> dicChannelType_String = new System.Collections.Generic.Dictionary<ChannelType, string>
		{
			{ ChannelType.Unknown, "Unknown" },
			{ ChannelType.Asterisk, "Asterisk" },
			{ ChannelType.Callback, "Callback" },
			{ ChannelType.Chat, "Chat" },
			{ ChannelType.Mail, "Mail" },
			{ ChannelType.Broadworks, "Broadworks" },
			{ ChannelType.Lync, "Lync" },
			{ ChannelType.Xmpp, "Xmpp" },
			{ ChannelType.Social, "Social" },
		};

		/// <summary>
		/// Text-to-member table for ChannelType, mirroring the nine pairs above.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, ChannelType> dicString_ChannelType = new System.Collections.Generic.Dictionary<string, ChannelType>
		{
			{ "Unknown", ChannelType.Unknown },
			{ "Asterisk", ChannelType.Asterisk },
			{ "Callback", ChannelType.Callback },
			{ "Chat", ChannelType.Chat },
			{ "Mail", ChannelType.Mail },
			{ "Broadworks", ChannelType.Broadworks },
			{ "Lync", ChannelType.Lync },
			{ "Xmpp", ChannelType.Xmpp },
			{ "Social", ChannelType.Social },
		};

		/// <summary>
		/// Returns the channel-type text, or "" when the value has no entry.
		/// </summary>
		public static string ChannelTypeToString(ChannelType channelType)
		{
			string c;
			if (!dicChannelType_String.TryGetValue(channelType, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses channel-type text. "Lync" gives ChannelType.Lync here, unlike the voice-type
		/// parse, where the same text is not a key.
		/// </summary>
		public static ChannelType ChannelTypeStringToEnum(string channelType)
		{
			ChannelType c;
			if (!dicString_ChannelType.TryGetValue(channelType, out c))
				return ChannelType.Unknown;
			return c;
		}

		#endregion

		#region VoiceType
		/// <summary>
		/// Member-to-text table for VoiceType. VoiceType.Lync is written as "LyncVoice", not as its
		/// member name; the other three entries use their names.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<VoiceType, string> dicVoiceType_String = new System.Collections.Generic.Dictionary<VoiceType, string>
		{
			{ VoiceType.Unknown, "Unknown" },
			{ VoiceType.Asterisk, "Asterisk" },
			{ VoiceType.Broadworks, "Broadworks" },
			{ VoiceType.Lync, "LyncVoice" },
		};

		/// <summary>
		/// Text-to-member table for VoiceType, where "LyncVoice" is the only key that reads back as
		/// VoiceType.Lync.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, VoiceType> dicString_VoiceType = new System.Collections.Generic.Dictionary<string, VoiceType>
		{
			{ "Unknown", VoiceType.Unknown },
			{ "Asterisk", VoiceType.Asterisk },
			{ "Broadworks", VoiceType.Broadworks },
			{ "LyncVoice", VoiceType.Lync },
		};

		/// <summary>
		/// Returns the voice-type text, so VoiceType.Lync becomes "LyncVoice". Passing that text to
		/// QueuehandlerTypeStringToEnum gives QueueHandler.LyncVoice, because both tables use the
		/// same spelling.
		/// </summary>
		public static string VoiceTypeToString(VoiceType voiceType)
		{
			string c;
			if (!dicVoiceType_String.TryGetValue(voiceType, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses voice-type text. "LyncVoice" gives VoiceType.Lync, while "Lync" misses and gives
		/// VoiceType.Unknown.
		/// </summary>
		public static VoiceType VoiceTypeStringToEnum(string voiceType)
		{
			VoiceType c;
			if (!dicString_VoiceType.TryGetValue(voiceType, out c))
				return VoiceType.Unknown;
			return c;
		}

		#endregion

		#region RefuseReason
		/// <summary>
		/// Member-to-text table for RefuseReason. RefuseReason.Unmonitored is written as
		/// "NoSubscribers", not as its member name; the other entries use their own names.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<RefuseReason, string> dicRefuseReason_String = new System.Collections.Generic.Dictionary<RefuseReason, string>
		{
			{ RefuseReason.Unknown, "Unknown" },
			{ RefuseReason.QueueFull, "QueueFull" },
			{ RefuseReason.Unmonitored, "NoSubscribers" },
			{ RefuseReason.Closed, "Closed" },
			{ RefuseReason.ClientRefuse, "ClientRefuse" },
		};

		/// <summary>
		/// Text-to-member table for RefuseReason, where "NoSubscribers" is the key for the
		/// Unmonitored member.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, RefuseReason> dicString_RefuseReason = new System.Collections.Generic.Dictionary<string, RefuseReason>
		{
			{ "Unknown", RefuseReason.Unknown },
			{ "QueueFull", RefuseReason.QueueFull },
			{ "NoSubscribers", RefuseReason.Unmonitored },
			{ "Closed", RefuseReason.Closed },
			{ "ClientRefuse", RefuseReason.ClientRefuse },
		};

		/// <summary>
		/// Returns the refuse-reason text, so RefuseReason.Unmonitored becomes "NoSubscribers", and
		/// an unlisted value becomes "".
		/// </summary>
		public static string RefuseReasonToString(RefuseReason refuseReason)
		{
			string c;
			if (!dicRefuseReason_String.TryGetValue(refuseReason, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses refuse-reason text. "NoSubscribers" gives RefuseReason.Unmonitored, while the
		/// text "Unmonitored" is not a key and falls back to Unknown.
		/// </summary>
		public static RefuseReason RefuseReasonStringToEnum(string refuseReason)
		{
			RefuseReason c;
			if (!dicString_RefuseReason.TryGetValue(refuseReason, out c))
				return RefuseReason.Unknown;
			return c;
		}

		#endregion

		#region RefuseAction
		/// <summary>
		/// Member-to-text table for RefuseAction with three entries; RefuseAction.TryOverflow is
		/// written as "TryOverflow".
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<RefuseAction, string> dicRefuseAction_String = new System.Collections.Generic.Dictionary<RefuseAction, string>
		{
			{ RefuseAction.Unknown, "Unknown" },
			{ RefuseAction.TryOverflow, "TryOverflow" },
			{ RefuseAction.Refuse, "Refuse" },
		};

		/// <summary>
		/// Text-to-member table for RefuseAction, mirroring the three pairs above.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, RefuseAction> dicString_RefuseAction = new System.Collections.Generic.Dictionary<string, RefuseAction>
		{
			{ "Unknown", RefuseAction.Unknown },
			{ "TryOverflow", RefuseAction.TryOverflow },
			{ "Refuse", RefuseAction.Refuse },
		};

		/// <summary>
		/// Returns the refuse-action text, or "" when the value has no entry.
		/// </summary>
		public static string RefuseActionToString(RefuseAction refuseAction)
		{
			string c;
			if (!dicRefuseAction_String.TryGetValue(refuseAction, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses refuse-action text, for example "Refuse" to RefuseAction.Refuse. Anything else,
		/// such as "Overflow", gives Unknown.
		/// </summary>
		public static RefuseAction RefuseActionStringToEnum(string refuseAction)
		{
			RefuseAction c;
			if (!dicString_RefuseAction.TryGetValue(refuseAction, out c))
				return RefuseAction.Unknown;
			return c;
		}

		#endregion

		#region ChannelTransferResult
		/// <summary>
		/// Member-to-text table for ChannelTransferResult with seventeen entries and no Unknown
		/// member. Success and Success2 are separate members, each written under its own name.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<ChannelTransferResult, string> dicChannelTransferResult_String = new System.Collections.Generic.Dictionary<ChannelTransferResult, string>
		{
			{ ChannelTransferResult.NoSuchChannel, "NoSuchChannel" },
			{ ChannelTransferResult.Success, "Success" },
			{ ChannelTransferResult.Unavailable, "Unavailable" },
			{ ChannelTransferResult.Congestion, "Congestion" },
			{ ChannelTransferResult.NoAnswer, "NoAnswer" },
			{ ChannelTransferResult.Busy, "Busy" },
			{ ChannelTransferResult.Cancel, "Cancel" },
			{ ChannelTransferResult.InvalidArgs, "InvalidArgs" },
			{ ChannelTransferResult.Success2, "Success2" },
			{ ChannelTransferResult.Failure, "Failure" },
			{ ChannelTransferResult.Loop, "Loop" },
			{ ChannelTransferResult.Nonexistent, "Nonexistent" },
			{ ChannelTransferResult.Incompatible, "Incompatible" },
			{ ChannelTransferResult.Trying, "Trying" },
			{ ChannelTransferResult.Other, "Other" },
			{ ChannelTransferResult.Abort, "Abort" },
			{ ChannelTransferResult.Timeout, "Timeout" },
		};

		/// <summary>
		/// Text-to-member table for ChannelTransferResult, the inverse of the seventeen pairs
		/// above.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, ChannelTransferResult> dicString_ChannelTransferResult = new System.Collections.Generic.Dictionary<string, ChannelTransferResult>
		{
			{ "NoSuchChannel", ChannelTransferResult.NoSuchChannel },
			{ "Success", ChannelTransferResult.Success },
			{ "Unavailable", ChannelTransferResult.Unavailable },
			{ "Congestion", ChannelTransferResult.Congestion },
			{ "NoAnswer", ChannelTransferResult.NoAnswer },
			{ "Busy", ChannelTransferResult.Busy },
			{ "Cancel", ChannelTransferResult.Cancel },
			{ "InvalidArgs", ChannelTransferResult.InvalidArgs },
			{ "Success2", ChannelTransferResult.Success2 },
			{ "Failure", ChannelTransferResult.Failure },
			{ "Loop", ChannelTransferResult.Loop },
			{ "Nonexistent", ChannelTransferResult.Nonexistent },
			{ "Incompatible", ChannelTransferResult.Incompatible },
			{ "Trying", ChannelTransferResult.Trying },
			{ "Other", ChannelTransferResult.Other },
			{ "Abort", ChannelTransferResult.Abort },
			{ "Timeout", ChannelTransferResult.Timeout },
		};

		/// <summary>
		/// Returns the transfer-result text, or "" for a value not listed.
		/// </summary>
		public static string ChannelTransferResultToString(ChannelTransferResult transferResult)
		{
			string c;
			if (!dicChannelTransferResult_String.TryGetValue(transferResult, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses transfer-result text with ChannelTransferResult.Other as the fallback. "Timeout"
		/// gives Timeout, while "success" in lower case gives Other, the same member the literal
		/// text "Other" produces.
		/// </summary>
		public static ChannelTransferResult ChannelTransferResultStringToEnum(string transferResult)
		{
			ChannelTransferResult c;
			if (!dicString_ChannelTransferResult.TryGetValue(transferResult, out c))
				return ChannelTransferResult.Other;
			return c;
		}

		#endregion

		#region UnmonitoredAction
		/// <summary>
		/// Member-to-text table for UnmonitoredAction with three entries, each written under its
		/// member name.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<UnmonitoredAction, string> dicUnmonitoredAction_String = new System.Collections.Generic.Dictionary<UnmonitoredAction, string>
		{
			{ UnmonitoredAction.Unknown, "Unknown" },
			{ UnmonitoredAction.Failover, "Failover" },
			{ UnmonitoredAction.Enqueue, "Enqueue" },
		};

		/// <summary>
		/// Text-to-member table for UnmonitoredAction, mirroring the pairs above.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, UnmonitoredAction> dicString_UnmonitoredAction = new System.Collections.Generic.Dictionary<string, UnmonitoredAction>
		{
			{ "Unknown", UnmonitoredAction.Unknown },
			{ "Failover", UnmonitoredAction.Failover },
			{ "Enqueue", UnmonitoredAction.Enqueue },
		};

		/// <summary>
		/// Returns the text for an unmonitored action, or "" when the value has no entry.
		/// </summary>
		public static string UnmonitoredActionToString(UnmonitoredAction unmonitoredAction)
		{
			string c;
			if (!dicUnmonitoredAction_String.TryGetValue(unmonitoredAction, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses unmonitored-action text. "Failover" gives UnmonitoredAction.Failover, while
		/// "failover" or "Fail over" give Unknown.
		/// </summary>
		public static UnmonitoredAction UnmonitoredActionStringToEnum(string unmonitoredAction)
		{
			UnmonitoredAction c;
			if (!dicString_UnmonitoredAction.TryGetValue(unmonitoredAction, out c))
				return UnmonitoredAction.Unknown;
			return c;
		}

		#endregion

		#region SocialType
		/// <summary>
		/// Member-to-text table for SocialType. The text keeps the member's capitals, as in
		/// SocialType.LinkedIn to "LinkedIn".
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<SocialType, string> dicSocialType_String = new System.Collections.Generic.Dictionary<SocialType, string>
		{
			{ SocialType.Unknown, "Unknown" },
			{ SocialType.Facebook, "Facebook" },
			{ SocialType.Twitter, "Twitter" },
			{ SocialType.LinkedIn, "LinkedIn" },
		};

		/// <summary>
		/// Text-to-member table for SocialType, keyed on the same four spellings.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, SocialType> dicString_SocialType = new System.Collections.Generic.Dictionary<string, SocialType>
		{
			{ "Unknown", SocialType.Unknown },
			{ "Facebook", SocialType.Facebook },
			{ "Twitter", SocialType.Twitter },
			{ "LinkedIn", SocialType.LinkedIn },
		};

		/// <summary>
		/// Returns the social-type text, or "" for an unlisted value.
		/// </summary>
		public static string SocialTypeToString(SocialType socialType)
		{
			string c;
			if (!dicSocialType_String.TryGetValue(socialType, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses social-type text. "LinkedIn" gives SocialType.LinkedIn, but "Linkedin" with a
		/// lower-case i gives Unknown.
		/// </summary>
		public static SocialType SocialTypeStringToEnum(string socialType)
		{
			SocialType c;
			if (!dicString_SocialType.TryGetValue(socialType, out c))
				return SocialType.Unknown;
			return c;
		}

		#endregion

		#region QueueHandler
		/// <summary>
		/// Member-to-text table for QueueHandler, held in fields spelled with a lower-case
		/// "handler". LyncVoice and LyncChat are separate members with separate texts.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<QueueHandler, string> dicQueuehandlerType_String = new System.Collections.Generic.Dictionary<QueueHandler, string>
		{
			{ QueueHandler.Unknown, "Unknown" },
			{ QueueHandler.Asterisk, "Asterisk" },
			{ QueueHandler.Broadworks, "Broadworks" },
			{ QueueHandler.LyncVoice, "LyncVoice" },
			{ QueueHandler.LyncChat, "LyncChat" },
			{ QueueHandler.Xmpp, "Xmpp" },
			{ QueueHandler.Mail, "Mail" },
			{ QueueHandler.Social, "Social" },
		};

		/// <summary>
		/// Text-to-member table for QueueHandler, mirroring the eight pairs above.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, QueueHandler> dicString_QueuehandlerType = new System.Collections.Generic.Dictionary<string, QueueHandler>
		{
			{ "Unknown", QueueHandler.Unknown },
			{ "Asterisk", QueueHandler.Asterisk },
			{ "Broadworks", QueueHandler.Broadworks },
			{ "LyncVoice", QueueHandler.LyncVoice },
			{ "LyncChat", QueueHandler.LyncChat },
			{ "Xmpp", QueueHandler.Xmpp },
			{ "Mail", QueueHandler.Mail },
			{ "Social", QueueHandler.Social },
		};

		/// <summary>
		/// Returns the queue-handler text, or "" when the value has no entry; the method is named
		/// QueuehandlerTypeToString even though it takes a QueueHandler.
		/// </summary>
		public static string QueuehandlerTypeToString(QueueHandler queuehandlerType)
		{
			string c;
			if (!dicQueuehandlerType_String.TryGetValue(queuehandlerType, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses queue-handler text. "LyncChat" gives QueueHandler.LyncChat, while "Lync" alone is
		/// not a key and gives Unknown.
		/// </summary>
		public static QueueHandler QueuehandlerTypeStringToEnum(string queuehandlerType)
		{
			QueueHandler c;
			if (!dicString_QueuehandlerType.TryGetValue(queuehandlerType, out c))
				return QueueHandler.Unknown;
			return c;
		}

		#endregion

		#region SpyMode
		/// <summary>
		/// Member-to-text table for SpyMode with four entries, each written under its member name.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<SpyMode, string> dicSpyMode_String = new System.Collections.Generic.Dictionary<SpyMode, string>
		{
			{ SpyMode.Unknown, "Unknown" },
			{ SpyMode.Listen, "Listen" },
			{ SpyMode.Whisper, "Whisper" },
			{ SpyMode.Barge, "Barge" },
		};

		/// <summary>
		/// Text-to-member table for SpyMode, the inverse of the pairs above.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, SpyMode> dicString_SpyMode = new System.Collections.Generic.Dictionary<string, SpyMode>
		{
			{ "Unknown", SpyMode.Unknown },
			{ "Listen", SpyMode.Listen },
			{ "Whisper", SpyMode.Whisper },
			{ "Barge", SpyMode.Barge },
		};

		/// <summary>
		/// Returns the spy-mode text, or "" for an unlisted value.
		/// </summary>
		public static string SpyModeToString(SpyMode spyMode)
		{
			string c;
			if (!dicSpyMode_String.TryGetValue(spyMode, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses spy-mode text. "Whisper" gives SpyMode.Whisper, while "whisper" or "" give
		/// SpyMode.Unknown.
		/// </summary>
		public static SpyMode SpyModeStringToEnum(string spyMode)
		{
			SpyMode c;
			if (!dicString_SpyMode.TryGetValue(spyMode, out c))
				return SpyMode.Unknown;
			return c;
		}

		#endregion

		#region IvrAction
		/// <summary>
		/// Member-to-text table for IvrAction. The text keeps the underscore and lower-case suffix
		/// of the member names, as in IvrAction.Forward_intern to "Forward_intern".
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<IvrAction, string> dicIvrAction_String = new System.Collections.Generic.Dictionary<IvrAction, string>
		{
			{ IvrAction.Unknown, "Unknown" },
			{ IvrAction.Hangup, "Hangup" },
			{ IvrAction.Enqueue, "Enqueue" },
			{ IvrAction.Forward_intern, "Forward_intern" },
			{ IvrAction.Forward_extern, "Forward_extern" },
			{ IvrAction.Forward_ivr, "Forward_ivr" },
			{ IvrAction.Repeat, "Repeat" },
		};

		/// <summary>
		/// Text-to-member table for IvrAction, keyed on the same seven spellings.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, IvrAction> dicString_IvrAction = new System.Collections.Generic.Dictionary<string, IvrAction>
		{
			{ "Unknown", IvrAction.Unknown },
			{ "Hangup", IvrAction.Hangup },
			{ "Enqueue", IvrAction.Enqueue },
			{ "Forward_intern", IvrAction.Forward_intern },
			{ "Forward_extern", IvrAction.Forward_extern },
			{ "Forward_ivr", IvrAction.Forward_ivr },
			{ "Repeat", IvrAction.Repeat },
		};

		/// <summary>
		/// Returns the IVR-action text, or "" when the value has no entry.
		/// </summary>
		public static string IvrActionToString(IvrAction ivrAction)
		{
			string c;
			if (!dicIvrAction_String.TryGetValue(ivrAction, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses IVR-action text. "Forward_ivr" gives IvrAction.Forward_ivr, while "Forward_IVR"
		/// or "ForwardIvr" give Unknown.
		/// </summary>
		public static IvrAction IvrActionStringToEnum(string ivrAction)
		{
			IvrAction c;
			if (!dicString_IvrAction.TryGetValue(ivrAction, out c))
				return IvrAction.Unknown;
			return c;
		}

		#endregion

		#region ToggleType
		/// <summary>
		/// Member-to-text table for ToggleType. Toggle, Hold and Resume are separate members, each
		/// written under its own name.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<ToggleType, string> dicToggleType_String = new System.Collections.Generic.Dictionary<ToggleType, string>
		{
			{ ToggleType.Unknown, "Unknown" },
			{ ToggleType.Toggle, "Toggle" },
			{ ToggleType.Hold, "Hold" },
			{ ToggleType.Resume, "Resume" },
		};

		/// <summary>
		/// Text-to-member table for ToggleType, mirroring the four pairs above.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, ToggleType> dicString_ToggleType = new System.Collections.Generic.Dictionary<string, ToggleType>
		{
			{ "Unknown", ToggleType.Unknown },
			{ "Toggle", ToggleType.Toggle },
			{ "Hold", ToggleType.Hold },
			{ "Resume", ToggleType.Resume },
		};

		/// <summary>
		/// Returns the toggle-type text, or "" for a value outside the four listed.
		/// </summary>
		public static string ToggleTypeToString(ToggleType toggleType)
		{
			string c;
			if (!dicToggleType_String.TryGetValue(toggleType, out c))
				return "";
			return c;
		}

		/// <summary>
		/// Parses toggle-type text. "Hold" gives ToggleType.Hold, while "hold" or "Pause" give
		/// ToggleType.Unknown.
		/// </summary>
		public static ToggleType ToggleTypeStringToEnum(string toggleType)
		{
			ToggleType c;
			if (!dicString_ToggleType.TryGetValue(toggleType, out c))
				return ToggleType.Unknown;
			return c;
		}

		#endregion
	}
}
