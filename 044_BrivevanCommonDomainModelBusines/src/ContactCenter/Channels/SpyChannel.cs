namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels
{
  using System.Runtime.Serialization;

  /// <summary>
  /// A special channel meant to be used when the agent activates spy mode (in practice he joins a remote channel). Naturally,
  /// the channel is such that it will stream everything that is going on in the channel it is set up against
  /// </summary>
  [DataContract]
  public class SpyChannel : Channel
  {
    
  }
}
