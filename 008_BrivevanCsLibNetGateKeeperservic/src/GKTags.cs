/*
 * Gathers a fixed set of lowercase string literals under named constants in one class, so other
 * code can use a name instead of repeating the literal. Every member is a public const string. The
 * class holds no state, has no methods and needs no call order; callers read GKTags.Name wherever
 * they need the literal. Blank lines split the constants into loose groups of related words.
 * Several names share the same literal, and many literals differ from their names. Search by value
 * as well as by name before changing or adding one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly. Because each member is
    /// const, it can be read as GKTags.Name without an instance. It can also appear in switch case
    /// labels, attribute arguments and default parameter values. The compiler copies a const value
    /// into every use site, so a changed literal takes effect only where the using code is
    /// recompiled.
    /// </summary>
    class GKTags
    {
        /// <summary>
        /// The value joins its two words with no separator, while most multi-word keys here use
        /// underscores, as UserId ("user_id") and CallId ("call_id") do. Code that builds or
        /// matches this key must use the literal exactly, because ordinal comparison treats
        /// "requestid" and "request_id" as different strings.
        /// </summary>
        public const string RequestId = "requestid";

        public const string Action = "action";
        public const string Answer = "answer";
        public const string AnswerCall = "answer_call";
        public const string ActionType = "action_type";

        /// <summary>
        /// Remove ("remove") and Removed ("removed", further down) differ only by a trailing
        /// letter. A StartsWith("remove") test would therefore match both, while an equality test
        /// tells them apart.
        /// </summary>
        public const string UserId = "user_id";
        public const string End = "end";
        public const string Get = "get";
        public const string Set = "set";
        public const string Remove = "remove";

        /// <summary>
        /// PermissionAbsence holds the same literal, "absence". The two names compare equal, so
        /// code that switches on the string cannot tell which one was meant. Listing both as case
        /// labels in one switch statement would not compile, because the case values would be
        /// duplicates.
        /// </summary>
        public const string Absence = "absence";
        public const string Absences = "absences";
        /// <summary>
        /// ForwardTypeCalendar also holds "calendar". Both names produce identical strings, so they
        /// collide in any switch or dictionary keyed on the value.
        /// </summary>
        public const string Calendar = "calendar";
        public const string C2Android = "c2android";
        public const string C2Ios = "c2ios";
        /// <summary>
        /// The contact-center literals are written three different ways. This one is
        /// "contactcenter" with no separator, StatusContactCenter is "contact_center" with an
        /// underscore, and StreamContactCenter is "stream-contactcenter" with a hyphen. They are
        /// three distinct strings, so picking the wrong constant gives a silent mismatch rather
        /// than an error.
        /// </summary>
        public const string ContactCenter = "contactcenter";
        public const string AvailableTime = "available_time";
        public const string Chat = "chat";
        public const string Webchat = "webchat";
        public const string Report = "report";
        public const string AbsenceTemplates = "absence_templates";

        /// <summary>
        /// From and To are bare words. FromDate, ToDate, FromMinutesInDay and ToMinutesInDay
        /// further down are separate literals, so code that handles one pair does not match the
        /// other.
        /// </summary>
        public const string From = "from";
        public const string To = "to";
        public const string Subject = "subject";

        public const string Limit = "limit";
        public const string Offset = "offset";

        public const string Phone = "phone";
        public const string Key = "key";
        public const string Value = "value";

        /// <summary>
        /// DoNotDisturb further down holds the same literal, "do_not_disturb", so the two are
        /// interchangeable at run time. CanDnd is a different string, "can_do_not_disturb", which
        /// contains this literal. A Contains test for "do_not_disturb" would match both.
        /// </summary>
        public const string Dnd = "do_not_disturb";
        public const string Ringsplash = "ringsplash";

        public const string Id = "id";

        public const string Query = "query";
        public const string Entries = "entries";
        public const string Entry = "entry";
        public const string Location = "location";
        /// <summary>
        /// The names keep a single capital (Isvacation), but each value splits every word with
        /// underscores and starts with "is_". For example, Isalldayevent is "is_all_day_event".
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
        public const string Status = "status";
        /// <summary>
        /// The status variants are plain words except StatusContactCenter, which uses an
        /// underscore. StatusUnified is "unified", the same literal as Unified further down.
        /// </summary>
        public const string StatusUnified = "unified";
        public const string StatusLync = "lync";
        public const string StatusSametime = "sametime";
        public const string StatusCup = "cup";
        public const string StatusContactCenter = "contact_center";
        /// <summary>
        /// PermissionForward equals Forward ("forward") and PermissionAbsence equals Absence
        /// ("absence"). PermissionAbsenceForward is a separate literal, "absence_forward".
        /// </summary>
        public const string Permission = "permission";
        public const string PermissionCallControl = "call_control";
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
        /// <summary>
        /// Several names run words together while their values keep underscores. Officename maps to
        /// "office_name", Streetaddress to "street_address", Stateprovince to "state_province" and
        /// Postalcode to "postal_code".
        /// </summary>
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
        /// PhoneOffice is "office" and OfficePhone is "office_phone", two distinct literals despite
        /// their similar names. PhoneShort and PhoneLync end in "_number" in their values, not in
        /// their names. The two names that end in Cucm and Broadworks carry those words into their
        /// values as "office_cucm" and "office_broadworks".
        /// </summary>
        public const string PhoneOffice = "office";
        public const string OfficePhone = "office_phone";
        public const string PhoneOfficeCucm = "office_cucm";
        public const string PhoneOfficeBroadworks = "office_broadworks";
        /// <summary>
        /// DeviceTypeMobile further down also holds "mobile", so a bare "mobile" string cannot show
        /// whether a phone type or a device type was meant.
        /// </summary>
        public const string PhoneMobile = "mobile";
        public const string PhoneHome = "home";
        public const string PhoneShort = "short_number";
        public const string PhoneLync = "lync_number";
        public const string PhoneType = "phone_type";

        /// <summary>
        /// The name says MaxSize but the literal is "maximum_image_side", so a search for the
        /// literal will not find this name.
        /// </summary>
        public const string MaxSize = "maximum_image_side";
        public const string HasImage = "has_image";

        public const string Data = "data";
        public const string Type = "type";

        public const string Level = "level";

        /// <summary>
        /// The same "unified" literal as StatusUnified; the two are interchangeable wherever only
        /// the string value is compared.
        /// </summary>
        public const string Unified = "unified";
        public const string Groups = "groups";
        public const string Group = "group";
        public const string GroupId = "group_id";
        public const string CustomGroup = "custom_group";
        public const string CustomGroups = "custom_groups";

        /// <summary>
        /// Most keys in this group are single words. Subscribe ("subscribe") and Subscribed
        /// ("subscribed") differ by a trailing letter, as do Message and Messages and Subscription
        /// and Subscriptions.
        /// </summary>
        public const string Hash = "hash";
        public const string RegistrationId = "registration_id";
        public const string Message = "message";
        public const string Messages = "messages";
        public const string Recipient = "recipient";
        public const string Subscribe = "subscribe";
        public const string Subscribed = "subscribed";
        public const string Subscriptions = "subscriptions";
        public const string Subscription = "subscription";

        public const string TargetStatus = "target_status";
        public const string CallbackData = "callback_data";
        public const string RedirectTo = "redirect_to";
        public const string CallId = "call_id";
        public const string RemoteExtension = "remote_extension";
        public const string Incoming = "incoming";
        /// <summary>
        /// OriginalTo maps to "original_to_extension", not "original_to". OriginalToName keeps the
        /// shorter stem as "original_to_name".
        /// </summary>
        public const string OriginalTo = "original_to_extension";
        public const string OriginalToName = "original_to_name";
        public const string TerminalId = "terminal_id";
        public const string RemoteRedirectCallsEnabled = "remote_redirect_calls_enabled";
        public const string RemoteAnswerCallsEnabled = "remote_answer_calls_enabled";

        public const string Huntgroups = "huntgroups";
        public const string Huntgroup = "huntgroup";

        public const string FreeSeatingGuest = "free_seating_guest";
        public const string FreeSeatingHost = "free_seating_host";
        /// <summary>
        /// FreeSeatingHasGuest drops the free-seating prefix in its value and is just "has_guest".
        /// FreeSeatingGuestNumber further down is likewise "guest_phone_number".
        /// </summary>
        public const string FreeSeatingHasGuest = "has_guest";

        /// <summary>
        /// ScopeLoggedIn further down also holds "logged_in". Login ("login") and LogIn ("log_in")
        /// are two further, distinct literals.
        /// </summary>
        public const string LoggedIn = "logged_in";
        public const string LoggedOut = "logged_out";
        public const string LoggedInForeign = "logged_in_foreign";
        public const string TotalUsers = "total_users";
        public const string ActiveUsers = "active_users";
        public const string InactiveUsers = "inactive_users";
        public const string StandbyUsers = "standby_users";
        /// <summary>
        /// ActiveCall further down holds the same "active_calls" literal, despite its singular
        /// name.
        /// </summary>
        public const string ActiveCalls = "active_calls";
        /// <summary>
        /// WorkStateActive also holds "active", so the two are indistinguishable at run time.
        /// </summary>
        public const string Active = "active";
        public const string Host = "host";
        public const string LastUpdate = "last_update";
        public const string Text = "text";
        public const string ServiceAvailable = "service_available";
        public const string Capability = "capability";
        /// <summary>
        /// ForwardTypeCalendar duplicates Calendar and ForwardTypeBusy duplicates Busy. The other
        /// forward types are unique literals, and ForwardTypeNoAnswer, ForwardTypeNotReached and
        /// ForwardTypeRemoteOffice use underscores.
        /// </summary>
        public const string Forwards = "forwards";
        public const string Forward = "forward";
        public const string ForwardTypeNormal = "normal";
        public const string ForwardTypeCalendar = "calendar";
        public const string ForwardTypePermanent = "permanent";
        public const string ForwardTypeBusy = "busy";
        public const string ForwardTypeNoAnswer = "no_answer";
        public const string ForwardTypeNotReached = "not_reached";
        public const string ForwardTypeRemoteOffice = "remote_office";
        public const string Target = "target";
        public const string RequestType = "request_type";

        public const string Queue = "queue";
        public const string Queues = "queues";
        public const string QueueUsers = "queue_users";
        public const string QueueStatistics = "queue_statistics";
        public const string WorkState = "work_state";
        public const string Scope = "scope";
        public const string QueueScope = "queue_scope";
        public const string AgentScope = "agent_scope";
        /// <summary>
        /// ScopeAll equals All ("all") and ScopeLoggedIn equals LoggedIn ("logged_in").
        /// ScopeSameQueuesLoggedIn is "same_queue_logged_in" with singular "queue", while
        /// ScopeSameQueues is "same_queues". A prefix test on "same_queues" would not match the
        /// logged-in variant.
        /// </summary>
        public const string ScopeAll = "all";
        public const string ScopeMyQueues = "my_queues";
        public const string ScopeMyCurrentQueues = "my_current_queues";
        public const string ScopeSameQueues = "same_queues";
        public const string ScopeSameQueuesLoggedIn = "same_queue_logged_in";
        public const string ScopeLoggedIn = "logged_in";
        public const string Calls = "calls";
        public const string Call = "call";
        public const string FreeSeating = "free_seating";
        public const string FreeSeatingHosts = "free_seating_hosts";
        public const string FreeSeatingCurrentHost = "free_seating_current_host";
        public const string FreeSeatingGuestNumber = "guest_phone_number";
        public const string CallTime = "call_time";
        public const string Unsubscribe = "unsubscribe";
        public const string Reason = "reason";
        public const string Reasons = "reasons";
        /// <summary>
        /// WorkStateActive repeats the "active" literal of Active. The other work states are
        /// unique, and WorkStateInactiveQc is "inactive_qc", which starts with WorkStateInactive's
        /// "inactive".
        /// </summary>
        public const string WorkStateActive = "active";
        public const string WorkStateInactive = "inactive";
        public const string WorkStateInactiveQc = "inactive_qc";
        public const string WorkStateStandby = "standby";
        public const string WorkStateMonitor = "monitor";
        /// <summary>
        /// WarningSecs spells out "warning_seconds". LongestWaitSecs, ServiceGoalSecs and
        /// AverageWaitSecs further down end in "_secs" instead, so both suffixes occur.
        /// </summary>
        public const string WarningSecs = "warning_seconds";
        public const string Transfer = "transfer";
        public const string BreakthroughForward = "breakthrough_forward";
        public const string ToVoicemail = "to_voicemail";
        public const string TransferToAgent = "transfer_to_agent";
        public const string TransferToQueue = "transfer_to_queue";
        public const string Hold = "hold";
        public const string HoldDial = "hold_dial";
        public const string Resume = "resume";
        public const string Bridge = "bridge";
        public const string ToggleCalls = "toggle_calls";
        public const string TogglingCalls = "toggling_calls";
        public const string Redirect = "redirect";
        public const string SimultaneousRinging = "simultaneous_ringing";
        public const string HiddenNumber = "hidden_number";
        public const string HiddenNumberOverride = "hidden_number_override";
        public const string Ping = "ping";
        public const string Pong = "pong";
        /// <summary>
        /// WrapupRemaining and WrapupTotal share the "wrapup_" prefix in their values; Total
        /// further down is the separate bare literal "total".
        /// </summary>
        public const string WrapupRemaining = "wrapup_remaining";
        public const string WrapupTotal = "wrapup_total";
        public const string ConfirmAnswer = "confirm_answer";
        public const string RingIfBusy = "ring_if_busy";
        public const string Voicemail = "voicemail";
        /// <summary>
        /// The voicemail counters follow the pattern new/old plus an optional "urgent_", for
        /// example "new_urgent_messages". Each counter is its own literal.
        /// </summary>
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
        /// The three stream values use a hyphen after "stream", unlike the underscore style of
        /// nearly every other multi-word literal here.
        /// </summary>
        public const string StreamContactCenter = "stream-contactcenter";
        public const string StreamAgent = "stream-agent";
        public const string StreamChat = "stream-chat";
        public const string Options = "options";
        public const string Option = "option";
        public const string Info = "info";
        public const string CallDuration = "call_duration";
        public const string WaitTime = "wait_time";
        public const string CallStatistics = "call_statistics";
        /// <summary>
        /// CallsSameDay maps to "calls_today", while CallsSameMonth further down keeps
        /// "calls_same_month". The two names share a pattern but their values do not.
        /// </summary>
        public const string CallsSameDay = "calls_today";
        public const string AverageDuration = "average_duration";
        public const string Direction = "direction";
        /// <summary>
        /// CallDirectionIncoming repeats Incoming's "incoming". CallDirectionOutgoing has no
        /// duplicate.
        /// </summary>
        public const string CallDirectionIncoming = "incoming";
        public const string CallDirectionOutgoing = "outgoing";
        public const string Alerting = "alerting";
        public const string Dialing = "dialing";
        public const string Bridged = "bridged";
        public const string OnHold = "on_hold";
        public const string Talking = "talking";
        public const string OnHook = "on_hook";
        public const string OffHook = "off_hook";
        /// <summary>
        /// The same "do_not_disturb" literal as Dnd, listed here among the call and line states.
        /// </summary>
        public const string DoNotDisturb = "do_not_disturb";
        public const string Unknown = "unknown";
        public const string UssdCode = "ussdcode";
        public const string Callback = "callback";
        public const string CallbackAccept = "callback_accept";
        public const string CallbackCall = "callback_call";
        public const string CallbackPostpone = "callback_postpone";
        public const string CallbackPostponeSeconds = "postpone_seconds";
        public const string CallbackResolve = "callback_resolve";
        /// <summary>
        /// CallbackResult is "result", the same literal as Result further down.
        /// CallbackPostponeSeconds ("postpone_seconds"), CallbackOfferFailed ("offer_failed"),
        /// CallbackRequestResult ("request_result") and CallbackHandling ("handling_callback") also
        /// drop or reorder the callback prefix. Only some names in this group start their value
        /// with "callback_".
        /// </summary>
        public const string CallbackResult = "result";
        public const string CallbackListen = "callback_listen";
        public const string Offer = "offer";
        public const string CallbackOffering = "callback_offering";
        public const string CallbackOfferFailed = "offer_failed";
        public const string CallbackRequestResult = "request_result";
        public const string CallbackPing = "callback_ping";
        public const string CallbackHandling = "handling_callback";
        /// <summary>
        /// ReasonCode is just "code". ReasonCodesCall is "call_reason_codes" and ReasonCodesRequest
        /// is "request_reason_codes", with the word order reversed from the name, while the other
        /// ReasonCodes names start with "reason_codes".
        /// </summary>
        public const string ReasonCode = "code";
        public const string ReasonCodes = "reason_codes";
        public const string ReasonCodesForce = "reason_codes_force";
        public const string ReasonCodesMultiple = "reason_codes_multiple";
        public const string ReasonCodesStandby = "reason_codes_standby";
        public const string ReasonCodesLogout = "reason_codes_logout";
        public const string ReasonCodesCall = "call_reason_codes";
        public const string ReasonCodesRequest = "request_reason_codes";

        /// <summary>
        /// The client-feature values join words without separators, such as "reasoncodes" and
        /// "lyncchat". ClientFeatureCallbacks is "callbacks", which differs from Callback
        /// ("callback") by a trailing letter.
        /// </summary>
        public const string ClientFeatures = "client_features";
        public const string ClientFeature = "client_feature";
        public const string ClientFeatureReasonCodes = "reasoncodes";
        public const string ClientFeatureCallbacks = "callbacks";
        public const string ClientFeatureLyncChat = "lyncchat";
        public const string ClientFeatureMail = "mail";
        public const string ClientFeatureSocial = "social";


        /// <summary>
        /// Queue-statistics keys; the seconds-based ones end in "_secs" and ServiceGoalMetPercent
        /// ends in "_percent".
        /// </summary>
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

        /// <summary>
        /// The interval keys pair a date key with a minutes-in-day key for each bound.
        /// ExcludeFromMinutesInDay and ExcludeToMinutesInDay add an "exclude_" prefix, and
        /// ExcludeInterval is a separate literal.
        /// </summary>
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
        public const string DurationMinutes = "duration_minutes";

        public const string AddContact = "add_contact";
        public const string SendMessage = "send_message";
        /// <summary>
        /// Available ("available") is a prefix of AvailableUntil ("available_until") further down,
        /// and Busy ("busy") is a prefix of BusyUntil. A StartsWith test on the short form matches
        /// both.
        /// </summary>
        public const string Available = "available";
        public const string Away = "away";
        public const string ExtendedAway = "extended_away";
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
        public const string EndTime = "end_time";

        public const string Language = "language";

        public const string Config = "config";
        public const string AvailableUntil = "available_until";
        /// <summary>
        /// ForwardTypeBusy also holds "busy", so a bare "busy" string cannot show which of the two
        /// was meant.
        /// </summary>
        public const string Busy = "busy";
        public const string BusyUntil = "busy_until";

        /// <summary>
        /// Only ConfigHuntgroupHideGeneralLogout and ConfigHuntgroupOnlyOwnGroups start with
        /// "huntgroup_". ConfigHideGroupsSection is "hide_groups_section", and none of the three
        /// values carry the Config prefix of their names.
        /// </summary>
        public const string ConfigHuntgroupHideGeneralLogout = "huntgroup_hide_general_logout";
        public const string ConfigHuntgroupOnlyOwnGroups = "huntgroup_only_own_groups";
        public const string ConfigHideGroupsSection = "hide_groups_section";
        public const string Owner = "owner";

        /// <summary>
        /// Login is "login" with no separator, distinct from LogIn ("log_in") and LoggedIn
        /// ("logged_in").
        /// </summary>
        public const string Login = "login";
        public const string Password = "password";

        /// <summary>
        /// Each agent client type value starts with "agent_client_type_", which is
        /// AgentClientType's own literal plus an underscore. A prefix test on AgentClientType's
        /// value also matches the four type values and AgentClientTypeSwitch.
        /// </summary>
        public const string AgentClientType = "agent_client_type";
        public const string AgentUserState = "agent_user_state";
        public const string AgentUserWorkState = "agent_user_work_state";
        public const string AgentClientTypeSwitch = "agent_client_type_switch";
        public const string AgentClientTypeContactCenter = "agent_client_type_contact_center";
        public const string AgentClientTypeServiceCenter = "agent_client_type_service_center";
        public const string AgentClientTypeMobile = "agent_client_type_mobile";
        public const string Sender = "sender";
        public const string ClientKey = "client_key";

        /// <summary>
        /// The name says AgeSeconds but the literal is "age_in_seconds".
        /// </summary>
        public const string AgeSeconds = "age_in_seconds";

        public const string IsLogoutSafe = "is_logout_safe";
        public const string WillAbandonQueues = "will_abandon_queues";
        public const string WillAbandonCalls = "will_abandon_calls";

        /// <summary>
        /// Holds "active_calls", the same literal as ActiveCalls; the singular name does not change
        /// the value.
        /// </summary>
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

        public const string Keywords = "keywords";
        public const string SystemKeywords = "system_keywords";

        public const string DeviceType = "device_type";

        public const string DeviceTypeDesktop = "desktop";
        /// <summary>
        /// The same "mobile" literal as PhoneMobile; DeviceTypeDesktop has no duplicate.
        /// </summary>
        public const string DeviceTypeMobile = "mobile";

        public const string HasHuntgroups = "has_huntgroups";

        public const string QueueColor = "queue_color";

        public const string Record = "record";
        public const string Access = "access";

        public const string Event = "event";
        public const string Performance = "performance";
        public const string Severity = "severity";
        public const string Module = "module";
        public const string Details = "details";
        /// <summary>
        /// Result repeats CallbackResult's "result", so both compare equal.
        /// </summary>
        public const string Result = "result";

        /// <summary>
        /// The value runs all its words together in lowercase with no separator.
        /// </summary>
        public const string PersistentConnectionSubscription = "persistentconnectionsubscription";
        public const string Agent = "agent";

        public const string QueueDigits = "queue_digits";
        public const string MailTo = "mail_to";
        public const string MailCc = "mail_cc";
        public const string MailSubject = "mail_subject";

        public const string SocialType = "social_type";
        public const string SocialText = "social_text";

        public const string ZyTag = "zytag";
        public const string Dtmf = "dtmf";

        public const string Digits = "digits";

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

        public const string MarkVoicemailUnread = "mark_voicemail_unread";
        public const string MarkVoicemailRead = "mark_voicemail_read";

        /// <summary>
        /// The value drops the "VoicemailSettings" prefix of the name, as every name that starts
        /// with VoicemailSettings does. For example, VoicemailSettingsProcessingType is just
        /// "processing_type". UnifiedVoiceAndEmailMessaging and DeliverToEmailAddressOnly further
        /// down carry their full names in their values.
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

        /// <summary>
        /// ScopeAll holds the same "all" literal.
        /// </summary>
        public const string All = "all";

        /// <summary>
        /// New ("new") and Removed ("removed") are plain words. Removed has Remove ("remove") as
        /// its prefix.
        /// </summary>
        public const string New = "new";
        public const string Removed = "removed";

        public const string OrganizationGroup = "organization_group";

        /// <summary>
        /// EnterFollowMe and ExitFollowMe are separate literals from FollowMe, InvokeFollowMe and
        /// InvokeFollowMeExitHost further up, though all of them contain "follow_me".
        /// </summary>
        public const string EnterFollowMe = "enter_follow_me";
        public const string ExitFollowMe = "exit_follow_me";

        public const string Activity = "activity";

        public const string Statuses = "statuses";
        public const string StatusUpdates = "status_updates";

        public const string UserStatus = "user_status";
        public const string TemplateId = "template_id";
        public const string Icon = "icon";
        public const string DisplayName = "display_name";

        public const string ActivityId = "activity_id";
        public const string Field = "field";
        public const string Property = "property";
        public const string VisibleTo = "visible_to";
        public const string VisibleIn = "visible_in";

        public const string CreateUser = "create_user";

        /// <summary>
        /// IVRAgent is "ivr_agent". LogIn ("log_in") and LogOut ("log_out") use underscores, unlike
        /// Login ("login"), and differ from LoggedIn and LoggedOut.
        /// </summary>
        public const string IVRAgent = "ivr_agent";
        public const string LogIn = "log_in";
        public const string LogOut = "log_out";

    }
}
