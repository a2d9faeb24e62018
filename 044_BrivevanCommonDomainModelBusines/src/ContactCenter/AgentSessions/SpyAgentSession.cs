/*
 * Agent session that also carries a spy channel; SpyChannel is optional and defaults to null.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.AgentSessions
{
  using System.ComponentModel;
  using System.Runtime.Serialization;
  using Brivevan.Common.Domain.Model.Business.ContactCenter.Channels;

  [DataContract]
  public class SpyAgentSession : AgentSession
  {
    [DataMember]
    [DefaultValue(null)]
    public SpyChannel SpyChannel { get; set; }
  }
}
