/*
 * Timestamped note an agent attached to a channel; the agent, UTC creation time and message are
 * all required in serialized data.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels
{
  using System;
  using System.Runtime.Serialization;
  using Brivevan.Common.Domain.Model.Business.Organization.Persons;

  [DataContract]
  public class ChannelNote
  {
    [DataMember(IsRequired = true)]
    public User Agent { get; set; }

    [DataMember(IsRequired = true)]
    public DateTime CreatedUtc { get; set; }

    [DataMember(IsRequired = true)]
    public string Message { get; set; }
  }
}
