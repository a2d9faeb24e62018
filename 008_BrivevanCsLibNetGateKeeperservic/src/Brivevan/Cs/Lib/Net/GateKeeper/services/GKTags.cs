/*
 * Declares nothing but compile-time string constants, so there is no state, no method and no call
 * order to respect. Every value is a fixed lowercase word or snake_case phrase, and a few begin
 * with "stream-". Ordinal string equality and C# switch are case-sensitive, so only exact text
 * matches a constant. Names fall into prefix groups such as Status, Forward, WorkState,
 * ChannelState, Callback and VoicemailSettings, yet several constants in different groups hold
 * identical text. Because the namespace repeats its own path, code in the parent namespace has to
 * import it or name it in full.
 */
namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Brivevan.Cs.Lib.Net.GateKeeper.services
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly. Each const is
    /// substituted as a literal at every use site when that code is compiled, so a changed value
    /// reaches a caller only once the caller is rebuilt. Because these are constants, they can
    /// serve as switch case labels and attribute arguments, which static readonly fields cannot.
    /// </summary>
    class GKTags
    {
        /// <summary>
        /// Automatic and Manual are plain lowercase words. An input such as "Manual" with a capital
        /// letter is not equal to Manual under == or in a switch, because both compare ordinally.
        /// </summary>
        public const string Automatic = "automatic";
        public const string Manual = "manual";
        public const string RequestId = "requestid";
        public const string Action = "action";
        /// <summary>
        /// Answer holds "answer", the same text as CallHistoryAnswer further down. A switch cannot
        /// list both as case labels, since C# rejects duplicate constant cases. A received "answer"
        /// also cannot be traced back to one of the two names by its value.
        /// </summary>
        public const string Answer = "answer";
        public const string AnswerCall = "answer_call";
        public const string ActionType = "action_type";
        public const string AgentId = "agent_id";
        public const string UserId = "user_id";
        public const string End = "end";
        public const string CloseChat = "close_chat";
        public const string Get = "get";
        public const string Set = "set";
        public const string Remove = "remove";
        /// <summary>
        /// Absence holds "absence", the same text as PermissionAbsence. Absences differs from it
        /// only by a trailing s, so a StartsWith test for Absence also matches Absences:
        /// "absences".StartsWith("absence") is true.
        /// </summary>
        public const string Absence = "absence";
        public const string Absences = "absences";
        /// <summary>
        /// Calendar and ForwardTypeCalendar both hold "calendar". Code that receives this text can
        /// only tell which one is meant from where the text appears.
        /// </summary>
        public const string Calendar = "calendar";
        public const string C2Android = "c2android";
        public const string C2Ios = "c2ios";
        /// <summary>
        /// ContactCenter is "contactcenter" with no underscore, whereas StatusContactCenter is
        /// "contact_center". The two never compare equal, so each has to be used where its own
        /// exact text is expected.
        /// </summary>
        public const string ContactCenter = "contactcenter";
        public const string AvailableTime = "available_time";
        public const string Chat = "chat";
        public const string Webchat = "webchat";
        public const string Report = "report";
        public const string AbsenceTemplates = "absence_templates";
        public const string From = "from";
        public const string To = "to";
        public const string Subject = "subject";
        public const string Limit = "limit";
        public const string Offset = "offset";
        public const string Phone = "phone";
        public const string Key = "key";
        public const string Value = "value";
        /// <summary>
        /// Dnd holds "do_not_disturb", the same text as DoNotDisturb. CanDnd, "can_do_not_disturb",
        /// ends with it, so an EndsWith or Contains check for Dnd also matches CanDnd.
        /// </summary>
        public const string Dnd = "do_not_disturb";
        public const string Ringsplash = "ringsplash";
        /// <summary>
        /// The text "id" occurs inside many values here, such as "user_id", "agent_id" and
        /// "queue_id". A Contains("id") test would hit all of them, so only an exact comparison
        /// isolates Id.
        /// </summary>
        public const string Id = "id";
        public const string Query = "query";
        public const string Entries = "entries";
        public const string Entry = "entry";
        public const string Location = "location";
        /// <summary>
        /// The Is* names have no underscore after "Is", but their values do, as in "is_vacation"
        /// and "is_all_day_event". Code has to match the value, not a form derived from the name.
        /// </summary>
        public const string Isvacation = "is_vacation";
        public const string Isalldayevent = "is_all_day_event";
        public const string Isbookfreetime = "is_book_free_time";
        public const string Isabsence = "is_absence";
        public const string Users = "users";
        public const string User = "user";
        public const string Room = "room";
        public const string Resource = "resource";
        public const string Name = "name";
        public const string State = "state";
        public const string HistoricalState = "historical_state";
        public const string ForwardedBy = "forwarded_by";
        public const string OriginalQueue = "original_queue";
        public const string OriginalQueueId = "original_queue_id";
        public const string DistributionMode = "distribution_mode";
        /// <summary>
        /// InFollowMe and FollowMe both hold "follow_me". InvokeFollowMe, "invoke_follow_me",
        /// contains that text, so a Contains test for it matches three constants.
        /// </summary>
        public const string InFollowMe = "follow_me";
        public const string MobileAgent = "mobile_agent";
        public const string MailEnabled = "mail_enabled";
        public const string ChatEnabled = "chat_enabled";
        public const string SocialEnabled = "social_enabled";
        /// <summary>
        /// Status is "status", which also occurs inside "agent_status", "target_status" and
        /// "user_status". A substring test cannot single out Status.
        /// </summary>
        public const string Status = "status";
        public const string AgentStatus = "agent_status";
        /// <summary>
        /// StatusUnified and Unified both hold "unified", so a switch can carry only one of them as
        /// a case label.
        /// </summary>
        public const string StatusUnified = "unified";
        /// <summary>
        /// StatusLync is "lync". LyncActivity, LyncSipUri, LyncNumber, LyncIpNumber and PhoneLync
        /// all begin with "lync_", so StartsWith(StatusLync) matches those five as well as
        /// StatusLync itself.
        /// </summary>
        public const string StatusLync = "lync";
        public const string LyncActivity = "lync_activity";
        public const string LyncSipUri = "lync_sip_uri";
        /// <summary>
        /// LyncNumber holds "lync_number", the same text as PhoneLync further down.
        /// </summary>
        public const string LyncNumber = "lync_number";
        public const string LyncIpNumber = "lync_ip_number";
        public const string StatePublishTime = "state_publish_time";
        public const string StatusSametime = "sametime";
        public const string StatusCup = "cup";
        public const string StatusContactCenter = "contact_center";
        public const string Permission = "permission";
        public const string PermissionCallControl = "call_control";
        /// <summary>
        /// The Permission* values carry no "permission" prefix. PermissionForward is "forward",
        /// equal to Forward, and PermissionAbsence equals Absence, so a value alone does not show
        /// which group it came from.
        /// </summary>
        public const string PermissionForward = "forward";
        public const string PermissionPick = "pick";
        public const string PermissionAbsence = "absence";
        public const string PermissionAbsenceForward = "absence_forward";
        public const string Department = "department";
        public const string Organization = "organization";
        public const string Priority = "priority";
        public const string CustomerId = "customer_id";
        public const string CustomerSegmentName = "customer_segment_name";

        public const string Title = "title";
        public const string Alias = "alias";
        public const string Initials = "initials";
        public const string Officename = "office_name";
        public const string Company = "company";
        public const string Streetaddress = "street_address";
        public const string City = "city";
        public const string Stateprovince = "state_province";
        public const string Postalcode = "postal_code";
        public const string Country = "country";
        public const string CanDnd = "can_do_not_disturb";
        public const string Email = "email";
        public const string PhoneNumber = "phone_number";
        public const string PhoneNumbers = "phone_numbers";
        /// <summary>
        /// PhoneOffice is "office", which is a prefix of OfficePhone "office_phone",
        /// PhoneOfficeCucm "office_cucm" and PhoneOfficeBroadworks "office_broadworks".
        /// StartsWith("office") therefore matches four constants, not one.
        /// </summary>
        public const string PhoneOffice = "office";
        public const string OfficePhone = "office_phone";
        public const string PhoneOfficeCucm = "office_cucm";
        public const string PhoneOfficeBroadworks = "office_broadworks";
        public const string CampedCalls = "camped_calls";
        /// <summary>
        /// PhoneMobile and DeviceTypeMobile both hold "mobile". Comparing a value against either
        /// constant gives the same result.
        /// </summary>
        public const string PhoneMobile = "mobile";
        public const string PhoneHome = "home";
        public const string PhoneShort = "short_number";
        public const string PhoneLync = "lync_number";
        public const string PhoneType = "phone_type";
        /// <summary>
        /// The name MaxSize and its value "maximum_image_side" differ, so the text has to be copied
        /// from the value rather than derived from the name.
        /// </summary>
        public const string MaxSize = "maximum_image_side";
        public const string HasImage = "has_image";
        public const string Data = "data";
        /// <summary>
        /// Type and ChannelType both hold "type". ChannelType carries no channel-specific text, so
        /// the two behave identically in any comparison.
        /// </summary>
        public const string Type = "type";
        public const string Level = "level";
        public const string ChatType = "chat_type";
        public const string Unified = "unified";
        public const string Groups = "groups";
        public const string Group = "group";
        public const string GroupId = "group_id";
        public const string CustomGroup = "custom_group";
        public const string CustomGroups = "custom_groups";
        public const string Hash = "hash";
        public const string RegistrationId = "registration_id";
        public const string Message = "message";
        public const string ErrorId = "error_id";
        public const string Messages = "messages";
        public const string Recipient = "recipient";
        public const string Subscribe = "subscribe";
        public const string Subscribed = "subscribed";
        public const string CanSubscribe = "can_subscribe";
        public const string Subscriptions = "subscriptions";
        public const string Subscription = "subscription";
        public const string QueueSubscription = "queue_subscription";
        public const string TargetStatus = "target_status";
        public const string CallbackData = "callback_data";
        public const string RedirectTo = "redirect_to";
        public const string CallId = "call_id";
        public const string TerminalId = "terminal_id";
        public const string RemoteRedirectCallsEnabled = "remote_redirect_calls_enabled";
        public const string RemoteAnswerCallsEnabled = "remote_answer_calls_enabled";
        public const string Huntgroups = "huntgroups";
        public const string Huntgroup = "huntgroup";
        public const string FreeSeatingGuest = "free_seating_guest";
        public const string FreeSeatingHost = "free_seating_host";
        public const string FreeSeatingHasGuest = "has_guest";
        /// <summary>
        /// LoggedIn and ScopeLoggedIn both hold "logged_in". LoggedInForeign, "logged_in_foreign",
        /// starts with it, so StartsWith(LoggedIn) also accepts the foreign variant.
        /// </summary>
        public const string LoggedIn = "logged_in";
        public const string ProfileId = "profile_id";
        public const string LoggedOut = "logged_out";
        public const string LoggedInForeign = "logged_in_foreign";
        public const string TotalUsers = "total_users";
        public const string ActiveUsers = "active_users";
        public const string InactiveUsers = "inactive_users";
        public const string StandbyUsers = "standby_users";
        /// <summary>
        /// ActiveCalls holds "active_calls", and ActiveCall further down holds the same text
        /// despite its singular name.
        /// </summary>
        public const string ActiveCalls = "active_calls";
        public const string Host = "host";
        /// <summary>
        /// Active and WorkStateActive both hold "active". Because "inactive".Contains("active") is
        /// true, a Contains test for Active also matches WorkStateInactive, WorkStateInactiveQc and
        /// InactiveUsers.
        /// </summary>
        public const string Active = "active";
        public const string LastUpdate = "last_update";
        public const string Text = "text";
        public const string ServiceAvailable = "service_available";
        public const string Capability = "capability";
        public const string Forwards = "forwards";
        public const string Forward = "forward";
        public const string ForwardType = "forward_type";
        /// <summary>
        /// The ForwardType* values are bare words without a "forward" prefix. ForwardTypeBusy
        /// equals Busy, ForwardTypeNoAnswer equals NoAnswer, and ForwardTypeCalendar equals
        /// Calendar.
        /// </summary>
        public const string ForwardTypeNormal = "normal";
        public const string ForwardTypeCalendar = "calendar";
        public const string ForwardTypePermanent = "permanent";
        public const string ForwardTypeBusy = "busy";
        public const string ForwardTypeNoAnswer = "no_answer";
        public const string ForwardTypeNotReached = "not_reached";
        public const string ForwardTypeRemoteOffice = "remote_office";
        public const string Target = "target";
        public const string RequestType = "request_type";
        public const string FirstQueue = "first_queue";
        public const string FirstQueueId = "first_queue_id";
        public const string Queue = "queue";
        public const string QueueId = "queue_id";
        public const string IsPersonalQueue = "is_personal_queue";
        public const string Queues = "queues";
        public const string QueueUsers = "queue_users";
        public const string Change = "change";
        public const string QueueStatistics = "queue_statistics";
        public const string WorkState = "work_state";
        public const string WorkStateReason = "work_state_reason";
        public const string AgentDevice = "agent_device";
        public const string AgentDeviceForwarded = "agent_device_forwarded";
        public const string Scope = "scope";
        public const string QueueScope = "queue_scope";
        public const string AgentScope = "agent_scope";
        /// <summary>
        /// ScopeAll and All both hold "all". The Scope* values carry no "scope" prefix, so
        /// ScopeLoggedIn equals LoggedIn as well.
        /// </summary>
        public const string ScopeAll = "all";
        public const string ScopeMyQueues = "my_queues";
        public const string ScopeMyCurrentQueues = "my_current_queues";
        public const string ScopeSameQueues = "same_queues";
        /// <summary>
        /// ScopeSameQueuesLoggedIn uses the singular "same_queue_logged_in". As a result,
        /// "same_queue_logged_in".StartsWith("same_queues") is false, and a prefix test for
        /// ScopeSameQueues does not catch it.
        /// </summary>
        public const string ScopeSameQueuesLoggedIn = "same_queue_logged_in";
        public const string ScopeLoggedIn = "logged_in";
        public const string Calls = "calls";
        public const string Call = "call";
        public const string FreeSeating = "free_seating";
        public const string FreeSeatingHosts = "free_seating_hosts";
        public const string FreeSeatingCurrentHost = "free_seating_current_host";
        public const string FreeSeatingGuestNumber = "guest_phone_number";
        public const string RemoteExtension = "remote_extension";
        /// <summary>
        /// Incoming and CallDirectionIncoming both hold "incoming".
        /// </summary>
        public const string Incoming = "incoming";
        public const string OriginalTo = "original_to_extension";
        public const string OriginalToName = "original_to_name";
        public const string ChannelType = "type";
        public const string CallTime = "call_time";
        public const string Unsubscribe = "unsubscribe";
        public const string Reason = "reason";
        public const string Reasons = "reasons";
        /// <summary>
        /// WorkStateInactiveQc, "inactive_qc", starts with WorkStateInactive, "inactive". A
        /// StartsWith check for the inactive work state therefore matches both, and only an
        /// equality check tells them apart.
        /// </summary>
        public const string WorkStateActive = "active";
        public const string WorkStateInactive = "inactive";
        public const string WorkStateInactiveQc = "inactive_qc";
        public const string WorkStateStandby = "standby";
        public const string WorkStateMonitor = "monitor";
        /// <summary>
        /// WarningSecs spells out "warning_seconds", while LongestWaitSecs and ServiceGoalSecs
        /// further down end in "_secs". The suffix in the name does not predict the suffix in the
        /// value.
        /// </summary>
        public const string WarningSecs = "warning_seconds";
        public const string ExtendOffer = "extend_offer";
        public const string Transfer = "transfer";
        public const string BreakthroughForward = "breakthrough_forward";
        public const string ToVoicemail = "to_voicemail";
        public const string TransferToAgent = "transfer_to_agent";
        public const string TransferToQueue = "transfer_to_queue";
        public const string TransferToVoicemail = "transfer_to_voicemail";
        public const string Hold = "hold";
        public const string HoldDial = "hold_dial";
        public const string Resume = "resume";        
        public const string Bridge = "bridge";
        public const string ToggleCalls = "toggle_calls";
        /// <summary>
        /// TogglingCalls, "toggling_calls", and ToggleCalls, "toggle_calls", are distinct texts,
        /// and neither is a prefix of the other.
        /// </summary>
        public const string TogglingCalls = "toggling_calls";
        public const string Redirect = "redirect";
        public const string SimultaneousRinging = "simultaneous_ringing";
        public const string HiddenNumber = "hidden_number";
        public const string HiddenNumberOverride = "hidden_number_override";
        public const string Ping = "ping";
        public const string Pong = "pong";
        public const string WrapupRemaining = "wrapup_remaining";
        public const string WrapupTotal = "wrapup_total";
        public const string ConfirmAnswer = "confirm_answer";
        public const string RingIfBusy = "ring_if_busy";
        public const string Voicemail = "voicemail";
        public const string NewMessages = "new_messages";
        public const string OldMessages = "old_messages";
        public const string NewUrgentMessages = "new_urgent_messages";
        public const string OldUrgentMessages = "old_urgent_messages";
        public const string NumberOfRings = "number_of_rings";
        public const string Dial = "dial";
        public const string DialAgent = "dial_agent";
        public const string DialQueue = "dial_queue";
        public const string CallOnHold = "call_on_hold";
        public const string CallTalking = "call_talking";
        public const string SelfInitiatedCallIncoming = "self_initiated_call_incoming";
        public const string CallRingingIn = "call_ringing_in";
        public const string CallRingingOut = "call_ringing_out";
        public const string FollowMe = "follow_me";
        public const string InvokeFollowMe = "invoke_follow_me";
        public const string InvokeFollowMeExitHost = "invoke_follow_me_exit_host";
        public const string Categories = "categories";
        public const string Category = "category";
        public const string BackupReady = "backup_ready";
        /// <summary>
        /// The Stream* values are the only ones in the class that contain a hyphen, so
        /// StartsWith("stream-") picks out exactly these seven. StartsWith(StreamAgent) matches
        /// both "stream-agent" and "stream-agent_spy".
        /// </summary>
        public const string StreamContactCenter = "stream-contactcenter";
        /// <summary>
        /// Licence holds "license", so the text to match is the value's spelling, not the name's.
        /// </summary>
        public const string Licence = "license";
        public const string StreamAgent = "stream-agent";
        public const string StreamAgentSpy = "stream-agent_spy";
        public const string StreamStatus = "stream-status";
        public const string StreamHuntGroups = "stream-huntgroup";
        public const string StreamSystemMessages = "stream-system_message";
        public const string StreamChat = "stream-chat";
        public const string Options = "options";
        public const string Option = "option";
        public const string Info = "info";
        public const string CallDuration = "call_duration";
        public const string WaitTime = "wait_time";
        public const string CallStatistics = "call_statistics";
        /// <summary>
        /// CallsSameDay holds "calls_today", while CallsSameMonth holds "calls_same_month". The
        /// paired names do not have parallel values.
        /// </summary>
        public const string CallsSameDay = "calls_today";
        public const string AverageDuration = "average_duration";
        public const string Direction = "direction";
        public const string CallDirectionIncoming = "incoming";
        public const string CallDirectionOutgoing = "outgoing";
        public const string Alerting = "alerting";
        public const string Dialing = "dialing";
        public const string Bridged = "bridged";
        public const string OnHold = "on_hold";
        public const string Talking = "talking";
        public const string OnHook = "on_hook";
        public const string OffHook = "off_hook";
        public const string DoNotDisturb = "do_not_disturb";
        public const string Unknown = "unknown";
        public const string UssdCode = "ussdcode";
        /// <summary>
        /// Callback is "callback", and it begins most of the Callback* values, such as
        /// "callback_accept" and "callback_zytag". A StartsWith test cannot isolate it.
        /// </summary>
        public const string Callback = "callback";
        public const string CallbackAccept = "callback_accept";
        public const string CallbackCall = "callback_call";
        public const string CallbackNumber = "callback_number";
        public const string CallbackZyTag = "callback_zytag";
        public const string LastCustomQueueTime = "last_custom_queue_time";
        public const string CallbackPostpone = "callback_postpone";
        public const string PostponeSeconds = "postpone_seconds";
        public const string CallbackResolve = "callback_resolve";
        public const string ChannelResolved = "channel_resolved";
        /// <summary>
        /// CallbackResult holds "result", the same text as Result, and it has no "callback_"
        /// prefix.
        /// </summary>
        public const string CallbackResult = "result";       
        /// <summary>
        /// CallbackListen and CallbackMessagePlaying both hold "callback_listen", and
        /// CallbackListenEnd starts with that text.
        /// </summary>
        public const string CallbackListen = "callback_listen";
        public const string CallbackListenEnd = "callback_listen_end";
        public const string Offer = "offer";
        public const string CallbackOffering = "callback_offering";
        /// <summary>
        /// HandlingCallback and CallbackHandling both hold "handling_callback", so a switch can
        /// list only one of them.
        /// </summary>
        public const string HandlingCallback = "handling_callback";
        public const string IsSpying = "is_spying";
        /// <summary>
        /// CallbackOfferFailed is "offer_failed" and CallbackRequestResult is "request_result".
        /// Neither begins with "callback_", so a prefix filter on "callback_" misses them.
        /// </summary>
        public const string CallbackOfferFailed = "offer_failed";
        public const string CallbackRequestResult = "request_result";
        public const string CallbackMessagePlaying = "callback_listen";       
        public const string CurrentChatCount = "current_chat_count";
        /// <summary>
        /// MaxChatCount holds "max_chat_count_idle", which is longer than its name suggests.
        /// </summary>
        public const string MaxChatCount = "max_chat_count_idle";
        public const string CallbackPing = "callback_ping";
        public const string CallbackHandling = "handling_callback";
        public const string Dialout = "dialout";
        public const string Secretary = "secretary";     
        /// <summary>
        /// ReasonCode is just "code", and Codes is "codes".
        /// </summary>
        public const string ReasonCode = "code";      
        public const string Codes = "codes";
        /// <summary>
        /// ReasonCodes, "reason_codes", begins the State, Force, Multiple, Standby and Logout
        /// values. ReasonCodesCall "call_reason_codes" and ReasonCodesRequest
        /// "request_reason_codes" end with it instead, so StartsWith(ReasonCodes) skips those two.
        /// </summary>
        public const string ReasonCodes = "reason_codes";        
        public const string ReasonCodesState = "reason_codes_state";
        public const string ReasonCodesForce = "reason_codes_force";
        public const string ReasonCodesMultiple = "reason_codes_multiple";
        public const string ReasonCodesStandby = "reason_codes_standby";
        public const string ReasonCodesLogout = "reason_codes_logout";
        public const string ReasonCodesCall = "call_reason_codes";
        public const string ReasonCodesRequest = "request_reason_codes";
        public const string ClientFeatures = "client_features";
        public const string ClientFeature = "client_feature";
        /// <summary>
        /// The ClientFeature* values are single words with no underscores, such as "reasoncodes"
        /// and "customchat". ReasonCodes, with its underscore, is therefore not equal to
        /// ClientFeatureReasonCodes.
        /// </summary>
        public const string ClientFeatureReasonCodes = "reasoncodes";        
        public const string ClientFeatureCallbacks = "callbacks";
        public const string ClientFeatureLyncChat = "lyncchat";
        public const string ClientFeatureXmpp = "xmpp";
        public const string ClientFeatureMail = "mail";
        public const string ClientFeatureSocial = "social";
        public const string ClientFeatureCustomChat = "customchat";
        
        public const string LongestWaitSecs = "longest_wait_secs";
        public const string ServiceGoalSecs = "service_goal_secs";
        public const string AgentsIdle = "agents_idle";
        public const string AgentsActive = "agents_active";
        public const string AgentsStandby = "agents_standby";
        public const string AgentsInactive = "agents_inactive";
        public const string StandbyActive = "standby_active";
        public const string Total = "total";
        public const string AverageWaitSecs = "average_wait_secs";
        public const string ServiceGoalMetPercent = "service_goal_met_percent";
        public const string CallsSameMonth = "calls_same_month";      
        public const string CanAnswerCall = "can_answer_call";
        public const string Color = "color";
        public const string Intervals = "intervals";
        public const string Interval = "interval";
        public const string Timezone = "timezone";
        public const string FromDate = "from_date";
        public const string FromMinutesInDay = "from_minutes_in_day";
        public const string ToDate = "to_date";
        public const string ToMinutesInDay = "to_minutes_in_day";
        public const string SearchAllDay = "search_all_day";
        public const string IncludeWeekends = "include_weekends";
        public const string ExcludeInterval = "exclude_interval";
        public const string ExcludeFromMinutesInDay = "exclude_from_minutes_in_day";
        public const string ExcludeToMinutesInDay = "exclude_to_minutes_in_day";        
        public const string DurationSeconds = "duration_seconds";
        public const string DurationMinutes = "duration_minutes";
        public const string AddContact = "add_contact";
        public const string SendMessage = "send_message";
        public const string Available = "available";
        public const string Away = "away";
        public const string ExtendedAway = "extended_away";
        /// <summary>
        /// Offline is "offline", and NotOffline is "not_offline". Because
        /// "not_offline".EndsWith("offline") is true, only an equality check separates the two.
        /// </summary>
        public const string Offline = "offline";
        public const string Contact = "contact";
        public const string Thread = "thread";
        public const string Timestamp = "timestamp";
        public const string DefaultPhoneType = "default_phone_type";        
        public const string Favorites = "favorites";
        public const string Meeting = "meeting";
        public const string Organizer = "organizer";
        public const string Description = "description";
        public const string Attendee = "attendee";
        public const string Templates = "templates";
        public const string Template = "template";
        public const string StartTime = "start_time";
        public const string Language = "language";
        public const string Config = "config";
        public const string AvailableUntil = "available_until";
        public const string Busy = "busy";
        public const string NotOffline = "not_offline";
        public const string BusyUntil = "busy_until";
        /// <summary>
        /// The Config* values start with "huntgroup_" or "hide_", not with "config", so they cannot
        /// be found by the Config prefix.
        /// </summary>
        public const string ConfigHuntgroupHideGeneralLogout = "huntgroup_hide_general_logout";
        public const string ConfigHuntgroupOnlyOwnGroups = "huntgroup_only_own_groups";
        public const string ConfigHideGroupsSection = "hide_groups_section";       
        public const string Owner = "owner";
        public const string IsOutgoing = "is_outgoing";
        public const string Login = "login";
        public const string Password = "password";
        /// <summary>
        /// AgentClientType, "agent_client_type", is the exact prefix of the four AgentClientType*
        /// values. StartsWith(AgentClientType) therefore matches five constants.
        /// </summary>
        public const string AgentClientType = "agent_client_type";
        public const string AgentUserState = "agent_user_state";
        public const string AgentUserWorkState = "agent_user_work_state";
        public const string UnifiedAgentState = "unified_agent_state";
        public const string AgentClientTypeSwitch = "agent_client_type_switch";
        public const string AgentClientTypeContactCenter = "agent_client_type_contact_center";
        public const string AgentClientTypeServiceCenter = "agent_client_type_service_center";
        public const string AgentClientTypeMobile = "agent_client_type_mobile";
        public const string Sender = "sender";
        public const string ClientKey = "client_key";
        public const string AgeSeconds = "age_in_seconds";
        public const string IsLogoutSafe = "is_logout_safe";
        public const string WillAbandonQueues = "will_abandon_queues";
        public const string WillAbandonCalls = "will_abandon_calls";
        public const string ActiveCall = "active_calls";
        public const string CallInPrivateQueue = "call_in_private_queue";
        public const string Open = "open";
        public const string BackgroundColor = "background_color";
        public const string TextColor = "text_color";
        public const string SendMessageFailed = "send_message_failed";
        public const string StateCause = "state_cause";
        public const string TagType = "tag_type";
        public const string FullResult = "full_result";        
        public const string Capabilities = "capabilities";
        public const string Security = "security";
        public const string Aspect = "aspect";
        public const string ManagerId = "manager_id";
        public const string AlternativeId = "alternative_id";
        public const string Note = "note";
        public const string Notes = "notes";
        public const string Keywords = "keywords";
        public const string SystemKeywords = "system_keywords";
        public const string DeviceType = "device_type";
        public const string DeviceTypeDesktop = "desktop";
        public const string DeviceTypeMobile = "mobile";
        public const string HasHuntgroups = "has_huntgroups";
        public const string QueueNumber = "queue_number";
        public const string QueueColor = "queue_color";
        /// <summary>
        /// QueueIsPublic holds just "is_public", without the "queue" text in its name.
        /// </summary>
        public const string QueueIsPublic = "is_public";
        public const string Record = "record";
        public const string Access = "access";
        public const string Event = "event";
        public const string Performance = "performance";
        public const string Severity = "severity";
        public const string Module = "module";
        public const string Details = "details";
        public const string Result = "result";
        public const string PersistentConnectionSubscription = "persistentconnectionsubscription";
        public const string Agent = "agent";
        public const string Channel = "channel";
        /// <summary>
        /// SpyAgent holds "users_spy", whose word order and content differ from its name.
        /// </summary>
        public const string SpyAgent = "users_spy";        
        public const string DisplayName = "display_name";
        public const string QueueDigits = "queue_digits";
        public const string MailTo = "mail_to";
        public const string MailCc = "mail_cc";
        public const string MailSubject = "mail_subject";        
        public const string MarkAsSpam = "mark_as_spam";
        public const string MailAdd = "mail_add";
        public const string MailMove = "mail_move";
        public const string SocialType = "social_type";
        public const string SocialText = "social_text";

        public const string CallbackMessageLength = "callback_message_length";
        public const string ZyTag = "zytag";
        public const string ChannelId = "channel_id";
        public const string Dtmf = "dtmf";
        public const string Park = "park";
        public const string ResumeParked = "resume_parked";
        public const string CallerName = "caller_name";
        public const string CallerAddress = "caller_address";
        public const string CallerPrivacy = "caller_privacy";
        public const string Read = "read";
        public const string Urgent = "urgent";
        public const string Confidential = "confidential";
        public const string Video = "video";
        public const string Fax = "fax";
        public const string FaxPageCount = "fax_page_count";
        public const string MediaType = "media_type";        
        public const string Channels = "channels";
        public const string MaxChannels = "max_channels";
        public const string Lookup = "lookup";
        public const string MarkVoicemailUnread = "mark_voicemail_unread";
        public const string MarkVoicemailRead = "mark_voicemail_read";
        /// <summary>
        /// The VoicemailSettings* values have no "voicemail_settings" prefix. A value such as
        /// "transfer_phone_number" has to be matched in full.
        /// </summary>
        public const string VoicemailSettingsTransferPhoneNumber = "transfer_phone_number";
        public const string VoicemailSettingsNotifyEmailAddress = "notify_email_address";
        public const string VoicemailSettingsDeliveryEmailAddress = "delivery_email_address";
        public const string VoicemailSettingsCarbonCopyEmailAddress = "carbon_copy_email_address";
        public const string VoicemailSettingsUsePhoneMessageWaitingIndicator = "use_phone_message_waiting_indicator";
        public const string VoicemailSettingsSendVoiceMessageNotifyEmail = "send_voice_message_notify_email";
        public const string VoicemailSettingsSendCarbonCopyVoiceMessege = "send_carbon_copy_voice_messege";
        public const string VoicemailSettingsTransferOnZeroToPhoneNumber = "transfer_on_zero_to_phone_number";
        public const string VoicemailSettingsAlwaysRedirectToVoicemail = "always_redirect_to_voicemail";
        public const string VoicemailSettingsBusyRedirectToVoicemail = "busy_redirect_to_voicemail";
        public const string VoicemailSettingsNoAnswerRedirectToVoicemail = "no_answer_redirect_to_voicemail";
        public const string VoicemailSettingsOutOfPrimaryZoneRedirectToVoicemail = "out_of_primary_zone_redirect_to_voicemail";
        public const string VoicemailSettingsProcessingType = "processing_type";        
        public const string UnifiedVoiceAndEmailMessaging = "unified_voice_and_email_messaging";
        public const string DeliverToEmailAddressOnly = "deliver_to_email_address_only";

        public const string All = "all";
        public const string New = "new";
        public const string Updated = "updated";
        public const string Handled = "handled";
        public const string Removed = "removed";
        public const string ParkRetrieved = "park_retrieved";
        public const string OrganizationGroup = "organization_group";
        public const string EnterFollowMe = "enter_follow_me";
        public const string ExitFollowMe = "exit_follow_me";
        public const string Activity = "activity";
        public const string Camp = "camp";
        /// <summary>
        /// ExtendWrapup, "extend_wrapup", is a prefix of ExtendWrapupSeconds,
        /// "extend_wrapup_seconds", so a StartsWith check on the former matches both.
        /// </summary>
        public const string WrapupTime = "wrapup_time";
        public const string ExtendWrapup = "extend_wrapup";
        public const string ExtendWrapupSeconds = "extend_wrapup_seconds";
        public const string SkipWrapup = "skip_wrapup";

        public const string ListenGreeting = "listen_greeting";

        public const string ClientBusy = "client_busy";
        /// <summary>
        /// The ClientBusy reasons begin with "busy_reason_", not with the ClientBusy value
        /// "client_busy".
        /// </summary>
        public const string ClientBusyReasonRecording = "busy_reason_recording";
        public const string ClientBusyReasonSupervisor = "busy_reason_supervisor";
        public const string ClientBusyReasonNone = "busy_reason_none";

        public const string LinkSpy = "link_spy";
        public const string SetSpyMode = "set_spy_mode";
        public const string SpyMode = "spy_mode";
        /// <summary>
        /// The three SpyMode* values begin with "spy_mode_", and SetSpyMode, "set_spy_mode",
        /// contains the SpyMode text too. Contains(SpyMode) therefore matches five constants.
        /// </summary>
        public const string SpyModeListen = "spy_mode_listen";
        public const string SpyModeWhisper = "spy_mode_whisper";
        public const string SpyModeBarge = "spy_mode_barge";
        
        public const string Success = "success";
        public const string NoAnswer = "no_answer";
        public const string None = "none";
        public const string Other = "other";
        /// <summary>
        /// NonExistent is "nonexistent" with no underscore.
        /// "transfer_failed_non_existent".Contains("nonexistent") is false, so it does not match
        /// ChannelStateTransferFailedNonExistent.
        /// </summary>
        public const string NonExistent = "nonexistent";        
        
        //Activity tags                
        public const string EndTime = "end_time";
        public const string StatusUpdates = "status_updates";
        public const string UserStatus = "user_status";
        public const string TemplateId = "template_id";
        public const string Icon = "icon";
        public const string ActivityId = "activity_id";
        public const string Field = "field";
        public const string Property = "property";
        public const string VisibleTo = "visible_to";
        public const string VisibleIn = "visible_in";
        public const string CreateUser = "create_user";
        public const string Statuses = "statuses";


        /// <summary>
        /// CallOffering, "call_offering", begins with CallOffer's "call_offer", and so does
        /// CallOfferFailed's "call_offer_failed". A StartsWith check on CallOffer matches all
        /// three.
        /// </summary>
        public const string CallOffering = "call_offering";

        //Transfer events
        public const string ToExtension = "to_extension";
        public const string ToDisplayName = "to_display_name";
        /// <summary>
        /// TransferDestination holds "transfer_extension", and TransferDestinationName holds
        /// "transfer_name". The values follow neither name.
        /// </summary>
        public const string TransferDestination = "transfer_extension";
        public const string TransferDestinationName = "transfer_name";        
        public const string FailedExtension = "failed_extension";
        public const string FailedAgentName = "failed_agent_name";
        public const string FailedAgentId = "failed_agent_id";
        public const string IVRAgent = "ivr_agent";
        /// <summary>
        /// LogIn "log_in", Login "login" and LoggedIn "logged_in" are three different texts and
        /// never compare equal.
        /// </summary>
        public const string LogIn = "log_in";
        public const string LogOut = "log_out";

        public const string PreviousOwner = "previous_owner";

        //Channel states
        public const string ChannelStateCampFailed = "camp_failed";
        public const string ChannelStateCampReturned = "camp_returned";
        public const string ChannelStateCampSuccess = "camp_success";
        public const string ChannelStateCampTimedOut = "camp_timed_out";
        public const string ChannelStateCampWithdrawn = "camp_withdrawn";
        public const string ChannelStateMovedQueue = "moved_queue";
        /// <summary>
        /// ChannelStateNew equals New ("new"), ChannelStateMovedQueue equals MovedQueue, and
        /// ChannelStateQueued equals Queued. The same value serves both groups.
        /// </summary>
        public const string ChannelStateNew = "new";
        /// <summary>
        /// StartsWith("transfer_failed") matches this constant and the Busy, Congestion,
        /// NonExistent, Unavailable and Timeout variants, six in all.
        /// </summary>
        public const string ChannelStateTransferFailed = "transfer_failed";
        public const string ChannelStateTransferFailedBusy = "transfer_failed_busy";
        public const string ChannelStateTransferFailedCongestion = "transfer_failed_congestion";
        public const string ChannelStateTransferFailedNonExistent = "transfer_failed_non_existent";
        public const string ChannelStateTransferFailedUnavailable = "transfer_failed_unavailable";
        public const string ChannelStateTransferFailedTimeout = "transfer_failed_timeout";
        /// <summary>
        /// The value "transfer_do_not_disturb" lacks the "failed" part. A
        /// StartsWith("transfer_failed") test therefore does not match it, and it has to be checked
        /// by itself.
        /// </summary>
        public const string ChannelStateTransferFailedDoNotDisturb = "transfer_do_not_disturb";
        public const string ChannelStateTransferSuccess = "transfer_success";
        public const string ChannelStateTransferWithdrawn = "transfer_withdrawn";
        public const string ChannelStateQueued = "queued";
        public const string ChannelStateOutboundDialingAgent = "outbound_dialing_agent";
        public const string ChannelStateTransferring = "transferring";
        /// <summary>
        /// All three Transferring* values begin with "transferring".
        /// StartsWith(ChannelStateTransferring) matches each of them, including the long
        /// "transferring_automatic_call_distribution".
        /// </summary>
        public const string ChannelStateTransferringACD = "transferring_automatic_call_distribution";
        public const string ChannelStateTransferringToAgent = "transferring_to_agent";
        public const string ChannelStateAccepted = "accepted";
        public const string ChannelStateHandling = "handling";
        public const string ChannelStateRinging = "ringing";
        public const string Announcing = "announcing";
        public const string ChannelStateHeld = "held";
        public const string ChannelStateParked = "parked";
        public const string ChannelStateCamped = "camped";
        public const string ChannelStateTransient = "transient";
        /// <summary>
        /// ChannelStateHandled and Handled both hold "handled".
        /// </summary>
        public const string ChannelStateHandled = "handled";
        public const string ChannelStateSpying = "spying";
        public const string ChannelStateOffering = "offering";

        /// <summary>
        /// Forwarded, "forwarded", begins ForwardedBy and every ForwardedBy* value. ForwardedByDn's
        /// text is "forwarded_by_user_id".
        /// </summary>
        public const string Forwarded = "forwarded";
        public const string AgentLink = "agent_link";
        public const string LastLinks = "last_links";
        public const string AgentName = "agent_name";
        public const string ForwardedByName = "forwarded_by_name";
        public const string ForwardedByCity = "forwarded_by_city";
        public const string ForwardedByCompany = "forwarded_by_company";
        public const string ForwardedByPhoneNumber = "forwarded_by_phone_number";
        public const string ForwardedByStreetAddress = "forwarded_by_street_address";
        public const string ForwardedByTitle = "forwarded_by_title";
        public const string ForwardedByDn = "forwarded_by_user_id";
        public const string ForwardedByInfo = "forwarded_by_info";
        public const string ForwardedByDepartment = "forwarded_by_department";
        public const string OnBehalfName = "on_behalf_name";
        public const string OnBehalfNumber = "on_behalf_number";
        public const string DialToName = "dial_to_name";
        public const string DialToNumber = "dial_to_number";

        public const string Destination = "destination";

        public const string EventType = "event_type";
        public const string TransferType = "transfer_type";
        public const string TransferResult = "transfer_result";

        //Call History
        public const string CallHistory = "call_history";
        public const string CallAccepted = "call_accepted";
        public const string CallOffer = "call_offer";
        public const string Created = "created";
        public const string Dequeued = "dequeued";
        public const string Ended = "ended";
        public const string Queued = "queued";

        public const string CallOfferFailed = "call_offer_failed";
        /// <summary>
        /// CallBackAccepted, "callback_accepted", begins with CallbackAccept's "callback_accept",
        /// so a prefix check on the latter also matches it.
        /// </summary>
        public const string CallBackAccepted = "callback_accepted";
        public const string CallbackDial = "callback_dial";
        public const string CallbackAnnouncing = "callback_announcing";        
        public const string CallbackOffer = "callback_offer";
        public const string CallBackOrdered = "callback_ordered";
        public const string CallbackReschedule = "callback_reschedule";
        public const string CallbackResolved = "callback_resolved";
        public const string ForwardFailed = "forward_failed";
        /// <summary>
        /// ForwardSucces holds "forward_success", and the text compared at run time is that value.
        /// </summary>
        public const string ForwardSucces = "forward_success";        
        public const string IVR = "ivr";
        public const string MovedQueue = "moved_queue";
        public const string QueueRefuse = "queue_refuse";
        public const string QueueRefuseOverflow = "queue_refuse_overflow";
        public const string Spy = "spy";

        public const string CallHistoryAnswer = "answer";
        /// <summary>
        /// InvalidArgs is the one value in this run whose text is longer than its name:
        /// "invalid_arguments".
        /// </summary>
        public const string Abort = "abort";
        public const string Cancel = "cancel";
        public const string Congestion = "congestion";
        public const string Failure = "failure";
        public const string Incompatible = "incompatible";
        public const string InvalidArgs = "invalid_arguments";
        public const string Loop = "loop";
        public const string NoSuchChannel = "no_such_channel";        
        public const string Timeout = "timeout";
        public const string Trying = "trying";
        public const string Unavailable = "unavailable";
        
        //Knowledge base
        public const string KnowledgeBase = "knowledge_base";
        public const string Position = "position";
        public const string KnowledgeBaseMessage = "knowledge_base_message";
        public const string Uri = "uri";
        public const string StState = "st_state";
        public const string StSustate = "st_sustate";
        public const string OwnerDn = "owner_dn";
        /// <summary>
        /// OpenLineEnable and OpenLineDisable write "openline" as one word, while OpenLineEnabled
        /// and OpenLineEstablished use "open_line". As a result,
        /// "open_line_enabled".StartsWith("openline_enable") is false.
        /// </summary>
        public const string OpenLineEnable = "openline_enable";
        public const string OpenLineEnabled = "open_line_enabled";
        public const string OpenLineDisable = "openline_disable";
        public const string OpenLineEstablished = "open_line_established";
        public const string ActiveLineOpen = "active_line_open";
        public const string ActiveLineClose = "active_line_close";
        
        public const string AgentGuid = "agent_guid";        
        public const string CustomChatExtension = "custom_chat_extension";
        public const string AcceptRequest = "accept_request";

        //Callback
        public const string ChannelTitle = "channel_title";
        /// <summary>
        /// MaxPostponeCount, "max_postpone_count", ends with PostponeCount's "postpone_count". An
        /// EndsWith or Contains test for PostponeCount therefore matches both.
        /// </summary>
        public const string PostponeCount = "postpone_count";
        public const string MaxPostponeCount = "max_postpone_count";
        public const string QueueWeight = "queue_weight";
    }
}
