/*
 * Serializable visibility and behaviour settings for the mobile and web apps, with the my-page
 * switches in their own class nested under ClientMobileWebApps. Every member is nullable and left
 * out of serialized output when null, so a partial object carries only the settings that were set.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    /// <summary>
    /// Each Show flag has three states: true, false, or null, where null means not set and is not
    /// serialized.
    /// </summary>
    [DataContract]
    public class ClientMobileWebAppsMyPageVisibility
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? ShowActivity { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? ShowAppointments { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? ShowPresence { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? ShowForward { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? ShowNotes { get; set; }
    }
    
    [DataContract]
    public class ClientMobileWebApps
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? AllowAccessToWebAgentPart { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsIncidentLoggingInWoEnabled { get; set; }

        /// <summary>
        /// The three call action values are plain strings, and nothing here checks their content.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? CallActionRinging { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? CallActionAnswered { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? CallActionEnded { get; set; }

        /// <summary>
        /// Each nested section may be null on its own; a null section is omitted entirely instead
        /// of being serialized with empty members.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientMobileWebAppsUserDetailsVisibility? UserDetailsVisibility { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientMobileWebAppsMyPageVisibility? MyPageVisibility { get; set; }
    }
}
