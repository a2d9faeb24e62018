using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// The CUCM password is stored and serialized as plain string data.
    /// </summary>
    [DataContract]
    public  class CiscoProviderUserProxy
    {

        /// <summary>
        /// Gets or sets the CUCM address.
        /// </summary>
        /// <value> string </value>
        [DataMember]
        public string CucmAddress { get; set; }

        /// <summary>
        /// Gets or sets the CUCM user name.
        /// </summary>
        /// <value> string </value>
        [DataMember]
        public string CucmUserName { get; set; }

        /// <summary>
        /// Gets or sets the CUCM password.
        /// </summary>
        /// <value> string </value>
        [DataMember]
        public string CucmPassword { get; set; }

        /// <summary>
        /// Gets or sets the partition white list.
        /// </summary>
        /// <value> List of string </value>
        [DataMember]
        public List<string> PartitionWhiteList { get; set; }
    }
}
