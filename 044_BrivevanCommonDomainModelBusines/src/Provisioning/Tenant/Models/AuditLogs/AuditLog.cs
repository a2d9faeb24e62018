/*
 * Audit log records for data contract serialization. AuditLogDto holds one logged event: its
 * category, user, addresses, time, source and type, plus a list of AuditLogChangesDto entries that
 * each pair a key with its old and new value. AuditLogSourceDto and AuditLogTypeDto are id and
 * name pairs that the event embeds.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.AuditLogs
{
    [DataContract]
    public class AuditLogChangesDto
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string Key { get; set; }
        [DataMember]
        public string NewValue { get; set; }
        [DataMember]
        public string OldValue { get; set; }
    }

    [DataContract]
    public class AuditLogDto
    {
        [DataMember]
        public string Category { get; set; }
        [DataMember]
        public List<AuditLogChangesDto> Changes { get; set; }
        [DataMember]
        [Key]
        public int Id { get; set; }
        /// <summary>
        /// Required on Info, Type and UserId is enforced only when a DataAnnotations validator
        /// runs, not when the property is set.
        /// </summary>
        [DataMember]
        [Required]
        public string Info { get; set; }
        [DataMember]
        public string IpAddress { get; set; }
        [DataMember]
        public bool IsAdmin { get; set; }
        [DataMember]
        public string OriginAddress { get; set; }
        [DataMember]
        public string PortalLink { get; set; }
        [DataMember]
        public AuditLogSourceDto Source { get; set; }
        [DataMember]
        public string SubCategory { get; set; }
        [DataMember]
        public DateTime Time { get; set; }
        [DataMember]
        [Required]
        public AuditLogTypeDto Type { get; set; }
        [DataMember]
        [Required]
        public string UserId { get; set; }

        /// <summary>
        /// Relies on the nested ToString overrides, so Id 7 with Source {3, Web} and Type {1,
        /// Login} gives "Id=7 | Source=3 Web | Type=1 Login"; a null Source or Type prints as empty
        /// text after its equals sign.
        /// </summary>
        public override string  ToString()
        {
           return $"Id={Id} | Source={Source} | Type={Type}"; 
        }
    }

    public class AuditLogSourceDto
    {
        [Key]
        public int  Id { get; set; }

        public string Name { get; set; }

        public override string  ToString()
        {
           return $"{Id} {Name}"; 
        }
    }

    public class AuditLogTypeDto
    {
        [Key]
        public int  Id { get; set; }

        public string Name { get; set; }

        public override string  ToString()
        {
           return $"{Id} {Name}"; 
        }
    }
}
