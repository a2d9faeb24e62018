namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels
{
  using System.ComponentModel;
  using System.Runtime.Serialization;
  using Brivevan.Common.Domain.Model.Business.Endpoints;

  /// <summary>
  /// A social media channel. SocialType defaults to Unknown and its text fields default to null.
  /// </summary>
  [DataContract]
  public class SocialChannel : Channel
  {
    /// <summary>
    /// Indicates the originating channel on the social media
    /// </summary>
    [DataMember]
    [DefaultValue(SocialMediaType.Unknown)]
    public SocialMediaType SocialType { get; set; }

    /// <summary>
    /// The started social media text
    /// </summary>
    [DataMember]
    [DefaultValue(null)]
    public string SocialText{ get; set; }

    /// <summary>
    /// The id that uniquely identifies the session on a social media
    /// </summary>
    [DataMember]
    [DefaultValue(null)]
    public string SocialReferenceId { get; set; }
  }
}
