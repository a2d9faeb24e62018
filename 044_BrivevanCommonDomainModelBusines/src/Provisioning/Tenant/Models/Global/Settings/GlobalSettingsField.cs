/*
 * Names for fields of the global settings model, as 29 members numbered 0 to 28 by position.
 * Serialization writes each name exactly as written, with its lower-case start and underscores, so
 * renaming or recasing one changes the serialized value.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Global.Settings
{
    /// <summary>
    /// Enum for field names in the global settings model.
    /// </summary>
    [DataContract]
    public enum GlobalSettingsField
    {
        [EnumMember]
        greetingFile,
        [EnumMember]
        listenGreeting,
        [EnumMember]
        maxChatsOnIdle,
        [EnumMember]
        chatDisplayname,
        [EnumMember]
        emailSignature,
        [EnumMember]
        doCallOffer,
        [EnumMember]
        defaultDirectory,
        /// <summary>
        /// The three routeLastAgent_ members differ only after the underscore and sit at positions
        /// 7 to 9.
        /// </summary>
        [EnumMember]
        routeLastAgent_mail,
        [EnumMember]
        routeLastAgent_anum,
        [EnumMember]
        routeLastAgent_minutes,
        [EnumMember]
        dialMoH,
        [EnumMember]
        dialLanguage,
        [EnumMember]
        doSurvey,
        [EnumMember]
        surveyPromptMode,
        [EnumMember]
        surveyInfoFile,
        [EnumMember]
        surveyPromptFile,
        [EnumMember]
        sendTextOnIVRLogin,
        [EnumMember]
        logoutReasonCodeList,
        [EnumMember]
        standbyReasonCodeList,
        [EnumMember]
        standbyHeadsetReasonCode,
        [EnumMember]
        standbyHeadsetAlwaysUseHeadsetReasonCode,
        [EnumMember]
        autolookupForwardedCalls,
        [EnumMember]
        autolookupDirectCalls,
        /// <summary>
        /// The three queueWeightMaxTime members sit at positions 23 to 25.
        /// </summary>
        [EnumMember]
        queueWeightMaxTimeMailSec,
        [EnumMember]
        queueWeightMaxTimeSocialSec,
        [EnumMember]
        queueWeightMaxTimeCallbackSec,
        [EnumMember]
        dialUsingQueueNumberEnable,
        [EnumMember]
        url,
        /// <summary>
        /// key is at 28; inserting a member before it shifts its integer value.
        /// </summary>
        [EnumMember]
        key
    }
}
