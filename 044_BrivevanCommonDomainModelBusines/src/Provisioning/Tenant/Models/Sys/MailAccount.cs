/*
 * Serializable mail account holding an id, a name, a synchronization interval, and separate IMAP
 * and SMTP connection settings that share the MailAccountSetting shape. Every member is nullable
 * and omitted from serialized output when null, so an account may carry only one of the two
 * connections.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class MailAccount
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? Id { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? Name { get; set; }
        
        /// <summary>
        /// The interval is a TimeSpan, so its unit is part of the value instead of being implied.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public TimeSpan? SynchronizationInterval { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public MailAccountSetting? Imap { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public MailAccountSetting? Smtp { get; set; }
    }

    [DataContract]
    public class MailAccountSetting
    {        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? Server { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? Port { get; set; }
        
        /// <summary>
        /// SSL has three states: null means not set and is not serialized, which differs from
        /// false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? SSL { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? User { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? Password { get; set; }
    }
}
