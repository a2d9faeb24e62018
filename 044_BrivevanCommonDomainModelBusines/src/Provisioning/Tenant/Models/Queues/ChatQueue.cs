/*
 * Extends BaseQueue with a chat type and an XMPP password, both always written by the data
 * contract serializer, null included.
 */
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class ChatQueue : BaseQueue
    {
        [DataMember]
        public ChatTypeEnum ChatType { get; set; }

        [DataMember]
        public string XmppPassword { get; set; }
    }
}
