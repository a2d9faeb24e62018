/*
 * Chat channel that adds an optional chat type, defaulting to Unknown, and an optional reference
 * id for the chat.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels
{
  using System.ComponentModel;
  using System.Runtime.Serialization;

  [DataContract]
  public class ChatChannel : Channel
  {
    [DataMember]
    [DefaultValue(ChatType.Unknown)]
    public ChatType ChatType { get; set; }

    [DataMember]
    [DefaultValue(null)]
    public string ChatReferenceId { get; set; }
  }
}
