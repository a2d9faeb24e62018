/*
 * Mirrors ForwardingSpokenAbsence member for member, except that it has no Id. Nothing in code
 * links the two types, so a member added to one has to be added to the other by hand for them to
 * stay in step. As in that type, every member is nullable or a reference type and is written as
 * null when unset.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Forwarding
{
    [DataContract]
    public class ForwardingSpokenAbsenceParam
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Extension { get; set; }

        [DataMember]
        public string Language { get; set; }

        /// <summary>
        /// Nothing here requires DayBegin to be earlier than DayEnd, or either to fall within one
        /// day.
        /// </summary>
        [DataMember]
        public TimeSpan? DayBegin { get; set; }

        [DataMember]
        public TimeSpan? DayEnd { get; set; }

        [DataMember]
        public bool? IncludeWeekends { get; set; }

        [DataMember]
        public int? TimeZone { get; set; }

        [DataMember]
        public int? VmSipTrunkId { get; set; }

        [DataMember]
        public string VmExtension { get; set; }

        [DataMember]
        public bool? VmIsLync { get; set; }

        [DataMember]
        public string VmAnnouncement { get; set; }

        [DataMember]
        public int? FwSipTrunkId { get; set; }

        [DataMember]
        public string FwExtension { get; set; }

        [DataMember]
        public string FwAnnouncement { get; set; }

        [DataMember]
        public bool? AutoForward { get; set; }

        [DataMember]
        public bool? SmsNotify { get; set; }

        [DataMember]
        public bool? IsVmEnabled { get; set; }

        [DataMember]
        public bool? IsFwEnabled { get; set; }

        [DataMember]
        public string VmConfirmAnnouncement { get; set; }

        [DataMember]
        public string FwConfirmAnnouncement { get; set; }

        [DataMember]
        public string RoutePointDn { get; set; }

        [DataMember]
        public bool? IsCbMailEnabled { get; set; }

        [DataMember]
        public string CbMailAnnouncement { get; set; }

        [DataMember]
        public string CbMailConfirmAnnouncement { get; set; }

        [DataMember]
        public string CbMailAddress { get; set; }

        [DataMember]
        public string CbMailSubject { get; set; }

        [DataMember]
        public string CbMailSenderAddress { get; set; }

        [DataMember]
        public string CbMailSenderName { get; set; }

        [DataMember]
        public string ThePersonalAnnouncement { get; set; }

        [DataMember]
        public string AvailableFromAnnouncement { get; set; }

        [DataMember]
        public string NotAvailableAnnouncement { get; set; }

        /// <summary>
        /// A nullable enum, so null is kept apart from every defined action, including the one with
        /// value zero.
        /// </summary>
        [DataMember]
        public ForwardingSpokenAbsenceDefaultAction? DefaultAction { get; set; }

        /// <summary>
        /// The serialized name comes from the property name, so renaming this property would change
        /// it and break readers that expect Attemps.
        /// </summary>
        [DataMember]
        public int? Attemps { get; set; }

        [DataMember]
        public bool? IsAnnouncementAvailable { get; set; }
    }
}
