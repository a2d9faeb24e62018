/*
 * Data contracts hold switch configuration. SwitchSettings groups eight optional sections (survey,
 * open line, agent IVR logins, announcement recording, language auto-detection, personal queues,
 * SIP options and session timers), and any of them is omitted from output when null. Inside each
 * section, members are plain DataMembers, so nullable values are written as nil rather than
 * dropped. SwitchLangNumbers, a language paired with a number, is reused for both the agent IVR
 * logins and the announcement dial-in numbers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys {
    [DataContract]
    public class SwitchSettings
    {
        #region Properties

        [DataMember(EmitDefaultValue = false)]
        public SwitchSurvey Survey { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public SwitchOpenLine OpenLine { get; set; }

        /// <summary>
        /// Uses the same language-and-number pair type as AnnouncementRecording.DialInNumbers; an
        /// empty list is written, a null one is omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public List<SwitchLangNumbers> AgentIvrLogins { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public SwitchAnnouncementRecording AnnouncementRecording { get; set; }

        /// <summary>
        /// One entry per language, each carrying its own prefix list; the list does not prevent two
        /// entries for the same language.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public List<SwitchLanguageAutoDetection> LanguageAutoDetections { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public SwitchPersonalQueueSettings PersonalQueueSettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public SwitchSipSettings SipSettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public SwitchTimers Timers { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// Session timer: an optional type with minimum and maximum durations; nothing here checks that
    /// Minimum does not exceed Maximum.
    /// </summary>
    [DataContract]
    public class SwitchTimers
    {
        #region Properties

        [DataMember]
        public SwitchTimerSession? Type { get; set; }

        [DataMember]
        public TimeSpan? Minimum { get; set; }

        [DataMember]
        public TimeSpan? Maximum { get; set; }

        #endregion Properties
    }

    [DataContract]
    public class SwitchSipSettings
    {
        #region Properties

        [DataMember]
        public SwitchQueueNameAsConnectLineType? QueueNameAsConnectLineType { get; set; }

        [DataMember]
        public SwitchUpdateConnectedLineType? UpdateConnectedLineType { get; set; }

        [DataMember]
        public string PrefixRemovalForCallbacks { get; set; }

        [DataMember]
        public bool? ShowFirstForwardedNumber { get; set; }

        /// <summary>
        /// Written as an XML duration, so 100 milliseconds becomes PT0.1S.
        /// </summary>
        [DataMember]
        public TimeSpan? DtmfDuration { get; set; }

        /// <summary>
        /// The serialized member name follows the property name as spelled here, so renaming it
        /// changes the data contract.
        /// </summary>
        [DataMember]
        public bool? PropretarySipHeaders { get; set; }

        [DataMember]
        public bool? AutoAnswerHeaders { get; set; }

        #endregion Properties
    }

    [DataContract]
    public class SwitchPersonalQueueSettings
    {
        #region Properties

        /// <summary>
        /// Both queue numbers are strings, so a leading zero or plus sign is kept as entered.
        /// </summary>
        [DataMember]
        public string PersonalClientQueueNumber { get; set; }

        [DataMember]
        public string PersonalServerQueueNumber { get; set; }

        #endregion Properties
    }

    [DataContract]
    public class SwitchLanguageAutoDetection
    {
        #region Properties

        [DataMember]
        public string Language { get; set; }

        /// <summary>
        /// A null prefix list is written as a nil element, while an empty list is written as an
        /// empty element.
        /// </summary>
        [DataMember]
        public List<string> Prefixes { get; set; }

        #endregion Properties
    }

    [DataContract]
    public class SwitchAnnouncementRecording
    {
        #region Properties

        /// <summary>
        /// PIN held as a plain string and always written when the section is present.
        /// </summary>
        [DataMember]
        public string VrPinCode { get; set; }

        [DataMember]
        public List<SwitchLangNumbers> DialInNumbers { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// Language and number pair shared by the IVR login and dial-in lists; Number is a string, so
    /// its characters are kept exactly as given.
    /// </summary>
    [DataContract]
    public class SwitchLangNumbers
    {
        #region Properties

        [DataMember]
        public string Language { get; set; }

        [DataMember]
        public string Number { get; set; }

        #endregion Properties
    }

    [DataContract]
    public class SwitchOpenLine
    {
        #region Properties

        [DataMember]
        public bool? IsOpenLineEnabled { get; set; }

        /// <summary>
        /// Nullable duration; null is written as nil, and no bounds are applied here.
        /// </summary>
        [DataMember]
        public TimeSpan? TimeOut { get; set; }

        [DataMember]
        public string MusicOnHold { get; set; }

        [DataMember]
        public string CallStart { get; set; }

        [DataMember]
        public string CallEnd { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// Survey options: an activation flag, a prompt mode, a URI with a key string, and two file
    /// strings; all members are written whenever the section is present.
    /// </summary>
    [DataContract]
    public class SwitchSurvey
    {
        #region Properties

        [DataMember]
        public bool? IsActivated { get; set; }

        [DataMember]
        public SwitchSurveyPromptMode? PromptMode { get; set; }

        [DataMember]
        public string Uri { get; set; }

        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string InfoFile { get; set; }

        [DataMember]
        public string PromptFile { get; set; }

        #endregion Properties
    }
}
