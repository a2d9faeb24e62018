/*
 * Text and music-on-hold settings for a queue, held as five optional strings that default to null
 * and are all serialized.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Queues
{
  using System.ComponentModel;
  using System.Runtime.Serialization;

  [DataContract]
  public class QueueConfiguration
  {
    [DataMember]
    [DefaultValue(null)]
    public string WelcomeText { get; set; }

    [DataMember]
    [DefaultValue(null)]
    public string ConnectedText { get; set; }

    [DataMember]
    [DefaultValue(null)]
    public string NotMonitoredText { get; set; }

    [DataMember]
    [DefaultValue(null)]
    public string ClosedText { get; set; }

    [DataMember]
    [DefaultValue(null)]
    public string MusicOnHold { get; set; }
  }
}
