/*
 * Absence actions numbered 0 to 3 by position; Hangup is 0 and therefore the default.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Forwarding
{
    [DataContract]
    public enum ForwardingSpokenAbsenceDefaultAction
    {
        [EnumMember]
        Hangup,
        [EnumMember]
        VoiceMail, 
        [EnumMember]
        ForwardCall,
        [EnumMember]
        MailNotification
    }
}
