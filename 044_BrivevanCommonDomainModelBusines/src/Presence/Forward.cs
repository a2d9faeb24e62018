/*
 * Describes where a presence is forwarded: a required destination endpoint, plus a forward type
 * and level whose declared default is Unknown.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Endpoints;
using Brivevan.Common.Domain.Model.Business.Presence.Skype;

namespace Brivevan.Common.Domain.Model.Business.Presence
{
    [DataContract]
    public class Forward
    {
        /// <summary>
        /// Marked required, so the data contract deserializer rejects input that leaves out the
        /// destination.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Endpoint ForwardDestination { get; set; }

        [DataMember]
        [DefaultValue(ForwardType.Unknown)]
        public ForwardType ForwardType { get; set; }

        [DataMember]
        [DefaultValue(ForwardLevel.Unknown)]
        public ForwardLevel ForwardLevel { get; set; }
    }
}
