/*
 * Describes a chat endpoint on the XMPP platform, with ChatPlatform always XMPP and an optional
 * address and numeric id.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Endpoints
{
    public class XmppChatEndpoint : ChatEndpoint
    {
        /// <summary>
        /// Defines the chat endpoint as XMPP endpoint.
        /// </summary>
        [DataMember]
        [DefaultValue(AudioPlatforms.Unknown)]
        public override ChatPlatform ChatPlatform => ChatPlatform.XMPP;

        /// <summary>
        /// Omitted from serialized output while null, as is XmppId.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string XmppAddress { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public long? XmppId { get; set; }
    }
}
