/*
 * Describes one spoken absence entry: a name, extension and language, a daily time window with a
 * weekend flag, parallel groups of settings for the members prefixed Vm, Fw and CbMail, several
 * announcements and a default action. Every member is a reference type or a nullable value marked
 * DataMember without EmitDefaultValue, so unset values are written as explicit nulls.
 * ForwardingSpokenAbsenceSettings carries lists of these entries.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Forwarding
{
    [DataContract]
    public class ForwardingSpokenAbsence
    {
        /// <summary>
        /// The only member that ForwardingSpokenAbsenceParam lacks; being nullable, it can be left
        /// unset.
        /// </summary>
        [DataMember]
        public int? Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Extension { get; set; }

        [DataMember]
        public string Language { get; set; }

        /// <summary>
        /// DayBegin and DayEnd are separate TimeSpan values; nothing in this type requires DayBegin
        /// to come before DayEnd.
        /// </summary>
        [DataMember]
        public TimeSpan? DayBegin { get; set; }

        [DataMember]
        public TimeSpan? DayEnd { get; set; }

        [DataMember]
        public bool? IncludeWeekends { get; set; }

        [DataMember]
        public int? TimeZone { get; set; }

        /// <summary>
        /// The Vm and Fw groups each have a trunk id, an extension and announcements, and each
        /// group has its own enabled flag further down.
        /// </summary>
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

        [DataMember]
        public ForwardingSpokenAbsenceDefaultAction? DefaultAction { get; set; }

        /// <summary>
        /// The contract name is taken from the property name, so renaming this property would
        /// change the name used in serialized data.
        /// </summary>
        [DataMember]
        public int? Attemps { get; set; }

        [DataMember]
        public bool? IsAnnouncementAvailable { get; set; }
    }
}
