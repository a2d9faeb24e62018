/*
 * Bundles shared SMS and mail texts with a list of absence entries; the list is omitted from
 * output when null, while null text members are still written, and an omitted list deserializes as
 * null rather than as an empty list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Forwarding
{
    [DataContract]
    public class ForwardingSpokenAbsenceSettings
    {
        [DataMember]
        public string AbsenceSmsText { get; set; }

        [DataMember]
        public string MailSubject { get; set; }

        [DataMember]
        public string MailSender { get; set; }

        [DataMember]
        public string MailSenderDisplayName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<ForwardingSpokenAbsence> Absences { get; set; }
    }
}
