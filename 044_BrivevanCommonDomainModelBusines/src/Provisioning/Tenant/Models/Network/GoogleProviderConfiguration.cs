/*
 * Identity settings for one Google provider: name, client id and secret, admin email and domain,
 * all strings.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class GoogleProviderConfiguration
    {
        /// <summary>
        /// EmitDefaultValue = false drops a null member from serialized output, while
        /// DefaultValue(null) only records null as the default for code that reads that attribute.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string ClientId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string ClientSecret { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string AdminEmail { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Domain { get; set; }
    }
}
