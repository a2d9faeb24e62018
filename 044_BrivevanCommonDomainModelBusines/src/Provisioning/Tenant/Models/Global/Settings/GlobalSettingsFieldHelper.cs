/*
 * Converts global settings values into the strings submitted for a GlobalSettingsField, and sorts
 * fields into three numeric groups by their enum value. GetSubmittableValue chooses a conversion
 * by field: text is passed through, flags become "1" or "0", integers become their text, time
 * spans become minutes or seconds, and string lists are joined with comma and space. Most branches
 * fall back to "0" or an empty string when the value has the wrong type or is null, and any field
 * not listed gives an empty string.
 */
using System;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Global.Settings
{
    public static class GlobalSettingsFieldHelper
    {
        /// <summary>
        /// Groups fields by their underlying enum number: 0 through 15 give 2, 16 through 28 give
        /// 1, and anything else gives 0, so a field numbered 20 gives 1 and one numbered 29 gives
        /// 0. Reordering or renumbering the GlobalSettingsField members changes these results.
        /// </summary>
        public static int GetType(GlobalSettingsField field)
        {
            int index = (int)field;

            if (index >= 0 && index <= 15)
                return 2;

            if (index >= 16 && index <= 28)
                return 1;

            return 0;
        }

        public static string GetSubmittableValue(GlobalSettingsField field, object value)
        {
            switch (field)
            {
                case GlobalSettingsField.greetingFile:
                case GlobalSettingsField.chatDisplayname:
                case GlobalSettingsField.emailSignature:
                case GlobalSettingsField.defaultDirectory:
                case GlobalSettingsField.dialMoH:
                case GlobalSettingsField.dialLanguage:
                case GlobalSettingsField.surveyInfoFile:
                case GlobalSettingsField.surveyPromptFile:
                case GlobalSettingsField.standbyHeadsetReasonCode:
                case GlobalSettingsField.url:
                case GlobalSettingsField.key:
                    // A null value throws NullReferenceException here, unlike the other branches,
                    // which fall back to a default string.
                    return value.ToString();

                case GlobalSettingsField.listenGreeting:
                case GlobalSettingsField.doCallOffer:
                case GlobalSettingsField.routeLastAgent_mail:
                case GlobalSettingsField.routeLastAgent_anum:
                case GlobalSettingsField.doSurvey:
                case GlobalSettingsField.sendTextOnIVRLogin:
                case GlobalSettingsField.standbyHeadsetAlwaysUseHeadsetReasonCode:
                case GlobalSettingsField.dialUsingQueueNumberEnable:
                    // Only a boxed true gives "1"; null, false or a value of any other type gives
                    // "0".
                    bool? boolValue = value as bool?;
                    return (boolValue != null && boolValue == true ? "1" : "0");

                case GlobalSettingsField.maxChatsOnIdle:
                case GlobalSettingsField.surveyPromptMode:
                case GlobalSettingsField.autolookupForwardedCalls:
                case GlobalSettingsField.autolookupDirectCalls:
                    // Any value for which as int? yields null, null itself included, is submitted
                    // as "0".
                    return (value as int? != null ? value.ToString() : "0");

                case GlobalSettingsField.routeLastAgent_minutes:
                    TimeSpan? routeLastAgentTime = value as TimeSpan?;
                    // TotalMinutes is a double, so 90 minutes gives "90" and 90 seconds gives
                    // "1.5", with the decimal separator following the current culture.
                    return (routeLastAgentTime != null ? ((TimeSpan)routeLastAgentTime).TotalMinutes.ToString() : "0");

                case GlobalSettingsField.logoutReasonCodeList:
                case GlobalSettingsField.standbyReasonCodeList:
                    System.Collections.Generic.List<string> reasonCodeList = value as System.Collections.Generic.List<string>;
                    // For example, a list holding "A" and "B" gives "A, B"; null or a value that
                    // is not a List<string> gives an empty string.
                    return (reasonCodeList != null ? string.Join(", ", reasonCodeList) : "");

                case GlobalSettingsField.queueWeightMaxTimeMailSec:
                case GlobalSettingsField.queueWeightMaxTimeSocialSec:
                case GlobalSettingsField.queueWeightMaxTimeCallbackSec:
                    TimeSpan? queueWeightMaxTime = value as TimeSpan?;
                    // Two minutes gives "120", and null or a value of another type gives "0".
                    return (queueWeightMaxTime != null ? ((TimeSpan)queueWeightMaxTime).TotalSeconds.ToString() : "0");

                default:
                    // Any field not named in a case submits an empty string.
                    return "";
            }
        }
    }
}
