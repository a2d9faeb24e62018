/*
 * Data contracts hold endpoint settings for Zygo. The root groups two optional sections, each
 * omitted when null. One section is a configuration holding an address with event and admin ports
 * plus a receiving address and port, and the other is a relay accept endpoint. Ports are nullable
 * ints with no range check here.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys {
    [DataContract]
    public class Zygo
    {
        #region Properties

        [DataMember(EmitDefaultValue = false)]
        public ZygoConfiguration Configuration { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public ZygoRelayConfiguration RelayConfiguration { get; set; }

        #endregion Properties
    }

    [DataContract]
    public class ZygoConfiguration
    {
        #region Properties

        /// <summary>
        /// The address and ports are separate members, so a host string and its port must be read
        /// together.
        /// </summary>
        [DataMember]
        public string ZygoAddress { get; set; }

        [DataMember]
        public int? EventPort { get; set; }

        [DataMember]
        public int? AdminPort { get; set; }

        [DataMember]
        public string ReceivingZygoAddress { get; set; }

        [DataMember]
        public int? ReceivingZygoPort { get; set; }

        #endregion Properties
    }

    [DataContract]
    public class ZygoRelayConfiguration
    {
        #region Properties

        [DataMember]
        public string RelayAcceptAddress { get; set; }

        [DataMember]
        public int? RelayAcceptPort { get; set; }

        #endregion Properties
    }
}
