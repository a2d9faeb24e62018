namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels
{
  using System.ComponentModel;
  using System.Runtime.Serialization;

  /// <summary>
  /// An audio channel. DialoutId stays at its null default unless a value is sent.
  /// </summary>
  [DataContract]
  public class AudioChannel : Channel
  {
    /// <summary>
    /// The ConferenceId if type of the channel is dialout
    /// </summary>
    [DataMember]
    [DefaultValue(null)]
    public string DialoutId { get; set; }
  }
}
