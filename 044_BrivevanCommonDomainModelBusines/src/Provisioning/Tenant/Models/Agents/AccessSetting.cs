/*
 * Holds an enabled flag, a user level and a client password. The password is omitted from the
 * serialized output while null, whereas Enabled and UserLevel are always written.
 */
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Agents
{
    [DataContract]
    public class AccessSetting
    {
        [DataMember]
        public bool Enabled { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ClientPassword { get; set; }

        [DataMember]
        public UserLevelEnum UserLevel { get; set; }
    }
}
