/*
 * Chat-instance request that adds an invite_user attribute to the inherited target and type.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Request
{
    using System.Xml.Serialization;

    public class SendChatInvite : ChatInstanceRequest
    {
        [XmlAttribute("invite_user")]
        public string InviteUser
        {
            get;
            set;
        }
    }
}
