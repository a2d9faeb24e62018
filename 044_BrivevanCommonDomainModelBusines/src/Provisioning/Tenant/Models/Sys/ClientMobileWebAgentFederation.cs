/*
 * Converts federation activity values between their enum form and hyphenated text, and defines the
 * serializable federation settings whose LyncWhiteList holds such an activity. For the four listed
 * values the two converter methods invert each other: ToString writes capitalised text, and
 * ToFederationActivity lowercases its input before matching. For example, "In-presentation" comes
 * back as InPresentation.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    public static class ClientMobileWebAgentFederationActivitiesConverter
    {
        /// <summary>
        /// Matching ignores case because the input is lowercased first, so "ON-THE-PHONE" gives
        /// OnThePhone. Text that matches no case returns null instead of throwing, and a null
        /// argument fails at the ToLower call.
        /// </summary>
        public static ClientMobileWebAgentFederationActivities? ToFederationActivity(string activity)
        {
            switch (activity.ToLower())
            {
                // An empty string maps to All, which matches ToString writing All as an empty
                // string.
                case "":
                    return ClientMobileWebAgentFederationActivities.All;
                case "in-a-conference":
                    return ClientMobileWebAgentFederationActivities.InAConference;
                case "in-presentation":
                    return ClientMobileWebAgentFederationActivities.InPresentation;
                case "on-the-phone":
                    return ClientMobileWebAgentFederationActivities.OnThePhone;
                default:
                    return null;
            }
        }
        
        public static string ToString(ClientMobileWebAgentFederationActivities activity)
        {
            switch (activity)
            {
                case ClientMobileWebAgentFederationActivities.All:
                    return "";
                case ClientMobileWebAgentFederationActivities.InAConference:
                    return "In-a-conference";
                case ClientMobileWebAgentFederationActivities.InPresentation:
                    return "In-presentation";
                case ClientMobileWebAgentFederationActivities.OnThePhone:
                    return "On-the-phone";
                // Any value outside the four named members also comes back as an empty string.
                default:
                    return string.Empty;
            }
        }
    }
    
    /// <summary>
    /// Each member is nullable and marked EmitDefaultValue = false, so an unset value is left out
    /// of the serialized data instead of being written as false.
    /// </summary>
    [DataContract]
    public class ClientMobileWebAgentFederation
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? FederateFromMobile { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? FederateFromBroadWorks { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? FederateFromCisco { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? FederateFromLync { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientMobileWebAgentFederationActivities? LyncWhiteList { get; set; }
    }
}
