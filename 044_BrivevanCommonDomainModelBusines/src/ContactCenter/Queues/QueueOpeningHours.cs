/*
 * Optional UTC opening and closing times for a queue; either may be null, and their order is not
 * checked here.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Queues
{
  using System;
  using System.ComponentModel;
  using System.Runtime.Serialization;

  [DataContract]
  public class QueueOpeningHours
  {
    [DataMember]
    [DefaultValue(null)]
    public DateTime? QueueOpensAtTimeUtc { get; set; }

    [DataMember]
    [DefaultValue(null)]
    public DateTime? QueueClosesAtTimeUtc { get; set; }
  }
}
