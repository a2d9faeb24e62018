/*
 * Describes a security rule with an optional Id and Name, a rule type, a group relation type, and
 * a list of included users given as strings.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Users
{
    [DataContract]
    public class SecurityRule
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SecurityRuleType? Type { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SecurityGroupRelationType? RelationType { get; set; }

        /// <summary>
        /// A null list is omitted and an empty one is written. The strings are not checked against
        /// anything here.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<string> Includedusers { get; set; }
    }
}
