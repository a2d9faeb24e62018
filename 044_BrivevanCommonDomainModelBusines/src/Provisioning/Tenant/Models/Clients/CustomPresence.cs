/*
 * Custom presence record with a name and an image value, both left out of the serialized form when
 * null.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Clients
{
    [DataContract]
    public class CustomPresence
    {
        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string Image { get; set; }
        public CustomPresence() { }
    }
}
