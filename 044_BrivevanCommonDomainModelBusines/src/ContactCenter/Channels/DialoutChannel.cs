/*
 * Dialout channel that requires a dialout id and a target endpoint, and adds an optional dialout
 * type and message duration.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels
{
  using System;
  using System.ComponentModel;
  using System.Runtime.Serialization;
  using Brivevan.Common.Domain.Model.Business.Endpoints;

  [DataContract]
  public class DialoutChannel : Channel
  {
    /// <summary>
    /// Required here, whereas AudioChannel.DialoutId is optional.
    /// </summary>
    [DataMember(IsRequired = true)]
    public string DialoutId { get; set; }

    [DataMember]
    [DefaultValue(DialoutType.Unknown)]
    public DialoutType DialoutType { get; set; }

    [DataMember(IsRequired = true)]
    public Endpoint DialoutEndpoint { get; set; }

    [DataMember]
    [DefaultValue(null)]
    public TimeSpan? MessageDuration { get; set; }
  }
}
