/*
 * Pairs an optional groups type with an optional list of group names. A null list is omitted, but
 * an empty list is not null and is still serialized as an empty element.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class ClientConfigurationGroupControl
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientConfigurationGroupsType? GroupsType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<string> Groups { get; set; }
    }
}
