using System.Collections.Generic;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Organization.Queues
{
    /// <summary>
    ///     Containes information about a huntgroup.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class HuntGroup : QueueBase
    {
        /// <summary>
        ///     Queue type
        /// </summary>
        public override QueueType QueueType => QueueType.HuntGroup;

        /// <summary>
        ///     Gets or sets Queue identifier
        /// </summary>
        [System.Runtime.Serialization.DataMember(IsRequired = true)]
        public string HuntGroupId { get; set; }

        /// <summary>
        ///     Gets or sets name of the queue.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [DefaultValue(null)]
        public string Name { get; set; }

        /// <summary>
        ///     Gets or sets queue number.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [DefaultValue(null)]
        public Endpoints.AudioEndpoint Endpoint { get; set; }

        /// <summary>
        ///     Gets or sets queue exten.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [DefaultValue(null)]
        public string ShortNumber { get; set; }

        /// <summary>
        ///     Optional. A List of <see cref="OrganizationElement" /> instances are huntgroup members
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [DefaultValue(null)]
        public List<OrganizationElement> Members { get; set; }
    }
}
